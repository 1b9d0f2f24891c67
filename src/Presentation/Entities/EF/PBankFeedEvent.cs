/*
 * Maps one row of the BankFeedEvent table: one event for a bank feed account, with optional
 * balance and interest figures, a set of transactions and an optional import information record.
 * Scalar setters raise PropertyChanging and PropertyChanged around each real change and then ask
 * the injected IForceDetectChanges service to run. Date and decimal setters first check that the
 * value fits its SQL column and throw HuxleyDataException if it does not. The account navigation
 * keeps BankFeedAccountId and the account's BankFeedEvent collection in step, the import
 * information navigation links both ends one to one, and the transaction collection is a
 * NotifyingHashSet given attach and detach callbacks that set each transaction's BankFeedEvent.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region PBankFeedEvent
	
	/// <summary>
	/// Entity <c>PBankFeedEvent</c> 
	///	<para>
	/// Used to record the events that take place on the Bank Feed import, e.g. Account Balance updates, Transaction Imports
	///	</para>
	/// </summary>
    [global::System.Serializable, global::System.ComponentModel.DataAnnotations.Schema.Table("BankFeedEvent")]
    public class PBankFeedEvent : global::VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity
	{
		#region Private Fields

        /// <summary>
        /// Primary key, exposed as RealId; ResetEntityId sets it back to 0 without events.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _Type;
        /// <summary>
        /// Also written directly by the BankFeedAccount setter, which copies the account's RealId
        /// here, or 0 when the navigation is cleared.
        /// </summary>
        private int _BankFeedAccountId;
        /// <summary>
        /// The nullable columns' setters treat null and a value as different even when that value
        /// is 0.
        /// </summary>
        private global::System.Nullable<long> _TranslatorBalanceId;
        private global::System.Nullable<global::System.DateTime> _BalanceDate;
        private global::System.Nullable<decimal> _BalanceAmount;
        private global::System.Nullable<decimal> _AccruedCreditInterest;
        private global::System.Nullable<decimal> _AccruedDebitInterest;
        private global::System.Nullable<decimal> _ClosingBalanceAmount;
        private PBankFeedAccount _BankFeedAccount;
        /// <summary>
        /// Starts as a NotifyingHashSet built in the constructor. The BankFeedTransaction setter
        /// can replace it with any collection, null included.
        /// </summary>
        private global::System.Collections.Generic.ICollection<PBankFeedTransaction> _BankFeedTransaction;
        private PBankFeedImportInformation _BankFeedImportInformation;

		#endregion
		#region Constructors

        /// <summary>
        /// The single-valued navigations start null. The transaction set is created with this
        /// entity as owner and the two callbacks below, so a new event already holds an empty set.
        /// </summary>
        public PBankFeedEvent()
        {
            this._BankFeedAccount = null;
            this._BankFeedTransaction = new global::VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PBankFeedTransaction>(this, attach_BankFeedTransaction, detach_BankFeedTransaction);
            this._BankFeedImportInformation = null;
        }

        /// <summary>
        /// Chaining to this() creates the transaction set before the lazy loader and load invoker
        /// are stored.
        /// </summary>
        public PBankFeedEvent(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		#region Properties

        /// <summary>
        /// Primary Key as discriminator for several types (e.g. Id, PSKey, etc).
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Key]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Equal keys are skipped, so no events or change detection follow.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Used for concurrency handling.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Timestamp]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Reference comparison: a different array with equal bytes still counts as a
                // change.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Type: Int32
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("Type")]
        public int Type
        {
            get { return _Type; }
            set
            {
                // Any int is stored; this setter checks no range.
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// BankFeedAccountId
        /// ForeignKey with Int. Relates to PBankFeedAccount
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("BankFeedAccountId")]
        public int BankFeedAccountId
        {
            get { return _BankFeedAccountId; }
            set
            {
                if (_BankFeedAccountId != value)
                {
                    SendPropertyChanging();
                    _BankFeedAccountId = value;
                    SendPropertyChanged("BankFeedAccountId");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// TranslatorBalanceId
        /// Type: Int64
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("TranslatorBalanceId")]
        public global::System.Nullable<long> TranslatorBalanceId
        {
            get { return _TranslatorBalanceId; }
            set
            {
                global::System.Nullable<long> oldValue = _TranslatorBalanceId;
                global::System.Nullable<long> newValue = value;
                // The non-short-circuit | evaluates both tests. Going from null to 0 is a change
                // because HasValue differs, even though both defaults are 0, while going from 5 to
                // 5 is not.
                if ((oldValue.GetValueOrDefault() != newValue.GetValueOrDefault()) | (oldValue.HasValue != newValue.HasValue))
                {
                    SendPropertyChanging();
                    _TranslatorBalanceId = value;
                    SendPropertyChanged("TranslatorBalanceId");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// BalanceDate
        /// Type: DateTime
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("BalanceDate", TypeName = "datetime")]
        public global::System.Nullable<global::System.DateTime> BalanceDate
        {
            get { return _BalanceDate; }
            set
            {
                global::System.Nullable<global::System.DateTime> oldValue = _BalanceDate;
                global::System.Nullable<global::System.DateTime> newValue = value;
                // A change here is either a switch between null and a value, or two present values
                // that differ. Null to null is skipped.
                if ((oldValue.HasValue != newValue.HasValue) | (oldValue.HasValue && newValue.HasValue && oldValue.GetValueOrDefault() != newValue.GetValueOrDefault()))
                {
                    if (value.HasValue)
                    {
                        // Only a present value is checked against the SQL datetime limits of
                        // 1753-01-01 and 9999-12-31. Setting null is always allowed.
                        if (value.Value < (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue)
                        {
                            throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DbDateOutOfRange, "Invalid Date", new object[] { value });
                        }
                    }
                    SendPropertyChanging();
                    _BalanceDate = value;
                    SendPropertyChanged("BalanceDate");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// BalanceAmount
        /// Type: Decimal
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("BalanceAmount")]
        public global::System.Nullable<decimal> BalanceAmount
        {
            get { return _BalanceAmount; }
            set
            {
                global::System.Nullable<decimal> oldValue = _BalanceAmount;
                global::System.Nullable<decimal> newValue = value;
                if ((oldValue.GetValueOrDefault() != newValue.GetValueOrDefault()) | (oldValue.HasValue != newValue.HasValue))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            // The value is converted to SQL decimal(19,2) only as a check, and the
                            // result is discarded, so the field keeps the value exactly as given.
                            // A value with more than 17 digits before the point, such as 10^17,
                            // makes the conversion throw.
                            var y = global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                        }
                        catch (global::System.Exception __ex)
                        {
                            // Any failure of the check, whatever its type, is rethrown as
                            // HuxleyDataException with the original as inner exception, and no
                            // event fires and the field keeps its old value.
                            throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DbDateOutOfRange, __ex);
                        }
                    }
                    SendPropertyChanging();
                    _BalanceAmount = value;
                    SendPropertyChanged("BalanceAmount");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// AccruedCreditInterest
        /// Type: Decimal
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("AccruedCreditInterest")]
        public global::System.Nullable<decimal> AccruedCreditInterest
        {
            get { return _AccruedCreditInterest; }
            set
            {
                global::System.Nullable<decimal> oldValue = _AccruedCreditInterest;
                global::System.Nullable<decimal> newValue = value;
                if ((oldValue.GetValueOrDefault() != newValue.GetValueOrDefault()) | (oldValue.HasValue != newValue.HasValue))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            // Same decimal(19,2) check as BalanceAmount; a null value skips it.
                            var y = global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                        }
                        catch (global::System.Exception __ex)
                        {
                            throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DbDateOutOfRange, __ex);
                        }
                    }
                    SendPropertyChanging();
                    _AccruedCreditInterest = value;
                    SendPropertyChanged("AccruedCreditInterest");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// AccruedDebitInterest
        /// Type: Decimal
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("AccruedDebitInterest")]
        public global::System.Nullable<decimal> AccruedDebitInterest
        {
            get { return _AccruedDebitInterest; }
            set
            {
                global::System.Nullable<decimal> oldValue = _AccruedDebitInterest;
                global::System.Nullable<decimal> newValue = value;
                if ((oldValue.GetValueOrDefault() != newValue.GetValueOrDefault()) | (oldValue.HasValue != newValue.HasValue))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            // Same check again; only a present value is converted.
                            var y = global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                        }
                        catch (global::System.Exception __ex)
                        {
                            throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DbDateOutOfRange, __ex);
                        }
                    }
                    SendPropertyChanging();
                    _AccruedDebitInterest = value;
                    SendPropertyChanged("AccruedDebitInterest");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// ClosingBalanceAmount
        /// Type: Decimal
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("ClosingBalanceAmount")]
        public global::System.Nullable<decimal> ClosingBalanceAmount
        {
            get { return _ClosingBalanceAmount; }
            set
            {
                global::System.Nullable<decimal> oldValue = _ClosingBalanceAmount;
                global::System.Nullable<decimal> newValue = value;
                if ((oldValue.GetValueOrDefault() != newValue.GetValueOrDefault()) | (oldValue.HasValue != newValue.HasValue))
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            // Closing balance goes through the same decimal(19,2) check before any
                            // event is raised.
                            var y = global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                        }
                        catch (global::System.Exception __ex)
                        {
                            throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DbDateOutOfRange, __ex);
                        }
                    }
                    SendPropertyChanging();
                    _ClosingBalanceAmount = value;
                    SendPropertyChanged("ClosingBalanceAmount");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Relation FK_BankFeedEvent_BankFeedAccount (BankFeedEvent → BankFeedAccount)
        /// </summary>
        [Mapped]
        public PBankFeedAccount BankFeedAccount 
        {
            get 
            {
                // Lazy loading runs before the load invoker sees the field, so the invoker can
                // receive an account that was just loaded.
                _LazyLoader?.Load(this, "BankFeedAccount");
                _LoadInvoker?.Invoke(_BankFeedAccount);
                return _BankFeedAccount; 
            }
            set
            {
                PBankFeedAccount oldValue = this._BankFeedAccount;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Clearing the field before removing from the old account's BankFeedEvent
                        // collection means a call back into this setter with null sees no change
                        // and returns.
                        this._BankFeedAccount = null;
                        oldValue.BankFeedEvent.Remove(this);
                    }

                    _BankFeedAccount = value;
                    if (value != null)
                    {
                        // The field already holds value, so a call back with this same account
                        // does nothing. The id then comes from the account's RecordID.
                        value.BankFeedEvent.Add(this);
                        this._BankFeedAccountId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching the account resets BankFeedAccountId to 0.
                        _BankFeedAccountId = 0;
                    }
                    SendPropertyChanged("BankFeedAccount");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Relation FK_BankFeedTransaction_BankFeedEvent (BankFeedEvent → BankFeedTransaction)
        /// </summary>
        [Mapped]
        public global::System.Collections.Generic.ICollection<PBankFeedTransaction> BankFeedTransaction 
        {
            get 
            {
                // Loads the collection on first access when a lazy loader is present; otherwise it
                // returns the current set as it is.
                _LazyLoader?.Load(this, "BankFeedTransaction");
                _LoadInvoker?.Invoke(_BankFeedTransaction);
                return _BankFeedTransaction; 
            }
            set
            {
                // Replacing the collection skips the equality check and both property events. A
                // NotifyingHashSet is given this entity's services, and this setter does not touch
                // the items' BankFeedEvent.
                _BankFeedTransaction = value;
                (value as global::VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PBankFeedTransaction>)?.InjectEntityServices(this);
                ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Relation FK_BankFeedEvent_BankFeedImportInformation (BankFeedEvent → BankFeedImportInformation)
        /// </summary>
        [Mapped]
        public PBankFeedImportInformation BankFeedImportInformation 
        {
            get 
            {
                _LazyLoader?.Load(this, "BankFeedImportInformation");
                _LoadInvoker?.Invoke(_BankFeedImportInformation);
                return _BankFeedImportInformation; 
            }
            set
            {
                PBankFeedImportInformation oldValue = this._BankFeedImportInformation;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // No foreign key is copied on this side, because the link is made by
                        // setting the other entity's BankFeedEvent. The field is cleared first so
                        // a call back with null stops at the equality check.
                        this._BankFeedImportInformation = null;
                        oldValue.BankFeedEvent = null;
                    }

                    _BankFeedImportInformation = value;
                    if (value != null)
                    {
                        // Set after the field is stored, so a call back with this event finds no
                        // change.
                        value.BankFeedEvent = this;
                    }
                    SendPropertyChanged("BankFeedImportInformation");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
		#endregion
		#region Methods

		#endregion

        /// <summary>
        /// Passed to the transaction set as its attach callback. It raises PropertyChanging on this
        /// event, with no matching PropertyChanged, and points the transaction at this event.
        /// </summary>
        void attach_BankFeedTransaction(PBankFeedTransaction entity)
        {
            this.SendPropertyChanging();
            entity.BankFeedEvent = this;
        }

        /// <summary>
        /// Detach callback: raises PropertyChanging and clears the transaction's BankFeedEvent.
        /// </summary>
        void detach_BankFeedTransaction(PBankFeedTransaction entity)
        {
            this.SendPropertyChanging();
            entity.BankFeedEvent = null;
        }

		#region IEntityServices

        /// <summary>
        /// Other entities' navigation setters can read this key, the way BankFeedAccount above
        /// reads the account's RealId.
        /// </summary>
        int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId => this._RecordID;

		#endregion
		#region Events

        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each change and by the attach and detach callbacks, always with the shared
        /// empty-name args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null) { PropertyChanging(this, emptyChangingEventArgs); }
        }

        /// <summary>
        /// Each call creates new args carrying the property name, for example BalanceAmount.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
        
        /// <summary>
        /// Services are not serialized. After deserialization all three are null until SetServices
        /// runs.
        /// </summary>
        [global::System.NonSerialized]
        protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Only null fields are filled and only their factories are called, so services from the
        /// constructor are kept and a second call changes nothing.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) { _LazyLoader = lazyLoader(); }
            if (_LoadInvoker == null) { _LoadInvoker = loadInvoker(); }
            if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges(); }
        }

        /// <summary>
        /// After this, getters stop loading and change detection requests are dropped.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Called at the end of every scalar and navigation setter; does nothing when no service is
        /// set.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null) { _ForceDetectChanges.ForceDetectChanges(); }
        }

        /// <summary>
        /// Sets the key to 0 without events or change detection, so RealId returns 0 afterwards.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }

		#endregion
		#region Constants

        /// <summary>
        /// One instance with an empty property name, shared by all instances of this entity.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs
             = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

		#endregion
    }
	
	#endregion
}
#pragma warning restore 1591
