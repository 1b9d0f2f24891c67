/*
 * Maps one row of the BankFeedCategorySuggestionDismissal table for Entity Framework Core, linking
 * one bank feed transaction and one account with the UTC time of the dismissal. Every setter
 * follows the same order: skip when the value is unchanged, raise PropertyChanging, store the
 * value, raise PropertyChanged, then ask the injected IForceDetectChanges service to run. The two
 * navigation setters also keep the other side's collection and the matching foreign key integer in
 * step. Their getters first let the lazy loader and the load invoker run. Services reach the
 * entity through its second constructor or SetServices, and ClearServices removes them.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region PBankFeedCategorySuggestionDismissal
	
	/// <summary>
	/// Entity <c>PBankFeedCategorySuggestionDismissal</c> 
	/// </summary>
    [global::System.Serializable, global::System.ComponentModel.DataAnnotations.Schema.Table("BankFeedCategorySuggestionDismissal")]
    public class PBankFeedCategorySuggestionDismissal : global::VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity
	{
		#region Private Fields

        /// <summary>
        /// Primary key, also returned as RealId so related entities can copy it into their foreign
        /// keys; ResetEntityId sets it to 0 without raising any events.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// The navigation setters below write this field directly, so changing BankFeedTransaction
        /// raises no separate events for the id.
        /// </summary>
        private int _BankFeedTransactionId;
        private int _AccountId;
        private global::System.DateTime _DismissedAtUtc;
        private PBankFeedTransaction _BankFeedTransaction;
        private PAccount _Account;

		#endregion
		#region Constructors

        /// <summary>
        /// Both navigations start null, and the three service fields stay null until the second
        /// constructor or SetServices fills them. Until then getters load nothing and
        /// ForceDetectChanges does nothing.
        /// </summary>
        public PBankFeedCategorySuggestionDismissal()
        {
            this._BankFeedTransaction = null;
            this._Account = null;
        }

        /// <summary>
        /// Chaining to this() sets up the null navigations before the lazy loader and load invoker
        /// are stored.
        /// </summary>
        public PBankFeedCategorySuggestionDismissal(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		#region Properties

        /// <summary>
        /// RecordID
        /// PrimaryKey with Int. 
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Key]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Only a real change goes on, so assigning the same key again raises no events and
                // triggers no change detection.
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
        /// ChangeCtr
        /// TimeStamp with ByteArray. 
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Timestamp]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Byte arrays are compared by reference, so a new array holding the same bytes
                // still counts as a change and raises both events.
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
        /// BankFeedTransactionId
        /// ForeignKey with Int. Relates to PBankFeedTransaction
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("BankFeedTransactionId")]
        public int BankFeedTransactionId
        {
            get { return _BankFeedTransactionId; }
            set
            {
                if (_BankFeedTransactionId != value)
                {
                    SendPropertyChanging();
                    _BankFeedTransactionId = value;
                    SendPropertyChanged("BankFeedTransactionId");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// AccountId
        /// ForeignKey with Int. Relates to PAccount
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("AccountId")]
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
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// DismissedAtUtc
        /// Type: DateTime
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("DismissedAtUtc", TypeName = "datetime")]
        public global::System.DateTime DismissedAtUtc
        {
            get { return _DismissedAtUtc; }
            set
            {
                if (_DismissedAtUtc != value)
                {
                    // SQL Server datetime only holds 1753-01-01 through 9999-12-31. A value such
                    // as DateTime.MinValue (year 1) throws HuxleyDataException here, before any
                    // event fires, and the field keeps its old value.
                    if (value < (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value > (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DbDateOutOfRange, "Invalid Date", new object[] { value });
                    }
                    SendPropertyChanging();
                    _DismissedAtUtc = value;
                    SendPropertyChanged("DismissedAtUtc");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Relation FK_BankFeedCategorySuggestionDismissal_BankFeedTransaction (BankFeedCategorySuggestionDismissal → BankFeedTransaction)
        /// </summary>
        [Mapped]
        public PBankFeedTransaction BankFeedTransaction 
        {
            get 
            {
                // The lazy loader fills _BankFeedTransaction if the navigation is not loaded yet.
                // The load invoker then receives whatever the field holds, which can still be
                // null.
                _LazyLoader?.Load(this, "BankFeedTransaction");
                _LoadInvoker?.Invoke(_BankFeedTransaction);
                return _BankFeedTransaction; 
            }
            set
            {
                PBankFeedTransaction oldValue = this._BankFeedTransaction;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before Remove so that a call back into this setter
                        // with null finds oldValue equal to value and stops, instead of looping
                        // between the two sides.
                        this._BankFeedTransaction = null;
                        oldValue.BankFeedCategorySuggestionDismissal.Remove(this);
                    }

                    // The field is stored before Add for the same reason: a call back with this
                    // same transaction sees no change.
                    _BankFeedTransaction = value;
                    if (value != null)
                    {
                        value.BankFeedCategorySuggestionDismissal.Add(this);
                        // The foreign key takes the related entity's RealId, which is its
                        // RecordID. A transaction whose RecordID is still 0 therefore gives
                        // BankFeedTransactionId 0.
                        this._BankFeedTransactionId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation also sets the foreign key to 0 instead of
                        // keeping the old id.
                        _BankFeedTransactionId = 0;
                    }
                    SendPropertyChanged("BankFeedTransaction");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Relation FK_BankFeedCategorySuggestionDismissal_Account (BankFeedCategorySuggestionDismissal → Account)
        /// </summary>
        [Mapped]
        public PAccount Account 
        {
            get 
            {
                _LazyLoader?.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
                return _Account; 
            }
            set
            {
                PAccount oldValue = this._Account;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._Account = null;
                        oldValue.BankFeedCategorySuggestionDismissal.Remove(this);
                    }

                    _Account = value;
                    if (value != null)
                    {
                        value.BankFeedCategorySuggestionDismissal.Add(this);
                        // As with the transaction, AccountId becomes the account's RecordID here,
                        // or 0 below when the navigation is set to null.
                        this._AccountId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                    {
                        _AccountId = 0;
                    }
                    SendPropertyChanged("Account");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }
		#endregion
		#region Methods

		#endregion
		#region IEntityServices

        int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId => this._RecordID;

		#endregion
		#region Events

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of the binary serialization of
        /// this [Serializable] entity.
        /// </summary>
        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: global::System.NonSerialized]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses one shared args object with an empty name, so listeners learn only that something
        /// is about to change, not which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null) { PropertyChanging(this, emptyChangingEventArgs); }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }

        /// <summary>
        /// These services belong to a live context and are not serialized. A deserialized copy has
        /// all three null until SetServices runs.
        /// </summary>
        [global::System.NonSerialized]
        protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

        [global::System.NonSerialized]
        protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Factories are called only for fields that are still null. Services passed to the
        /// constructor are kept, and a factory that isn't needed is never invoked.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) { _LazyLoader = lazyLoader(); }
            if (_LoadInvoker == null) { _LoadInvoker = loadInvoker(); }
            if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges(); }
        }

        /// <summary>
        /// Afterwards getters stop lazy loading and ForceDetectChanges does nothing.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Every setter calls this. With no service set it does nothing.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null) { _ForceDetectChanges.ForceDetectChanges(); }
        }

        /// <summary>
        /// Zeroes the key without events or change detection. RealId then returns 0, so entities
        /// linked afterwards copy 0 as their foreign key.
        /// </summary>
        void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }

		#endregion
		#region Constants

        /// <summary>
        /// PropertyChangingEventArgs carries only a name, so one static instance serves every call.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs
             = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

		#endregion
    }
	
	#endregion
}
#pragma warning restore 1591
