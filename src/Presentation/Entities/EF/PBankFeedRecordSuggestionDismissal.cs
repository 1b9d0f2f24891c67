/*
 * Holds one row of the BankFeedRecordSuggestionDismissal table, tying a bank feed transaction to a
 * business event with the time of dismissal. When a value actually changes, each setter raises
 * PropertyChanging, stores the value, raises PropertyChanged, and requests change detection; the
 * date setter first rejects values outside the SQL datetime range. Assigning either parent object
 * also moves this entity between that parent's BankFeedRecordSuggestionDismissal collections and
 * copies the parent's id into the foreign-key field. Loading and change-detection services are
 * optional and are supplied by a constructor or SetServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.API;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System;

    [global::System.Serializable]
    [Table("BankFeedRecordSuggestionDismissal")]
    public class PBankFeedRecordSuggestionDismissal : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Key backing field, returned by RealId and zeroed by ResetEntityId without events.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _BankFeedTransactionId;
        private int _BusinessEventId;
        private System.DateTime _DismissedAtUtc;
        /// <summary>
        /// Navigation fields change only through the navigation setters; writing an id property
        /// directly leaves them as they were.
        /// </summary>
        private PBankFeedTransaction _BankFeedTransaction;
        private PBusinessEvent _BusinessEvent;
        /// <summary>
        /// Services are not serialized, so a deserialized copy needs SetServices before it loads or
        /// reports changes.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PBankFeedRecordSuggestionDismissal() 
        {
            _BankFeedTransaction = null;
            _BusinessEvent = null;
        }

        /// <summary>
        /// Leaves _ForceDetectChanges null, so change detection stays off until SetServices runs.
        /// </summary>
        public PBankFeedRecordSuggestionDismissal(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        /// <summary>
        /// Gets and Sets the RecordID field. 
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.Key]
        [Column("RecordID")]
        [Mapped]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Equal values return early with no events.
                if(_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the ChangeCtr field. 
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.Timestamp]
        [Column("ChangeCtr")]
        [Mapped]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // The array comparison is by reference, so a new array with identical bytes still
                // raises events.
                if(_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the BankFeedTransactionId field. 
        /// </summary>
        [Column("BankFeedTransactionId")]
        [Mapped]
        public int BankFeedTransactionId
        {
            get { return _BankFeedTransactionId; }
            set
            {
                if(_BankFeedTransactionId != value)
                {
                    SendPropertyChanging();
                    _BankFeedTransactionId = value;
                    SendPropertyChanged("BankFeedTransactionId");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the BusinessEventId field. 
        /// </summary>
        [Column("BusinessEventId")]
        [Mapped]
        public int BusinessEventId
        {
            get { return _BusinessEventId; }
            set
            {
                if(_BusinessEventId != value)
                {
                    SendPropertyChanging();
                    _BusinessEventId = value;
                    SendPropertyChanged("BusinessEventId");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the DismissedAtUtc field. 
        /// </summary>
        [Column("DismissedAtUtc", TypeName = "datetime")]
        [Mapped]
        public System.DateTime DismissedAtUtc
        {
            get { return _DismissedAtUtc; }
            set 
            {
                if(_DismissedAtUtc != value)
                {
                    // The range check runs before any event, so a rejected date leaves state
                    // unchanged. Example: 1 January 1600 throws because it is earlier than
                    // SqlDateTime.MinValue in 1753. DateTime.Kind is not examined, so a local time
                    // is stored as given.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _DismissedAtUtc = value;
                    SendPropertyChanged("DismissedAtUtc");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped parent field for BankFeedTransaction
        /// </summary>
        [Mapped]
        public PBankFeedTransaction BankFeedTransaction
        {
            get
            {
                // With a lazy loader, EF Core loads the navigation on access; the invoker then
                // gets the field, possibly null.
                _LazyLoader?.Load(this, "BankFeedTransaction");
                _LoadInvoker?.Invoke(_BankFeedTransaction);
                return _BankFeedTransaction;
            }
            set
            {
                PBankFeedTransaction oldValue = _BankFeedTransaction;
                // Reassigning the same transaction skips everything, so the entity is never added
                // twice to one collection.
                if(oldValue != value)
                {
                    SendPropertyChanging();
                    // The field is cleared before the entity is removed from the old parent's
                    // BankFeedRecordSuggestionDismissal collection; only then is the new parent
                    // stored and joined.
                    if (oldValue != null)
                    {
                        _BankFeedTransaction = null;
                        oldValue.BankFeedRecordSuggestionDismissal.Remove(this);
                    }
                    _BankFeedTransaction = value;
                    if (value != null)
                    {
                        value.BankFeedRecordSuggestionDismissal.Add(this);
                        // The id is copied from the parent's RealId only at assignment and written
                        // without its own notification; clearing the parent resets it to 0.
                        _BankFeedTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _BankFeedTransactionId = default(int);
                    }
                    SendPropertyChanged("BankFeedTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped parent field for BusinessEvent
        /// </summary>
        [Mapped]
        public PBusinessEvent BusinessEvent
        {
            get
            {
                _LazyLoader?.Load(this, "BusinessEvent");
                _LoadInvoker?.Invoke(_BusinessEvent);
                return _BusinessEvent;
            }
            set
            {
                PBusinessEvent oldValue = _BusinessEvent;
                if(oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _BusinessEvent = null;
                        // Same detach and attach sequence as BankFeedTransaction, against
                        // PBusinessEvent.BankFeedRecordSuggestionDismissal.
                        oldValue.BankFeedRecordSuggestionDismissal.Remove(this);
                    }
                    _BusinessEvent = value;
                    if (value != null)
                    {
                        value.BankFeedRecordSuggestionDismissal.Add(this);
                        // _BusinessEventId takes the business event's RealId at this point and
                        // becomes 0 when the event is cleared.
                        _BusinessEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _BusinessEventId = default(int);
                    }
                    SendPropertyChanged("BusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// PropertyChanging always carries this shared empty-name args, so listeners can't tell
        /// which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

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

        /// <summary>
        /// Each factory runs only for an empty slot, so constructor-supplied services survive.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Afterwards getters stop loading and ForceDetectChanges does nothing.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if(_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // The key is zeroed directly, so no events fire and no change detection is requested.
            _RecordID = default(int);
        }
    }
}
