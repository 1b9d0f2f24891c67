/*
 * Defines an Entity Framework row entity for a profit split: a key, a concurrency stamp, a
 * nullable UID, a LastModified date, fiscal year and month, a company type, and a collection of
 * PFProfitSplitAllocation children. Scalar setters skip equal values; otherwise they raise
 * PropertyChanging, store the value, raise PropertyChanged and request change detection.
 * LastModified is first checked against the SQL datetime range. The allocation collection is a
 * NotifyingHashSet whose hooks set or clear each child's ProfitSplit. That setter, in turn,
 * removes the child from the old parent's set and adds it to the new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// ProfitSplit class.
    /// </summary>
    /// <remarks>
    /// Maps to VALNEVIK.Huxley.Entities.ProfitSplit Business Entity
    /// </remarks>
    [Serializable]
    [Table("ProfitSplit")]
    public class PFProfitSplit : IEFFlatPresentationEntity
    {
        /// <summary>
        /// Creates the allocation set bound to this entity and both hooks, so ProfitSplitAllocation
        /// is never null on a new instance.
        /// </summary>
        public PFProfitSplit()
        {
            _ProfitSplitAllocation = new NotifyingHashSet<PFProfitSplitAllocation>(this, attach_ProfitSplitAllocation, detach_ProfitSplitAllocation);
        }
		
        /// <summary>
        /// Leaves _ForceDetectChanges null; setters skip change detection until SetServices
        /// provides it.
        /// </summary>
        public PFProfitSplit(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// An equal value returns early, with no events and no change detection; the other scalar
        /// setters here behave the same way.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get => _RecordID;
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
        /// Mapped to RWC.ProfitSplit.ChangeCtr
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get => _ChangeCtr;
            set
            {
                // Reference comparison: a different array with identical bytes still triggers both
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
        /// Mapped to AppVersion.ProfitSplit.UID
        /// </summary>
        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get => _UID;
            set
            {
                // Lifted Guid? comparison: null to null is no change, but null to any Guid is.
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
        /// Mapped to AppVersion.ProfitSplit.LastModified
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get => _LastModified;
            set
            {
                if (_LastModified != value)
                {
                    // SqlDateTime allows 1753-01-01 to 9999-12-31 23:59:59.997. For example,
                    // assigning DateTime.MinValue after a real date throws here before any event
                    // fires and leaves the old value in place. Assigning default(DateTime) to a
                    // new entity does not throw, because it equals the initial field and returns
                    // early.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.Rx10012DatabaseDateTimeOutOfRange, "Invalid Date", value);
                    }
                    
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to RWC.ProfitSplit.FiscalYear
        /// </summary>
        [Mapped]
        [Column("FiscalYear")]
        public int FiscalYear
        {
            get => _FiscalYear;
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

        /// <summary>
        /// Mapped to RWC.ProfitSplit.LastFiscalMonth
        /// </summary>
        [Mapped]
        [Column("LastFiscalMonth")]
        public int LastFiscalMonth
        {
            get => _LastFiscalMonth;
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

        /// <summary>
        /// Mapped to RWC.ProfitSplit.CompanyType
        /// </summary>
        [Mapped]
        [Column("CompanyType")]
        public int CompanyType
        {
            get => _CompanyType;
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

        [Mapped]    
        public ICollection<PFProfitSplitAllocation> ProfitSplitAllocation
        {
            get
            {
                // The loader runs first because it may fill the backing field; only then is the
                // invoker given the field and the field returned.
                _LazyLoader?.Load(this, "ProfitSplitAllocation");

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ProfitSplitAllocation);
                }

                return _ProfitSplitAllocation;
            }
            // No equality check and null is accepted; only a NotifyingHashSet receives this
            // entity's services, and any other collection is stored unchanged.
            set
            {
                _ProfitSplitAllocation = value;
                (value as NotifyingHashSet<PFProfitSplitAllocation>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        } 

        #region PropertyChanged

        // This empty changing event args instance is used to avoid allocation
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Event subscribers are excluded from serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Uses a shared, empty-named argument, so listeners learn only that something will change,
        /// not what.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region HashSetAttach/Detach Hooks

        /// <summary>
        /// Attach callback for the allocation set. Setting entity.ProfitSplit enters that child's
        /// setter, which finds the field already equal when it was the one adding itself, so the
        /// call returns without looping.
        /// </summary>
        private void attach_ProfitSplitAllocation(PFProfitSplitAllocation entity)
        {
            SendPropertyChanging();
            entity.ProfitSplit = this;
        }

        /// <summary>
        /// Detach callback; the child's ProfitSplit setter then also sets its ProfitSplitRecordId
        /// to 0.
        /// </summary>
        private void detach_ProfitSplitAllocation(PFProfitSplitAllocation entity)
        {
            SendPropertyChanging();
            entity.ProfitSplit = null;
        }

        #endregion

        #region IEntityRelationContent (Required by the Lazy Loader)

        /// <summary>
        /// Raw key value, 0 before saving or after ResetEntityId; children copy it as their foreign
        /// key when attached.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// Fills only empty slots, so services set earlier are kept and their factories are not
        /// called.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader();    
            }

            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker();
            }

            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Turns off lazy loading, load invocation and change detection for this instance until
        /// SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;

            _LoadInvoker = null;

            _ForceDetectChanges = null;
        }

        /// <summary>
        /// No-op while no service is set.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Bypasses the RecordID setter, so nothing is notified and change detection is not asked
        /// to run.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion

        #region Private fields

        private int _RecordID;
        private byte[] _ChangeCtr;
        private Guid? _UID;
        private DateTime _LastModified;
        private int _FiscalYear;
        private int _LastFiscalMonth;
        private int _CompanyType;
        private ICollection<PFProfitSplitAllocation> _ProfitSplitAllocation;
        
        /// <summary>
        /// Not serialized; a deserialized entity needs SetServices before it can lazy-load or
        /// report changes.
        /// </summary>
        [NonSerialized] 
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
    }
}
