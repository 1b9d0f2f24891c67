/*
 * Maps one row of the ItemHistoryLine table for Entity Framework Core: bought and sold units,
 * purchase and sales amounts and cost of sales for one item in one period, keyed by RecordID, with
 * ChangeCtr as the concurrency timestamp. Each mapped setter works the same way: return if
 * unchanged, check decimal precision where needed, raise PropertyChanging, store, raise
 * PropertyChanged, then request change detection. The Item setter keeps both ends of the item
 * relation in step and copies the item's id into ItemId. Lazy loading and change detection only
 * run once services arrive through the constructor or SetServices, and stop after ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// There are no comments for PFItemHistoryLine in the schema.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("ItemHistoryLine")]
    public class PFItemHistoryLine : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {

        #region Private Members

        /// <summary>
        /// Primary key value; it is also what RealId reports to other entities and what
        /// ResetEntityId sets back to zero.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row version bytes; the [Timestamp] attribute makes EF Core use this column as the
        /// optimistic concurrency token.
        /// </summary>
        private Byte[] _ChangeCtr;
        /// <summary>
        /// Unit counts are doubles and are stored without the precision check that the decimal
        /// amounts go through.
        /// </summary>
        private Nullable<double> _BoughtUnits;
        private Nullable<double> _SoldUnits;
        /// <summary>
        /// Each nullable decimal below must fit SQL decimal(19,6) before its setter will store it.
        /// </summary>
        private Nullable<decimal> _PurchaseAmount;
        private Nullable<decimal> _SoldAmount;
        private int _HistoryPeriod;
        private int _HistoryYear;
        private Nullable<decimal> _CostOfSales;
        /// <summary>
        /// Foreign key to the item; the Item setter overwrites it directly, while assigning ItemId
        /// leaves _Item as it is.
        /// </summary>
        private int _ItemId;
        private PFItem _Item;
        /// <summary>
        /// Services are excluded from serialization, so a deserialized instance has none until
        /// SetServices supplies them again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        /// <summary>
        /// The parameterless constructor leaves every service null, so Item does no lazy loading
        /// and setters do no forced change detection until SetServices runs.
        /// </summary>
        public PFItemHistoryLine()
        {
            _Item = null;
        }

        /// <summary>
        /// Only two services are taken here; _ForceDetectChanges stays null until SetServices fills
        /// it, and SetServices keeps the two given here because it only fills null slots.
        /// </summary>
        public PFItemHistoryLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            //used this overload in consuming project classes
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #region Columns mapped to properties

        /// <summary>
        /// There are no comments for RecordID in the schema.
        /// </summary>
        [Key, Column("RecordID")]
        [Mapped]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Assigning the current value returns at once, so no events fire and change
                // detection is not requested.
                if (_RecordID != value)
                {
                    // Changing is raised before the field changes and Changed after it, so
                    // listeners can see the old value and then the new one.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for ChangeCtr in the schema.
        /// </summary>
        [Timestamp]
        [Column("ChangeCtr")]
        [Mapped]
        public Byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Byte arrays are compared by reference: a new array holding the same bytes still
                // counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for BoughtUnits in the schema.
        /// </summary>
        [Column("BoughtUnits")]
        [Mapped]
        public Nullable<double> BoughtUnits
        {
            get { return _BoughtUnits; }
            set
            {
                if (_BoughtUnits != value)
                {
                    SendPropertyChanging();
                    _BoughtUnits = value;
                    SendPropertyChanged("BoughtUnits");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for SoldUnits in the schema.
        /// </summary>
        [Column("SoldUnits")]
        [Mapped]
        public Nullable<double> SoldUnits
        {
            get { return _SoldUnits; }
            set
            {
                if (_SoldUnits != value)
                {
                    SendPropertyChanging();
                    _SoldUnits = value;
                    SendPropertyChanged("SoldUnits");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for PurchaseAmount in the schema.
        /// </summary>
        [Column("PurchaseAmount")]
        [Mapped]
        public Nullable<decimal> PurchaseAmount
        {
            get
            {
                return _PurchaseAmount;
            }
            set
            {
                if (_PurchaseAmount != value)
                {
                    // The value is test-converted to precision 19 and scale 6, which leaves 13
                    // digits before the decimal point; 1234567890123.5 has 13 and passes, while
                    // 12345678901234.5 has 14 and cannot fit.
                    try //See if the value fits into decimal
                    {
                        if (value != null)
                        {
                            // The converted result is discarded; only a thrown exception matters,
                            // and the field later receives the value exactly as given. A null
                            // value skips the check.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The failure is rethrown as a HuxleyDataException with the original
                        // exception inside, before any event is raised, so the field and listeners
                        // are left untouched.
                        throw new HuxleyDataException(ExceptionCodes.ORMUnableToSaveValueToDataField, ex);
                    }
									
                    // Reached only when the value is null or passed the check.
                    SendPropertyChanging();
                    _PurchaseAmount = value;
                    SendPropertyChanged("PurchaseAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for SoldAmount in the schema.
        /// </summary>
        [Column("SoldAmount")]
        [Mapped]
        public Nullable<decimal> SoldAmount
        {
            get
            {
                return _SoldAmount;
            }
            set
            {
                if (_SoldAmount != value)
                {
                    try //See if the value fits into decimal
                    {
                        if (value != null)
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.ORMUnableToSaveValueToDataField, ex);
                    }
									
                    SendPropertyChanging();
                    _SoldAmount = value;
                    SendPropertyChanged("SoldAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for HistoryPeriod in the schema.
        /// </summary>
        [Column("HistoryPeriod")]
        [Mapped]
        public int HistoryPeriod
        {
            get { return _HistoryPeriod; }
            set
            {
                // Any int is accepted; the setter enforces no range for the period or year.
                if (_HistoryPeriod != value)
                {
                    SendPropertyChanging();
                    _HistoryPeriod = value;
                    SendPropertyChanged("HistoryPeriod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for HistoryYear in the schema.
        /// </summary>
        [Column("HistoryYear")]
        [Mapped]
        public int HistoryYear
        {
            get { return _HistoryYear; }
            set
            {
                if (_HistoryYear != value)
                {
                    SendPropertyChanging();
                    _HistoryYear = value;
                    SendPropertyChanged("HistoryYear");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for CostOfSales in the schema.
        /// </summary>
        [Column("CostOfSales")]
        [Mapped]
        public Nullable<decimal> CostOfSales
        {
            get
            {
                return _CostOfSales;
            }
            set
            {
                if (_CostOfSales != value)
                {
                    try //See if the value fits into decimal
                    {
                        if (value != null)
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.ORMUnableToSaveValueToDataField, ex);
                    }
									
                    SendPropertyChanging();
                    _CostOfSales = value;
                    SendPropertyChanged("CostOfSales");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for ItemId in the schema.
        /// </summary>
        [Column("ItemId")]
        [Mapped]
        public int ItemId
        {
            get { return _ItemId; }
            set
            {
                if (_ItemId != value)
                {
                    // Changing the key by hand does not update or reload Item; the two can
                    // disagree until the navigation is reloaded or set.
                    SendPropertyChanging();
                    _ItemId = value;
                    SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region Collection Properties

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Exposes the related entity of type 'PFItem' which is related to this entity by a 1:n relation, using the FK columns: 'ItemHistoryLine.ItemID' -> 'Item.RecordID'.
        /// <br/><br/>User should ensure related entity is loaded before accessing. Use <<see cref="Microsoft.EntityFrameworkCore.EntityFrameworkQueryableExtensions.IncludeConsider"/> to eager load.
        /// </summary>
        [Mapped]
        public PFItem Item
        {
            get
            {
                // With a lazy loader present, EF Core is asked to load the Item navigation before
                // the field is read; without one the getter returns whatever the field already
                // holds.
                _LazyLoader?.Load(this, "Item");
                // The load invoker receives the current item, which may be null, after the load
                // attempt.
                _LoadInvoker?.Invoke(_Item);
                return _Item;
            }
            set
            {
                // The field is read directly, not through the getter, so assigning Item never
                // triggers a lazy load of the old value.
                PFItem comparisonItem = this._Item;
                if (comparisonItem != value)
                {
                    SendPropertyChanging();
                    if (comparisonItem != null)
                    {
                        // The back-reference is cleared before this line is taken out of the old
                        // item's collection, so during that removal the line no longer points at
                        // the old item.
                        this._Item = null;
                        comparisonItem.ItemHistoryLine.Remove(this);
                    }
                    this._Item = value;	
                    if (null != value)
                    {
                        // The line joins the new item's collection, and the key is copied from the
                        // item's RealId without going through the ItemId setter, so no separate
                        // ItemId events fire. An item whose RecordID is still 0 gives ItemId 0.
                        value.ItemHistoryLine.Add(this);
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching the item also clears the foreign key to 0.
                        _ItemId = 0;
                    }

                    // Only one Changed event is raised, named Item, even though ItemId may also
                    // have changed.
                    SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region IEntityServices
        /// <summary>
        /// Exposes the key through the interface, so the Item setter of a related entity can read
        /// it as its foreign key.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }
        #endregion IEntityServices
        #region INotifyPropertyChanging

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// One shared args instance with an empty property name is used for every PropertyChanging
        /// event, so those listeners cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if((this.PropertyChanging != null))
            {
                // With no subscribers the event is null and nothing happens.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if((this.PropertyChanged != null))
            {
                // A new args object carries the property name on every Changed event.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IEntityServices
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory is called only when its slot is empty, so services already present are
            // kept and repeated calls do not replace them.
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }
        void IEntityServices.ClearServices()
        {
            // After this, the Item getter no longer loads and setters no longer request change
            // detection, until SetServices runs again.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        void IEntityServices.ForceDetectChanges()
        {
            // Without a service this does nothing, so changes still reach the field and events but
            // nothing forces detection.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }
        /// <summary>
        /// The key is zeroed directly, with no events and no change-detection request.
        /// </summary>
        void IEntityServices.ResetEntityId() { _RecordID = 0; }
        #endregion IEntityServices
    }
}
