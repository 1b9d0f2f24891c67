/*
 * Holds one row of the CompanyPreferences table as an Entity Framework Core entity. Its scalar
 * properties wrap private fields with change notification, and its reference properties load
 * lazily and keep both ends of a relationship in step. Each setter returns early on an equal
 * value; otherwise it raises PropertyChanging, writes the field, raises PropertyChanged and asks
 * the injected change-detection service to run. Date and decimal setters first check SQL Server
 * type limits and throw HuxleyDataException on failure. Reference setters copy the related
 * entity's RealId into the matching foreign key field. Loading and change detection are skipped
 * while the service fields are null.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    /// <summary>
    ///   Represents a class that is mapped to the CompanyPreferences Table.
    /// </summary>    
    [Serializable()]
    [Table("CompanyPreferences")]
    public class PCompanyPreferences : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Backing field for the RecordID key column. RealId hands it to other entities, and
        /// ResetEntityId zeroes it without raising events.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes for ChangeCtr, held by reference. Replacing the array counts as a
        /// change; editing the bytes of the current array raises no event.
        /// </summary>
        private byte[] _ChangeCtr;
        private bool _AutoLogForCheques;
        private bool _AutoLogForDeposits;
        private bool _AutoLogForSales;
        private bool _AutoLogForPurchases;
        private bool _UseMultiCurrency;
        private bool _UseLiveCurrencyRates;
        private bool _ChangeableTransactions;
        private bool _DisplayPayee;
        private bool _RemindSession;
        private bool _WarnDuplicateCheque;
        private bool _WarnDuplicateInvoice;
        private bool _WarnDuplicatePO;
        private bool _LockPeriods;
        private bool _LinkBackorderToPO;
        private bool _LinkBackorderToInvoice;
        private bool _VerifyDataOnBackup;
        private bool _PrintAllYTDOnStub;
        private bool _WarnVendorHasNoABN;
        private bool _LinkQuoteToPO;
        private bool _LinkQuoteToInvoice;
        private bool _GroupUndepositedFunds;
        private bool _DeletePOQuote;
        private bool _DeleteInvoiceQuote;
        private bool _UseRetailManager;
        private bool _UseAccountantLinkCode;
        private bool _UseSmallBusinessEntityConcessions;
        private bool _TrackCategories;
        /// <summary>
        /// Several preferences are plain int codes (RequireCategory, LimitCreditType, the timesheet
        /// and warning types). No setter in this class limits them to a range, so any int is stored
        /// as given.
        /// </summary>
        private int _RequireCategory;
        private bool _WarnTransactionNoJobAssigned;
        private bool _ConfirmOnline;
        private bool _UseAuditTracking;
        private bool _UseCreditLimitWarning;
        private int _LimitCreditType;
        private bool _UseTimesheets;
        private bool _AllowNegativeInventory;
        private bool _UseInventoryPrice;
        private bool _AutoCheckSpelling;
        private bool _AutoApproveBankFeedMatches;
        private int _UseTimesheetsAction;
        private int _UseTimesheetsWeekStarts;
        private bool _UseDailyAging;
        /// <summary>
        /// The three age-period day counts and the month number are independent ints. Their setters
        /// do not relate them to each other or to UseDailyAging.
        /// </summary>
        private int _DaysInFirstAgePeriod;
        private int _DaysInSecondAgePeriod;
        private int _DaysInThirdAgePeriod;
        private int _IdentifyAgeByMonthNumber;
        /// <summary>
        /// Nullable dates map to datetime columns. Null means no date and skips the range check in
        /// the setter.
        /// </summary>
        private DateTime? _SmallBusinessEntityConcessionDate;
        private int _DuplicateSaleWarningType;
        private int _DuplicatePurchaseWarningType;
        private DateTime? _LockDate;
        private bool _IncludeInvoiceNumberInEmail;
        private string _DefaultSaleInvoiceEmailSubject;
        private string _DefaultSaleInvoiceEmailBody;
        private bool _IncludeInvoiceOrderNumberInEmail;
        private string _DefaultSaleOrderEmailSubject;
        private string _DefaultSaleOrderEmailBody;
        private bool _IncludeInvoiceQuoteNumberInEmail;
        private string _DefaultSaleQuoteEmailSubject;
        private string _DefaultSaleQuoteEmailBody;
        private bool _IncludePurchaseNumberInEmail;
        private string _DefaultPurchaseInvoiceEmailSubject;
        private string _DefaultPurchaseInvoiceEmailBody;
        private bool _IncludePurchaseQuoteNumberInEmail;
        private string _DefaultPurchaseQuoteEmailSubject;
        private string _DefaultPurchaseQuoteEmailBody;
        private bool _IncludePurchaseOrderNumberInEmail;
        private string _DefaultPurchaseOrderEmailSubject;
        private string _DefaultPurchaseOrderEmailBody;
        private string _DefaultStatementEmailSubject;
        private string _DefaultStatementEmailBody;
        private string _DefaultRemitEmailSubject;
        private string _DefaultRemitEmailBody;
        private string _DefaultPaySlipEmailSubject;
        private string _DefaultPaySlipEmailBody;
        private string _DefaultNewPaySummaryEmailSubject;
        private string _DefaultNewPaySummaryEmailBody;
        private string _DefaultAmendmentPaySummaryEmailSubject;
        private string _DefaultAmendmentPaySummaryEmailBody;
        private string _DefaultReceiptEmailSubject;
        private string _DefaultReceiptEmailBody;
        /// <summary>
        /// Nullable key to a price level. It is set directly or by the PriceLevel setter, which
        /// writes this field without raising an event named for the id.
        /// </summary>
        private int? _DefaultCustomerPriceLevelId;
        private bool _CustomerUseCardTaxCode;
        private bool _VendorUseCardTaxCode;
        /// <summary>
        /// These tax code ids are non-nullable ints. When a navigation is cleared, its setter
        /// writes 0 here rather than null.
        /// </summary>
        private int _DefaultCustomerTaxStatusTaxCodeId;
        private int _DefaultSupplierTaxStatusTaxCodeId;
        /// <summary>
        /// _DefaultCustomerFreightTaxCodeId is written by the TaxCode navigation setter, not by a
        /// navigation named after it.
        /// </summary>
        private int _DefaultCustomerFreightTaxCodeId;
        private int _DefaultSupplierFreightTaxCodeId;
        /// <summary>
        /// Both credit limits are checked against a SQL decimal of precision 19 and scale 6 before
        /// they are stored.
        /// </summary>
        private decimal _DefaultCreditLimitCustomer;
        private decimal _DefaultCreditLimitSupplier;
        private int _CustomerPaymentType;
        private int _CustomerNumberOfDaysForDiscount;
        private int _CustomerNumberOfDaysForBalanceDue;
        /// <summary>
        /// The early-payment and late-payment values are doubles compared with !=. NaN never equals
        /// itself, so assigning NaN always raises events, even when NaN is already stored.
        /// </summary>
        private double _CustomerDiscountForEarlyPayment;
        private double _CustomerChargeForLatePayment;
        private int _SupplierPaymentType;
        private int _SupplierNumberOfDaysForDiscount;
        private int _SupplierNumberOfDaysForBalanceDue;
        private double _SupplierDiscountForEarlyPayment;
        private double _SupplierChargeForLatePayment;
        /// <summary>
        /// A nullable bool, so null, false and true are three distinct states. Moving from null to
        /// false counts as a change.
        /// </summary>
        private bool? _TaxablePaymentsReporting;
        private bool _IsOnlineEmail;
        /// <summary>
        /// Nullable id kept in step with DefaultSendEmailProfile. Clearing that navigation sets
        /// this field to null.
        /// </summary>
        private int? _DefaultSendEmailProfileId;
        private bool _IsStpRegistered;
        private bool _UseAlphaAccountIdentifier;
        private bool _UseHybridLayout;
        /// <summary>
        /// Layout name, limited to 255 characters by attribute. Most other text fields here use 256
        /// or 4000.
        /// </summary>
        private string _DefaultLayout;
        private bool _AutoAllocateBankFeedInvoiceBill;
        private string _EInvoiceAPPInfo;
        private bool _UseOnlineBackupRestore;
        private bool _SeparateSalesIdentifiers;
        private bool _IsBankFeedCategorySuggested;
        private bool _IsBankFeedMatchesSuggested;
        private bool _AutoApproveBankFeedCategory;
        private bool _IsSmartBankingEnabled;
        private bool _PrintOnlinePaymentInvoicePdfAppendix;
        private bool _PrintPaymentSchedulesOnInvoicePdf;

        /// <summary>
        /// Fields backing the lazily loaded navigation properties. Each stays null until it is
        /// assigned in code or filled by a load.
        /// </summary>
        private PCompanySendEmailProfile _DefaultSendEmailProfile;

        /// <summary>
        /// The navigation whose key lives in _DefaultCustomerFreightTaxCodeId, as the TaxCode
        /// setter shows.
        /// </summary>
        private PTaxCode _TaxCode;

        private PTaxCode _DefaultCustomerTaxStatusTaxCode;

        private PPriceLevel _PriceLevel;

        private PTaxCode _DefaultSupplierFreightTaxCode;

        private PTaxCode _DefaultSupplierTaxStatusTaxCode;

        /// <summary>
        /// Called from every navigation getter. Because it is NonSerialized, a deserialized copy
        /// has it null until SetServices or the service constructor provides one.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        /// <summary>
        /// Receives the current navigation value after each load attempt in a getter. While it is
        /// null, that call is skipped.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Target of IEntityServices.ForceDetectChanges. Neither constructor sets it, so change
        /// detection stays off until SetServices supplies it.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Leaves every scalar at its CLR default (false, 0 or null) and all three services null.
        /// Nothing is loaded and no change detection runs until services arrive.
        /// </summary>
        public PCompanyPreferences()
        {



            // Navigation fields start null. Without a lazy loader, a getter returns this null even
            // when the matching id field holds a key.
            this._DefaultSendEmailProfile = null;
            this._TaxCode = null;
            this._DefaultCustomerTaxStatusTaxCode = null;
            this._PriceLevel = null;
            this._DefaultSupplierFreightTaxCode = null;
            this._DefaultSupplierTaxStatusTaxCode = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the navigation fields are initialised
        /// before the two services are stored. _ForceDetectChanges stays null here.
        /// </summary>
        public PCompanyPreferences(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Primary key column. Its setter shows the order every scalar setter below follows.
        /// PropertyChanging goes out while the old value is still readable, then the field is
        /// written, then PropertyChanged names the property. Only then is change detection forced,
        /// so it sees the new value.
        /// </summary>
        [Mapped()]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            // Under Entity Framework Core's default conventions, _RecordID is found as the backing
            // field and written directly when rows are materialized. The setter's events and
            // detection call therefore apply to assignments made in code.
            get { return this._RecordID; }
            set
            {
                // Equality guard. Without it, assigning the current key again would still raise
                // both events and force a detection pass.
                if (this._RecordID != value)
                {
                    // If a PropertyChanging handler throws, the setter stops here and the old key
                    // stays in place.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    // This literal must match the property name for binding listeners. It is not
                    // produced with nameof, so renaming the property needs this string changed
                    // too.
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// [Timestamp] marks this as the row-version concurrency token that Entity Framework Core
        /// compares on update and expects the database to generate.
        /// </summary>
        [Mapped()]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return this._ChangeCtr; }
            set
            {
                // Reference comparison. A different array with identical bytes still passes the
                // guard and raises events, while assigning the same array instance does nothing.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The Column attribute pins the database column name, so renaming this C# property alone
        /// keeps the mapping to AutoLogForCheques.
        /// </summary>
        [Mapped()]
        [Column("AutoLogForCheques")]
        public bool AutoLogForCheques
        {
            get { return this._AutoLogForCheques; }
            set
            {
                if (this._AutoLogForCheques != value)
                {
                    this.SendPropertyChanging();
                    this._AutoLogForCheques = value;
                    this.SendPropertyChanged("AutoLogForCheques");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("AutoLogForDeposits")]
        public bool AutoLogForDeposits
        {
            get { return this._AutoLogForDeposits; }
            set
            {
                // On a freshly constructed instance the field is already false. Assigning false is
                // then a no-op and no event fires.
                if (this._AutoLogForDeposits != value)
                {
                    this.SendPropertyChanging();
                    this._AutoLogForDeposits = value;
                    this.SendPropertyChanged("AutoLogForDeposits");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("AutoLogForSales")]
        public bool AutoLogForSales
        {
            get { return this._AutoLogForSales; }
            set
            {
                if (this._AutoLogForSales != value)
                {
                    this.SendPropertyChanging();
                    this._AutoLogForSales = value;
                    // If a PropertyChanged handler throws here, the field already holds the new
                    // value but the ForceDetectChanges call below is skipped.
                    this.SendPropertyChanged("AutoLogForSales");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("AutoLogForPurchases")]
        public bool AutoLogForPurchases
        {
            get { return this._AutoLogForPurchases; }
            set
            {
                if (this._AutoLogForPurchases != value)
                {
                    // PropertyChanging carries an empty property name (see
                    // emptyChangingEventArgs). Listeners learn which property changed only from
                    // the PropertyChanged call that follows.
                    this.SendPropertyChanging();
                    this._AutoLogForPurchases = value;
                    this.SendPropertyChanged("AutoLogForPurchases");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored independently of UseLiveCurrencyRates. This class does not tie the two flags
        /// together, so any combination of them can be saved.
        /// </summary>
        [Mapped()]
        [Column("UseMultiCurrency")]
        public bool UseMultiCurrency
        {
            get { return this._UseMultiCurrency; }
            set
            {
                if (this._UseMultiCurrency != value)
                {
                    this.SendPropertyChanging();
                    this._UseMultiCurrency = value;
                    this.SendPropertyChanged("UseMultiCurrency");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("UseLiveCurrencyRates")]
        public bool UseLiveCurrencyRates
        {
            get { return this._UseLiveCurrencyRates; }
            set
            {
                // The guard compares with the stored field, not the getter. Scalar getters here
                // have no side effects, unlike the navigation getters further down.
                if (this._UseLiveCurrencyRates != value)
                {
                    this.SendPropertyChanging();
                    this._UseLiveCurrencyRates = value;
                    this.SendPropertyChanged("UseLiveCurrencyRates");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("ChangeableTransactions")]
        public bool ChangeableTransactions
        {
            get { return this._ChangeableTransactions; }
            set
            {
                if (this._ChangeableTransactions != value)
                {
                    // Raised before the write, so a handler that reads ChangeableTransactions
                    // still sees the old value.
                    this.SendPropertyChanging();
                    this._ChangeableTransactions = value;
                    this.SendPropertyChanged("ChangeableTransactions");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("DisplayPayee")]
        public bool DisplayPayee
        {
            get { return this._DisplayPayee; }
            set
            {
                if (this._DisplayPayee != value)
                {
                    this.SendPropertyChanging();
                    // PropertyChanged fires only after this write, so a handler that reads
                    // DisplayPayee receives the new value.
                    this._DisplayPayee = value;
                    this.SendPropertyChanged("DisplayPayee");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Plain bool column with no validation. A new instance reports false until a row is loaded
        /// or a value is assigned.
        /// </summary>
        [Mapped()]
        [Column("RemindSession")]
        public bool RemindSession
        {
            get { return this._RemindSession; }
            set
            {
                if (this._RemindSession != value)
                {
                    this.SendPropertyChanging();
                    this._RemindSession = value;
                    this.SendPropertyChanged("RemindSession");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("WarnDuplicateCheque")]
        public bool WarnDuplicateCheque
        {
            get { return this._WarnDuplicateCheque; }
            set
            {
                // WarnDuplicateCheque, WarnDuplicateInvoice and WarnDuplicatePO are three
                // independent bools. The int columns DuplicateSaleWarningType and
                // DuplicatePurchaseWarningType are separate and are not derived from them here.
                if (this._WarnDuplicateCheque != value)
                {
                    this.SendPropertyChanging();
                    this._WarnDuplicateCheque = value;
                    this.SendPropertyChanged("WarnDuplicateCheque");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("WarnDuplicateInvoice")]
        public bool WarnDuplicateInvoice
        {
            get { return this._WarnDuplicateInvoice; }
            set
            {
                if (this._WarnDuplicateInvoice != value)
                {
                    this.SendPropertyChanging();
                    this._WarnDuplicateInvoice = value;
                    // If a PropertyChanged handler sets WarnDuplicateInvoice again, a nested
                    // setter pass runs to completion. The outer pass then still makes its own
                    // ForceDetectChanges call.
                    this.SendPropertyChanged("WarnDuplicateInvoice");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("WarnDuplicatePO")]
        public bool WarnDuplicatePO
        {
            get { return this._WarnDuplicatePO; }
            set
            {
                // ForceDetectChanges is reached through an IEntityServices cast because the class
                // implements that method explicitly, so it is not callable on the class type
                // directly.
                if (this._WarnDuplicatePO != value)
                {
                    this.SendPropertyChanging();
                    this._WarnDuplicatePO = value;
                    this.SendPropertyChanged("WarnDuplicatePO");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored separately from LockDate. Neither setter reads the other, so a lock date can be
        /// kept while this flag is false.
        /// </summary>
        [Mapped()]
        [Column("LockPeriods")]
        public bool LockPeriods
        {
            get { return this._LockPeriods; }
            set
            {
                if (this._LockPeriods != value)
                {
                    this.SendPropertyChanging();
                    this._LockPeriods = value;
                    this.SendPropertyChanged("LockPeriods");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("LinkBackorderToPO")]
        public bool LinkBackorderToPO
        {
            get { return this._LinkBackorderToPO; }
            set
            {
                // A same-value assignment raises no event and forces no detection pass, so copying
                // unchanged settings onto this entity produces no notifications.
                if (this._LinkBackorderToPO != value)
                {
                    this.SendPropertyChanging();
                    this._LinkBackorderToPO = value;
                    this.SendPropertyChanged("LinkBackorderToPO");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("LinkBackorderToInvoice")]
        public bool LinkBackorderToInvoice
        {
            // The getter is a plain field read and, unlike the navigation getters, never triggers
            // a load.
            get { return this._LinkBackorderToInvoice; }
            set
            {
                if (this._LinkBackorderToInvoice != value)
                {
                    this.SendPropertyChanging();
                    this._LinkBackorderToInvoice = value;
                    this.SendPropertyChanged("LinkBackorderToInvoice");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A bool column with no dependency on other members. Change detection is forced only when
        /// the stored value actually flips.
        /// </summary>
        [Mapped()]
        [Column("VerifyDataOnBackup")]
        public bool VerifyDataOnBackup
        {
            get { return this._VerifyDataOnBackup; }
            set
            {
                if (this._VerifyDataOnBackup != value)
                {
                    this.SendPropertyChanging();
                    this._VerifyDataOnBackup = value;
                    this.SendPropertyChanged("VerifyDataOnBackup");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("PrintAllYTDOnStub")]
        public bool PrintAllYTDOnStub
        {
            // Reading this property never calls any injected service, so it works the same with or
            // without services attached.
            get { return this._PrintAllYTDOnStub; }
            set
            {
                if (this._PrintAllYTDOnStub != value)
                {
                    this.SendPropertyChanging();
                    this._PrintAllYTDOnStub = value;
                    this.SendPropertyChanged("PrintAllYTDOnStub");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("WarnVendorHasNoABN")]
        public bool WarnVendorHasNoABN
        {
            get { return this._WarnVendorHasNoABN; }
            set
            {
                // The setter takes either value without consulting any other entity. Whatever the
                // flag controls is decided by code that reads it.
                if (this._WarnVendorHasNoABN != value)
                {
                    this.SendPropertyChanging();
                    this._WarnVendorHasNoABN = value;
                    this.SendPropertyChanged("WarnVendorHasNoABN");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// LinkQuoteToPO and LinkQuoteToInvoice are separate columns. Setting one raises events
        /// only for its own name.
        /// </summary>
        [Mapped()]
        [Column("LinkQuoteToPO")]
        public bool LinkQuoteToPO
        {
            get { return this._LinkQuoteToPO; }
            set
            {
                if (this._LinkQuoteToPO != value)
                {
                    this.SendPropertyChanging();
                    this._LinkQuoteToPO = value;
                    this.SendPropertyChanged("LinkQuoteToPO");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("LinkQuoteToInvoice")]
        public bool LinkQuoteToInvoice
        {
            get { return this._LinkQuoteToInvoice; }
            set
            {
                // Compared as a bool, so there is only one real change per flip. Flipping it back
                // and forth raises a PropertyChanging/PropertyChanged pair each time.
                if (this._LinkQuoteToInvoice != value)
                {
                    this.SendPropertyChanging();
                    this._LinkQuoteToInvoice = value;
                    this.SendPropertyChanged("LinkQuoteToInvoice");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("GroupUndepositedFunds")]
        public bool GroupUndepositedFunds
        {
            // Plain field read. The value reflects the last assignment or load, with no caching
            // beyond the field itself.
            get { return this._GroupUndepositedFunds; }
            set
            {
                if (this._GroupUndepositedFunds != value)
                {
                    this.SendPropertyChanging();
                    this._GroupUndepositedFunds = value;
                    this.SendPropertyChanged("GroupUndepositedFunds");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// DeletePOQuote and DeleteInvoiceQuote mirror LinkQuoteToPO and LinkQuoteToInvoice in
        /// shape, but are stored and notified independently of them.
        /// </summary>
        [Mapped()]
        [Column("DeletePOQuote")]
        public bool DeletePOQuote
        {
            get { return this._DeletePOQuote; }
            set
            {
                if (this._DeletePOQuote != value)
                {
                    this.SendPropertyChanging();
                    this._DeletePOQuote = value;
                    this.SendPropertyChanged("DeletePOQuote");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("DeleteInvoiceQuote")]
        public bool DeleteInvoiceQuote
        {
            get { return this._DeleteInvoiceQuote; }
            set
            {
                if (this._DeleteInvoiceQuote != value)
                {
                    // A PropertyChanging handler that throws leaves DeleteInvoiceQuote unchanged,
                    // because the write below has not run yet.
                    this.SendPropertyChanging();
                    this._DeleteInvoiceQuote = value;
                    this.SendPropertyChanged("DeleteInvoiceQuote");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A bool preference with no validation. The explicit Column name keeps the mapping fixed
        /// if the property is renamed.
        /// </summary>
        [Mapped()]
        [Column("UseRetailManager")]
        public bool UseRetailManager
        {
            get { return this._UseRetailManager; }
            set
            {
                if (this._UseRetailManager != value)
                {
                    this.SendPropertyChanging();
                    this._UseRetailManager = value;
                    this.SendPropertyChanged("UseRetailManager");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("UseAccountantLinkCode")]
        public bool UseAccountantLinkCode
        {
            get { return this._UseAccountantLinkCode; }
            set
            {
                // With no change-detection service attached, this setter still raises both events.
                // Only the detection pass becomes a no-op.
                if (this._UseAccountantLinkCode != value)
                {
                    this.SendPropertyChanging();
                    this._UseAccountantLinkCode = value;
                    this.SendPropertyChanged("UseAccountantLinkCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The setter for SmallBusinessEntityConcessionDate does not read this flag, so the date
        /// can be stored whether this is true or false.
        /// </summary>
        [Mapped()]
        [Column("UseSmallBusinessEntityConcessions")]
        public bool UseSmallBusinessEntityConcessions
        {
            get { return this._UseSmallBusinessEntityConcessions; }
            set
            {
                if (this._UseSmallBusinessEntityConcessions != value)
                {
                    this.SendPropertyChanging();
                    this._UseSmallBusinessEntityConcessions = value;
                    this.SendPropertyChanged("UseSmallBusinessEntityConcessions");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Independent of the int RequireCategory that follows. Turning this off does not reset
        /// RequireCategory.
        /// </summary>
        [Mapped()]
        [Column("TrackCategories")]
        public bool TrackCategories
        {
            get { return this._TrackCategories; }
            set
            {
                if (this._TrackCategories != value)
                {
                    this.SendPropertyChanging();
                    this._TrackCategories = value;
                    this.SendPropertyChanged("TrackCategories");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored as a raw int. The setter accepts any value, including negatives, and compares
        /// numerically, so 0 to 0 is a no-op.
        /// </summary>
        [Mapped()]
        [Column("RequireCategory")]
        public int RequireCategory
        {
            get { return this._RequireCategory; }
            set
            {
                if (this._RequireCategory != value)
                {
                    this.SendPropertyChanging();
                    this._RequireCategory = value;
                    this.SendPropertyChanged("RequireCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("WarnTransactionNoJobAssigned")]
        public bool WarnTransactionNoJobAssigned
        {
            get { return this._WarnTransactionNoJobAssigned; }
            set
            {
                // A bool guard like the others. Assigning true when true is already stored raises
                // nothing and leaves the change tracker alone.
                if (this._WarnTransactionNoJobAssigned != value)
                {
                    this.SendPropertyChanging();
                    this._WarnTransactionNoJobAssigned = value;
                    this.SendPropertyChanged("WarnTransactionNoJobAssigned");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("ConfirmOnline")]
        public bool ConfirmOnline
        {
            // Plain field read with no side effects, unlike the navigation getters that may
            // trigger a load.
            get { return this._ConfirmOnline; }
            set
            {
                if (this._ConfirmOnline != value)
                {
                    this.SendPropertyChanging();
                    this._ConfirmOnline = value;
                    this.SendPropertyChanged("ConfirmOnline");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("UseAuditTracking")]
        public bool UseAuditTracking
        {
            // Setting this flag records only the preference. No other member of this class reacts
            // to it.
            get { return this._UseAuditTracking; }
            set
            {
                if (this._UseAuditTracking != value)
                {
                    this.SendPropertyChanging();
                    this._UseAuditTracking = value;
                    this.SendPropertyChanged("UseAuditTracking");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Paired in meaning with the int LimitCreditType and the two DefaultCreditLimit decimals.
        /// None of those setters reads this flag.
        /// </summary>
        [Mapped()]
        [Column("UseCreditLimitWarning")]
        public bool UseCreditLimitWarning
        {
            get { return this._UseCreditLimitWarning; }
            set
            {
                if (this._UseCreditLimitWarning != value)
                {
                    this.SendPropertyChanging();
                    this._UseCreditLimitWarning = value;
                    this.SendPropertyChanged("UseCreditLimitWarning");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// An int code with no range check. For example, 5 is stored and notified just like 0 or 1.
        /// </summary>
        [Mapped()]
        [Column("LimitCreditType")]
        public int LimitCreditType
        {
            get { return this._LimitCreditType; }
            set
            {
                if (this._LimitCreditType != value)
                {
                    this.SendPropertyChanging();
                    this._LimitCreditType = value;
                    this.SendPropertyChanged("LimitCreditType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("UseTimesheets")]
        public bool UseTimesheets
        {
            get { return this._UseTimesheets; }
            set
            {
                // UseTimesheets, UseTimesheetsAction and UseTimesheetsWeekStarts are three
                // separate columns. Clearing this flag does not reset the two int settings.
                if (this._UseTimesheets != value)
                {
                    this.SendPropertyChanging();
                    this._UseTimesheets = value;
                    this.SendPropertyChanged("UseTimesheets");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("AllowNegativeInventory")]
        public bool AllowNegativeInventory
        {
            get { return this._AllowNegativeInventory; }
            set
            {
                // The same write order as every scalar: PropertyChanging, the write,
                // PropertyChanged, then change detection.
                if (this._AllowNegativeInventory != value)
                {
                    this.SendPropertyChanging();
                    this._AllowNegativeInventory = value;
                    this.SendPropertyChanged("AllowNegativeInventory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("UseInventoryPrice")]
        public bool UseInventoryPrice
        {
            // Getter reads only the field. It returns false for a new instance until a load or
            // assignment.
            get { return this._UseInventoryPrice; }
            set
            {
                if (this._UseInventoryPrice != value)
                {
                    this.SendPropertyChanging();
                    this._UseInventoryPrice = value;
                    this.SendPropertyChanged("UseInventoryPrice");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("AutoCheckSpelling")]
        public bool AutoCheckSpelling
        {
            get { return this._AutoCheckSpelling; }
            set
            {
                // The notification name is a literal. A rename must update both the property and
                // this string to keep listeners working.
                if (this._AutoCheckSpelling != value)
                {
                    this.SendPropertyChanging();
                    this._AutoCheckSpelling = value;
                    this.SendPropertyChanged("AutoCheckSpelling");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// AutoApproveBankFeedMatches and AutoApproveBankFeedCategory are distinct columns with
        /// independent setters.
        /// </summary>
        [Mapped()]
        [Column("AutoApproveBankFeedMatches")]
        public bool AutoApproveBankFeedMatches
        {
            get { return this._AutoApproveBankFeedMatches; }
            set
            {
                if (this._AutoApproveBankFeedMatches != value)
                {
                    this.SendPropertyChanging();
                    this._AutoApproveBankFeedMatches = value;
                    this.SendPropertyChanged("AutoApproveBankFeedMatches");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored as any int. This class attaches no meaning to the number.
        /// </summary>
        [Mapped()]
        [Column("UseTimesheetsAction")]
        public int UseTimesheetsAction
        {
            get { return this._UseTimesheetsAction; }
            set
            {
                if (this._UseTimesheetsAction != value)
                {
                    this.SendPropertyChanging();
                    this._UseTimesheetsAction = value;
                    this.SendPropertyChanged("UseTimesheetsAction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Like the other int codes, no range is enforced. A value of 7 or -1 is stored as given.
        /// </summary>
        [Mapped()]
        [Column("UseTimesheetsWeekStarts")]
        public int UseTimesheetsWeekStarts
        {
            get { return this._UseTimesheetsWeekStarts; }
            set
            {
                if (this._UseTimesheetsWeekStarts != value)
                {
                    this.SendPropertyChanging();
                    this._UseTimesheetsWeekStarts = value;
                    this.SendPropertyChanged("UseTimesheetsWeekStarts");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The day-count periods below and IdentifyAgeByMonthNumber are stored whatever this flag
        /// says. The setters never read one another.
        /// </summary>
        [Mapped()]
        [Column("UseDailyAging")]
        public bool UseDailyAging
        {
            get { return this._UseDailyAging; }
            set
            {
                if (this._UseDailyAging != value)
                {
                    this.SendPropertyChanging();
                    this._UseDailyAging = value;
                    this.SendPropertyChanged("UseDailyAging");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Any int is accepted. Nothing here keeps the first period shorter than the second or
        /// rejects 0 or negative counts.
        /// </summary>
        [Mapped()]
        [Column("DaysInFirstAgePeriod")]
        public int DaysInFirstAgePeriod
        {
            get { return this._DaysInFirstAgePeriod; }
            set
            {
                if (this._DaysInFirstAgePeriod != value)
                {
                    this.SendPropertyChanging();
                    this._DaysInFirstAgePeriod = value;
                    this.SendPropertyChanged("DaysInFirstAgePeriod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("DaysInSecondAgePeriod")]
        public int DaysInSecondAgePeriod
        {
            get { return this._DaysInSecondAgePeriod; }
            set
            {
                // Independent of DaysInFirstAgePeriod. Changing one raises events only for its own
                // name.
                if (this._DaysInSecondAgePeriod != value)
                {
                    this.SendPropertyChanging();
                    this._DaysInSecondAgePeriod = value;
                    this.SendPropertyChanged("DaysInSecondAgePeriod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("DaysInThirdAgePeriod")]
        public int DaysInThirdAgePeriod
        {
            get { return this._DaysInThirdAgePeriod; }
            set
            {
                // An int compared by value. Setting 90 when 90 is already stored raises nothing.
                if (this._DaysInThirdAgePeriod != value)
                {
                    this.SendPropertyChanging();
                    this._DaysInThirdAgePeriod = value;
                    this.SendPropertyChanged("DaysInThirdAgePeriod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// An int with no range check. This class never relates it to the day-count periods or to
        /// UseDailyAging.
        /// </summary>
        [Mapped()]
        [Column("IdentifyAgeByMonthNumber")]
        public int IdentifyAgeByMonthNumber
        {
            get { return this._IdentifyAgeByMonthNumber; }
            set
            {
                if (this._IdentifyAgeByMonthNumber != value)
                {
                    this.SendPropertyChanging();
                    this._IdentifyAgeByMonthNumber = value;
                    this.SendPropertyChanged("IdentifyAgeByMonthNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The explicit TypeName "datetime" ties the column to SQL Server's datetime type, whose
        /// range the setter enforces.
        /// </summary>
        [Mapped()]
        [Column("SmallBusinessEntityConcessionDate", TypeName = "datetime")]
        public DateTime? SmallBusinessEntityConcessionDate
        {
            get { return this._SmallBusinessEntityConcessionDate; }
            set
            {
                if (this._SmallBusinessEntityConcessionDate != value)
                {
                    // A null value skips the range check and clears the date.
                    if (value.HasValue)
                    {
                        // SqlDateTime.MinValue and MaxValue bound SQL Server's datetime type.
                        // DateTime.MinValue, for example, falls below the lower bound and throws
                        // HuxleyDataException before any event fires, so the old date stays in
                        // place.
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.InvalidDataForType, "Invalid Date", value);
                    }

                    // Only a value that passed the check reaches this point, so listeners never
                    // see an out-of-range date.
                    this.SendPropertyChanging();
                    this._SmallBusinessEntityConcessionDate = value;
                    this.SendPropertyChanged("SmallBusinessEntityConcessionDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// An int code stored separately from the bool WarnDuplicateInvoice. No setter keeps the
        /// two consistent.
        /// </summary>
        [Mapped()]
        [Column("DuplicateSaleWarningType")]
        public int DuplicateSaleWarningType
        {
            get { return this._DuplicateSaleWarningType; }
            set
            {
                if (this._DuplicateSaleWarningType != value)
                {
                    this.SendPropertyChanging();
                    this._DuplicateSaleWarningType = value;
                    this.SendPropertyChanged("DuplicateSaleWarningType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The purchase-side counterpart of DuplicateSaleWarningType, with the same plain int
        /// handling and no range check.
        /// </summary>
        [Mapped()]
        [Column("DuplicatePurchaseWarningType")]
        public int DuplicatePurchaseWarningType
        {
            get { return this._DuplicatePurchaseWarningType; }
            set
            {
                if (this._DuplicatePurchaseWarningType != value)
                {
                    this.SendPropertyChanging();
                    this._DuplicatePurchaseWarningType = value;
                    this.SendPropertyChanged("DuplicatePurchaseWarningType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Also typed as datetime. Its setter repeats the same range check as
        /// SmallBusinessEntityConcessionDate.
        /// </summary>
        [Mapped()]
        [Column("LockDate", TypeName = "datetime")]
        public DateTime? LockDate
        {
            get { return this._LockDate; }
            set
            {
                // A lifted comparison on DateTime?. Null to null is a no-op, while null to any
                // date, or a date to null, counts as a change.
                if (this._LockDate != value)
                {
                    if (value.HasValue)
                    {
                        // For example, DateTime.MaxValue exceeds SqlDateTime.MaxValue and throws.
                        // The exception carries the rejected value, and LockDate keeps its
                        // previous setting.
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.InvalidDataForType, "Invalid Date", value);
                    }

                    this.SendPropertyChanging();
                    this._LockDate = value;
                    this.SendPropertyChanged("LockDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A bool that sits beside the sale invoice subject and body strings. The strings are
        /// stored whether or not this flag is set.
        /// </summary>
        [Mapped()]
        [Column("IncludeInvoiceNumberInEmail")]
        public bool IncludeInvoiceNumberInEmail
        {
            get { return this._IncludeInvoiceNumberInEmail; }
            set
            {
                if (this._IncludeInvoiceNumberInEmail != value)
                {
                    this.SendPropertyChanging();
                    this._IncludeInvoiceNumberInEmail = value;
                    this.SendPropertyChanged("IncludeInvoiceNumberInEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength(256) is metadata for validation and schema generation. The setter itself
        /// stores a longer string unchanged.
        /// </summary>
        [Mapped()]
        [Column("DefaultSaleInvoiceEmailSubject")]
        [StringLength(256)]
        public string DefaultSaleInvoiceEmailSubject
        {
            get { return this._DefaultSaleInvoiceEmailSubject; }
            set
            {
                // String != compares content, not reference. An equal string built elsewhere
                // raises nothing, but null and "" differ, so replacing null with "" raises events.
                if (this._DefaultSaleInvoiceEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultSaleInvoiceEmailSubject = value;
                    this.SendPropertyChanged("DefaultSaleInvoiceEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Declared with StringLength(4000), a much larger limit than the subject's. The setter
        /// does not truncate or check length.
        /// </summary>
        [Mapped()]
        [Column("DefaultSaleInvoiceEmailBody")]
        [StringLength(4000)]
        public string DefaultSaleInvoiceEmailBody
        {
            get { return this._DefaultSaleInvoiceEmailBody; }
            set
            {
                if (this._DefaultSaleInvoiceEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultSaleInvoiceEmailBody = value;
                    this.SendPropertyChanged("DefaultSaleInvoiceEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A flag grouped with the sale order subject and body below. Each of the three is stored
        /// and notified on its own.
        /// </summary>
        [Mapped()]
        [Column("IncludeInvoiceOrderNumberInEmail")]
        public bool IncludeInvoiceOrderNumberInEmail
        {
            get { return this._IncludeInvoiceOrderNumberInEmail; }
            set
            {
                if (this._IncludeInvoiceOrderNumberInEmail != value)
                {
                    this.SendPropertyChanging();
                    this._IncludeInvoiceOrderNumberInEmail = value;
                    this.SendPropertyChanged("IncludeInvoiceOrderNumberInEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The subject limit is declared as 256 characters. Enforcing it is left to whatever
        /// validation reads the attribute.
        /// </summary>
        [Mapped()]
        [Column("DefaultSaleOrderEmailSubject")]
        [StringLength(256)]
        public string DefaultSaleOrderEmailSubject
        {
            get { return this._DefaultSaleOrderEmailSubject; }
            set
            {
                if (this._DefaultSaleOrderEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultSaleOrderEmailSubject = value;
                    this.SendPropertyChanged("DefaultSaleOrderEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Content comparison means setting the same text again, even from a different string
        /// instance, is silent.
        /// </summary>
        [Mapped()]
        [Column("DefaultSaleOrderEmailBody")]
        [StringLength(4000)]
        public string DefaultSaleOrderEmailBody
        {
            get { return this._DefaultSaleOrderEmailBody; }
            set
            {
                if (this._DefaultSaleOrderEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultSaleOrderEmailBody = value;
                    this.SendPropertyChanged("DefaultSaleOrderEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The quote counterpart of IncludeInvoiceNumberInEmail. It is an independent bool column.
        /// </summary>
        [Mapped()]
        [Column("IncludeInvoiceQuoteNumberInEmail")]
        public bool IncludeInvoiceQuoteNumberInEmail
        {
            get { return this._IncludeInvoiceQuoteNumberInEmail; }
            set
            {
                if (this._IncludeInvoiceQuoteNumberInEmail != value)
                {
                    this.SendPropertyChanging();
                    this._IncludeInvoiceQuoteNumberInEmail = value;
                    this.SendPropertyChanged("IncludeInvoiceQuoteNumberInEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A 256-character subject, like the other sale subjects. Null is allowed and counts as
        /// different from an empty string.
        /// </summary>
        [Mapped()]
        [Column("DefaultSaleQuoteEmailSubject")]
        [StringLength(256)]
        public string DefaultSaleQuoteEmailSubject
        {
            get { return this._DefaultSaleQuoteEmailSubject; }
            set
            {
                if (this._DefaultSaleQuoteEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultSaleQuoteEmailSubject = value;
                    this.SendPropertyChanged("DefaultSaleQuoteEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A 4000-character body. A PropertyChanging handler that throws leaves the previous body
        /// in place.
        /// </summary>
        [Mapped()]
        [Column("DefaultSaleQuoteEmailBody")]
        [StringLength(4000)]
        public string DefaultSaleQuoteEmailBody
        {
            get { return this._DefaultSaleQuoteEmailBody; }
            set
            {
                if (this._DefaultSaleQuoteEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultSaleQuoteEmailBody = value;
                    this.SendPropertyChanged("DefaultSaleQuoteEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The purchase-side flag for the purchase invoice subject and body below. It does not
        /// affect them.
        /// </summary>
        [Mapped()]
        [Column("IncludePurchaseNumberInEmail")]
        public bool IncludePurchaseNumberInEmail
        {
            get { return this._IncludePurchaseNumberInEmail; }
            set
            {
                if (this._IncludePurchaseNumberInEmail != value)
                {
                    this.SendPropertyChanging();
                    this._IncludePurchaseNumberInEmail = value;
                    this.SendPropertyChanged("IncludePurchaseNumberInEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Any string up to the declared 256 is expected. The setter itself accepts any length and
        /// null.
        /// </summary>
        [Mapped()]
        [Column("DefaultPurchaseInvoiceEmailSubject")]
        [StringLength(256)]
        public string DefaultPurchaseInvoiceEmailSubject
        {
            get { return this._DefaultPurchaseInvoiceEmailSubject; }
            set
            {
                if (this._DefaultPurchaseInvoiceEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultPurchaseInvoiceEmailSubject = value;
                    this.SendPropertyChanged("DefaultPurchaseInvoiceEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The setter compares by content and fires PropertyChanged with this exact literal name.
        /// </summary>
        [Mapped()]
        [Column("DefaultPurchaseInvoiceEmailBody")]
        [StringLength(4000)]
        public string DefaultPurchaseInvoiceEmailBody
        {
            get { return this._DefaultPurchaseInvoiceEmailBody; }
            set
            {
                if (this._DefaultPurchaseInvoiceEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultPurchaseInvoiceEmailBody = value;
                    this.SendPropertyChanged("DefaultPurchaseInvoiceEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The purchase quote flag, stored independently of IncludeInvoiceQuoteNumberInEmail on the
        /// sales side.
        /// </summary>
        [Mapped()]
        [Column("IncludePurchaseQuoteNumberInEmail")]
        public bool IncludePurchaseQuoteNumberInEmail
        {
            get { return this._IncludePurchaseQuoteNumberInEmail; }
            set
            {
                if (this._IncludePurchaseQuoteNumberInEmail != value)
                {
                    this.SendPropertyChanging();
                    this._IncludePurchaseQuoteNumberInEmail = value;
                    this.SendPropertyChanged("IncludePurchaseQuoteNumberInEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A 256-character subject, declared by attribute. The setter writes the value as given.
        /// </summary>
        [Mapped()]
        [Column("DefaultPurchaseQuoteEmailSubject")]
        [StringLength(256)]
        public string DefaultPurchaseQuoteEmailSubject
        {
            get { return this._DefaultPurchaseQuoteEmailSubject; }
            set
            {
                if (this._DefaultPurchaseQuoteEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultPurchaseQuoteEmailSubject = value;
                    this.SendPropertyChanged("DefaultPurchaseQuoteEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A 4000-character body. Assigning null when a body is stored raises both events and
        /// clears it.
        /// </summary>
        [Mapped()]
        [Column("DefaultPurchaseQuoteEmailBody")]
        [StringLength(4000)]
        public string DefaultPurchaseQuoteEmailBody
        {
            get { return this._DefaultPurchaseQuoteEmailBody; }
            set
            {
                if (this._DefaultPurchaseQuoteEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultPurchaseQuoteEmailBody = value;
                    this.SendPropertyChanged("DefaultPurchaseQuoteEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The purchase order flag. The three purchase flags are separate columns with separate
        /// notifications.
        /// </summary>
        [Mapped()]
        [Column("IncludePurchaseOrderNumberInEmail")]
        public bool IncludePurchaseOrderNumberInEmail
        {
            get { return this._IncludePurchaseOrderNumberInEmail; }
            set
            {
                if (this._IncludePurchaseOrderNumberInEmail != value)
                {
                    this.SendPropertyChanging();
                    this._IncludePurchaseOrderNumberInEmail = value;
                    this.SendPropertyChanged("IncludePurchaseOrderNumberInEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A subject limited by attribute to 256. The setter applies no trimming or default value.
        /// </summary>
        [Mapped()]
        [Column("DefaultPurchaseOrderEmailSubject")]
        [StringLength(256)]
        public string DefaultPurchaseOrderEmailSubject
        {
            get { return this._DefaultPurchaseOrderEmailSubject; }
            set
            {
                if (this._DefaultPurchaseOrderEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultPurchaseOrderEmailSubject = value;
                    this.SendPropertyChanged("DefaultPurchaseOrderEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Body text with a 4000 limit by attribute. Same-content assignments are silent.
        /// </summary>
        [Mapped()]
        [Column("DefaultPurchaseOrderEmailBody")]
        [StringLength(4000)]
        public string DefaultPurchaseOrderEmailBody
        {
            get { return this._DefaultPurchaseOrderEmailBody; }
            set
            {
                if (this._DefaultPurchaseOrderEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultPurchaseOrderEmailBody = value;
                    this.SendPropertyChanged("DefaultPurchaseOrderEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Statement, remit, pay slip, pay summary and receipt templates have subject and body
        /// only, with no matching Include flag.
        /// </summary>
        [Mapped()]
        [Column("DefaultStatementEmailSubject")]
        [StringLength(256)]
        public string DefaultStatementEmailSubject
        {
            get { return this._DefaultStatementEmailSubject; }
            set
            {
                if (this._DefaultStatementEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultStatementEmailSubject = value;
                    this.SendPropertyChanged("DefaultStatementEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Declared at 4000 characters. Longer text is still accepted by the setter and then
        /// depends on the database column.
        /// </summary>
        [Mapped()]
        [Column("DefaultStatementEmailBody")]
        [StringLength(4000)]
        public string DefaultStatementEmailBody
        {
            get { return this._DefaultStatementEmailBody; }
            set
            {
                if (this._DefaultStatementEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultStatementEmailBody = value;
                    this.SendPropertyChanged("DefaultStatementEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A 256-character subject with the same content comparison as the other template strings.
        /// </summary>
        [Mapped()]
        [Column("DefaultRemitEmailSubject")]
        [StringLength(256)]
        public string DefaultRemitEmailSubject
        {
            get { return this._DefaultRemitEmailSubject; }
            set
            {
                if (this._DefaultRemitEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultRemitEmailSubject = value;
                    this.SendPropertyChanged("DefaultRemitEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The body is stored and notified like every other template body, with no link to
        /// DefaultRemitEmailSubject.
        /// </summary>
        [Mapped()]
        [Column("DefaultRemitEmailBody")]
        [StringLength(4000)]
        public string DefaultRemitEmailBody
        {
            get { return this._DefaultRemitEmailBody; }
            set
            {
                if (this._DefaultRemitEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultRemitEmailBody = value;
                    this.SendPropertyChanged("DefaultRemitEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Null is a valid stored value and is distinct from an empty subject.
        /// </summary>
        [Mapped()]
        [Column("DefaultPaySlipEmailSubject")]
        [StringLength(256)]
        public string DefaultPaySlipEmailSubject
        {
            get { return this._DefaultPaySlipEmailSubject; }
            set
            {
                if (this._DefaultPaySlipEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultPaySlipEmailSubject = value;
                    this.SendPropertyChanged("DefaultPaySlipEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as the other bodies. A handler reading DefaultPaySlipEmailBody during
        /// PropertyChanged sees the new text.
        /// </summary>
        [Mapped()]
        [Column("DefaultPaySlipEmailBody")]
        [StringLength(4000)]
        public string DefaultPaySlipEmailBody
        {
            get { return this._DefaultPaySlipEmailBody; }
            set
            {
                if (this._DefaultPaySlipEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultPaySlipEmailBody = value;
                    this.SendPropertyChanged("DefaultPaySlipEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// New and amendment pay summary templates are separate columns. Changing one never touches
        /// the other.
        /// </summary>
        [Mapped()]
        [Column("DefaultNewPaySummaryEmailSubject")]
        [StringLength(256)]
        public string DefaultNewPaySummaryEmailSubject
        {
            get { return this._DefaultNewPaySummaryEmailSubject; }
            set
            {
                if (this._DefaultNewPaySummaryEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultNewPaySummaryEmailSubject = value;
                    this.SendPropertyChanged("DefaultNewPaySummaryEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A 4000-character body by attribute. The setter does not check the length.
        /// </summary>
        [Mapped()]
        [Column("DefaultNewPaySummaryEmailBody")]
        [StringLength(4000)]
        public string DefaultNewPaySummaryEmailBody
        {
            get { return this._DefaultNewPaySummaryEmailBody; }
            set
            {
                if (this._DefaultNewPaySummaryEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultNewPaySummaryEmailBody = value;
                    this.SendPropertyChanged("DefaultNewPaySummaryEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Subject for the amendment case, kept separately from DefaultNewPaySummaryEmailSubject.
        /// </summary>
        [Mapped()]
        [Column("DefaultAmendmentPaySummaryEmailSubject")]
        [StringLength(256)]
        public string DefaultAmendmentPaySummaryEmailSubject
        {
            get { return this._DefaultAmendmentPaySummaryEmailSubject; }
            set
            {
                if (this._DefaultAmendmentPaySummaryEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultAmendmentPaySummaryEmailSubject = value;
                    this.SendPropertyChanged("DefaultAmendmentPaySummaryEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Body for the amendment case, with the same content comparison and 4000 declared limit.
        /// </summary>
        [Mapped()]
        [Column("DefaultAmendmentPaySummaryEmailBody")]
        [StringLength(4000)]
        public string DefaultAmendmentPaySummaryEmailBody
        {
            get { return this._DefaultAmendmentPaySummaryEmailBody; }
            set
            {
                if (this._DefaultAmendmentPaySummaryEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultAmendmentPaySummaryEmailBody = value;
                    this.SendPropertyChanged("DefaultAmendmentPaySummaryEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The receipt subject. This is the last of the template strings, and all follow the same
        /// plain setter path.
        /// </summary>
        [Mapped()]
        [Column("DefaultReceiptEmailSubject")]
        [StringLength(256)]
        public string DefaultReceiptEmailSubject
        {
            get { return this._DefaultReceiptEmailSubject; }
            set
            {
                if (this._DefaultReceiptEmailSubject != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultReceiptEmailSubject = value;
                    this.SendPropertyChanged("DefaultReceiptEmailSubject");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The receipt body. As with every string here, replacing "" with null counts as a change.
        /// </summary>
        [Mapped()]
        [Column("DefaultReceiptEmailBody")]
        [StringLength(4000)]
        public string DefaultReceiptEmailBody
        {
            get { return this._DefaultReceiptEmailBody; }
            set
            {
                if (this._DefaultReceiptEmailBody != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultReceiptEmailBody = value;
                    this.SendPropertyChanged("DefaultReceiptEmailBody");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Assigning this id directly leaves the _PriceLevel field alone, so the PriceLevel
        /// navigation can still hold the previous reference until something reloads or reassigns
        /// it.
        /// </summary>
        [Mapped()]
        [Column("DefaultCustomerPriceLevelId")]
        public int? DefaultCustomerPriceLevelId
        {
            get { return this._DefaultCustomerPriceLevelId; }
            set
            {
                // A lifted int? comparison. Null to 3 or 3 to null is a change, while null to null
                // is not.
                if (this._DefaultCustomerPriceLevelId != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultCustomerPriceLevelId = value;
                    this.SendPropertyChanged("DefaultCustomerPriceLevelId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// CustomerUseCardTaxCode and VendorUseCardTaxCode are independent flags. Neither setter
        /// reads the tax code ids.
        /// </summary>
        [Mapped()]
        [Column("CustomerUseCardTaxCode")]
        public bool CustomerUseCardTaxCode
        {
            get { return this._CustomerUseCardTaxCode; }
            set
            {
                if (this._CustomerUseCardTaxCode != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerUseCardTaxCode = value;
                    this.SendPropertyChanged("CustomerUseCardTaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("VendorUseCardTaxCode")]
        public bool VendorUseCardTaxCode
        {
            // Plain field read. The flag has no effect on what the tax code navigations return.
            get { return this._VendorUseCardTaxCode; }
            set
            {
                if (this._VendorUseCardTaxCode != value)
                {
                    this.SendPropertyChanging();
                    this._VendorUseCardTaxCode = value;
                    this.SendPropertyChanged("VendorUseCardTaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Written directly here or by the DefaultCustomerTaxStatusTaxCode setter, which bypasses
        /// this property and raises no event under this name.
        /// </summary>
        [Mapped()]
        [Column("DefaultCustomerTaxStatusTaxCodeId")]
        public int DefaultCustomerTaxStatusTaxCodeId
        {
            get { return this._DefaultCustomerTaxStatusTaxCodeId; }
            set
            {
                if (this._DefaultCustomerTaxStatusTaxCodeId != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultCustomerTaxStatusTaxCodeId = value;
                    this.SendPropertyChanged("DefaultCustomerTaxStatusTaxCodeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Changing this id leaves _DefaultSupplierTaxStatusTaxCode untouched, so the id and the
        /// navigation can disagree until one is reassigned or reloaded.
        /// </summary>
        [Mapped()]
        [Column("DefaultSupplierTaxStatusTaxCodeId")]
        public int DefaultSupplierTaxStatusTaxCodeId
        {
            get { return this._DefaultSupplierTaxStatusTaxCodeId; }
            set
            {
                if (this._DefaultSupplierTaxStatusTaxCodeId != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultSupplierTaxStatusTaxCodeId = value;
                    this.SendPropertyChanged("DefaultSupplierTaxStatusTaxCodeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The navigation that writes this id is the property named TaxCode, not one named after
        /// the customer freight code.
        /// </summary>
        [Mapped()]
        [Column("DefaultCustomerFreightTaxCodeId")]
        public int DefaultCustomerFreightTaxCodeId
        {
            get { return this._DefaultCustomerFreightTaxCodeId; }
            set
            {
                if (this._DefaultCustomerFreightTaxCodeId != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultCustomerFreightTaxCodeId = value;
                    this.SendPropertyChanged("DefaultCustomerFreightTaxCodeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Paired with DefaultSupplierFreightTaxCode, whose setter stores 0 here when the
        /// navigation is set to null.
        /// </summary>
        [Mapped()]
        [Column("DefaultSupplierFreightTaxCodeId")]
        public int DefaultSupplierFreightTaxCodeId
        {
            get { return this._DefaultSupplierFreightTaxCodeId; }
            set
            {
                if (this._DefaultSupplierFreightTaxCodeId != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultSupplierFreightTaxCodeId = value;
                    this.SendPropertyChanged("DefaultSupplierFreightTaxCodeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A decimal credit limit. The setter validates it against SQL decimal(19,6) before any
        /// notification.
        /// </summary>
        [Mapped()]
        [Column("DefaultCreditLimitCustomer")]
        public decimal DefaultCreditLimitCustomer
        {
            get { return this._DefaultCreditLimitCustomer; }
            set
            {
                if (this._DefaultCreditLimitCustomer != value)
                {
                    // SqlDecimal.ConvertToPrecScale is called only for its exception. Precision 19
                    // with scale 6 leaves 13 digits before the point, so 1234567890123.5 passes
                    // and 12345678901234 throws. The converted result is discarded and the
                    // original value is stored.
                    try { System.Data.SqlTypes.SqlDecimal p = new System.Data.SqlTypes.SqlDecimal(value); System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(p, 19, 6); }
                    catch (Exception x) { throw new HuxleyDataException(ExceptionCodes.InvalidDataForType, x); }
                    // Any failure above has already been rethrown as HuxleyDataException, so an
                    // out-of-range limit raises no events and leaves the old value.
                    this.SendPropertyChanging();
                    this._DefaultCreditLimitCustomer = value;
                    this.SendPropertyChanged("DefaultCreditLimitCustomer");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("DefaultCreditLimitSupplier")]
        public decimal DefaultCreditLimitSupplier
        {
            get { return this._DefaultCreditLimitSupplier; }
            set
            {
                if (this._DefaultCreditLimitSupplier != value)
                {
                    // The same precision and scale check as the customer limit. The catch wraps
                    // whatever the conversion throws into HuxleyDataException with
                    // InvalidDataForType.
                    try { System.Data.SqlTypes.SqlDecimal p = new System.Data.SqlTypes.SqlDecimal(value); System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(p, 19, 6); }
                    catch (Exception x) { throw new HuxleyDataException(ExceptionCodes.InvalidDataForType, x); }
                    this.SendPropertyChanging();
                    this._DefaultCreditLimitSupplier = value;
                    this.SendPropertyChanged("DefaultCreditLimitSupplier");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// An int code for the customer payment terms, with no range check in the setter.
        /// </summary>
        [Mapped()]
        [Column("CustomerPaymentType")]
        public int CustomerPaymentType
        {
            get { return this._CustomerPaymentType; }
            set
            {
                if (this._CustomerPaymentType != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerPaymentType = value;
                    this.SendPropertyChanged("CustomerPaymentType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored as any int, including 0 or negatives. It is not compared with
        /// CustomerNumberOfDaysForBalanceDue here.
        /// </summary>
        [Mapped()]
        [Column("CustomerNumberOfDaysForDiscount")]
        public int CustomerNumberOfDaysForDiscount
        {
            get { return this._CustomerNumberOfDaysForDiscount; }
            set
            {
                if (this._CustomerNumberOfDaysForDiscount != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerNumberOfDaysForDiscount = value;
                    this.SendPropertyChanged("CustomerNumberOfDaysForDiscount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Independent of the discount day count. Nothing here requires the balance-due days to be
        /// at least the discount days.
        /// </summary>
        [Mapped()]
        [Column("CustomerNumberOfDaysForBalanceDue")]
        public int CustomerNumberOfDaysForBalanceDue
        {
            get { return this._CustomerNumberOfDaysForBalanceDue; }
            set
            {
                if (this._CustomerNumberOfDaysForBalanceDue != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerNumberOfDaysForBalanceDue = value;
                    this.SendPropertyChanged("CustomerNumberOfDaysForBalanceDue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A double compared with !=. Assigning 0.0 when -0.0 is stored is a no-op, because the two
        /// compare equal.
        /// </summary>
        [Mapped()]
        [Column("CustomerDiscountForEarlyPayment")]
        public double CustomerDiscountForEarlyPayment
        {
            get { return this._CustomerDiscountForEarlyPayment; }
            set
            {
                if (this._CustomerDiscountForEarlyPayment != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerDiscountForEarlyPayment = value;
                    this.SendPropertyChanged("CustomerDiscountForEarlyPayment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A double with no range check. A negative value is stored as given.
        /// </summary>
        [Mapped()]
        [Column("CustomerChargeForLatePayment")]
        public double CustomerChargeForLatePayment
        {
            get { return this._CustomerChargeForLatePayment; }
            set
            {
                if (this._CustomerChargeForLatePayment != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerChargeForLatePayment = value;
                    this.SendPropertyChanged("CustomerChargeForLatePayment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The supplier-side payment code, stored separately from CustomerPaymentType.
        /// </summary>
        [Mapped()]
        [Column("SupplierPaymentType")]
        public int SupplierPaymentType
        {
            get { return this._SupplierPaymentType; }
            set
            {
                if (this._SupplierPaymentType != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierPaymentType = value;
                    this.SendPropertyChanged("SupplierPaymentType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The supplier discount day count, an int with no range check and no link to the customer
        /// values.
        /// </summary>
        [Mapped()]
        [Column("SupplierNumberOfDaysForDiscount")]
        public int SupplierNumberOfDaysForDiscount
        {
            get { return this._SupplierNumberOfDaysForDiscount; }
            set
            {
                if (this._SupplierNumberOfDaysForDiscount != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierNumberOfDaysForDiscount = value;
                    this.SendPropertyChanged("SupplierNumberOfDaysForDiscount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Balance-due days for suppliers. The setter does not compare it with
        /// SupplierNumberOfDaysForDiscount.
        /// </summary>
        [Mapped()]
        [Column("SupplierNumberOfDaysForBalanceDue")]
        public int SupplierNumberOfDaysForBalanceDue
        {
            get { return this._SupplierNumberOfDaysForBalanceDue; }
            set
            {
                if (this._SupplierNumberOfDaysForBalanceDue != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierNumberOfDaysForBalanceDue = value;
                    this.SendPropertyChanged("SupplierNumberOfDaysForBalanceDue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A double. A NaN assignment always passes the guard, because NaN != NaN is true.
        /// </summary>
        [Mapped()]
        [Column("SupplierDiscountForEarlyPayment")]
        public double SupplierDiscountForEarlyPayment
        {
            get { return this._SupplierDiscountForEarlyPayment; }
            set
            {
                if (this._SupplierDiscountForEarlyPayment != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierDiscountForEarlyPayment = value;
                    this.SendPropertyChanged("SupplierDiscountForEarlyPayment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The late-payment value for suppliers, compared and stored like the other doubles.
        /// </summary>
        [Mapped()]
        [Column("SupplierChargeForLatePayment")]
        public double SupplierChargeForLatePayment
        {
            get { return this._SupplierChargeForLatePayment; }
            set
            {
                if (this._SupplierChargeForLatePayment != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierChargeForLatePayment = value;
                    this.SendPropertyChanged("SupplierChargeForLatePayment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable, so the column can record that no choice was made. Setting false on a new
        /// instance raises events, because the field starts as null.
        /// </summary>
        [Mapped()]
        [Column("TaxablePaymentsReporting")]
        public bool? TaxablePaymentsReporting
        {
            get { return this._TaxablePaymentsReporting; }
            set
            {
                if (this._TaxablePaymentsReporting != value)
                {
                    this.SendPropertyChanging();
                    this._TaxablePaymentsReporting = value;
                    this.SendPropertyChanged("TaxablePaymentsReporting");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A plain bool. It has no link in this class to DefaultSendEmailProfile or its id.
        /// </summary>
        [Mapped()]
        [Column("IsOnlineEmail")]
        public bool IsOnlineEmail
        {
            get { return this._IsOnlineEmail; }
            set
            {
                if (this._IsOnlineEmail != value)
                {
                    this.SendPropertyChanging();
                    this._IsOnlineEmail = value;
                    this.SendPropertyChanged("IsOnlineEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Assigning the id does not update the DefaultSendEmailProfile field. The navigation keeps
        /// its previous reference until reassigned or reloaded.
        /// </summary>
        [Mapped()]
        [Column("DefaultSendEmailProfileId")]
        public int? DefaultSendEmailProfileId
        {
            get { return this._DefaultSendEmailProfileId; }
            set
            {
                if (this._DefaultSendEmailProfileId != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultSendEmailProfileId = value;
                    this.SendPropertyChanged("DefaultSendEmailProfileId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A bool column with the standard setter path and no validation.
        /// </summary>
        [Mapped()]
        [Column("IsStpRegistered")]
        public bool IsStpRegistered
        {
            get { return this._IsStpRegistered; }
            set
            {
                if (this._IsStpRegistered != value)
                {
                    this.SendPropertyChanging();
                    this._IsStpRegistered = value;
                    this.SendPropertyChanged("IsStpRegistered");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A flag with no side effects in this class. It is stored and notified like the other
        /// bools.
        /// </summary>
        [Mapped()]
        [Column("UseAlphaAccountIdentifier")]
        public bool UseAlphaAccountIdentifier
        {
            get { return this._UseAlphaAccountIdentifier; }
            set
            {
                if (this._UseAlphaAccountIdentifier != value)
                {
                    this.SendPropertyChanging();
                    this._UseAlphaAccountIdentifier = value;
                    this.SendPropertyChanged("UseAlphaAccountIdentifier");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Independent of the DefaultLayout string. Turning this flag off does not clear the layout
        /// name.
        /// </summary>
        [Mapped()]
        [Column("UseHybridLayout")]
        public bool UseHybridLayout
        {
            get { return this._UseHybridLayout; }
            set
            {
                if (this._UseHybridLayout != value)
                {
                    this.SendPropertyChanging();
                    this._UseHybridLayout = value;
                    this.SendPropertyChanged("UseHybridLayout");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength(255) by attribute. The setter stores any length and treats null and "" as
        /// different.
        /// </summary>
        [Mapped()]
        [Column("DefaultLayout")]
        [StringLength(255)]
        public string DefaultLayout
        {
            get { return this._DefaultLayout; }
            set
            {
                if (this._DefaultLayout != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultLayout = value;
                    this.SendPropertyChanged("DefaultLayout");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Bank feed allocation flag, stored separately from the match and category flags that
        /// follow.
        /// </summary>
        [Mapped()]
        [Column("AutoAllocateBankFeedInvoiceBill")]
        public bool AutoAllocateBankFeedInvoiceBill
        {
            get { return this._AutoAllocateBankFeedInvoiceBill; }
            set
            {
                if (this._AutoAllocateBankFeedInvoiceBill != value)
                {
                    this.SendPropertyChanging();
                    this._AutoAllocateBankFeedInvoiceBill = value;
                    this.SendPropertyChanged("AutoAllocateBankFeedInvoiceBill");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Limited by attribute to 256 characters. The text is stored exactly as given, with no
        /// parsing here.
        /// </summary>
        [Mapped()]
        [Column("EInvoiceAPPInfo")]
        [StringLength(256)]
        public string EInvoiceAPPInfo
        {
            get { return this._EInvoiceAPPInfo; }
            set
            {
                if (this._EInvoiceAPPInfo != value)
                {
                    this.SendPropertyChanging();
                    this._EInvoiceAPPInfo = value;
                    this.SendPropertyChanged("EInvoiceAPPInfo");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A plain bool. Any combination with VerifyDataOnBackup can be stored.
        /// </summary>
        [Mapped()]
        [Column("UseOnlineBackupRestore")]
        public bool UseOnlineBackupRestore
        {
            get { return this._UseOnlineBackupRestore; }
            set
            {
                if (this._UseOnlineBackupRestore != value)
                {
                    this.SendPropertyChanging();
                    this._UseOnlineBackupRestore = value;
                    this.SendPropertyChanged("UseOnlineBackupRestore");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A bool column. Flipping it raises one PropertyChanging/PropertyChanged pair and one
        /// detection pass.
        /// </summary>
        [Mapped()]
        [Column("SeparateSalesIdentifiers")]
        public bool SeparateSalesIdentifiers
        {
            get { return this._SeparateSalesIdentifiers; }
            set
            {
                if (this._SeparateSalesIdentifiers != value)
                {
                    this.SendPropertyChanging();
                    this._SeparateSalesIdentifiers = value;
                    this.SendPropertyChanged("SeparateSalesIdentifiers");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// IsBankFeedCategorySuggested and AutoApproveBankFeedCategory are separate. Neither setter
        /// adjusts the other.
        /// </summary>
        [Mapped()]
        [Column("IsBankFeedCategorySuggested")]
        public bool IsBankFeedCategorySuggested
        {
            get { return this._IsBankFeedCategorySuggested; }
            set
            {
                if (this._IsBankFeedCategorySuggested != value)
                {
                    this.SendPropertyChanging();
                    this._IsBankFeedCategorySuggested = value;
                    this.SendPropertyChanged("IsBankFeedCategorySuggested");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The match-suggestion flag, independent of AutoApproveBankFeedMatches.
        /// </summary>
        [Mapped()]
        [Column("IsBankFeedMatchesSuggested")]
        public bool IsBankFeedMatchesSuggested
        {
            get { return this._IsBankFeedMatchesSuggested; }
            set
            {
                if (this._IsBankFeedMatchesSuggested != value)
                {
                    this.SendPropertyChanging();
                    this._IsBankFeedMatchesSuggested = value;
                    this.SendPropertyChanged("IsBankFeedMatchesSuggested");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The category auto-approve flag, stored with the same guard and event order as every
        /// scalar.
        /// </summary>
        [Mapped()]
        [Column("AutoApproveBankFeedCategory")]
        public bool AutoApproveBankFeedCategory
        {
            get { return this._AutoApproveBankFeedCategory; }
            set
            {
                if (this._AutoApproveBankFeedCategory != value)
                {
                    this.SendPropertyChanging();
                    this._AutoApproveBankFeedCategory = value;
                    this.SendPropertyChanged("AutoApproveBankFeedCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A plain flag. The bank feed flags above are not derived from it.
        /// </summary>
        [Mapped()]
        [Column("IsSmartBankingEnabled")]
        public bool IsSmartBankingEnabled
        {
            get { return this._IsSmartBankingEnabled; }
            set
            {
                if (this._IsSmartBankingEnabled != value)
                {
                    this.SendPropertyChanging();
                    this._IsSmartBankingEnabled = value;
                    this.SendPropertyChanged("IsSmartBankingEnabled");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A bool for the invoice PDF appendix, stored independently of
        /// PrintPaymentSchedulesOnInvoicePdf.
        /// </summary>
        [Mapped()]
        [Column("PrintOnlinePaymentInvoicePdfAppendix")]
        public bool PrintOnlinePaymentInvoicePdfAppendix
        {
            get { return this._PrintOnlinePaymentInvoicePdfAppendix; }
            set
            {
                if (this._PrintOnlinePaymentInvoicePdfAppendix != value)
                {
                    this.SendPropertyChanging();
                    this._PrintOnlinePaymentInvoicePdfAppendix = value;
                    this.SendPropertyChanged("PrintOnlinePaymentInvoicePdfAppendix");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The last scalar column. It follows the shared pattern: guard, PropertyChanging, write,
        /// PropertyChanged, then detection.
        /// </summary>
        [Mapped()]
        [Column("PrintPaymentSchedulesOnInvoicePdf")]
        public bool PrintPaymentSchedulesOnInvoicePdf
        {
            get { return this._PrintPaymentSchedulesOnInvoicePdf; }
            set
            {
                if (this._PrintPaymentSchedulesOnInvoicePdf != value)
                {
                    this.SendPropertyChanging();
                    this._PrintPaymentSchedulesOnInvoicePdf = value;
                    this.SendPropertyChanged("PrintPaymentSchedulesOnInvoicePdf");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Reference to the default send-email profile, keyed by DefaultSendEmailProfileId. Unlike
        /// the other navigations, its setter updates no collection on the profile side.
        /// </summary>
        [Mapped()]
        public PCompanySendEmailProfile DefaultSendEmailProfile
        {
            // Each read asks the lazy loader to load this navigation, which Entity Framework
            // Core's ILazyLoader skips once it is loaded. The current field is then passed to the
            // load invoker and returned. With both services null, the getter returns the bare
            // field, which can be null while an id is stored.
            get { _LazyLoader?.Load(this, nameof(DefaultSendEmailProfile)); _LoadInvoker?.Invoke(_DefaultSendEmailProfile); return this._DefaultSendEmailProfile; }
            set
            {
                // Reference comparison. A different instance representing the same profile still
                // counts as a change.
                if (this._DefaultSendEmailProfile != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultSendEmailProfile = value;
                    // Here PropertyChanged fires before the id field is updated. A handler reading
                    // DefaultSendEmailProfileId at that moment still sees the old id.
                    this.SendPropertyChanged("DefaultSendEmailProfile");
                    if (value != null)
                    {
                        // The key is read through IEntityServices.RealId and written straight to
                        // the field, so no event under the id's name is raised.
                        this._DefaultSendEmailProfileId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // default for int? is null, so clearing the profile leaves no id rather
                        // than 0.
                        this._DefaultSendEmailProfileId = default;
                    }

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation to the tax code whose key is held in DefaultCustomerFreightTaxCodeId. The
        /// setter keeps that tax code's CompanyPreferences collection in step.
        /// </summary>
        [Mapped()]
        public PTaxCode TaxCode
        {
            // The same load sequence as the other navigation getters: lazy load by name, hand the
            // field to the invoker, then return it.
            get { _LazyLoader?.Load(this, nameof(TaxCode)); _LoadInvoker?.Invoke(_TaxCode); return this._TaxCode; }
            set
            {
                // The old value is captured before any change so it can be detached from its
                // collection once the field is cleared.
                PTaxCode oldValue = this._TaxCode;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Cleared before Remove. If Remove calls back into this setter with null,
                        // the nested call finds the field already null, sees no change and returns
                        // without acting.
                        this._TaxCode = null;
                        oldValue.CompanyPreferences.Remove(this);
                    }
                    this._TaxCode = value;
                    if (value != null)
                    {
                        // Added after the field is set. If Add calls back into this setter with
                        // the same instance, the guard sees no change and returns.
                        value.CompanyPreferences.Add(this);
                        // For a tax code whose RealId is 7, _DefaultCustomerFreightTaxCodeId
                        // becomes 7. The DefaultCustomerFreightTaxCodeId property and its events
                        // are bypassed.
                        this._DefaultCustomerFreightTaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // The id column is a non-nullable int, so clearing the navigation stores 0
                        // instead of null.
                        this._DefaultCustomerFreightTaxCodeId = 0;
                    }

                    // Raised only after the collections and the id are both updated, so handlers
                    // see the navigation and its key in agreement.
                    this.SendPropertyChanged("TaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Uses the tax code's collection named Record as the inverse side, and
        /// DefaultCustomerTaxStatusTaxCodeId as its key.
        /// </summary>
        [Mapped()]
        public PTaxCode DefaultCustomerTaxStatusTaxCode
        {
            // Reading this property can trigger a load through the lazy loader, so the first
            // access may query while later ones return the cached field.
            get { _LazyLoader?.Load(this, nameof(DefaultCustomerTaxStatusTaxCode)); _LoadInvoker?.Invoke(_DefaultCustomerTaxStatusTaxCode); return this._DefaultCustomerTaxStatusTaxCode; }
            set
            {
                PTaxCode oldValue = this._DefaultCustomerTaxStatusTaxCode;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Nulled before leaving the old tax code's Record collection, so a
                        // callback from Remove finds nothing left to detach.
                        this._DefaultCustomerTaxStatusTaxCode = null;
                        oldValue.Record.Remove(this);
                    }
                    this._DefaultCustomerTaxStatusTaxCode = value;
                    if (value != null)
                    {
                        // Joins the new tax code's Record collection only after the field points
                        // at it, so both sides agree when Add runs.
                        value.Record.Add(this);
                        // Copies the tax code's RealId into the id field directly. A tax code with
                        // RealId 12 makes DefaultCustomerTaxStatusTaxCodeId read 12.
                        this._DefaultCustomerTaxStatusTaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // A non-nullable key, so detaching stores 0.
                        this._DefaultCustomerTaxStatusTaxCodeId = 0;
                    }

                    this.SendPropertyChanged("DefaultCustomerTaxStatusTaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation to the default customer price level. The inverse is
        /// PPriceLevel.CompanyPreferences and the key is DefaultCustomerPriceLevelId.
        /// </summary>
        [Mapped()]
        public PPriceLevel PriceLevel
        {
            get { _LazyLoader?.Load(this, nameof(PriceLevel)); _LoadInvoker?.Invoke(_PriceLevel); return this._PriceLevel; }
            set
            {
                // Holds the previous price level so it can be removed from that level's collection
                // after the field is cleared.
                PPriceLevel oldValue = this._PriceLevel;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._PriceLevel = null;
                        // Removes this entity from the old price level's collection after the
                        // field is nulled, so any callback into this setter is a no-op.
                        oldValue.CompanyPreferences.Remove(this);
                    }
                    this._PriceLevel = value;
                    if (value != null)
                    {
                        // Adds this entity to the new level's collection only once the field
                        // already holds it.
                        value.CompanyPreferences.Add(this);
                        this._DefaultCustomerPriceLevelId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // default for int? is null, so clearing PriceLevel leaves
                        // DefaultCustomerPriceLevelId null rather than 0.
                        this._DefaultCustomerPriceLevelId = default;
                    }

                    this.SendPropertyChanged("PriceLevel");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation for the supplier freight tax code. Its inverse is the tax code's
        /// CompanyPreferences_SupplierFreightTaxCode collection, distinct from the
        /// CompanyPreferences collection used by TaxCode.
        /// </summary>
        [Mapped()]
        public PTaxCode DefaultSupplierFreightTaxCode
        {
            get { _LazyLoader?.Load(this, nameof(DefaultSupplierFreightTaxCode)); _LoadInvoker?.Invoke(_DefaultSupplierFreightTaxCode); return this._DefaultSupplierFreightTaxCode; }
            set
            {
                PTaxCode oldValue = this._DefaultSupplierFreightTaxCode;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._DefaultSupplierFreightTaxCode = null;
                        // Detaches from the supplier freight collection after nulling the field,
                        // mirroring the order in the other navigation setters.
                        oldValue.CompanyPreferences_SupplierFreightTaxCode.Remove(this);
                    }
                    this._DefaultSupplierFreightTaxCode = value;
                    if (value != null)
                    {
                        value.CompanyPreferences_SupplierFreightTaxCode.Add(this);
                        // Writes the new tax code's RealId into _DefaultSupplierFreightTaxCodeId
                        // without raising an event under the id's name.
                        this._DefaultSupplierFreightTaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // A non-nullable key, so a cleared navigation stores 0.
                        this._DefaultSupplierFreightTaxCodeId = 0;
                    }

                    this.SendPropertyChanged("DefaultSupplierFreightTaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation for the supplier tax status code. Its inverse is
        /// CompanyPreferences_SupplierTaxStatusTaxCode and its key is
        /// DefaultSupplierTaxStatusTaxCodeId.
        /// </summary>
        [Mapped()]
        public PTaxCode DefaultSupplierTaxStatusTaxCode
        {
            get { _LazyLoader?.Load(this, nameof(DefaultSupplierTaxStatusTaxCode)); _LoadInvoker?.Invoke(_DefaultSupplierTaxStatusTaxCode); return this._DefaultSupplierTaxStatusTaxCode; }
            set
            {
                PTaxCode oldValue = this._DefaultSupplierTaxStatusTaxCode;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._DefaultSupplierTaxStatusTaxCode = null;
                        // Removed from the old code's collection after the field is nulled, so
                        // re-entry finds no change to make.
                        oldValue.CompanyPreferences_SupplierTaxStatusTaxCode.Remove(this);
                    }
                    this._DefaultSupplierTaxStatusTaxCode = value;
                    if (value != null)
                    {
                        // Joins the new code's collection. One PTaxCode can therefore hold this
                        // entity in up to four different collections through the four tax code
                        // navigations.
                        value.CompanyPreferences_SupplierTaxStatusTaxCode.Add(this);
                        this._DefaultSupplierTaxStatusTaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing stores 0 because the key column is a non-nullable int.
                        this._DefaultSupplierTaxStatusTaxCodeId = 0;
                    }

                    this.SendPropertyChanged("DefaultSupplierTaxStatusTaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Exposes the key for other entities' navigation setters to copy into their foreign key
        /// fields. For an entity whose key was never assigned it reads 0.
        /// </summary>
        int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId => this._RecordID;

        /// <summary>
        /// field: NonSerialized keeps subscribers out of serialization, so a deserialized copy
        /// starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived class can change how notifications go out. Every setter calls it
        /// before writing its field.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Reuses one static args object with an empty property name, so no allocation happens
            // per change and no property name is reported.
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            // A new args object is created on each call, carrying the literal name the setter
            // passes.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Fills each service only where it is still null, and calls that factory only then.
        /// Services passed to the constructor are kept, and a second call invokes no factories. A
        /// factory that returns null leaves that service off, so a later call can try again.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Detaches all three services. Afterwards navigation getters return their fields without
        /// loading and setters skip change detection, until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // A null-conditional call, so it does nothing while no service is attached, as after
            // either constructor.
            this._ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the key field directly, so the reset raises no PropertyChanging or
            // PropertyChanged and forces no detection. RealId reads 0 afterwards.
            this._RecordID = 0;
        }

        /// <summary>
        /// Static and shared by every instance. Its initializer runs before first use even though
        /// it is declared after the method that reads it.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    }
}
