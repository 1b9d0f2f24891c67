/*
 * Holds one persisted bank-feed event row: a type code, an optional balance snapshot with date and
 * amounts, and links to a parent bank-feed account plus child transactions and import-information
 * records. Scalar setters skip unchanged values, validate dates against the SQL datetime range and
 * decimals against precision 19 scale 2, raise PropertyChanging and PropertyChanged, then ask the
 * injected IForceDetectChanges service to detect changes. The parent setter moves this event
 * between accounts' BankFeedEvent collections and copies the account's RealId into
 * BankFeedAccountId. Both child collections are NotifyingHashSet instances built with attach_ and
 * detach_ callbacks, each of which raises PropertyChanging and rewrites the child's BankFeedEvent
 * reference. Services arrive through the constructor or SetServices and are dropped by
 * ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    [Table("BankFeedEvent")]
    public class PFBankFeedEvent : IEFFlatPresentationEntity {
        /// <summary>
        /// Primary key backing field; RealId returns it, so a related entity copying RealId gets
        /// this value, and ResetEntityId zeroes it without notification.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes marked as a timestamp, so Entity Framework treats the column as a
        /// concurrency token.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _Type;
        private Nullable<long> _TranslatorBalanceId;
        private Nullable<DateTime> _BalanceDate;
        private Nullable<decimal> _BalanceAmount;
        private Nullable<decimal> _AccruedCreditInterest;
        private Nullable<decimal> _AccruedDebitInterest;
        private Nullable<decimal> _ClosingBalanceAmount;
        /// <summary>
        /// Foreign key to the parent account; the BankFeedAccount setter writes it directly, while
        /// the BankFeedAccountId setter changes it without touching the navigation.
        /// </summary>
        private int _BankFeedAccountId;
        private PFBankFeedAccount _BankFeedAccount;
        /// <summary>
        /// Child collections are created once per instance and may later be replaced wholesale
        /// through the collection setters.
        /// </summary>
        private ICollection<PFBankFeedTransaction> _BankFeedTransaction;
        private ICollection<PFBankFeedImportInformation> _BankFeedImportInformation;
        #region Extensibility Method Declarations
        #region Constructors

        /// <summary>
        /// Each child set receives this entity and its attach_ and detach_ methods, which keep
        /// every child's BankFeedEvent reference pointing back here.
        /// </summary>
        public PFBankFeedEvent() {
            this._BankFeedAccount = null;
            this._BankFeedTransaction = new NotifyingHashSet<PFBankFeedTransaction>(this, new Action<PFBankFeedTransaction>(attach_BankFeedTransaction), new Action<PFBankFeedTransaction>(detach_BankFeedTransaction));
            this._BankFeedImportInformation = new NotifyingHashSet<PFBankFeedImportInformation>(this, new Action<PFBankFeedImportInformation>(attach_BankFeedImportInformation), new Action<PFBankFeedImportInformation>(detach_BankFeedImportInformation));
        }
        
        /// <summary>
        /// Services given here survive later SetServices calls because that method fills only null
        /// slots; _ForceDetectChanges stays null until SetServices supplies it.
        /// </summary>
        public PFBankFeedEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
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
                // Compared by reference, so a fresh array with identical bytes still raises both
                // events and triggers change detection.
                if ((this._ChangeCtr != value)) {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("Type")]
        public int Type {
            get {
                return this._Type;
            }
            set {
                // The inequality guard makes reassigning the same value a no-op without events.
                if ((this._Type != value)) {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("TranslatorBalanceId")]
        public Nullable<long> TranslatorBalanceId {
            get {
                return this._TranslatorBalanceId;
            }
            set {
                // Lifted comparison: null to null is equal and skipped, while null to a value or a
                // value to null counts as a change.
                if ((this._TranslatorBalanceId != value)) {
                    this.SendPropertyChanging();
                    this._TranslatorBalanceId = value;
                    this.SendPropertyChanged("TranslatorBalanceId");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("BalanceDate", TypeName = "datetime")]
        public Nullable<DateTime> BalanceDate {
            get {
                return this._BalanceDate;
            }
            set {
                if ((this._BalanceDate != value)) {
                    // Null skips the range check and is stored; a value outside the SqlDateTime
                    // range throws before any event or field write.
                    if (value.HasValue) {
                        if (((value.Value 
                                    < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                                    || (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))) {
                            throw new HuxleyDataException(ExceptionCodes.IncorrectDateValue, "Invalid Date", new object[] {
                                    value});
                        }
                    }
                    this.SendPropertyChanging();
                    this._BalanceDate = value;
                    this.SendPropertyChanged("BalanceDate");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("BalanceAmount")]
        public Nullable<decimal> BalanceAmount {
            get {
                return this._BalanceAmount;
            }
            set {
                if ((this._BalanceAmount != value)) {
                    if (value.HasValue) {
                        {
                            try {
                                // The converted result is discarded, so the call only validates
                                // and the stored value keeps its original digits; precision 19
                                // with scale 2 leaves 17 integer digits, so a value such as 10^17,
                                // with 18 integer digits, throws and is rethrown as a
                                // HuxleyDataException wrapping the original.
                                System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                            }
                            catch (Exception VALNEVIK_HXL_autovar_1) {
                                throw new HuxleyDataException(ExceptionCodes.IncorrectDateValue, VALNEVIK_HXL_autovar_1);
                            }}
                    }
                    this.SendPropertyChanging();
                    this._BalanceAmount = value;
                    this.SendPropertyChanged("BalanceAmount");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("AccruedCreditInterest")]
        public Nullable<decimal> AccruedCreditInterest {
            get {
                return this._AccruedCreditInterest;
            }
            set {
                if ((this._AccruedCreditInterest != value)) {
                    // Same check as BalanceAmount: null passes straight through, and a value that
                    // cannot fit precision 19 scale 2 throws before the field changes.
                    if (value.HasValue) {
                        {
                            try {
                                System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                            }
                            catch (Exception VALNEVIK_HXL_autovar_1) {
                                throw new HuxleyDataException(ExceptionCodes.IncorrectDateValue, VALNEVIK_HXL_autovar_1);
                            }}
                    }
                    this.SendPropertyChanging();
                    this._AccruedCreditInterest = value;
                    this.SendPropertyChanged("AccruedCreditInterest");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("AccruedDebitInterest")]
        public Nullable<decimal> AccruedDebitInterest {
            get {
                return this._AccruedDebitInterest;
            }
            set {
                if ((this._AccruedDebitInterest != value)) {
                    // Same precision 19 scale 2 validation; when it throws, the field and both
                    // events stay untouched.
                    if (value.HasValue) {
                        {
                            try {
                                System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                            }
                            catch (Exception VALNEVIK_HXL_autovar_1) {
                                throw new HuxleyDataException(ExceptionCodes.IncorrectDateValue, VALNEVIK_HXL_autovar_1);
                            }}
                    }
                    this.SendPropertyChanging();
                    this._AccruedDebitInterest = value;
                    this.SendPropertyChanged("AccruedDebitInterest");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ClosingBalanceAmount")]
        public Nullable<decimal> ClosingBalanceAmount {
            get {
                return this._ClosingBalanceAmount;
            }
            set {
                if ((this._ClosingBalanceAmount != value)) {
                    // Same validation again; only a non-null value that fits is stored, and the
                    // original, unconverted value is kept.
                    if (value.HasValue) {
                        {
                            try {
                                System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 2);
                            }
                            catch (Exception VALNEVIK_HXL_autovar_1) {
                                throw new HuxleyDataException(ExceptionCodes.IncorrectDateValue, VALNEVIK_HXL_autovar_1);
                            }}
                    }
                    this.SendPropertyChanging();
                    this._ClosingBalanceAmount = value;
                    this.SendPropertyChanged("ClosingBalanceAmount");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("BankFeedAccountId")]
        public int BankFeedAccountId {
            get {
                return this._BankFeedAccountId;
            }
            set {
                if ((this._BankFeedAccountId != value)) {
                    this.SendPropertyChanging();
                    this._BankFeedAccountId = value;
                    this.SendPropertyChanged("BankFeedAccountId");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFBankFeedAccount BankFeedAccount {
            get {
                // Every read asks the loader to load the parent account, then passes the field to
                // the invoker before returning it.
                ILazyLoader loader = this._LazyLoader;
                if ((loader != null)) {
                    loader.Load(this, "BankFeedAccount");
                }
                ILoadInvoker invoker = this._LoadInvoker;
                if ((invoker != null)) {
                    invoker.Invoke(this._BankFeedAccount);
                }
                return this._BankFeedAccount;
            }
            set {
                PFBankFeedAccount previousBankFeedAccount = this._BankFeedAccount;
                if ((previousBankFeedAccount != value)) {
                    this.SendPropertyChanging();
                    // Clearing the field before Remove means a re-entrant assignment of null from
                    // the old account's collection finds no change and returns.
                    if ((previousBankFeedAccount != null)) {
                        this._BankFeedAccount = null;
                        previousBankFeedAccount.BankFeedEvent.Remove(this);
                    }
                    this._BankFeedAccount = value;
                    if ((value != null)) {
                        // Adding after the field holds value stops a re-entrant assignment of the
                        // same account at the guard; the key then follows, e.g. an account with
                        // RealId 7 sets BankFeedAccountId to 7, and null sets it to 0, with no
                        // separate event for the key.
                        value.BankFeedEvent.Add(this);
                        this._BankFeedAccountId = ((IEntityServices)value).RealId;
                    }
                    else {
                        this._BankFeedAccountId = 0;
                    }
                    this.SendPropertyChanged("BankFeedAccount");
                ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PFBankFeedTransaction> BankFeedTransaction {
            get {
                // Reads trigger loading of the whole child collection each time, then the invoker
                // sees the set before it is returned.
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
                // Replacing the set raises no property events; only a NotifyingHashSet gets this
                // entity's services injected, and any other ICollection is stored as-is.
                this._BankFeedTransaction = value;
                if ((value is NotifyingHashSet<PFBankFeedTransaction>)) {
                    ((NotifyingHashSet<PFBankFeedTransaction>)value).InjectEntityServices(this);
                }
            ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFBankFeedImportInformation> BankFeedImportInformation {
            get {
                // Same load-then-invoke sequence as the transaction collection, for the
                // import-information children.
                ILazyLoader loader = this._LazyLoader;
                if ((loader != null)) {
                    loader.Load(this, "BankFeedImportInformation");
                }
                ILoadInvoker invoker = this._LoadInvoker;
                if ((invoker != null)) {
                    invoker.Invoke(this._BankFeedImportInformation);
                }
                return this._BankFeedImportInformation;
            }
            set {
                // As with BankFeedTransaction, the new set replaces the old one silently, and only
                // a NotifyingHashSet is given the entity services before change detection runs.
                this._BankFeedImportInformation = value;
                if ((value is NotifyingHashSet<PFBankFeedImportInformation>)) {
                    ((NotifyingHashSet<PFBankFeedImportInformation>)value).InjectEntityServices(this);
                }
            ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #region INotifyProperty...
        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging() {
            // All PropertyChanging events share one static args object whose property name is
            // empty.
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

        /// <summary>
        /// Given to the transaction set as its attach callback; pointing the child at this event
        /// lets the child's own setter keep its side of the link.
        /// </summary>
        private void attach_BankFeedTransaction(PFBankFeedTransaction entity) {
            this.SendPropertyChanging();
            entity.BankFeedEvent = this;
        }

        /// <summary>
        /// Detach callback for the transaction set; sets the child's BankFeedEvent to null so the
        /// child no longer references this event.
        /// </summary>
        private void detach_BankFeedTransaction(PFBankFeedTransaction entity) {
            this.SendPropertyChanging();
            entity.BankFeedEvent = default;
        }

        /// <summary>
        /// Attach callback for the import-information set, mirroring attach_BankFeedTransaction.
        /// </summary>
        private void attach_BankFeedImportInformation(PFBankFeedImportInformation entity) {
            this.SendPropertyChanging();
            entity.BankFeedEvent = this;
        }

        /// <summary>
        /// Detach callback for the import-information set; nulls the child's back reference.
        /// </summary>
        private void detach_BankFeedImportInformation(PFBankFeedImportInformation entity) {
            this.SendPropertyChanging();
            entity.BankFeedEvent = default;
        }


        #region IEntityServices
        
        /// <summary>
        /// Returns the key field directly, so related entities read it without triggering events.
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
        /// Factories are invoked only for empty slots, so the first services set, whether from the
        /// constructor or an earlier call, are kept.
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
        /// Drops all three services; loading and change detection stop until SetServices runs
        /// again.
        /// </summary>
        void IEntityServices.ClearServices() {
            this._LazyLoader = default;
            this._LoadInvoker = default;
            this._ForceDetectChanges = default;
        }

        /// <summary>
        /// Every changing setter ends here; without a service this is a no-op.
        /// </summary>
        void IEntityServices.ForceDetectChanges(){
            if(this._ForceDetectChanges != null){
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key field directly, so no events fire and no change detection is requested.
        /// </summary>
        void IEntityServices.ResetEntityId() {
            this._RecordID = 0;
        }
        #endregion

    }
}
