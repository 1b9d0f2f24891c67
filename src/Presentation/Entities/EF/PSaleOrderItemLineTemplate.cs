/*
 * Defines the item line template entity. On top of the inherited financial line template it adds a
 * unit count, a unit of measure, unit amounts in base and foreign form, a percent discount, and
 * optional links to an item and a location. Each decimal setter does nothing when the value is
 * unchanged, checks the new value against SQL decimal(19,6), raises PropertyChanging, stores the
 * value, raises PropertyChanged and then requests change detection. The two navigation setters
 * keep both ends of each link in step: they detach this line from the old target's collection,
 * attach it to the new one and copy the target's RealId into the matching foreign key field. The
 * navigation getters first let the lazy loader and the load invoker fill the field.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderItemLineTemplate : PSaleOrderFinancialLineTemplate
    {
        #region Configuration

        /// <summary>
        /// Discriminator value for this type; it matches the value the constructor writes into the
        /// inherited _Type field, so the two must change together.
        /// </summary>
        [NonSerialized]
        public static int PSaleOrderItemLineTemplate_TypeId = 8;

        #endregion

        #region Private Fields

        /// <summary>
        /// Backing fields for the mapped properties; the decimal ones are written only after the
        /// precision check passes, so a rejected value leaves the old one in place.
        /// </summary>
        private decimal _UnitCount;
        private string _UnitOfMeasure;
        private decimal _UnitAmount;
        private decimal _UnitAmountForeign;
        private decimal _PercentDiscount;
        /// <summary>
        /// Nullable foreign keys; the Item and Location setters overwrite these fields directly,
        /// bypassing the ItemId and LocationId setters and their notifications.
        /// </summary>
        private int? _ItemId;
        private int? _LocationId;
        

        /// <summary>
        /// Navigation targets, read through the Item and Location properties, which may trigger
        /// lazy loading before returning them.
        /// </summary>
        private PItem _Item;
        private PLocation _Location;
        #endregion

        #region Public Constructors

        public PSaleOrderItemLineTemplate()
        {
            _Item = null;
            _Location = null;
            // Sets the inherited discriminator field to 8, the same value as
            // PSaleOrderItemLineTemplate_TypeId.
            _Type = 8;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor first, so the discriminator and the cleared
        /// navigations are set before the services are stored; either service may be null, and the
        /// navigation getters then skip that step.
        /// </summary>
        public PSaleOrderItemLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
       
        #endregion

        #region Public Properties

        /// <summary>
        /// --> Property: UnitCount
        /// </summary>
        [Mapped]
        [Column(nameof(UnitCount))]
        public decimal UnitCount
        {
            get
            {
                return _UnitCount;
            }
            set
            {
                if (_UnitCount != value)
                {
                    // This is a check only: the result of ConvertToPrecScale is discarded, so the
                    // field keeps the value as passed. A value that does not fit decimal(19,6),
                    // which leaves 13 digits before the point, such as 12345678901234m (14
                    // digits), makes the call throw. That error is rethrown as a
                    // DecimalPrecisionOverflow HuxleyDataException before any event is raised.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale((SqlDecimal)value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
                    }
                    // PropertyChanging goes out before the assignment so listeners still see the
                    // old value; PropertyChanged and the change-detection request follow the
                    // store.
                    SendPropertyChanging();
                    _UnitCount = value;
                    SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: UnitOfMeasure
        /// </summary>
        [Mapped]
        [StringLength(5)]
        [Column(nameof(UnitOfMeasure))]
        public string UnitOfMeasure
        {
            get
            {
                return _UnitOfMeasure;
            }
            set
            {
                // Strings are compared by value with !=, and this setter does not check the
                // StringLength(5) limit; any string or null is stored.
                if (_UnitOfMeasure != value)
                {
                    SendPropertyChanging();
                    _UnitOfMeasure = value;
                    SendPropertyChanged("UnitOfMeasure");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: UnitAmount
        /// </summary>
        [Mapped]
        [Column(nameof(UnitAmount))]
        public decimal UnitAmount
        {
            get
            {
                return _UnitAmount;
            }
            set
            {
                if (_UnitAmount != value)
                {
                    try
                    {
                        // Same decimal(19,6) check as UnitCount; a failure leaves _UnitAmount and
                        // its listeners untouched.
                        SqlDecimal.ConvertToPrecScale((SqlDecimal)value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
                    }
                    SendPropertyChanging();
                    _UnitAmount = value;
                    SendPropertyChanged("UnitAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: UnitAmountForeign
        /// </summary>
        [Mapped]
        [Column(nameof(UnitAmountForeign))]
        public decimal UnitAmountForeign
        {
            get
            {
                return _UnitAmountForeign;
            }
            set
            {
                if (_UnitAmountForeign != value)
                {
                    try
                    {
                        // Same check again for the foreign amount; nothing here keeps it
                        // consistent with UnitAmount.
                        SqlDecimal.ConvertToPrecScale((SqlDecimal)value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
                    }
                    SendPropertyChanging();
                    _UnitAmountForeign = value;
                    SendPropertyChanged("UnitAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: PercentDiscount
        /// </summary>
        [Mapped]
        [Column(nameof(PercentDiscount))]
        public decimal PercentDiscount
        {
            get
            {
                return _PercentDiscount;
            }
            set
            {
                if (_PercentDiscount != value)
                {
                    try
                    {
                        // Only the digit count is limited; nothing here restricts the percentage
                        // to a range.
                        SqlDecimal.ConvertToPrecScale((SqlDecimal)value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
                    }
                    SendPropertyChanging();
                    _PercentDiscount = value;
                    SendPropertyChanged("PercentDiscount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: ItemId
        /// </summary>
        [Mapped]
        [Column(nameof(ItemId))]
        public int? ItemId
        {
            get
            {
                return _ItemId;
            }
            set
            {
                // Lifted comparison on int?: null to null is no change, while null to 0 counts as
                // a change and raises events. Setting the id does not touch the cached _Item.
                if (_ItemId != value)
                {
                    SendPropertyChanging();
                    _ItemId = value;
                    SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: LocationId
        /// </summary>
        [Mapped]
        [Column(nameof(LocationId))]
        public int? LocationId
        {
            get
            {
                return _LocationId;
            }
            set
            {
                if (_LocationId != value)
                {
                    SendPropertyChanging();
                    _LocationId = value;
                    SendPropertyChanged("LocationId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #endregion

        #region Navigation Properties

        /// <summary>
        /// --> Navigation Property: Item
        /// </summary>
        [Mapped]
        public PItem Item
        {
            get
            {
                // The lazy loader is asked first, so the field may be filled from the store before
                // the load invoker sees it; with no services attached, both calls are skipped and
                // the field is returned as is.
                _LazyLoader?.Load(this, nameof(Item));
                _LoadInvoker?.Invoke(_Item);
                return _Item;

            }
            set
            {
                // Reads the field, not the property, so the setter itself never triggers lazy
                // loading of the old item.
                var currentValue = _Item;
                if (currentValue != value)
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        // The field is cleared before the old item's collection is told, so during
                        // that Remove this line no longer points at the old item.
                        _Item = null;
                        currentValue.SaleOrderItemLineTemplate.Remove(this);                    
                    }

                    _Item = value;

                    if (value != null)
                    {
                        value.SaleOrderItemLineTemplate.Add(this);
                        // The foreign key is copied from the new item's RealId straight into the
                        // field, so no separate ItemId notification is raised; the single Item
                        // notification below covers both.
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation also clears the foreign key to null.
                        _ItemId = default(int?);
                    }
                    
                    SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// --> Navigation Property: Location
        /// </summary>
        [Mapped]
        public PLocation Location
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Location));
                _LoadInvoker?.Invoke(_Location);
                return _Location;

            }
            set
            {
                // Same pattern as Item, but on the location side the link is kept in the
                // location's SaleOrderLineTemplate collection.
                var currentValue = _Location;
                if (currentValue != value)
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        _Location = null;
                        currentValue.SaleOrderLineTemplate.Remove(this);                    
                    }

                    _Location = value;

                    if (value != null)
                    {
                        value.SaleOrderLineTemplate.Add(this);
                        _LocationId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // A null location clears LocationId to null.
                        _LocationId = default(int?);
                    }
                    
                    SendPropertyChanged("Location");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

    }
}
