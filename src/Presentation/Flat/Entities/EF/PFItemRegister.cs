/*
 * Maps one row of the ItemRegister table for Entity Framework Core: one item's purchase and sales
 * units and amounts and cost of sales for a year and month, keyed by RecordID, with ChangeCtr as
 * the concurrency timestamp. All five nullable decimals must fit SQL decimal(19,6); a value that
 * does not is rejected with a HuxleyDataException before anything changes. Every mapped setter
 * returns when unchanged and otherwise raises PropertyChanging, stores, raises PropertyChanged and
 * requests change detection. The Item setter keeps both sides of the item relation in step and
 * copies the item's id into ItemId. Services come from the constructor or SetServices and are
 * removed by ClearServices.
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
    /// There are no comments for PFItemRegister in the schema.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("ItemRegister")]
    public class PFItemRegister : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {

        #region Private Members

        /// <summary>
        /// Primary key value, reported by RealId and zeroed by ResetEntityId.
        /// </summary>
        private int _RecordID;
        private Byte[] _ChangeCtr;
        /// <summary>
        /// Year and month are plain ints; nothing here limits the month to 1 through 12.
        /// </summary>
        private int _Year;
        private int _Month;
        /// <summary>
        /// Unit counts here are decimals and go through the same precision check as the amounts.
        /// </summary>
        private Nullable<decimal> _PurchaseUnits;
        private Nullable<decimal> _PurchaseAmount;
        private Nullable<decimal> _SoldUnits;
        private Nullable<decimal> _SoldAmount;
        private Nullable<decimal> _CostOfSales;
        /// <summary>
        /// Foreign key to the item, written directly by the Item setter; setting it alone does not
        /// change _Item.
        /// </summary>
        private int _ItemId;
        private PFItem _Item;
        /// <summary>
        /// Services are not serialized, so after deserialization SetServices must supply them
        /// again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        /// <summary>
        /// Starts with no services, so no lazy loading and no forced change detection until
        /// SetServices runs.
        /// </summary>
        public PFItemRegister()
        {
            _Item = null;
        }

        /// <summary>
        /// Only the lazy loader and load invoker are set; the change-detection service stays null
        /// until SetServices fills it.
        /// </summary>
        public PFItemRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                if (_RecordID != value)
                {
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
                // Arrays are compared by reference, so a new array with the same bytes raises both
                // events.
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
        /// There are no comments for Year in the schema.
        /// </summary>
        [Column("Year")]
        [Mapped]
        public int Year
        {
            get { return _Year; }
            set
            {
                // Any int is accepted, including zero or negative years.
                if (_Year != value)
                {
                    SendPropertyChanging();
                    _Year = value;
                    SendPropertyChanged("Year");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for Month in the schema.
        /// </summary>
        [Column("Month")]
        [Mapped]
        public int Month
        {
            get { return _Month; }
            set
            {
                // Month is stored without a range check, so 13 or 0 is accepted.
                if (_Month != value)
                {
                    SendPropertyChanging();
                    _Month = value;
                    SendPropertyChanged("Month");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for PurchaseUnits in the schema.
        /// </summary>
        [Column("PurchaseUnits")]
        [Mapped]
        public Nullable<decimal> PurchaseUnits
        {
            get
            {
                return _PurchaseUnits;
            }
            set
            {
                if (_PurchaseUnits != value)
                {
                    // Test-converts to precision 19, scale 6, leaving 13 integer digits:
                    // 9999999999999 fits, while 10000000000000 has 14 digits and cannot.
                    try //See if the value fits into decimal
                    {
                        if (value != null)
                        {
                            // Only the exception matters; the converted result is dropped and the
                            // field later stores the value exactly as passed. Null skips the
                            // check.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Wraps the conversion failure in a HuxleyDataException before any event
                        // is raised or the field is touched.
                        throw new HuxleyDataException(ExceptionCodes.ORMUnableToSaveValueToDataField, ex);
                    }
									
                    // Reached only for null or for a value that passed the precision check.
                    SendPropertyChanging();
                    _PurchaseUnits = value;
                    SendPropertyChanged("PurchaseUnits");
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
                    _PurchaseAmount = value;
                    SendPropertyChanged("PurchaseAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for SoldUnits in the schema.
        /// </summary>
        [Column("SoldUnits")]
        [Mapped]
        public Nullable<decimal> SoldUnits
        {
            get
            {
                return _SoldUnits;
            }
            set
            {
                if (_SoldUnits != value)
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
                    _SoldUnits = value;
                    SendPropertyChanged("SoldUnits");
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
            // Assigning ItemId by hand does not reload or replace Item, so the key and navigation
            // can differ until Item is set or reloaded.
            get { return _ItemId; }
            set
            {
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
        #region Collection Properties

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Exposes the related entity of type 'PFItem' which is related to this entity by a 1:n relation, using the FK columns: 'ItemRegister.ItemID' -> 'Item.RecordID'.
        /// <br/><br/>User should ensure related entity is loaded before accessing. Use <<see cref="Microsoft.EntityFrameworkCore.EntityFrameworkQueryableExtensions.IncludeConsider"/> to eager load.
        /// </summary>
        [Mapped]
        public PFItem Item
        {
            get
            {
                // With a lazy loader present, EF Core is asked to load the Item navigation before
                // the field is returned; without one the getter only returns the field.
                _LazyLoader?.Load(this, "Item");
                // The load invoker is handed the current item, possibly null, after the load
                // attempt.
                _LoadInvoker?.Invoke(_Item);
                return _Item;
            }
            set
            {
                // Uses the field, not the getter, so replacing the item does not lazy-load the old
                // one first.
                PFItem comparisonItem = this._Item;
                if (comparisonItem != value)
                {
                    SendPropertyChanging();
                    if (comparisonItem != null)
                    {
                        // The back-reference is cleared before this entry leaves the old item's
                        // ItemRegister collection, so it no longer points at that item while the
                        // removal runs.
                        this._Item = null;
                        comparisonItem.ItemRegister.Remove(this);
                    }
                    this._Item = value;	
                    if (null != value)
                    {
                        // Adds this entry to the new item's collection so both sides of the
                        // relation agree.
                        value.ItemRegister.Add(this);
                        // The key comes from the item's RealId, bypassing the ItemId setter so no
                        // ItemId events fire; an item not yet saved has RecordID 0, which gives
                        // ItemId 0.
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching from any item resets the foreign key to 0.
                        _ItemId = 0;
                    }

                    // A single Changed event named Item covers both the navigation and the key
                    // change.
                    SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region IEntityServices
        /// <summary>
        /// Lets other entities read this key as a foreign key value through the interface.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }
        #endregion IEntityServices
        #region INotifyPropertyChanging

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Shared by every PropertyChanging event; its empty name means listeners are not told
        /// which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            // The event is null when nobody subscribes, and then nothing is raised.
            if((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if((this.PropertyChanged != null))
            {
                // Each Changed event gets fresh args carrying the property name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IEntityServices
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory runs only when its slot is null, so constructor-supplied services are
            // kept and repeated calls change nothing.
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }
        void IEntityServices.ClearServices()
        {
            // Removes all services; Item then stops lazy loading and setters stop requesting
            // change detection.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        void IEntityServices.ForceDetectChanges()
        {
            // With no service the request is silently skipped.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }
        /// <summary>
        /// Zeroes the key directly, without events or a change-detection request.
        /// </summary>
        void IEntityServices.ResetEntityId() { _RecordID = 0; }
        #endregion IEntityServices
    }
}
