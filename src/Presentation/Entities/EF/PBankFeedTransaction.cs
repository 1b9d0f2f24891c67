/*
 * Holds one bank feed transaction row for Entity Framework Core: mapped column properties, a
 * reference to its parent PBankFeedEvent and three child collections. Every column setter only
 * acts when the value really changes, raising PropertyChanging, storing the field, raising
 * PropertyChanged with the property name and then asking the injected change detector to run.
 * Navigation getters first give the lazy loader and the load invoker (when present) a chance to
 * fill the field, then return it. The three services arrive through the second constructor or
 * IEntityServices.SetServices and are dropped by ClearServices; while they are null, loading and
 * change detection are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("BankFeedTransaction")]
    public partial class PBankFeedTransaction : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Properties

        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Also written directly by the BankFeedEvent setter, which sets it from the event's RealId
        /// or to 0 without raising a BankFeedEventId notification.
        /// </summary>
        private int _BankFeedEventId;
        private string _TranslatorTransactionId;
        private int? _TransactionCode;
        private DateTime _Date;
        private decimal _Amount;
        private bool _IsCredit;
        private string _OtherParty;
        private string _Reference;
        private string _Analysis;
        private string _Particulars;
        private string _Description;
        private int _Status;
        private string _Note;
        private string _TextField;
        private Guid? _UID;
        private DateTime _LastModified;
        private DateTime? _TransactionCreatedAt;
        private PBankFeedEvent _BankFeedEvent;
        private ICollection<PBankFeedJournalLine> _BankFeedJournalLine;
        private ICollection<PBankFeedRecordSuggestionDismissal> _BankFeedRecordSuggestionDismissal;
        private ICollection<PBankFeedCategorySuggestionDismissal> _BankFeedCategorySuggestionDismissal;

        /// <summary>
        /// These three services are null on an entity built with the parameterless constructor
        /// until SetServices runs, so the navigation getters then return their fields as they are.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // The check comes first so that assigning the current value raises no events and
                // triggers no change detection.
                if (_RecordID != value)
                {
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
                // != on byte[] compares references, so assigning a new array holding the same
                // bytes still counts as a change and raises the notifications.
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
        [Column("BankFeedEventId")]
        public int BankFeedEventId
        {
            get { return _BankFeedEventId; }
            set
            {
                if (_BankFeedEventId != value)
                {
                    SendPropertyChanging();
                    _BankFeedEventId = value;
                    SendPropertyChanged("BankFeedEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(1020)]
        [Column("TranslatorTransactionId")]
        public string TranslatorTransactionId
        {
            get { return _TranslatorTransactionId; }
            set
            {
                // String != compares contents, so assigning an equal string built elsewhere is not
                // treated as a change.
                if (_TranslatorTransactionId != value)
                {
                    SendPropertyChanging();
                    _TranslatorTransactionId = value;
                    SendPropertyChanged("TranslatorTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TransactionCode")]
        public int? TransactionCode
        {
            get { return _TransactionCode; }
            set
            {
                // Lifted comparison treats null and 0 as different, so switching between them is
                // reported as a change.
                if (_TransactionCode != value)
                {
                    SendPropertyChanging();
                    _TransactionCode = value;
                    SendPropertyChanged("TransactionCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Date", TypeName = "datetime")]
        public DateTime Date
        {
            get { return _Date; }
            set
            {
                if (_Date != value)
                {
                    // Rejects values outside the SQL Server datetime range (1753-01-01 to
                    // 9999-12-31); for example default(DateTime) is below it, but on a new entity
                    // assigning it is already stopped by the equality check above and never
                    // reaches this test.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value ||
                        value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        // Thrown before any notification, so the field keeps its old value.
                        throw new HuxleyDataException(ExceptionCodes.E10012, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _Date = value;
                    SendPropertyChanged("Date");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Amount")]
        public decimal Amount
        {
            get { return _Amount; }
            set
            {
                if (_Amount != value)
                {
                    try
                    {
                        // The converted result is discarded; the call only serves to throw when
                        // the value cannot be held at precision 19, scale 6, for example a value
                        // with 14 digits before the decimal point, since only 13 fit.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        // Any failure from the conversion is rewrapped with the same code used for
                        // invalid dates, keeping the original exception as the cause.
                        throw new HuxleyDataException(ExceptionCodes.E10012, exc);
                    }
                    SendPropertyChanging();
                    // The original value is stored, not the converted one, so the field can hold
                    // more than six decimal places.
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsCredit")]
        public bool IsCredit
        {
            get { return _IsCredit; }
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

        [Mapped]
        [StringLength(255)]
        [Column("OtherParty")]
        public string OtherParty
        {
            get { return _OtherParty; }
            set
            {
                if (_OtherParty != value)
                {
                    SendPropertyChanging();
                    _OtherParty = value;
                    SendPropertyChanged("OtherParty");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("Reference")]
        public string Reference
        {
            get { return _Reference; }
            set
            {
                if (_Reference != value)
                {
                    SendPropertyChanging();
                    _Reference = value;
                    SendPropertyChanged("Reference");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("Analysis")]
        public string Analysis
        {
            get { return _Analysis; }
            set
            {
                if (_Analysis != value)
                {
                    SendPropertyChanging();
                    _Analysis = value;
                    SendPropertyChanged("Analysis");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("Particulars")]
        public string Particulars
        {
            get { return _Particulars; }
            set
            {
                if (_Particulars != value)
                {
                    SendPropertyChanging();
                    _Particulars = value;
                    SendPropertyChanged("Particulars");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("Description")]
        public string Description
        {
            get { return _Description; }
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

        [Mapped]
        [Column("Status")]
        public int Status
        {
            get { return _Status; }
            set
            {
                if (_Status != value)
                {
                    SendPropertyChanging();
                    _Status = value;
                    SendPropertyChanged("Status");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("Note")]
        public string Note
        {
            get { return _Note; }
            set
            {
                if (_Note != value)
                {
                    SendPropertyChanging();
                    _Note = value;
                    SendPropertyChanged("Note");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("TextField")]
        public string TextField
        {
            get { return _TextField; }
            set
            {
                if (_TextField != value)
                {
                    SendPropertyChanging();
                    _TextField = value;
                    SendPropertyChanged("TextField");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UID")]
        public Guid? UID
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

        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get { return _LastModified; }
            set
            {
                if (_LastModified != value)
                {
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value ||
                        value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.E10012, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TransactionCreatedAt", TypeName = "datetime")]
        public DateTime? TransactionCreatedAt
        {
            get { return _TransactionCreatedAt; }
            set
            {
                if (_TransactionCreatedAt != value)
                {
                    // Null skips the range test, so the date can always be cleared.
                    if (value != null)
                    {
                        if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value ||
                            value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(ExceptionCodes.E10012, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _TransactionCreatedAt = value;
                    SendPropertyChanged("TransactionCreatedAt");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PBankFeedEvent BankFeedEvent
        {
            get
            {
                // Runs on every read; the loader is asked to load the navigation and the invoker
                // is then handed whatever the field holds.
                _LazyLoader?.Load(this, "BankFeedEvent");
                _LoadInvoker?.Invoke(_BankFeedEvent);

                return _BankFeedEvent;
            }

            set
            {
                PBankFeedEvent previous = _BankFeedEvent;

                // Compared by reference, so assigning a different event object with the same key
                // still counts as a change.
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();

                    if (previous != null)
                    {
                        // The field is cleared before the old event's collection is touched, so
                        // any call back into this setter during the removal sees null as current
                        // and stops at the reference check.
                        _BankFeedEvent = null;
                        previous.BankFeedTransaction.Remove(this);
                    }

                    // Set before the new event's collection is updated, so a call back into this
                    // setter with the same event returns at the reference check.
                    _BankFeedEvent = value;

                    if (value != null)
                    {
                        value.BankFeedTransaction.Add(this);
                        // The foreign key comes from the event's RealId rather than from a
                        // BankFeedEvent property; no BankFeedEventId notification is raised for
                        // it.
                        _BankFeedEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching from any event resets the foreign key to 0.
                        _BankFeedEventId = 0;
                    }

                    SendPropertyChanged("BankFeedEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The three collection properties share one pattern: the getter loads on demand, the
        /// setter replaces the set without an equality check or property events.
        /// </summary>
        [Mapped]
        public ICollection<PBankFeedJournalLine> BankFeedJournalLine
        {
            get
            {
                _LazyLoader?.Load(this, "BankFeedJournalLine");
                _LoadInvoker?.Invoke(_BankFeedJournalLine);

                return _BankFeedJournalLine;
            }

            set
            {
                // Only a NotifyingHashSet gets this entity's services injected; any other
                // collection type is stored as given.
                _BankFeedJournalLine = value;

                (value as NotifyingHashSet<PBankFeedJournalLine>)?.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PBankFeedRecordSuggestionDismissal> BankFeedRecordSuggestionDismissal
        {
            get
            {
                _LazyLoader?.Load(this, "BankFeedRecordSuggestionDismissal");
                _LoadInvoker?.Invoke(_BankFeedRecordSuggestionDismissal);

                return _BankFeedRecordSuggestionDismissal;
            }

            set
            {
                _BankFeedRecordSuggestionDismissal = value;

                (value as NotifyingHashSet<PBankFeedRecordSuggestionDismissal>)?.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PBankFeedCategorySuggestionDismissal> BankFeedCategorySuggestionDismissal
        {
            get
            {
                _LazyLoader?.Load(this, "BankFeedCategorySuggestionDismissal");
                _LoadInvoker?.Invoke(_BankFeedCategorySuggestionDismissal);

                return _BankFeedCategorySuggestionDismissal;
            }

            set
            {
                _BankFeedCategorySuggestionDismissal = value;

                (value as NotifyingHashSet<PBankFeedCategorySuggestionDismissal>)?.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Exposes the key to other entities, which read it to fill their foreign keys, as the
        /// BankFeedEvent setter here does with its event.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion

        #region Events

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One shared instance with an empty name is used for every PropertyChanging event, so
        /// listeners cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Sends the property changing event.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Copying the handler to a local keeps a handler removed on another thread between the
            // null check and the call from causing a null reference.
            PropertyChangingEventHandler evt = PropertyChanging;
            evt?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Sends the property changed event.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler evt = PropertyChanged;
            evt?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Handed to the journal line set by the constructor; it raises PropertyChanging here but
        /// no PropertyChanged, and points the child's back reference at this transaction.
        /// </summary>
        private void attach_BankFeedJournalLine(PBankFeedJournalLine entity)
        {
            SendPropertyChanging();
            entity.BankFeedTransaction = this;
        }

        /// <summary>
        /// Clears the child's back reference; the child's own setter then decides what else
        /// changes.
        /// </summary>
        private void detach_BankFeedJournalLine(PBankFeedJournalLine entity)
        {
            SendPropertyChanging();
            entity.BankFeedTransaction = null;
        }

        /// <summary>
        /// Same pattern as the journal line methods, for record suggestion dismissals.
        /// </summary>
        private void attach_BankFeedRecordSuggestionDismissal(PBankFeedRecordSuggestionDismissal entity)
        {
            SendPropertyChanging();
            entity.BankFeedTransaction = this;
        }

        private void detach_BankFeedRecordSuggestionDismissal(PBankFeedRecordSuggestionDismissal entity)
        {
            SendPropertyChanging();
            entity.BankFeedTransaction = null;
        }

        /// <summary>
        /// Same pattern again, for category suggestion dismissals.
        /// </summary>
        private void attach_BankFeedCategorySuggestionDismissal(PBankFeedCategorySuggestionDismissal entity)
        {
            SendPropertyChanging();
            entity.BankFeedTransaction = this;
        }

        private void detach_BankFeedCategorySuggestionDismissal(PBankFeedCategorySuggestionDismissal entity)
        {
            SendPropertyChanging();
            entity.BankFeedTransaction = null;
        }

        /// <summary>
        /// Each factory is invoked only when its service is still null, so services from the
        /// constructor or an earlier call are kept; ClearServices must run before different ones
        /// can be installed.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            // After this the navigation getters stop loading and setters stop triggering change
            // detection.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing when no detector has been supplied.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, so the key reset raises no property events and triggers
            // no change detection.
            _RecordID = 0;
        }

        #endregion
    }
}
