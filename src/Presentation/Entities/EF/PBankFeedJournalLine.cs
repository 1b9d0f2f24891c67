/*
 * Holds one row of the BankFeedJournalLine table, linking a bank feed transaction to a journal
 * line with an integer MatchingType. When a value actually changes, each setter raises
 * PropertyChanging, stores the value, raises PropertyChanged, and then requests change detection.
 * Assigning either parent object also moves this entity between the parents' BankFeedJournalLine
 * collections and copies the parent's id into the matching foreign-key field. Lazy loading, load
 * invocation and change detection come from optional services that a constructor or SetServices
 * fills in and ClearServices drops.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System;

    [global::System.Serializable]
    [Table("BankFeedJournalLine")]
    public class PBankFeedJournalLine : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Key backing field; RealId returns it, and ResetEntityId zeroes it without events.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _BankFeedTransactionId;
        private int _JournalLineId;
        private int _MatchingType;
        /// <summary>
        /// Setting BankFeedTransactionId or JournalLineId directly leaves these objects alone, so
        /// an id and its object can disagree until the navigation is reassigned.
        /// </summary>
        private PBankFeedTransaction _BankFeedTransaction;
        private PJournalLine _JournalLine;
        /// <summary>
        /// Services are not serialized and must be supplied again after deserialization.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PBankFeedJournalLine() 
        {
            _BankFeedTransaction = null;
            _JournalLine = null;
        }

        /// <summary>
        /// _ForceDetectChanges isn't set here, so setters request no change detection until
        /// SetServices provides it.
        /// </summary>
        public PBankFeedJournalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
                // The array comparison is by reference, so equal contents in a new array still
                // count as a change.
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
        /// Gets and Sets the JournalLineId field. 
        /// </summary>
        [Column("JournalLineId")]
        [Mapped]
        public int JournalLineId
        {
            get { return _JournalLineId; }
            set
            {
                if(_JournalLineId != value)
                {
                    SendPropertyChanging();
                    _JournalLineId = value;
                    SendPropertyChanged("JournalLineId");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the MatchingType field. 
        /// </summary>
        [Column("MatchingType")]
        [Mapped]
        public int MatchingType
        {
            get { return _MatchingType; }
            set
            {
                // MatchingType is stored as a raw int; the setter accepts any value.
                if(_MatchingType != value)
                {
                    SendPropertyChanging();
                    _MatchingType = value;
                    SendPropertyChanged("MatchingType");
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
                // When a lazy loader is present, EF Core loads the navigation on access; the
                // invoker then receives the field, possibly null.
                _LazyLoader?.Load(this, "BankFeedTransaction");
                _LoadInvoker?.Invoke(_BankFeedTransaction);
                return _BankFeedTransaction;
            }
            set
            {
                PBankFeedTransaction oldValue = _BankFeedTransaction;
                if(oldValue != value)
                {
                    SendPropertyChanging();
                    // The entity leaves the old parent's BankFeedJournalLine collection before
                    // joining the new one, so a move takes it out of the old collection and puts
                    // it in the new one. Because an identical assignment is skipped above,
                    // re-setting the same parent never adds it twice.
                    if (oldValue != null)
                    {
                        _BankFeedTransaction = null;
                        oldValue.BankFeedJournalLine.Remove(this);
                    }
                    _BankFeedTransaction = value;
                    if (value != null)
                    {
                        value.BankFeedJournalLine.Add(this);
                        // The id is the parent's RealId at assignment time and is written without
                        // a BankFeedTransactionId notification; null resets it to 0.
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
        /// Mapped parent field for JournalLine
        /// </summary>
        [Mapped]
        public PJournalLine JournalLine
        {
            get
            {
                _LazyLoader?.Load(this, "JournalLine");
                _LoadInvoker?.Invoke(_JournalLine);
                return _JournalLine;
            }
            set
            {
                PJournalLine oldValue = _JournalLine;
                if(oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _JournalLine = null;
                        // The same detach and attach sequence applies, this time against
                        // PJournalLine.BankFeedJournalLine.
                        oldValue.BankFeedJournalLine.Remove(this);
                    }
                    _JournalLine = value;
                    if (value != null)
                    {
                        value.BankFeedJournalLine.Add(this);
                        // _JournalLineId copies the journal line's RealId when assigned and falls
                        // back to 0 when the line is cleared.
                        _JournalLineId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _JournalLineId = default(int);
                    }
                    SendPropertyChanged("JournalLine");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// A shared empty-name instance means PropertyChanging never reports which property is
        /// changing.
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
        /// Only empty slots are filled, so existing services are kept.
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
        /// Afterwards getters don't load and ForceDetectChanges is a no-op.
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

        /// <summary>
        /// Writes the field directly, with no events and no change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
    }
}
