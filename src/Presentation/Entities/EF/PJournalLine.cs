/*
 * Maps one row of the JournalLine table as an EF Core entity: a described amount with a
 * foreign-currency amount, a credit flag, clearing and reconciliation state and an optional unit
 * count, linked optionally to an account, a job and a journal transaction. Scalar setters share
 * one sequence: return early if unchanged, validate decimals and dates against their SQL column
 * types, raise PropertyChanging, store, raise PropertyChanged, then request change detection. The
 * three reference navigations keep the related entity's JournalLine collection and the matching
 * nullable foreign key in step. The BankFeedJournalLine collection sets or clears each item's back
 * reference through attach and detach callbacks.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    using Microsoft.EntityFrameworkCore;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;
    using System.Security.Claims;
    using Microsoft.EntityFrameworkCore.Metadata;


    /// <summary>
    /// Serializable for binary copies; loaders, the detector and event handlers are excluded,
    /// leaving only row data and relations.
    /// </summary>
    [Serializable]
    [Table("JournalLine")]
    public class PJournalLine : INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IEFPresentationEntity
    {    
        private int _RecordID;    
        private byte[] _ChangeCtr;    
        /// <summary>
        /// The foreign keys here are nullable, so a journal line may exist without a transaction,
        /// account or job, and clearing a navigation stores null rather than 0.
        /// </summary>
        private int? _JournalTransactionRecordId;    
        /// <summary>
        /// StringLength declares a length of 2000, but the setter itself neither trims nor checks
        /// the length.
        /// </summary>
        private string _Description;    
        private int? _AccountRecordId;    
        private decimal _Amount;    
        private decimal _AmountForeign;    
        private bool _IsCredit;    
        private int? _JobId;    
        private bool _Cleared;    
        /// <summary>
        /// Null means no reconciliation date and skips the datetime range check.
        /// </summary>
        private DateTime? _ReconciledDate;    
        /// <summary>
        /// Nullable quantity; when a value is present, it must fit decimal(19,6) like the amounts.
        /// </summary>
        private decimal? _UnitCount;
        
        /// <summary>
        /// Reference navigations whose setters also update the matching foreign key and the related
        /// entity's JournalLine collection.
        /// </summary>
        private PAccount _Account;        
        private PJob _Job;        
        private PJournalTransaction _JournalTransaction;        
        /// <summary>
        /// The constructor creates this as a NotifyingHashSet wired to the attach and detach
        /// callbacks; a replacement assigned through the setter may be any ICollection.
        /// </summary>
        private ICollection<PBankFeedJournalLine> _BankFeedJournalLine;
    
        /// <summary>
        /// Not serialized, so after deserialization the entity has no loader or detector until
        /// SetServices runs.
        /// </summary>
        [NonSerialized]        
        protected ILazyLoader _LazyLoader;
        
        [NonSerialized]        
        protected ILoadInvoker _LoadInvoker;
        
        [NonSerialized]        
        protected IForceDetectChanges _ForceDetectChanges;
    
        /// <summary>
        /// A single shared PropertyChanging args object with an empty name, reused by every setter
        /// and by the collection callbacks.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);    

        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Builds the entity with no related rows and an empty bank-feed collection.
        /// </summary>
        public PJournalLine()
        {
            _Account = null;            
            _Job = null;            
            _JournalTransaction = null;            
            // The set receives this entity and the attach and detach callbacks defined below,
            // which set or clear each item's JournalLine.
            _BankFeedJournalLine = new NotifyingHashSet<PBankFeedJournalLine>(this, attach_BankFeedJournalLine, detach_BankFeedJournalLine);        }

        /// <summary>
        /// Loaders are supplied at construction, but the change detector stays null until
        /// SetServices.
        /// </summary>
        public PJournalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }



        /// <summary>
        /// Key value, read back through RealId and zeroed without events by ResetEntityId.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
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
        /// EF Core treats this row version as a concurrency token; the setter compares the array by
        /// reference.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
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
        
        /// <summary>
        /// Writing the key directly leaves JournalTransaction and its JournalLine collection
        /// unchanged; only the navigation setter updates both.
        /// </summary>
        [Mapped]
        [Column("JournalTransactionRecordId")]
        public int? JournalTransactionRecordId
        {
            get
            {
                return _JournalTransactionRecordId;
            }
            set
            {
                if (_JournalTransactionRecordId != value)
                {
                    SendPropertyChanging();
                    _JournalTransactionRecordId = value;
                    SendPropertyChanged("JournalTransactionRecordId");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        [Mapped]
        [StringLength(2000)]
        [Column("Description")]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// The comparison is null-aware, so going from null to a value or back counts as a change
        /// and raises events.
        /// </summary>
        [Mapped]
        [Column("AccountRecordId")]
        public int? AccountRecordId
        {
            get
            {
                return _AccountRecordId;
            }
            set
            {
                if (_AccountRecordId != value)
                {
                    SendPropertyChanging();
                    _AccountRecordId = value;
                    SendPropertyChanged("AccountRecordId");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        [Mapped]
        [Column("Amount")]
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                if (_Amount != value)
                {
                    try
                    {
                        // This call only checks that the value fits, because the converted result
                        // is discarded and the value is stored unchanged. decimal(19,6) allows 13
                        // integer digits, so 9999999999999.999999 is accepted and 10000000000000
                        // throws.
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // A conversion failure becomes a HuxleyDataException before any event
                        // fires, so the field keeps its old value.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUSVSE10012_DetectModelChangeException, ex);
                    }            
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// Same decimal(19,6) rule as Amount, applied on its own.
        /// </summary>
        [Mapped]
        [Column("AmountForeign")]
        public decimal AmountForeign
        {
            get
            {
                return _AmountForeign;
            }
            set
            {
                if (_AmountForeign != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUSVSE10012_DetectModelChangeException, ex);
                    }            
                    SendPropertyChanging();
                    _AmountForeign = value;
                    SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        [Mapped]
        [Column("IsCredit")]
        public bool IsCredit
        {
            get
            {
                return _IsCredit;
            }
            set
            {
                if (_IsCredit != value)
                {
                    SendPropertyChanging();
                    _IsCredit = value;
                    SendPropertyChanged("IsCredit");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// Nullable job key; a direct change touches neither Job nor the job's JournalLine
        /// collection.
        /// </summary>
        [Mapped]
        [Column("JobId")]
        public int? JobId
        {
            get
            {
                return _JobId;
            }
            set
            {
                if (_JobId != value)
                {
                    SendPropertyChanging();
                    _JobId = value;
                    SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// Independent of ReconciledDate; neither setter changes the other.
        /// </summary>
        [Mapped]
        [Column("Cleared")]
        public bool Cleared
        {
            get
            {
                return _Cleared;
            }
            set
            {
                if (_Cleared != value)
                {
                    SendPropertyChanging();
                    _Cleared = value;
                    SendPropertyChanged("Cleared");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// Stored in SQL Server's datetime type, which is narrower than .NET DateTime.
        /// </summary>
        [Mapped]
        [Column("ReconciledDate", TypeName = "datetime")]
        public DateTime? ReconciledDate
        {
            get
            {
                return _ReconciledDate;
            }
            set
            {
                if (_ReconciledDate != value)
                {
                    // The range check runs only for a non-null value. DateTime.MinValue, for
                    // instance, falls below SqlDateTime.MinValue and throws, whereas null passes
                    // straight through.
                    if (value != null && (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUSVSE10012_DetectModelChangeException, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _ReconciledDate = value;
                    SendPropertyChanged("ReconciledDate");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        [Mapped]
        [Column("UnitCount")]
        public decimal? UnitCount
        {
            get
            {
                return _UnitCount;
            }
            set
            {
                if (_UnitCount != value)
                {
                    // Null bypasses the precision check, so clearing the count never fails here.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUSVSE10012_DetectModelChangeException, ex);
                        }            
                    }
                    SendPropertyChanging();
                    _UnitCount = value;
                    SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
    
        /// <summary>
        /// Optional link to PAccount, kept paired with AccountRecordId.
        /// </summary>
        [Mapped]
        
        public PAccount Account
        {
            get
            {
                // The lazy loader runs first, and the load invoker then receives the field as it
                // stands after that load.
                if (_LazyLoader != null) { _LazyLoader.Load(this, "Account"); }
                if (_LoadInvoker != null) { _LoadInvoker.Invoke(_Account); }
                return _Account;
            }
            set
            {
                var oldValue = _Account;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _Account = null;
                        // The field is nulled before the removal, so a reentrant call from the old
                        // account's collection sees no change.
                        oldValue.JournalLine.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    { 
                        value.JournalLine.Add(this);
                        // AccountRecordId takes the account's RealId directly, raising no event
                        // for the key itself; an account not yet saved gives 0, not null.
                        _AccountRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching stores null in the nullable key.
                        _AccountRecordId = default(int?);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// Optional job link, paired with JobId and with the job's JournalLine collection.
        /// </summary>
        [Mapped]
        
        public PJob Job
        {
            get
            {
                if (_LazyLoader != null) { _LazyLoader.Load(this, "Job"); }
                if (_LoadInvoker != null) { _LoadInvoker.Invoke(_Job); }
                return _Job;
            }
            set
            {
                var oldValue = _Job;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _Job = null;
                        oldValue.JournalLine.Remove(this);
                    }
                    _Job = value;
                    if (value != null)
                    { 
                        // This line is added to the new job's collection before its key is copied;
                        // for a job with RecordID 7, JobId becomes 7.
                        value.JournalLine.Add(this);
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _JobId = default(int?);
                    }
                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// Parent transaction link, paired with JournalTransactionRecordId.
        /// </summary>
        [Mapped]
        
        public PJournalTransaction JournalTransaction
        {
            get
            {
                if (_LazyLoader != null) { _LazyLoader.Load(this, "JournalTransaction"); }
                if (_LoadInvoker != null) { _LoadInvoker.Invoke(_JournalTransaction); }
                return _JournalTransaction;
            }
            set
            {
                var oldValue = _JournalTransaction;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _JournalTransaction = null;
                        oldValue.JournalLine.Remove(this);
                    }
                    _JournalTransaction = value;
                    if (value != null)
                    { 
                        value.JournalLine.Add(this);
                        // The key is taken from the transaction's RealId; an unsaved transaction
                        // gives 0.
                        _JournalTransactionRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _JournalTransactionRecordId = default(int?);
                    }
                    SendPropertyChanged("JournalTransaction");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// The getter loads like the navigations do. The setter swaps the whole collection without
        /// any comparison and raises no property events.
        /// </summary>
        [Mapped]
        public ICollection<PBankFeedJournalLine> BankFeedJournalLine
        {
            get
            {
                if (_LazyLoader != null) { _LazyLoader.Load(this, "BankFeedJournalLine"); }
                if (_LoadInvoker != null) { _LoadInvoker.Invoke(_BankFeedJournalLine); }
                return _BankFeedJournalLine;
            }
            set
            {
                // A NotifyingHashSet replacement receives this entity's services through
                // InjectEntityServices; any other collection type is stored as it is.
                _BankFeedJournalLine = value;            
                (value as NotifyingHashSet<PBankFeedJournalLine>)?.InjectEntityServices(this);                
                ((IEntityServices)this).ForceDetectChanges();
            }
        }    

        /// <summary>
        /// Raised before a change and also by the collection callbacks; it is virtual so a subclass
        /// can change delivery.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Sends a new args object carrying the name, and sends nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }	
    
        /// <summary>
        /// Callback for an item joining the collection: raises PropertyChanging, then points the
        /// item's JournalLine at this entity.
        /// </summary>
        private void attach_BankFeedJournalLine(PBankFeedJournalLine entity)
        {
            SendPropertyChanging();
            entity.JournalLine = this;
        }
    
        /// <summary>
        /// Reverse of attach: raises PropertyChanging and clears the item's JournalLine reference.
        /// </summary>
        private void detach_BankFeedJournalLine(PBankFeedJournalLine entity)
        {
            SendPropertyChanging();
            entity.JournalLine = null;
        }    
        /// <summary>
        /// Key as exposed through IEntityServices, copied by navigation setters into foreign keys.
        /// </summary>
        int IEntityServices.RealId { get { return this._RecordID; } }

        /// <summary>
        /// Fills each missing service from its factory; services already set, including those from
        /// the constructor, are kept.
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
        /// Detaches all services, turning getters into plain field reads and change detection into
        /// a no-op.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
    
        /// <summary>
        /// Final step of every mapped setter; it does nothing without a detector.
        /// </summary>
        void IEntityServices.ForceDetectChanges() 
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key without events or change detection, unlike the RecordID setter.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        
        }
    }
    

    #pragma warning restore 1591
}
