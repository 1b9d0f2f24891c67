/*
 * Maps one row of the ProfitSplit table as an Entity Framework Core entity with change events, a
 * DateTime range check and a set of PProfitSplitAllocation children. Scalar setters ignore equal
 * values; otherwise they raise PropertyChanging, store the value, raise PropertyChanged and
 * request change detection. LastModified first rejects values that SQL Server's datetime type
 * cannot hold. The children set is created in the constructor with callbacks that set each child's
 * ProfitSplit to this split or to null, which runs that child's own setter. Lazy loading, the load
 * invoker and change detection come from injected services and are skipped when those are absent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Table("ProfitSplit")]
    [Serializable()]
    public class PProfitSplit : IEFPresentationEntity
    {
        #region Declarations

        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Nullable, so a row may have no UID. The setter uses lifted equality, so assigning null
        /// over null is not a change.
        /// </summary>
        private System.Guid? _UID;
        /// <summary>
        /// Starts at DateTime's default, which lies below the SQL datetime range. Only the setter
        /// enforces the range, so an untouched instance still holds that default.
        /// </summary>
        private DateTime _LastModified;
        private int _FiscalYear;
        private int _LastFiscalMonth;
        private int _CompanyType;
        private ICollection<PProfitSplitAllocation> _ProfitSplitAllocation;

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
        
        [Column("UID")]
        [Mapped]
        public System.Guid? UID
        {
            get { return _UID; }
            set
            {
                if (_UID != value)
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// TypeName datetime ties the column to SQL Server's datetime type, whose range the setter
        /// checks.
        /// </summary>
        [Column("LastModified" , TypeName = "datetime")]
        [Mapped]
        public DateTime LastModified
        {
            get { return _LastModified; }
            set
            {
                if (_LastModified != value)
                {
                    // SqlDateTime spans 1 January 1753 to the end of 9999. For example,
                    // DateTime.MinValue (year 1) throws here, unless the field already equals it,
                    // because the equality check above returns first.
                    if ((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
                    {
                        // Throwing before any event or assignment leaves both the entity and its
                        // listeners untouched.
                        throw new HuxleyDataException (ExceptionCodes.SQLDatabaseErrorInvalidDateTime, "Invalid Date", value); 
                    }
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("FiscalYear")]
        [Mapped]
        public int FiscalYear
        {
            get { return _FiscalYear; }
            set
            {
                if (_FiscalYear != value)
                {
                    SendPropertyChanging();
                    _FiscalYear = value;
                    SendPropertyChanged("FiscalYear");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("LastFiscalMonth")]
        [Mapped]
        public int LastFiscalMonth
        {
            get { return _LastFiscalMonth; }
            set
            {
                if (_LastFiscalMonth != value)
                {
                    SendPropertyChanging();
                    _LastFiscalMonth = value;
                    SendPropertyChanged("LastFiscalMonth");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("CompanyType")]
        [Mapped]
        public int CompanyType
        {
            get { return _CompanyType; }
            set
            {
                if (_CompanyType != value)
                {
                    SendPropertyChanging();
                    _CompanyType = value;
                    SendPropertyChanged("CompanyType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        

        #endregion
        #region Associations
        
        [Mapped]
        public ICollection<PProfitSplitAllocation> ProfitSplitAllocation
        {
            get
            {
                // Loads the children through EF Core unless they are already loaded, then hands
                // the set to the load invoker. Without services, the in-memory set is returned as
                // it is.
                _LazyLoader?.Load( this, "ProfitSplitAllocation");
                _LoadInvoker?.Invoke(_ProfitSplitAllocation);
                return _ProfitSplitAllocation;
            }
            set
            {
                // Replacing the set raises no property events. Services are injected only when the
                // new value is a NotifyingHashSet.
                _ProfitSplitAllocation = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PProfitSplitAllocation>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        #endregion
        #region Constructors
        
        public PProfitSplit()
        {
            // Creating the set here gives a non-null collection before EF or a caller adds
            // children.
            _ProfitSplitAllocation = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PProfitSplitAllocation>(this, attach_ProfitSplitAllocation, detach_ProfitSplitAllocation);

        }
        /// <summary>
        /// Chains to the parameterless constructor so the set exists, then keeps the loader and
        /// invoker. SetServices will not overwrite them later.
        /// </summary>
        public PProfitSplit( Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker ):this()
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
                // The same shared args with an empty name are sent for every property, so
                // listeners cannot tell which property is about to change.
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
        #region Children Collections Fixup
        
            /// <summary>
            /// Setting entity.ProfitSplit runs PProfitSplitAllocation's setter, which also copies
            /// this split's RealId into the child's ProfitSplitRecordId. That key is 0 while this
            /// split's RecordID is still 0.
            /// </summary>
            private void attach_ProfitSplitAllocation(PProfitSplitAllocation entity) 
            {
                SendPropertyChanging();
                entity.ProfitSplit = this;
            }

            /// <summary>
            /// Setting the child's ProfitSplit to null makes its setter reset ProfitSplitRecordId
            /// to 0, because that column is not nullable.
            /// </summary>
            private void detach_ProfitSplitAllocation(PProfitSplitAllocation entity)
            {
                SendPropertyChanging();
                entity.ProfitSplit = null;
            }

        #endregion

        #region IEntityServices implementations

        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory runs only if its slot is empty, so services supplied to the constructor
            // take precedence.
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
        /// Returns the raw key field, which children copy into their foreign key when they attach
        /// to this split.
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
            // Zeroes the key without events or change detection. Children that copy RealId after
            // this get 0.
            _RecordID = 0;
        }

        #endregion
    }
}
