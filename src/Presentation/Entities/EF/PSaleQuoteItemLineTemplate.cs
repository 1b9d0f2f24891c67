/*
 * Holds one sale-quote item line template as an Entity Framework entity whose setters validate,
 * notify and push changes to the change tracker. Each decimal setter checks that the value fits a
 * SQL decimal of precision 19 and scale 6 before storing it. Every accepted change runs
 * SendPropertyChanging, the field write, SendPropertyChanged and ForceDetectChanges, in that
 * order, and an unchanged value skips all four. The Item navigation and the ItemId key share
 * state: assigning Item moves the template between items' SaleQuoteItemLineTemplate collections
 * and copies the item's RealId into the key.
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
    /// <summary>
    /// Concrete row type for item line templates. It shares the SaleQuoteLineTemplate table through the
    /// base class and is told apart by its Type value.
    /// </summary>
    [Serializable]
    public class PSaleQuoteItemLineTemplate : PSaleQuoteFinancialLineTemplate
    {
        #region Configuration

        /// <summary>
        /// Discriminator stored in Type for rows of this class; the parameterless constructor
        /// writes the same value, 8, so the two must stay equal.
        /// </summary>
        [NonSerialized]
        public static int PSaleQuoteItemLineTemplate_TypeId = 8;

        #endregion

        #region Private Fields

        /// <summary>
        /// The four decimals are non-nullable, so a new template starts at 0, which passes the
        /// precision check.
        /// </summary>
        private decimal _UnitCount;
        private decimal _UnitAmount;
        private decimal _UnitAmountForeign;
        private decimal _PercentDiscount;
        /// <summary>
        /// Nullable key: null means no item is linked.
        /// </summary>
        private int? _ItemId;
        

        private PItem _Item;
        #endregion

        #region Public Constructors

        /// <summary>
        /// Every constructor runs this one, so every instance gets its discriminator even when no
        /// loader services are supplied.
        /// </summary>
        public PSaleQuoteItemLineTemplate()
        {
            _Item = null;
            _Type = 8;
        }
        
        /// <summary>
        /// Supplies the services that the Item getter uses; with the parameterless constructor both
        /// stay null and the getter just returns the field.
        /// </summary>
        public PSaleQuoteItemLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                // An equal value returns early, so no notifications fire and change detection is
                // not forced.
                if (_UnitCount != value)
                {
                    try
                    {
                        // Only the check matters and the result is discarded; with scale 6 at most
                        // 13 integer digits fit, so 9999999999999.5 passes while 10000000000000
                        // fails.
                        SqlDecimal.ConvertToPrecScale((SqlDecimal)value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Thrown before the field or any notification changes, so a rejected value
                        // leaves the entity untouched.
                        throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
                    }
                    SendPropertyChanging();
                    _UnitCount = value;
                    SendPropertyChanged("UnitCount");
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
                // Setting the key alone does not touch _Item or any item's collection, so the key
                // and the navigation can disagree until they are loaded again.
                if (_ItemId != value)
                {
                    SendPropertyChanging();
                    _ItemId = value;
                    SendPropertyChanged("ItemId");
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
                // Asks the lazy loader to fill _Item for this entity before it is read.
                _LazyLoader?.Load(this, nameof(Item));
                // Runs after loading, so the invoker receives the loaded item, which may still be
                // null.
                _LoadInvoker?.Invoke(_Item);
                return _Item;

            }
            set
            {
                var currentValue = _Item;
                // Assigning the item already held does nothing, which also keeps the template from
                // being removed and re-added to the same collection.
                if (currentValue != value)
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        // The field is cleared before the removal, so the template no longer
                        // refers to the old item while that item's collection drops it.
                        _Item = null;
                        currentValue.SaleQuoteItemLineTemplate.Remove(this);                    
                    }

                    _Item = value;

                    if (value != null)
                    {
                        // This keeps the inverse collection in step: the template joins the new
                        // item's SaleQuoteItemLineTemplate set.
                        value.SaleQuoteItemLineTemplate.Add(this);
                        // The key is written to the field directly, so no separate ItemId change
                        // notification is raised; only "Item" is announced.
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation also clears the foreign key to null, unlike the
                        // base SaleQuote link, which falls back to 0.
                        _ItemId = default(int?);
                    }
                    
                    // Raised once after both the navigation and the key are settled, so listeners
                    // see a consistent pair.
                    SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        #endregion

    }
}
