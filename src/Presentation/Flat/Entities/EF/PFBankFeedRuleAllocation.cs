/*
 * Maps one row of the BankFeedRuleAllocation table for Entity Framework Core and reports every
 * edit to it. Each scalar setter follows one order: compare with the stored value, raise
 * PropertyChanging, store, raise PropertyChanged with the property name, then ask the change
 * detector to rescan. The four reference setters keep both ends of a relation in step: they remove
 * this allocation from the old parent's collection, add it to the new one and copy the parent's
 * RealId into the matching foreign key field. Reference getters first let the lazy loader and the
 * load invoker fill the field. The three services come from the constructor or SetServices and are
 * dropped by ClearServices; without them nothing is loaded and no detection is forced.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Marked Serializable, but the service fields and both event backing fields are NonSerialized,
    /// so a deserialized copy has no services or subscribers until SetServices is called and
    /// handlers are attached again.
    /// </summary>
    [Serializable]
    [Table("BankFeedRuleAllocation")]
    public class PFBankFeedRuleAllocation : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        private bool _TaxInclusive;
        private int _AllocationType;
        private decimal _AllocationValue;
        private int _LineNumber;
        private string _Description;
        private int _BankFeedRuleId;
        private int _AccountId;
        /// <summary>
        /// Nullable because the Job and TaxCode setters write null here when the reference is
        /// cleared, whereas AccountId and BankFeedRuleId fall back to 0.
        /// </summary>
        private Nullable<int> _JobId;
        private Nullable<int> _TaxCodeId;
        /// <summary>
        /// Backing fields for the reference properties; getters may fill them through the lazy
        /// loader, and setters keep them consistent with the id fields above.
        /// </summary>
        private PFBankFeedRule _BankFeedRule;
        private PFAccount _Account;
        private PFJob _Job;
        private PFTaxCode _TaxCode;

        /// <summary>
        /// Used by every reference getter to load that navigation by name; while null, the getters
        /// just return whatever the field holds.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Called after every accepted setter change; the two-argument constructor leaves it null,
        /// so it stays unset until SetServices supplies one.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PFBankFeedRuleAllocation()
        {
            _BankFeedRule = null;
            _Account = null;
            _Job = null;
            _TaxCode = null;
        }

        /// <summary>
        /// Lets the context hand in its loading services at construction; change forcing is still
        /// absent until SetServices runs.
        /// </summary>
        public PFBankFeedRuleAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        // [:Properties:]
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // An equal value returns here with no events and no change detection, so
                // reassigning the current key costs nothing.
                if (_RecordID != value)
                {
                    // Raised before the field is written so listeners still see the old value.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Arrays compare by reference here, so assigning a new array with the same bytes
                // still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxInclusive")]
        public bool TaxInclusive
        {
            get { return _TaxInclusive; }
            set
            {
                if (_TaxInclusive != value)
                {
                    SendPropertyChanging();
                    _TaxInclusive = value;
                    SendPropertyChanged("TaxInclusive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("AllocationType")]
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

        [Mapped]
        [Column("AllocationValue")]
        public decimal AllocationValue
        {
            get { return _AllocationValue; }
            set
            {
                // A value is checked only when it differs from the stored one, so reassigning an
                // already stored value never reaches the check.
                if (_AllocationValue != value)
                {
                    try
                    {
                        // Checks that the value fits decimal(19,6), which leaves at most 13 digits
                        // before the point; 12345678901234m has 14 and fails. The converted result
                        // is discarded, so an accepted value is stored exactly as given.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // The failure is rethrown with the original as inner exception; since this
                        // happens before SendPropertyChanging, a rejected value raises no events
                        // and leaves the field unchanged.
                        throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOutOfRange, ex);
                    }
                    SendPropertyChanging();
                    _AllocationValue = value;
                    SendPropertyChanged("AllocationValue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LineNumber")]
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

        [Mapped]
        [StringLength(1000)]
        [Column("Description")]
        public string Description
        {
            get { return _Description; }
            set
            {
                // StringLength(1000) is only metadata here: the setter stores a string of any
                // length, or null. String inequality compares contents, so assigning an equal
                // string raises nothing.
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("BankFeedRuleId")]
        public int BankFeedRuleId
        {
            get { return _BankFeedRuleId; }
            set
            {
                // Setting the id directly neither loads nor clears the BankFeedRule reference;
                // only the reference setter keeps both in step.
                if (_BankFeedRuleId != value)
                {
                    SendPropertyChanging();
                    _BankFeedRuleId = value;
                    SendPropertyChanged("BankFeedRuleId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("AccountId")]
        public int AccountId
        {
            get { return _AccountId; }
            set
            {
                if (_AccountId != value)
                {
                    SendPropertyChanging();
                    _AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("JobId")]
        public Nullable<int> JobId
        {
            get { return _JobId; }
            set
            {
                // Nullable comparison: null to null is no change, but null to 0 is a change.
                if (_JobId != value)
                {
                    SendPropertyChanging();
                    _JobId = value;
                    SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxCodeId")]
        public Nullable<int> TaxCodeId
        {
            get { return _TaxCodeId; }
            set
            {
                if (_TaxCodeId != value)
                {
                    SendPropertyChanging();
                    _TaxCodeId = value;
                    SendPropertyChanged("TaxCodeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFBankFeedRule BankFeedRule
        {
            get
            {
                // Each read first lets the lazy loader populate the field by navigation name, then
                // passes the field, possibly still null, to the load invoker; either call is
                // skipped when its service is null.
                _LazyLoader?.Load(this, "BankFeedRule");
                _LoadInvoker?.Invoke(_BankFeedRule);
                return _BankFeedRule;
            }
            set
            {
                PFBankFeedRule origvalue = _BankFeedRule;
                // Compares instances, so assigning the same object does nothing, while a different
                // object for the same rule is treated as a new parent.
                if (!ReferenceEquals(origvalue, value))
                {
                    SendPropertyChanging();
                    if (origvalue != null)
                    {
                        // The field is cleared before Remove runs, so anything reached during
                        // removal from the old parent's collection already sees this allocation as
                        // detached.
                        _BankFeedRule = null;
                        origvalue.BankFeedRuleAllocation.Remove(this);
                    }
                    _BankFeedRule = value;
                    if (value != null)
                    {
                        // Adds this allocation to the new rule's collection so both ends agree
                        // before anything is saved.
                        value.BankFeedRuleAllocation.Add(this);
                        // The key is written to the field, not the property, so no separate
                        // BankFeedRuleId event is raised; a rule whose RealId is 42 makes
                        // BankFeedRuleId 42.
                        _BankFeedRuleId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the reference sets the non-nullable key to 0 rather than null.
                        _BankFeedRuleId = default(int);
                    }
                    SendPropertyChanged("BankFeedRule");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFAccount Account
        {
            get
            {
                _LazyLoader?.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                PFAccount origvalue = _Account;
                if (!ReferenceEquals(origvalue, value))
                {
                    SendPropertyChanging();
                    if (origvalue != null)
                    {
                        _Account = null;
                        origvalue.BankFeedRuleAllocation.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        value.BankFeedRuleAllocation.Add(this);
                        // As with BankFeedRule, the account's RealId goes straight into the
                        // AccountId field, which falls back to 0 when the account is cleared.
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _AccountId = default(int);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFJob Job
        {
            get
            {
                _LazyLoader?.Load(this, "Job");
                _LoadInvoker?.Invoke(_Job);
                return _Job;
            }
            set
            {
                PFJob origvalue = _Job;
                if (!ReferenceEquals(origvalue, value))
                {
                    SendPropertyChanging();
                    if (origvalue != null)
                    {
                        _Job = null;
                        origvalue.BankFeedRuleAllocation.Remove(this);
                    }
                    _Job = value;
                    if (value != null)
                    {
                        value.BankFeedRuleAllocation.Add(this);
                        // A job with RealId 7 gives JobId 7, and clearing the job below gives
                        // JobId null rather than 0.
                        _JobId = new Nullable<int>(((IEntityServices)value).RealId);
                    }
                    else
                    {
                        _JobId = new Nullable<int>();
                    }
                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFTaxCode TaxCode
        {
            get
            {
                _LazyLoader?.Load(this, "TaxCode");
                _LoadInvoker?.Invoke(_TaxCode);
                return _TaxCode;
            }
            set
            {
                PFTaxCode origvalue = _TaxCode;
                if (!ReferenceEquals(origvalue, value))
                {
                    SendPropertyChanging();
                    if (origvalue != null)
                    {
                        _TaxCode = null;
                        origvalue.BankFeedRuleAllocation.Remove(this);
                    }
                    _TaxCode = value;
                    if (value != null)
                    {
                        value.BankFeedRuleAllocation.Add(this);
                        _TaxCodeId = new Nullable<int>(((IEntityServices)value).RealId);
                    }
                    else
                    {
                        _TaxCodeId = new Nullable<int>();
                    }
                    SendPropertyChanged("TaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        // IEntityServices
        int IEntityServices.RealId
        {
            // Returns the stored key, which stays 0 until a key is assigned or after
            // ResetEntityId.
            get { return _RecordID; }
        }

        // [:OnPropertyChanging:]

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of serialized copies.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                // Every changing event reuses one shared args instance that names no property, so
                // listeners learn only that something is changing; the changed event names the
                // property.
                PropertyChanging.Invoke(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each service is filled only if still null, and its factory is invoked only then, so
            // services passed to the constructor are kept and repeated calls create nothing new.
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
        /// Afterwards getters stop loading and setters stop forcing detection, though both events
        /// still fire.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Without a detector this is a no-op, which lets every setter call it unconditionally.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes 0 straight to the field, so unlike the RecordID setter it raises no events
            // and forces no change detection.
            _RecordID = default(int);
        }
    }
}
