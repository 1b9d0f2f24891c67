/*
 * Holds one persisted record of a dismissed category suggestion, linking a bank-feed transaction
 * and an account and stamping when the dismissal happened. Every mapped setter follows the same
 * order: skip when the value is unchanged, raise PropertyChanging, store the field, raise
 * PropertyChanged, then ask the injected IForceDetectChanges service to run change detection. The
 * two navigation setters also move this entity between the related objects'
 * BankFeedCategorySuggestionDismissal collections and copy the related RealId into the matching
 * foreign-key field. Loader, invoker and change-detection services reach the entity through the
 * constructor or SetServices, and ClearServices drops them again.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    [Table("BankFeedCategorySuggestionDismissal")]
    public class PFBankFeedCategorySuggestionDismissal : IEFFlatPresentationEntity {
        /// <summary>
        /// Primary key backing field; RealId returns it, so related entities copy this value as
        /// their foreign key, and ResetEntityId zeroes it directly.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private DateTime _DismissedAtUtc;
        private int _BankFeedTransactionId;
        private int _AccountId;
        private PFBankFeedTransaction _BankFeedTransaction;
        private PFAccount _Account;
        #region Extensibility Method Declarations
        #region Constructors

        /// <summary>
        /// Both navigations start null and no services are set, so getters do no loading and
        /// setters skip change detection until SetServices runs.
        /// </summary>
        public PFBankFeedCategorySuggestionDismissal() {
            this._BankFeedTransaction = null;
            this._Account = null;
        }
        
        /// <summary>
        /// Services passed here are kept, because SetServices fills only null slots;
        /// _ForceDetectChanges stays null until SetServices supplies it.
        /// </summary>
        public PFBankFeedCategorySuggestionDismissal(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        #endregion
        #endregion

        [Mapped]
        [Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
        public int RecordID {
            get {
                return this._RecordID;
            }
            set {
                // The inequality guard means assigning the current value raises no events and
                // triggers no change detection.
                if ((this._RecordID != value)) {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp()]
        [System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
        public byte[] ChangeCtr {
            get {
                return this._ChangeCtr;
            }
            set {
                // byte[] is compared by reference, so a new array holding the same bytes still
                // counts as a change and raises both events.
                if ((this._ChangeCtr != value)) {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("DismissedAtUtc", TypeName = "datetime")]
        public DateTime DismissedAtUtc {
            get {
                return this._DismissedAtUtc;
            }
            set {
                if ((this._DismissedAtUtc != value)) {
                    // The range check runs only when the value differs; a new entity holds
                    // default(DateTime), which lies below SqlDateTime.MinValue, so assigning it
                    // again is a silent no-op, while assigning any other out-of-range value throws
                    // before the field or events are touched.
                    if (((value 
                                < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                                || (value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))) {
                        throw new HuxleyDataException(ExceptionCodes.IncorrectDateValue, "Invalid Date", new object[] {
                                value});
                    }
                    this.SendPropertyChanging();
                    this._DismissedAtUtc = value;
                    this.SendPropertyChanged("DismissedAtUtc");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("BankFeedTransactionId")]
        public int BankFeedTransactionId {
            get {
                return this._BankFeedTransactionId;
            }
            set {
                // Writing the id does not touch _BankFeedTransaction, so the loaded navigation can
                // afterwards point at an object whose RealId differs from this value.
                if ((this._BankFeedTransactionId != value)) {
                    this.SendPropertyChanging();
                    this._BankFeedTransactionId = value;
                    this.SendPropertyChanged("BankFeedTransactionId");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("AccountId")]
        public int AccountId {
            get {
                return this._AccountId;
            }
            set {
                if ((this._AccountId != value)) {
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFBankFeedTransaction BankFeedTransaction {
            get {
                // The loader is asked to load the navigation on every read, then the invoker is
                // handed whatever the field holds before it is returned.
                ILazyLoader loader = this._LazyLoader;
                if ((loader != null)) {
                    loader.Load(this, "BankFeedTransaction");
                }
                ILoadInvoker invoker = this._LoadInvoker;
                if ((invoker != null)) {
                    invoker.Invoke(this._BankFeedTransaction);
                }
                return this._BankFeedTransaction;
            }
            set {
                PFBankFeedTransaction previousBankFeedTransaction = this._BankFeedTransaction;
                if ((previousBankFeedTransaction != value)) {
                    this.SendPropertyChanging();
                    // The field is cleared before Remove, so if removal re-enters this setter with
                    // null, the guard sees no change and returns.
                    if ((previousBankFeedTransaction != null)) {
                        this._BankFeedTransaction = null;
                        previousBankFeedTransaction.BankFeedCategorySuggestionDismissal.Remove(this);
                    }
                    this._BankFeedTransaction = value;
                    if ((value != null)) {
                        // Add happens after the field already holds value, so any re-entry that
                        // assigns this same object is stopped by the guard; the id then follows,
                        // e.g. a transaction with RealId 42 sets BankFeedTransactionId to 42, and
                        // null resets it to 0.
                        value.BankFeedCategorySuggestionDismissal.Add(this);
                        // The foreign key is written to the field directly, so no separate
                        // PropertyChanged for BankFeedTransactionId is raised.
                        this._BankFeedTransactionId = ((IEntityServices)value).RealId;
                    }
                    else {
                        this._BankFeedTransactionId = 0;
                    }
                    this.SendPropertyChanged("BankFeedTransaction");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFAccount Account {
            get {
                ILazyLoader loader = this._LazyLoader;
                if ((loader != null)) {
                    loader.Load(this, "Account");
                }
                ILoadInvoker invoker = this._LoadInvoker;
                if ((invoker != null)) {
                    invoker.Invoke(this._Account);
                }
                return this._Account;
            }
            set {
                // Same order as BankFeedTransaction: detach from the old account's collection with
                // the field already null, attach to the new one, then set AccountId from its
                // RealId or to 0.
                PFAccount previousAccount = this._Account;
                if ((previousAccount != value)) {
                    this.SendPropertyChanging();
                    if ((previousAccount != null)) {
                        this._Account = null;
                        previousAccount.BankFeedCategorySuggestionDismissal.Remove(this);
                    }
                    this._Account = value;
                    if ((value != null)) {
                        value.BankFeedCategorySuggestionDismissal.Add(this);
                        this._AccountId = ((IEntityServices)value).RealId;
                    }
                    else {
                        this._AccountId = 0;
                    }
                    this.SendPropertyChanged("Account");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region INotifyProperty...
        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging() {
            // Every PropertyChanging carries the one shared args instance with an empty name, so
            // handlers cannot tell which property is about to change.
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region IEntityServices
        
        /// <summary>
        /// Exposes the key without going through the RecordID property, so reading it never raises
        /// events.
        /// </summary>
        int IEntityServices.RealId {
            get {
                return this._RecordID;
            }
        }
            
        [NonSerialized()]
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        [NonSerialized()]
        protected ILazyLoader _LazyLoader;
        [NonSerialized()]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized()]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Each factory is called only when its slot is empty, so repeated calls keep the first
        /// services and do not invoke the factories again.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, 
                Func<ILoadInvoker> loadInvoker, 
                Func<IForceDetectChanges> forceDetectChanges) {
            if ((this._LazyLoader == null)) {
                this._LazyLoader = lazyLoader();
            }
            if ((this._LoadInvoker == null)) {
                this._LoadInvoker = loadInvoker();
            }
            if ((this._ForceDetectChanges == null)) {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }
        
        /// <summary>
        /// After this, navigation getters skip loading and every setter skips change detection
        /// until SetServices is called again.
        /// </summary>
        void IEntityServices.ClearServices() {
            this._LazyLoader = default;
            this._LoadInvoker = default;
            this._ForceDetectChanges = default;
        }

        /// <summary>
        /// Called at the end of every changing setter; with no service set it does nothing.
        /// </summary>
        void IEntityServices.ForceDetectChanges(){
            if(this._ForceDetectChanges != null){
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, so no change events fire and no change detection is
        /// requested.
        /// </summary>
        void IEntityServices.ResetEntityId() {
            this._RecordID = 0;
        }
        #endregion

    }
}
