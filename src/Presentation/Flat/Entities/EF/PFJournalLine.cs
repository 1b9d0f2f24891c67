/*
 * Maps a row of the JournalLine table to an Entity Framework entity holding a description,
 * amounts, credit and cleared flags, a reconciliation date, a unit count and three optional
 * foreign keys. Setters skip unchanged values, validate amounts and dates, raise PropertyChanging
 * and PropertyChanged, then ask the injected detector to mark the entity dirty. The
 * JournalTransaction, Account and Job navigations keep their parent's JournalLine collection and
 * the matching nullable key in step. BankFeedJournalLine is a child collection whose attach and
 * detach callbacks point each child back at this line. Services are not serialized.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Events and the three service fields are marked NonSerialized, so a deserialized line has no
    /// subscribers and no services until SetServices runs.
    /// </summary>
    [Serializable()]
    [Table("JournalLine")]
    public class PFJournalLine : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Private Fields

        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// The setter does not enforce the StringLength of 2000 given below; any string, or null,
        /// is stored.
        /// </summary>
        private string _Description;
        private decimal _Amount;
        private decimal _AmountForeign;
        private bool _IsCredit;
        private bool _Cleared;
        /// <summary>
        /// Null means no reconciliation date and is exempt from the range check in the setter.
        /// </summary>
        private Nullable<DateTime> _ReconciledDate;
        private Nullable<decimal> _UnitCount;

        /// <summary>
        /// All three foreign keys are nullable, so clearing a navigation stores null here rather
        /// than 0.
        /// </summary>
        private Nullable<int> _JournalTransactionRecordId;
        private Nullable<int> _AccountRecordId;
        private Nullable<int> _JobId;
        #endregion
        #region Table Mapped Properties

        [Mapped()]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Reassigning the current key returns without events or dirty marking.
                if (_RecordID != value)
                {
                    this.SendPropertyChanging();
                    _RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("ChangeCtr")]
        [Timestamp()]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Reference comparison: a new array with identical bytes still counts as a change.
                if (_ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                // Strings compare by value, so assigning an equal string is a no-op.
                if (_Description != value)
                {
                    this.SendPropertyChanging();
                    _Description = value;
                    this.SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                        // The result is ignored; fitting precision 19, scale 6 is the only test.
                        // An amount of 9999999999999 (13 integer digits) passes, while
                        // 10000000000000 (14 digits) makes the call throw.
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception exc)
                    {
                        // Every failure is rethrown as a HuxleyDataException carrying the original
                        // exception.
                        throw new HuxleyDataException(ExceptionCodes.SQLCouldNotCompleteTransaction, exc);
                    }

                    // A rejected amount never reaches this point, so the field and listeners stay
                    // untouched.
                    this.SendPropertyChanging();
                    _Amount = value;
                    this.SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                        // AmountForeign gets the same precision test as Amount; nothing in this
                        // class ties the two amounts together.
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SQLCouldNotCompleteTransaction, exc);
                    }

                    this.SendPropertyChanging();
                    _AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The class keeps no link between IsCredit and the sign of Amount; each is set on its own.
        /// </summary>
        [Mapped()]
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
                    this.SendPropertyChanging();
                    _IsCredit = value;
                    this.SendPropertyChanged("IsCredit");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                    this.SendPropertyChanging();
                    _Cleared = value;
                    this.SendPropertyChanged("Cleared");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("ReconciledDate", TypeName = "datetime")]
        public Nullable<DateTime> ReconciledDate
        {
            get
            {
                return _ReconciledDate;
            }
            set
            {
                if (_ReconciledDate != value)
                {
                    // The null test comes first so a cleared date skips the range check; a
                    // non-null date outside 1753-01-01 to 9999-12-31 throws before any event is
                    // raised.
                    if (value != null && (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue))
                    {
                        throw new HuxleyDataException(ExceptionCodes.SQLCouldNotCompleteTransaction, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    _ReconciledDate = value;
                    this.SendPropertyChanged("ReconciledDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("UnitCount")]
        public Nullable<decimal> UnitCount
        {
            get
            {
                return _UnitCount;
            }
            set
            {
                if (_UnitCount != value)
                {
                    // A null unit count skips the precision check and is stored directly; a
                    // non-null count must fit precision 19, scale 6 like the amounts.
                    if(value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception exc)
                        {
                            throw new HuxleyDataException(ExceptionCodes.SQLCouldNotCompleteTransaction, exc);
                        }
                    }
                    this.SendPropertyChanging();
                    _UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Setting a key directly does not touch the matching navigation field; only the navigation
        /// setters keep both in step.
        /// </summary>
        [Mapped()]
        [Column("JournalTransactionRecordId")]
        public Nullable<int> JournalTransactionRecordId
        {
            get
            {
                return _JournalTransactionRecordId;
            }
            set
            {
                if (_JournalTransactionRecordId != value)
                {
                    this.SendPropertyChanging();
                    _JournalTransactionRecordId = value;
                    this.SendPropertyChanged("JournalTransactionRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("AccountRecordId")]
        public Nullable<int> AccountRecordId
        {
            get
            {
                return _AccountRecordId;
            }
            set
            {
                if (_AccountRecordId != value)
                {
                    this.SendPropertyChanging();
                    _AccountRecordId = value;
                    this.SendPropertyChanged("AccountRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("JobId")]
        public Nullable<int> JobId
        {
            get
            {
                return _JobId;
            }
            set
            {
                if (_JobId != value)
                {
                    this.SendPropertyChanging();
                    _JobId = value;
                    this.SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region Associations - to many and to one

        private PFJournalTransaction _JournalTransaction;
        [Mapped()]
        public PFJournalTransaction JournalTransaction
        {
            get
            {
                // Each read asks the lazy loader to load JournalTransaction, if a loader is
                // present, then passes the current value to the load invoker.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "JournalTransaction");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_JournalTransaction);
                return _JournalTransaction;
            }
            set
            {
                // Moves this line from the old transaction's JournalLine collection to the new one
                // and copies the new transaction's RealId into the key.
                var oldValue = _JournalTransaction;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Clearing the field before Remove means a callback that sets this
                        // navigation to null finds no change and stops.
                        _JournalTransaction = null;
                        oldValue.JournalLine.Remove(this);
                    }
                    _JournalTransaction = value;
                    if (value != null)
                    {
                        // Added only after the field holds value, so a callback assigning the same
                        // transaction returns at the equality check.
                        value.JournalLine.Add(this);
            
            
                        // The key is copied once, at assignment, from the transaction's RealId.
                        _JournalTransactionRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the transaction stores null in the key and raises no key change
                        // event.
                        _JournalTransactionRecordId = default(int?);
                    }

                    SendPropertyChanged("JournalTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private PFAccount _Account;
        [Mapped()]
        public PFAccount Account
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Account");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Account);
                return _Account;
            }
            set
            {
                // Account uses the same detach, attach and key-copy steps, against the account's
                // JournalLine collection and _AccountRecordId.
                var oldValue = _Account;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _Account = null;
                        oldValue.JournalLine.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        value.JournalLine.Add(this);
            
            
                        _AccountRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _AccountRecordId = default(int?);
                    }

                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private PFJob _Job;
        [Mapped()]
        public PFJob Job
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Job");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Job);
                return _Job;
            }
            set
            {
                // Job uses the same steps against the job's JournalLine collection and _JobId.
                var oldValue = _Job;
                if (oldValue != value)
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
        /// Child collection; the constructor fills it with a NotifyingHashSet wired to the attach
        /// and detach callbacks below.
        /// </summary>
        private ICollection<PFBankFeedJournalLine> _BankFeedJournalLine;
        [Mapped()]
        public ICollection<PFBankFeedJournalLine> BankFeedJournalLine
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BankFeedJournalLine");
                // Uses the generic Invoke overload, passing the whole collection.
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke<PFBankFeedJournalLine>(_BankFeedJournalLine);
                return _BankFeedJournalLine;
            }
            set
            {
                // Replaces the collection with no equality check and no property events, though it
                // does mark the entity dirty; only a NotifyingHashSet receives this entity's
                // services, and any other collection type is stored as is.
                _BankFeedJournalLine = value;
            
                (value as NotifyingHashSet<PFBankFeedJournalLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion
        #region Entity Lifecycle and Constructors

        /// <summary>
        /// The same empty-name args serve every PropertyChanging, so listeners learn that something
        /// changes but not what.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Navigations start null, the keys null, and the child collection empty.
        /// </summary>
        public PFJournalLine()
        {
            _JournalTransaction = null;
            _Account = null;
            _Job = null;
            // The set is given this entity and the two callbacks defined below, which assign or
            // clear a child's JournalLine.
            _BankFeedJournalLine = new NotifyingHashSet<PFBankFeedJournalLine>(this, attach_BankFeedJournalLine, detach_BankFeedJournalLine);
        }
        
        [NonSerialized]
        /// lazy loader for Proxy classes
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        /// Nonstoring injected function to load POCOs if they are not already. Invoker is sent a reference to itself
        protected ILoadInvoker   _LoadInvoker;

        /// <summary>
        /// Left null by the two-argument constructor, so setters mark nothing dirty until
        /// SetServices supplies it.
        /// </summary>
        [NonSerialized]
        /// non storing injected function for marking entities as dirty
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Runs the parameterless constructor first, so the child collection exists before the
        /// services are stored.
        /// </summary>
        public PFJournalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) :this()
        {
            _LazyLoader  = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        #endregion
        #region INotifyPropertyChanging & INotifyPropertyChanged Members

        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null) 
            {
             	PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each call allocates new args carrying the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null) 
            {
             	PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion 
		// attach and detach methods
        private void attach_BankFeedJournalLine(PFBankFeedJournalLine entity)
        {
            // Raises PropertyChanging on this line, not on the child, before pointing the child's
            // JournalLine at this entity.
            SendPropertyChanging();
            entity.JournalLine = this;
        }

        private void detach_BankFeedJournalLine(PFBankFeedJournalLine entity)
        {
            // Clears the child's back reference after announcing a change on this line.
            SendPropertyChanging();
            entity.JournalLine = null;
        }

        #region IEntityServices Members

        int IEntityServices.RealId
        {
            get
            {
                // Related entities read this to fill their foreign keys, so it reflects RecordID
                // at the moment of reading.
                return this.RecordID;
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Only empty slots are filled, so constructor-supplied services survive and repeated
            // calls are harmless no-ops.
            if (this._LazyLoader == null)
                this._LazyLoader = lazyLoader();
            if (this._LoadInvoker == null)
                this._LoadInvoker = loadInvoker();
            if (this._ForceDetectChanges == null)
                this._ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            // After this, lazy loading and dirty marking stop until SetServices runs again.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing when no detector was injected.
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Bypasses the property, so no events fire and the entity is not marked dirty.
            _RecordID = 0;
        }
        #endregion
    }
}
