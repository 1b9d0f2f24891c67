/*
 * Maps one ProfitSplitAllocation row as an Entity Framework Core entity with value checks and
 * three navigations whose setters keep the matching foreign-key fields in step. Scalar setters
 * ignore equal values; otherwise they raise PropertyChanging, store the value, raise
 * PropertyChanged and request change detection. AllocationValue is first checked against a
 * precision-19, scale-6 SQL decimal. The two account setters copy the account's RealId into
 * nullable key fields. The ProfitSplit setter also moves this allocation between the old and new
 * split's ProfitSplitAllocation sets. Lazy loading, load invocation and change detection use
 * injected services and are skipped when those are null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Table("ProfitSplitAllocation")]
    [Serializable()]
    public class PProfitSplitAllocation : IEFPresentationEntity
    {
        #region Declarations

        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _LineNumber;
        /// <summary>
        /// Foreign key to ProfitSplit. It is not nullable, so an allocation without a split stores
        /// 0.
        /// </summary>
        private int _ProfitSplitRecordId;
        /// <summary>
        /// Nullable keys for the two account navigations; null means no account is linked.
        /// </summary>
        private int? _CurrentEarningsAccountRecordId;
        private int? _RetainedEarningsAccountRecordId;
        private int _AllocationType;
        private decimal _AllocationValue;
        /// <summary>
        /// The navigation fields start null. Their setters write the key fields above directly,
        /// without raising events for those keys.
        /// </summary>
        private PAccount _RetainedEarningsAccount;
        private PAccount _CurrentEarningsAccount;
        private PProfitSplit _ProfitSplit;

        #endregion
        #region Plain Properties
        [Column("RecordID"), Key]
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
        
        [Column("ChangeCtr"), Timestamp]
        [Mapped]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("LineNumber")]
        [Mapped]
        public int LineNumber
        {
            get { return _LineNumber; }
            set
            {
                if (_LineNumber != value)
                {
                    SendPropertyChanging();
                    _LineNumber = value;
                    SendPropertyChanged("LineNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Setting this key alone leaves the ProfitSplit navigation and the split's collection
        /// unchanged. The key and the navigation can then refer to different splits until
        /// ProfitSplit is assigned again.
        /// </summary>
        [Column("ProfitSplitRecordId")]
        [Mapped]
        public int ProfitSplitRecordId
        {
            get { return _ProfitSplitRecordId; }
            set
            {
                if (_ProfitSplitRecordId != value)
                {
                    SendPropertyChanging();
                    _ProfitSplitRecordId = value;
                    SendPropertyChanged("ProfitSplitRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("CurrentEarningsAccountRecordId")]
        [Mapped]
        public int? CurrentEarningsAccountRecordId
        {
            get { return _CurrentEarningsAccountRecordId; }
            set
            {
                if (_CurrentEarningsAccountRecordId != value)
                {
                    SendPropertyChanging();
                    _CurrentEarningsAccountRecordId = value;
                    SendPropertyChanged("CurrentEarningsAccountRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("RetainedEarningsAccountRecordId")]
        [Mapped]
        public int? RetainedEarningsAccountRecordId
        {
            get { return _RetainedEarningsAccountRecordId; }
            set
            {
                if (_RetainedEarningsAccountRecordId != value)
                {
                    SendPropertyChanging();
                    _RetainedEarningsAccountRecordId = value;
                    SendPropertyChanged("RetainedEarningsAccountRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("AllocationType")]
        [Mapped]
        public int AllocationType
        {
            get { return _AllocationType; }
            set
            {
                if (_AllocationType != value)
                {
                    SendPropertyChanging();
                    _AllocationType = value;
                    SendPropertyChanged("AllocationType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("AllocationValue")]
        [Mapped]
        public decimal AllocationValue
        {
            get { return _AllocationValue; }
            set
            {
                if (_AllocationValue != value)
                {
                    // Precision 19 with scale 6 leaves room for 13 digits before the point:
                    // 1234567890123.5m passes, while 12345678901234m throws. Any failure is
                    // rethrown as HuxleyDataException with the overflow code before any event, so
                    // the old value stays. The converted value is not stored; value is kept as
                    // given.
                    try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
                    catch(Exception exc) { throw new HuxleyDataException (ExceptionCodes.SQLDatabaseErrorOverflow, exc); }
                    SendPropertyChanging();
                    _AllocationValue = value;
                    SendPropertyChanged("AllocationValue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        

        #endregion
        #region Associations
        
        [Mapped]
        public PAccount RetainedEarningsAccount
        {
            get
            {
                // Loads the navigation through EF Core unless it is already loaded. The load
                // invoker then receives the current field, which may still be null.
                _LazyLoader?.Load( this, "RetainedEarningsAccount");
                _LoadInvoker?.Invoke(_RetainedEarningsAccount);
                return _RetainedEarningsAccount;
            }
            set
            {
                // Uses reference comparison: assigning the same instance does nothing, but a
                // different instance of the same account still counts as a change.
                if (!ReferenceEquals(_RetainedEarningsAccount, value))
                {
                    SendPropertyChanging();
                    _RetainedEarningsAccount = value;
                    // PropertyChanged fires before the key below is updated. A listener that reads
                    // RetainedEarningsAccountRecordId during the event therefore still sees the
                    // old key.
                    SendPropertyChanged("RetainedEarningsAccount");
                    if (value != null)
                    {
                        // The key is copied from the account's RealId. For example, an account
                        // with RecordID 42 gives 42, and an account whose RecordID is still 0
                        // gives 0, not null.
                        _RetainedEarningsAccountRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the account sets the key to null. ProfitSplit's key, by
                        // contrast, falls back to 0.
                        _RetainedEarningsAccountRecordId = default(int?);
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        
        [Mapped]
        public PAccount CurrentEarningsAccount
        {
            get
            {
                _LazyLoader?.Load( this, "CurrentEarningsAccount");
                _LoadInvoker?.Invoke(_CurrentEarningsAccount);
                return _CurrentEarningsAccount;
            }
            set
            {
                // Follows the same pattern as RetainedEarningsAccount: a reference check, then
                // both events, then the key copied from RealId or set to null.
                if (!ReferenceEquals(_CurrentEarningsAccount, value))
                {
                    SendPropertyChanging();
                    _CurrentEarningsAccount = value;
                    SendPropertyChanged("CurrentEarningsAccount");
                    if (value != null)
                    {
                        _CurrentEarningsAccountRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CurrentEarningsAccountRecordId = default(int?);
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        
        [Mapped]
        public PProfitSplit ProfitSplit
        {
            get
            {
                _LazyLoader?.Load( this, "ProfitSplit");
                _LoadInvoker?.Invoke(_ProfitSplit);
                return _ProfitSplit;
            }
            set
            {
                // Kept so that the old split's collection can be updated after the field changes.
                var previousValue = _ProfitSplit;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before Remove so that a nested call setting
                        // ProfitSplit to null, such as PProfitSplit's detach callback, sees no
                        // change and returns instead of recursing.
                        _ProfitSplit = null;
                        // Reading ProfitSplitAllocation may lazily load the old split's children
                        // before this allocation is removed.
                        previousValue.ProfitSplitAllocation.Remove(this);
                    }
                    // Assigned before Add for the same reason. A nested call that sets ProfitSplit
                    // to this same split, such as the attach callback, finds it already set and
                    // returns.
                    _ProfitSplit = value;
                    if (value != null)
                    {
                        value.ProfitSplitAllocation.Add(this);
                        // Example: moving this allocation from split A to split B with RecordID 7
                        // removes it from A's set, adds it to B's set and sets the key to 7.
                        _ProfitSplitRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // The key is non-nullable, so detaching from a split stores 0.
                        _ProfitSplitRecordId = default(Int32);
                    }
                    // Unlike the account setters, this setter raises PropertyChanged only after
                    // the key and both collections are updated.
                    SendPropertyChanged("ProfitSplit");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #endregion
        #region Constructors
        
        /// <summary>
        /// Starts with no linked split or accounts. The key fields keep their defaults of 0 and
        /// null.
        /// </summary>
        public PProfitSplitAllocation()
        {
            _RetainedEarningsAccount = null;
            _CurrentEarningsAccount = null;
            _ProfitSplit = null;

        }
        /// <summary>
        /// Chains to the parameterless constructor, then keeps the loader and invoker so that
        /// SetServices will not replace them.
        /// </summary>
        public PProfitSplitAllocation( Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker ):this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        


        #endregion
        #region Object Hydration
        #region Constants



        #endregion


        #region Methods

        #endregion
        #endregion
        #region Property Changed and Changing
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        protected virtual void SendPropertyChanging() 
        {
            if ((PropertyChanging != null)) 
            {
                // The same shared args with an empty name are sent for every property.
                PropertyChanging(this, emptyChangingEventArgs);
                }
        }
        
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanged(String propertyName) 
        {
            if (PropertyChanged != null) 
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        #endregion
        #region Composite Unique Generic Helper Methods

        #endregion

        #region IEntityServices implementations

        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Only empty slots are filled from the factories.
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Returns the raw key value, which is 0 until RecordID is assigned.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Zeroes the key without events. ProfitSplitRecordId and the account keys are left as
            // they are.
            _RecordID = 0;
        }

        #endregion
    }
}
