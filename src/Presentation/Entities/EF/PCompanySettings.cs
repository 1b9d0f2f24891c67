/*
 * Holds one row of the CompanySettings table as an Entity Framework entity that also raises
 * property-change events. Each mapped scalar setter follows the same sequence: it skips a value
 * equal to the current one, validates dates and decimals against their SQL column types, raises
 * PropertyChanging, stores the value, raises PropertyChanged, and then asks the injected change
 * detector to rescan. Each navigation read first asks the injected lazy loader for the related
 * entity. Each navigation write moves this entity between the related entities' back collections
 * and copies the related entity's id into a foreign-key field. The three injected services come
 * from the constructor or SetServices, are dropped by ClearServices, and are never serialized.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Marked serializable, so runtime serialization copies every instance field except those
    /// flagged NonSerialized. The Table attribute maps the class to the CompanySettings table.
    /// </summary>
    [Serializable]
    [Table("CompanySettings")]
    public class PCompanySettings : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
    {
        /// <summary>
        /// Every property passes this one shared PropertyChanging argument, whose property name is
        /// empty. A PropertyChanging listener therefore learns only that something on this entity
        /// is about to change, not which property. Because the field is static, it is created once
        /// per process and is not part of any serialized instance.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Backing store for the key. RealId reads this field and ResetEntityId zeroes it directly,
        /// so neither goes through the RecordID setter or its notifications.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Holds the concurrency token array as given. The ChangeCtr setter compares arrays by
        /// reference, not by content.
        /// </summary>
        private byte[] _ChangeCtr;
        /// <summary>
        /// The flags from here through _PurgePurchDetail13 are false on a new instance. Outside
        /// serialization, they change only through their setters, which raise both change events.
        /// </summary>
        private bool _CoInfo;
        private bool _GLLinks;
        private bool _GLBalances;
        private bool _ARLinks;
        private bool _ARBalances;
        private bool _APLinks;
        private bool _APBalances;
        private bool _IBoxPacking;
        private bool _IBoxUnpacked;
        private bool _Purge13;
        private bool _UsedTransAssist;
        private bool _PurgeInvoice13;
        private bool _PurgePurchase13;
        private bool _PurgeInvDetail13;
        private bool _PurgePurchDetail13;
        /// <summary>
        /// String fields start as null. Their setters store whatever string is passed, including
        /// null or empty, with no trimming and no length check.
        /// </summary>
        private string _OscId;
        private string _BackupDirName;
        /// <summary>
        /// The Last...Number counters start at zero, and their setters accept any int, negative
        /// values included. Nothing in this class increments them.
        /// </summary>
        private int _LastGeneralJournalNumber;
        private int _LastSalesJournalNumber;
        private int _LastPurchJournalNumber;
        private int _LastCashDispNumber;
        private int _LastCashReceiptNumber;
        private int _LastInventoryJournalNumber;
        private int _LastSaleInvoiceNumber;
        private int _LastPurchInvoiceNumber;
        /// <summary>
        /// Nullable dates start as null. A non-null value is rejected by its setter, before the
        /// field is touched, when it falls outside the SqlDateTime range.
        /// </summary>
        private DateTime? _PurgeDate;
        private DateTime? _LastBackupDate;
        private bool _NeedTALExport;
        /// <summary>
        /// Kept as the exact array reference passed in. The class neither copies it nor checks its
        /// length.
        /// </summary>
        private byte[] _BusinessWeek;
        private int _LastSlipNumber;
        private DateTime? _LastVerificationDate;
        private int _LastReceiptNumber;
        /// <summary>
        /// Nullable foreign-key fields like this one are written in two ways. Their own property
        /// setter raises events for the id property. The matching navigation setter further down
        /// writes the field directly, raising events only for the navigation.
        /// </summary>
        private int? _DefaultSalespersonRecordId;
        private int? _DefaultCustomerAccountRecordId;
        private int? _DefaultSupplierAccountRecordId;
        /// <summary>
        /// The setters of the three decimal fields first test that the value can be converted to
        /// precision 19, scale 6, and reject the value if that test fails.
        /// </summary>
        private decimal _DefaultCustomerBillingRate;
        private decimal _DefaultSupplierBillingRate;
        private decimal _DefaultSupplierCostPerHour;
        private short _DefaultSaleLayout;
        private short _DefaultPurchaseLayout;
        /// <summary>
        /// Non-nullable, so it defaults to zero rather than null, unlike _AOAccountantId on the
        /// next line.
        /// </summary>
        private int _AOEntityId;
        private int? _AOAccountantId;
        private int? _DefaultCustomerPaymentMethodRecordId;
        private int? _DefaultSupplierPaymentMethodRecordId;
        private int _LastPaymentNumber;
        private DateTime? _PurgeSalesDate;
        private DateTime? _PurgePurchasesDate;
        private DateTime? _PurgeSaleDetailsDate;
        private DateTime? _PurgePurchaseDetailsDate;
        /// <summary>
        /// Also written by the SuperPaymentAccountRecord setter, with that account's RealId.
        /// </summary>
        private int? _SuperPaymentAccountRecordId;
        private int _OSCConnectionId;
        /// <summary>
        /// Also written by the Account navigation setter, with the RealId of the account assigned
        /// there.
        /// </summary>
        private int? _ACHPaymentAccountRecordId;
        /// <summary>
        /// Stored as a short, so the type alone limits it to -32768 through 32767. The setter adds
        /// no further check.
        /// </summary>
        private short _NumberCurrentIBoxConnections;
        /// <summary>
        /// The currency format settings from here through _CurrencyFormatNumberOfDigitsInGroup are
        /// plain stored values. Nothing in this class applies them to any formatting.
        /// </summary>
        private string _CurrencyFormatCode;
        private string _CurrencyFormatName;
        private string _CurrencyFormatSymbol;
        /// <summary>
        /// These two codes are raw ints. Their setters place no range limit on them.
        /// </summary>
        private int _CurrencyFormatPositionOfCurrencySymbolInternal;
        private int _CurrencyFormatNegativeNumberFormatInternal;
        private string _CurrencyFormatDecimalSymbol;
        private bool _CurrencyFormatDisplayLeadingZeros;
        private int _CurrencyFormatNumberOfDigitsAfterDecimal;
        private string _CurrencyFormatDigitGroupingSymbol;
        private int _CurrencyFormatNumberOfDigitsInGroup;
        private bool _BackupTemplate;
        private bool _DisplayFormFilter;
        private bool _DisableProcessPayrollWarning;
        private string _GeneralAccountingPrefix;
        private string _CashReceiptPrefix;
        private string _InventoryPrefix;
        private bool _Lock13;
        /// <summary>
        /// Seven separate weekday flags, each with its own setter. Nothing here keeps them
        /// consistent with _BusinessWeek.
        /// </summary>
        private bool _IsSundayBusinessDay;
        private bool _IsMondayBusinessDay;
        private bool _IsTuesdayBusinessDay;
        private bool _IsWednesdayBusinessDay;
        private bool _IsThursdayBusinessDay;
        private bool _IsFridayBusinessDay;
        private bool _IsSaturdayBusinessDay;
        private string _BankFeedTranslatorId;
        /// <summary>
        /// A long?, so null and zero stay distinct values, and ids beyond the int range can be
        /// held.
        /// </summary>
        private long? _BankFeedLastBalanceId;
        private DateTime? _BankFeedLastRequest;
        private bool _RegisteredForSuper;
        private int _SuperStatus;
        private int _SuperServiceStatus;
        private DateTime? _SmartBillsLastRequest;
        private bool _ExcludeARLForms;

        /// <summary>
        /// Navigation backing fields, null until assigned or loaded. Each one's setter writes a
        /// foreign-key field: _Account writes _ACHPaymentAccountRecordId, _PaymentMethod writes
        /// _DefaultCustomerPaymentMethodRecordId, and _Card writes _DefaultSalespersonRecordId. The
        /// other four each write the id field whose name is theirs plus Id.
        /// </summary>
        private PAccount _Account;
        private PAccount _DefaultCustomerAccountRecord;
        private PPaymentMethod _PaymentMethod;
        private PCard _Card;
        private PAccount _DefaultSupplierAccountRecord;
        private PPaymentMethod _DefaultSupplierPaymentMethodRecord;
        private PAccount _SuperPaymentAccountRecord;

        /// <summary>
        /// The services are excluded from serialization. A deserialized instance has none until
        /// SetServices supplies them, so until then navigation reads just return whatever the
        /// fields hold.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        /// <summary>
        /// Every navigation getter hands its current value to this invoker, after the lazy-load
        /// request and before returning. When the invoker is null, the call is skipped.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// Only SetServices assigns this field; neither constructor does. Until SetServices runs,
        /// each setter's rescan request does nothing.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #region PropertyChanging

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// subscribers are not carried into a serialized copy.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Setters call this before writing the backing field, so a listener can still read the old
        /// value. It passes the shared empty-name argument. It is virtual, so a subclass can change
        /// how, or whether, the event fires.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // When no one has subscribed, the raise is skipped, and a setter costs only this null
            // test.
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        #endregion

        #region PropertyChanged

        /// <summary>
        /// Excluded from serialization through its backing field, like PropertyChanging.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setters call this after the field holds the new value, so a handler that reads the
        /// property back sees the update. The name each setter passes must match its property name
        /// exactly, because bound listeners match on that string.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                // A fresh argument object is built on every call, because the property name
                // differs from setter to setter.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Parameterless constructor. All three services stay null, so the new object neither
        /// lazy-loads nor requests change detection until SetServices runs.
        /// </summary>
        public PCompanySettings()
        {
            // Reference fields already default to null. These seven assignments only make the
            // starting state explicit.
            _Account = null;
            _DefaultCustomerAccountRecord = null;
            _PaymentMethod = null;
            _Card = null;
            _DefaultSupplierAccountRecord = null;
            _DefaultSupplierPaymentMethodRecord = null;
            _SuperPaymentAccountRecord = null;
        }
                /// <summary>
                /// Overload that receives the lazy loader and the load invoker. Chaining to this()
                /// clears the navigation fields first. The change-detection service is not a
                /// parameter and stays null until SetServices.
                /// </summary>
                public PCompanySettings(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // Both are stored as passed, even if null. SetServices later fills only the services
            // that are still null, so values given here take precedence.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region IEntity Members

        /// <summary>
        /// Key mapped to the RecordID column. A change through this setter raises both events and a
        /// rescan like any other column. ResetEntityId writes the same field without them.
        /// </summary>
        [Key]
        [Column("RecordID")]
        [Mapped]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // An equal value returns at once: reassigning the current key raises no events and
                // requests no rescan. Every mapped setter below starts with the same guard.
                if (_RecordID != value)
                {
                    // PropertyChanging is raised while the field still holds the old key, before
                    // the assignment on the next line.
                    SendPropertyChanging();
                    _RecordID = value;
                    // PropertyChanged is raised after the write. The rescan request comes last, so
                    // the detector sees the new value and both events have already fired.
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        /// <summary>
        /// Timestamp marks ChangeCtr as Entity Framework's concurrency token, a value the database
        /// generates for the row. The public setter lets the context write back the value it reads.
        /// </summary>
        [Timestamp]
        [Column("ChangeCtr")]
        [Mapped]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Arrays are compared by reference here. Assigning a new array with identical
                // bytes still counts as a change and fires both events, while changing bytes
                // inside the current array fires nothing.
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
        /// Like most mapped properties, this one maps to a column of the same name. The weekday
        /// flags further down are the exception.
        /// </summary>
        [Column("CoInfo")]
        [Mapped]
        public bool CoInfo
        {
            get { return _CoInfo; }
            set
            {
                // A bool setter acts only when the value flips. Setting true twice in a row raises
                // the events once.
                if (_CoInfo != value)
                {
                    SendPropertyChanging();
                    _CoInfo = value;
                    SendPropertyChanged("CoInfo");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Same flip-only pattern. For every property in this class, the name passed to
        /// SendPropertyChanged is the property's own name.
        /// </summary>
        [Column("GLLinks")]
        [Mapped]
        public bool GLLinks
        {
            get { return _GLLinks; }
            set
            {
                if (_GLLinks != value)
                {
                    SendPropertyChanging();
                    _GLLinks = value;
                    SendPropertyChanged("GLLinks");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A plain stored flag. This class ties it to no other field, including GLLinks.
        /// </summary>
        [Column("GLBalances")]
        [Mapped]
        public bool GLBalances
        {
            get { return _GLBalances; }
            set
            {
                if (_GLBalances != value)
                {
                    SendPropertyChanging();
                    _GLBalances = value;
                    SendPropertyChanged("GLBalances");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Maps to the ARLinks column. Change notices follow the same sequence as CoInfo.
        /// </summary>
        [Column("ARLinks")]
        [Mapped]
        public bool ARLinks
        {
            get { return _ARLinks; }
            set
            {
                if (_ARLinks != value)
                {
                    SendPropertyChanging();
                    _ARLinks = value;
                    SendPropertyChanged("ARLinks");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A stored flag. Nothing here couples it to ARLinks.
        /// </summary>
        [Column("ARBalances")]
        [Mapped]
        public bool ARBalances
        {
            get { return _ARBalances; }
            set
            {
                if (_ARBalances != value)
                {
                    SendPropertyChanging();
                    _ARBalances = value;
                    SendPropertyChanged("ARBalances");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Maps to the APLinks column. The setter raises events only on a flip.
        /// </summary>
        [Column("APLinks")]
        [Mapped]
        public bool APLinks
        {
            get { return _APLinks; }
            set
            {
                if (_APLinks != value)
                {
                    SendPropertyChanging();
                    _APLinks = value;
                    SendPropertyChanged("APLinks");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A stored flag. Nothing here couples it to APLinks.
        /// </summary>
        [Column("APBalances")]
        [Mapped]
        public bool APBalances
        {
            get { return _APBalances; }
            set
            {
                if (_APBalances != value)
                {
                    SendPropertyChanging();
                    _APBalances = value;
                    SendPropertyChanged("APBalances");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Maps to IBoxPacking. This class keeps no rule between it and IBoxUnpacked; both may be
        /// true at once.
        /// </summary>
        [Column("IBoxPacking")]
        [Mapped]
        public bool IBoxPacking
        {
            get { return _IBoxPacking; }
            set
            {
                if (_IBoxPacking != value)
                {
                    SendPropertyChanging();
                    _IBoxPacking = value;
                    SendPropertyChanged("IBoxPacking");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A stored flag, independent of IBoxPacking as far as this class is concerned.
        /// </summary>
        [Column("IBoxUnpacked")]
        [Mapped]
        public bool IBoxUnpacked
        {
            get { return _IBoxUnpacked; }
            set
            {
                if (_IBoxUnpacked != value)
                {
                    SendPropertyChanging();
                    _IBoxUnpacked = value;
                    SendPropertyChanged("IBoxUnpacked");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Maps to the Purge13 column. The purge dates further down are separate fields that this
        /// setter leaves unchanged.
        /// </summary>
        [Column("Purge13")]
        [Mapped]
        public bool Purge13
        {
            get { return _Purge13; }
            set
            {
                if (_Purge13 != value)
                {
                    SendPropertyChanging();
                    _Purge13 = value;
                    SendPropertyChanged("Purge13");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A stored flag with the same flip-only change notices.
        /// </summary>
        [Column("UsedTransAssist")]
        [Mapped]
        public bool UsedTransAssist
        {
            get { return _UsedTransAssist; }
            set
            {
                if (_UsedTransAssist != value)
                {
                    SendPropertyChanging();
                    _UsedTransAssist = value;
                    SendPropertyChanged("UsedTransAssist");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// This and the next three Purge...13 flags are independent columns. Setting one changes
        /// none of the others.
        /// </summary>
        [Column("PurgeInvoice13")]
        [Mapped]
        public bool PurgeInvoice13
        {
            get { return _PurgeInvoice13; }
            set
            {
                if (_PurgeInvoice13 != value)
                {
                    SendPropertyChanging();
                    _PurgeInvoice13 = value;
                    SendPropertyChanged("PurgeInvoice13");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Maps to PurgePurchase13. It leaves PurgePurchasesDate unchanged.
        /// </summary>
        [Column("PurgePurchase13")]
        [Mapped]
        public bool PurgePurchase13
        {
            get { return _PurgePurchase13; }
            set
            {
                if (_PurgePurchase13 != value)
                {
                    SendPropertyChanging();
                    _PurgePurchase13 = value;
                    SendPropertyChanged("PurgePurchase13");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Maps to PurgeInvDetail13, separately from PurgeSaleDetailsDate.
        /// </summary>
        [Column("PurgeInvDetail13")]
        [Mapped]
        public bool PurgeInvDetail13
        {
            get { return _PurgeInvDetail13; }
            set
            {
                if (_PurgeInvDetail13 != value)
                {
                    SendPropertyChanging();
                    _PurgeInvDetail13 = value;
                    SendPropertyChanged("PurgeInvDetail13");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Maps to PurgePurchDetail13, separately from PurgePurchaseDetailsDate.
        /// </summary>
        [Column("PurgePurchDetail13")]
        [Mapped]
        public bool PurgePurchDetail13
        {
            get { return _PurgePurchDetail13; }
            set
            {
                if (_PurgePurchDetail13 != value)
                {
                    SendPropertyChanging();
                    _PurgePurchDetail13 = value;
                    SendPropertyChanged("PurgePurchDetail13");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// StringLength(256) is metadata for validation and the column size. The setter itself
        /// stores longer strings, so any length limit is applied by whatever validator or database
        /// reads the attribute.
        /// </summary>
        [StringLength(256)]
        [Column("OscId")]
        [Mapped]
        public string OscId
        {
            get { return _OscId; }
            set
            {
                // The string != operator compares contents, so assigning an equal string built
                // separately fires nothing. Null and empty count as different values.
                if (_OscId != value)
                {
                    SendPropertyChanging();
                    _OscId = value;
                    SendPropertyChanged("OscId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Carries the same 256-character attribute, which the setter likewise does not check.
        /// </summary>
        [StringLength(256)]
        [Column("BackupDirName")]
        [Mapped]
        public string BackupDirName
        {
            get { return _BackupDirName; }
            set
            {
                if (_BackupDirName != value)
                {
                    SendPropertyChanging();
                    _BackupDirName = value;
                    SendPropertyChanged("BackupDirName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// The setter stores any int. Keeping journal numbers increasing is left to the callers
        /// that assign them.
        /// </summary>
        [Column("LastGeneralJournalNumber")]
        [Mapped]
        public int LastGeneralJournalNumber
        {
            get { return _LastGeneralJournalNumber; }
            set
            {
                if (_LastGeneralJournalNumber != value)
                {
                    SendPropertyChanging();
                    _LastGeneralJournalNumber = value;
                    SendPropertyChanged("LastGeneralJournalNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Same unchecked int counter, mapped to LastSalesJournalNumber.
        /// </summary>
        [Column("LastSalesJournalNumber")]
        [Mapped]
        public int LastSalesJournalNumber
        {
            get { return _LastSalesJournalNumber; }
            set
            {
                if (_LastSalesJournalNumber != value)
                {
                    SendPropertyChanging();
                    _LastSalesJournalNumber = value;
                    SendPropertyChanged("LastSalesJournalNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Unchecked int counter. Assigning its current value again raises nothing.
        /// </summary>
        [Column("LastPurchJournalNumber")]
        [Mapped]
        public int LastPurchJournalNumber
        {
            get { return _LastPurchJournalNumber; }
            set
            {
                if (_LastPurchJournalNumber != value)
                {
                    SendPropertyChanging();
                    _LastPurchJournalNumber = value;
                    SendPropertyChanged("LastPurchJournalNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Maps to LastCashDispNumber, with no range or order check.
        /// </summary>
        [Column("LastCashDispNumber")]
        [Mapped]
        public int LastCashDispNumber
        {
            get { return _LastCashDispNumber; }
            set
            {
                if (_LastCashDispNumber != value)
                {
                    SendPropertyChanging();
                    _LastCashDispNumber = value;
                    SendPropertyChanged("LastCashDispNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Maps to LastCashReceiptNumber. It is a separate field from LastReceiptNumber further
        /// down.
        /// </summary>
        [Column("LastCashReceiptNumber")]
        [Mapped]
        public int LastCashReceiptNumber
        {
            get { return _LastCashReceiptNumber; }
            set
            {
                if (_LastCashReceiptNumber != value)
                {
                    SendPropertyChanging();
                    _LastCashReceiptNumber = value;
                    SendPropertyChanged("LastCashReceiptNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// An unchecked counter that follows the same notify-and-rescan sequence.
        /// </summary>
        [Column("LastInventoryJournalNumber")]
        [Mapped]
        public int LastInventoryJournalNumber
        {
            get { return _LastInventoryJournalNumber; }
            set
            {
                if (_LastInventoryJournalNumber != value)
                {
                    SendPropertyChanging();
                    _LastInventoryJournalNumber = value;
                    SendPropertyChanged("LastInventoryJournalNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Maps to LastSaleInvoiceNumber. Zero is a valid stored value.
        /// </summary>
        [Column("LastSaleInvoiceNumber")]
        [Mapped]
        public int LastSaleInvoiceNumber
        {
            get { return _LastSaleInvoiceNumber; }
            set
            {
                if (_LastSaleInvoiceNumber != value)
                {
                    SendPropertyChanging();
                    _LastSaleInvoiceNumber = value;
                    SendPropertyChanged("LastSaleInvoiceNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// The last int counter of this group, with no validation in the setter.
        /// </summary>
        [Column("LastPurchInvoiceNumber")]
        [Mapped]
        public int LastPurchInvoiceNumber
        {
            get { return _LastPurchInvoiceNumber; }
            set
            {
                if (_LastPurchInvoiceNumber != value)
                {
                    SendPropertyChanging();
                    _LastPurchInvoiceNumber = value;
                    SendPropertyChanged("LastPurchInvoiceNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// TypeName datetime maps this to an SQL datetime column, whose range is narrower than that
        /// of .NET DateTime. That is why the setter checks the range before storing.
        /// </summary>
        [Column("PurgeDate", TypeName="datetime")]
        [Mapped]
        public DateTime? PurgeDate
        {
            get { return _PurgeDate; }
            set
            {
                // Lifted nullable comparison: null against null is equal and returns early, while
                // null against a date, in either direction, is a change.
                if (_PurgeDate != value)
                {
                    // Null skips the range check and is stored as is, becoming a database null.
                    if (value != null)
                    {
                        // The bounds are SqlDateTime.MinValue (1 January 1753) and MaxValue (31
                        // December 9999, 23:59:59.997). For example, default(DateTime), which is 1
                        // January 0001, is below the minimum, so assigning it throws here. No
                        // event fires and the old value stays.
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, "Invalid Date", value);
                    }
                    // The events fire only once the date has passed the range check.
                    SendPropertyChanging();
                    _PurgeDate = value;
                    SendPropertyChanged("PurgeDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Another datetime column, guarded by the same SqlDateTime range check as PurgeDate.
        /// </summary>
        [Column("LastBackupDate", TypeName="datetime")]
        [Mapped]
        public DateTime? LastBackupDate
        {
            get { return _LastBackupDate; }
            set
            {
                if (_LastBackupDate != value)
                {
                    if (value != null)
                    {
                        // For example, a date in 1700 fails this test and throws
                        // HuxleyDataException, leaving LastBackupDate as it was.
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _LastBackupDate = value;
                    SendPropertyChanged("LastBackupDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A stored flag. The setter neither starts nor records any export.
        /// </summary>
        [Column("NeedTALExport")]
        [Mapped]
        public bool NeedTALExport
        {
            get { return _NeedTALExport; }
            set
            {
                if (_NeedTALExport != value)
                {
                    SendPropertyChanging();
                    _NeedTALExport = value;
                    SendPropertyChanged("NeedTALExport");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Unlike ChangeCtr, this array has no Timestamp attribute, so the database does not
        /// generate it and the entity's array is what gets written. The same reference comparison
        /// applies in the setter.
        /// </summary>
        [Column("BusinessWeek")]
        [Mapped]
        public byte[] BusinessWeek
        {
            get { return _BusinessWeek; }
            set
            {
                if (_BusinessWeek != value)
                {
                    SendPropertyChanging();
                    _BusinessWeek = value;
                    SendPropertyChanged("BusinessWeek");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Unchecked int counter mapped to LastSlipNumber.
        /// </summary>
        [Column("LastSlipNumber")]
        [Mapped]
        public int LastSlipNumber
        {
            get { return _LastSlipNumber; }
            set
            {
                if (_LastSlipNumber != value)
                {
                    SendPropertyChanging();
                    _LastSlipNumber = value;
                    SendPropertyChanged("LastSlipNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A datetime column with the same null-skipping range check.
        /// </summary>
        [Column("LastVerificationDate", TypeName="datetime")]
        [Mapped]
        public DateTime? LastVerificationDate
        {
            get { return _LastVerificationDate; }
            set
            {
                if (_LastVerificationDate != value)
                {
                    if (value != null)
                    {
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _LastVerificationDate = value;
                    SendPropertyChanged("LastVerificationDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Unchecked int counter, kept apart from LastCashReceiptNumber.
        /// </summary>
        [Column("LastReceiptNumber")]
        [Mapped]
        public int LastReceiptNumber
        {
            get { return _LastReceiptNumber; }
            set
            {
                if (_LastReceiptNumber != value)
                {
                    SendPropertyChanging();
                    _LastReceiptNumber = value;
                    SendPropertyChanged("LastReceiptNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Setting this id directly does not touch _Card. The Card setter, in turn, writes this
        /// field without raising events for this property.
        /// </summary>
        [Column("DefaultSalespersonRecordId")]
        [Mapped]
        public int? DefaultSalespersonRecordId
        {
            get { return _DefaultSalespersonRecordId; }
            set
            {
                // Null and 0 are different nullable values, so changing null to 0 counts as a
                // change and fires both events.
                if (_DefaultSalespersonRecordId != value)
                {
                    SendPropertyChanging();
                    _DefaultSalespersonRecordId = value;
                    SendPropertyChanged("DefaultSalespersonRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Paired with DefaultCustomerAccountRecord, whose setter writes this field directly.
        /// Assigning the id here leaves that navigation field unchanged.
        /// </summary>
        [Column("DefaultCustomerAccountRecordId")]
        [Mapped]
        public int? DefaultCustomerAccountRecordId
        {
            get { return _DefaultCustomerAccountRecordId; }
            set
            {
                if (_DefaultCustomerAccountRecordId != value)
                {
                    SendPropertyChanging();
                    _DefaultCustomerAccountRecordId = value;
                    SendPropertyChanged("DefaultCustomerAccountRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Paired with DefaultSupplierAccountRecord in the same one-way manner.
        /// </summary>
        [Column("DefaultSupplierAccountRecordId")]
        [Mapped]
        public int? DefaultSupplierAccountRecordId
        {
            get { return _DefaultSupplierAccountRecordId; }
            set
            {
                if (_DefaultSupplierAccountRecordId != value)
                {
                    SendPropertyChanging();
                    _DefaultSupplierAccountRecordId = value;
                    SendPropertyChanged("DefaultSupplierAccountRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Decimal column whose setter first proves the value fits precision 19, scale 6.
        /// </summary>
        [Column("DefaultCustomerBillingRate")]
        [Mapped]
        public decimal DefaultCustomerBillingRate
        {
            get { return _DefaultCustomerBillingRate; }
            set
            {
                if (_DefaultCustomerBillingRate != value)
                {
                    // The conversion is used only as a check, and its result is discarded, so the
                    // field receives the value as passed. A value needing more than 13 digits
                    // before the decimal point, such as 12345678901234m, cannot fit, and the
                    // conversion throws.
                    try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
                    catch (Exception ex)
                    {
                        // Any exception from the check is rethrown as HuxleyDataException carrying
                        // the caught exception, before any event, so the old rate stays.
                        throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, ex);
                    }
                    SendPropertyChanging();
                    _DefaultCustomerBillingRate = value;
                    SendPropertyChanged("DefaultCustomerBillingRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Same precision 19, scale 6 check as DefaultCustomerBillingRate.
        /// </summary>
        [Column("DefaultSupplierBillingRate")]
        [Mapped]
        public decimal DefaultSupplierBillingRate
        {
            get { return _DefaultSupplierBillingRate; }
            set
            {
                if (_DefaultSupplierBillingRate != value)
                {
                    // The converted result is discarded here too; only the thrown or not-thrown
                    // outcome matters.
                    try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, ex);
                    }
                    SendPropertyChanging();
                    _DefaultSupplierBillingRate = value;
                    SendPropertyChanged("DefaultSupplierBillingRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A third decimal column with the identical guarded setter.
        /// </summary>
        [Column("DefaultSupplierCostPerHour")]
        [Mapped]
        public decimal DefaultSupplierCostPerHour
        {
            get { return _DefaultSupplierCostPerHour; }
            set
            {
                if (_DefaultSupplierCostPerHour != value)
                {
                    // 1234567890123.5m has 13 integer digits and passes; one more integer digit
                    // fails.
                    try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, ex);
                    }
                    SendPropertyChanging();
                    _DefaultSupplierCostPerHour = value;
                    SendPropertyChanged("DefaultSupplierCostPerHour");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A short with no range check beyond its type.
        /// </summary>
        [Column("DefaultSaleLayout")]
        [Mapped]
        public short DefaultSaleLayout
        {
            get { return _DefaultSaleLayout; }
            set
            {
                if (_DefaultSaleLayout != value)
                {
                    SendPropertyChanging();
                    _DefaultSaleLayout = value;
                    SendPropertyChanged("DefaultSaleLayout");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Stored as given. Nothing here maps the number to a layout.
        /// </summary>
        [Column("DefaultPurchaseLayout")]
        [Mapped]
        public short DefaultPurchaseLayout
        {
            get { return _DefaultPurchaseLayout; }
            set
            {
                if (_DefaultPurchaseLayout != value)
                {
                    SendPropertyChanging();
                    _DefaultPurchaseLayout = value;
                    SendPropertyChanged("DefaultPurchaseLayout");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Non-nullable int: zero is its default, and clearing it to null is impossible.
        /// </summary>
        [Column("AOEntityId")]
        [Mapped]
        public int AOEntityId
        {
            get { return _AOEntityId; }
            set
            {
                if (_AOEntityId != value)
                {
                    SendPropertyChanging();
                    _AOEntityId = value;
                    SendPropertyChanged("AOEntityId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Nullable: null means no value, as distinct from 0.
        /// </summary>
        [Column("AOAccountantId")]
        [Mapped]
        public int? AOAccountantId
        {
            get { return _AOAccountantId; }
            set
            {
                if (_AOAccountantId != value)
                {
                    SendPropertyChanging();
                    _AOAccountantId = value;
                    SendPropertyChanged("AOAccountantId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Written directly by the PaymentMethod navigation setter. Setting it here does not change
        /// _PaymentMethod.
        /// </summary>
        [Column("DefaultCustomerPaymentMethodRecordId")]
        [Mapped]
        public int? DefaultCustomerPaymentMethodRecordId
        {
            get { return _DefaultCustomerPaymentMethodRecordId; }
            set
            {
                if (_DefaultCustomerPaymentMethodRecordId != value)
                {
                    SendPropertyChanging();
                    _DefaultCustomerPaymentMethodRecordId = value;
                    SendPropertyChanged("DefaultCustomerPaymentMethodRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Written directly by the DefaultSupplierPaymentMethodRecord setter. Setting it here
        /// leaves that navigation as it was.
        /// </summary>
        [Column("DefaultSupplierPaymentMethodRecordId")]
        [Mapped]
        public int? DefaultSupplierPaymentMethodRecordId
        {
            get { return _DefaultSupplierPaymentMethodRecordId; }
            set
            {
                if (_DefaultSupplierPaymentMethodRecordId != value)
                {
                    SendPropertyChanging();
                    _DefaultSupplierPaymentMethodRecordId = value;
                    SendPropertyChanged("DefaultSupplierPaymentMethodRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Unchecked int counter, mapped to LastPaymentNumber.
        /// </summary>
        [Column("LastPaymentNumber")]
        [Mapped]
        public int LastPaymentNumber
        {
            get { return _LastPaymentNumber; }
            set
            {
                if (_LastPaymentNumber != value)
                {
                    SendPropertyChanging();
                    _LastPaymentNumber = value;
                    SendPropertyChanged("LastPaymentNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// One of four purge-date columns, each with its own range check. Setting one leaves the
        /// others unchanged.
        /// </summary>
        [Column("PurgeSalesDate", TypeName="datetime")]
        [Mapped]
        public DateTime? PurgeSalesDate
        {
            get { return _PurgeSalesDate; }
            set
            {
                if (_PurgeSalesDate != value)
                {
                    if (value != null)
                    {
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _PurgeSalesDate = value;
                    SendPropertyChanged("PurgeSalesDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// The SqlDateTime bounds apply here just as for PurgeSalesDate.
        /// </summary>
        [Column("PurgePurchasesDate", TypeName="datetime")]
        [Mapped]
        public DateTime? PurgePurchasesDate
        {
            get { return _PurgePurchasesDate; }
            set
            {
                if (_PurgePurchasesDate != value)
                {
                    if (value != null)
                    {
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _PurgePurchasesDate = value;
                    SendPropertyChanged("PurgePurchasesDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A datetime column. Null bypasses the range check.
        /// </summary>
        [Column("PurgeSaleDetailsDate", TypeName="datetime")]
        [Mapped]
        public DateTime? PurgeSaleDetailsDate
        {
            get { return _PurgeSaleDetailsDate; }
            set
            {
                if (_PurgeSaleDetailsDate != value)
                {
                    if (value != null)
                    {
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _PurgeSaleDetailsDate = value;
                    SendPropertyChanged("PurgeSaleDetailsDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// The last purge date, validated independently of the three before it.
        /// </summary>
        [Column("PurgePurchaseDetailsDate", TypeName="datetime")]
        [Mapped]
        public DateTime? PurgePurchaseDetailsDate
        {
            get { return _PurgePurchaseDetailsDate; }
            set
            {
                if (_PurgePurchaseDetailsDate != value)
                {
                    if (value != null)
                    {
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _PurgePurchaseDetailsDate = value;
                    SendPropertyChanged("PurgePurchaseDetailsDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Also written by the SuperPaymentAccountRecord setter, which raises no event for this
        /// property.
        /// </summary>
        [Column("SuperPaymentAccountRecordId")]
        [Mapped]
        public int? SuperPaymentAccountRecordId
        {
            get { return _SuperPaymentAccountRecordId; }
            set
            {
                if (_SuperPaymentAccountRecordId != value)
                {
                    SendPropertyChanging();
                    _SuperPaymentAccountRecordId = value;
                    SendPropertyChanged("SuperPaymentAccountRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Non-nullable int with no validation.
        /// </summary>
        [Column("OSCConnectionId")]
        [Mapped]
        public int OSCConnectionId
        {
            get { return _OSCConnectionId; }
            set
            {
                if (_OSCConnectionId != value)
                {
                    SendPropertyChanging();
                    _OSCConnectionId = value;
                    SendPropertyChanged("OSCConnectionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Also written by the Account navigation setter. Only that path assigns this field from a
        /// related account.
        /// </summary>
        [Column("ACHPaymentAccountRecordId")]
        [Mapped]
        public int? ACHPaymentAccountRecordId
        {
            get { return _ACHPaymentAccountRecordId; }
            set
            {
                if (_ACHPaymentAccountRecordId != value)
                {
                    SendPropertyChanging();
                    _ACHPaymentAccountRecordId = value;
                    SendPropertyChanged("ACHPaymentAccountRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Short counter stored as given. The class neither counts connections nor enforces a
        /// limit.
        /// </summary>
        [Column("NumberCurrentIBoxConnections")]
        [Mapped]
        public short NumberCurrentIBoxConnections
        {
            get { return _NumberCurrentIBoxConnections; }
            set
            {
                if (_NumberCurrentIBoxConnections != value)
                {
                    SendPropertyChanging();
                    _NumberCurrentIBoxConnections = value;
                    SendPropertyChanged("NumberCurrentIBoxConnections");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// StringLength(3) is metadata only; the setter itself accepts a string of any length.
        /// </summary>
        [StringLength(3)]
        [Column("CurrencyFormatCode")]
        [Mapped]
        public string CurrencyFormatCode
        {
            get { return _CurrencyFormatCode; }
            set
            {
                if (_CurrencyFormatCode != value)
                {
                    SendPropertyChanging();
                    _CurrencyFormatCode = value;
                    SendPropertyChanged("CurrencyFormatCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// The 30-character limit is declared but not enforced by this setter.
        /// </summary>
        [StringLength(30)]
        [Column("CurrencyFormatName")]
        [Mapped]
        public string CurrencyFormatName
        {
            get { return _CurrencyFormatName; }
            set
            {
                if (_CurrencyFormatName != value)
                {
                    SendPropertyChanging();
                    _CurrencyFormatName = value;
                    SendPropertyChanged("CurrencyFormatName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// The declared 4-character limit is likewise left to validation or the database.
        /// </summary>
        [StringLength(4)]
        [Column("CurrencyFormatSymbol")]
        [Mapped]
        public string CurrencyFormatSymbol
        {
            get { return _CurrencyFormatSymbol; }
            set
            {
                if (_CurrencyFormatSymbol != value)
                {
                    SendPropertyChanging();
                    _CurrencyFormatSymbol = value;
                    SendPropertyChanged("CurrencyFormatSymbol");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Raw int code without a range check. Its meaning is not interpreted here.
        /// </summary>
        [Column("CurrencyFormatPositionOfCurrencySymbolInternal")]
        [Mapped]
        public int CurrencyFormatPositionOfCurrencySymbolInternal
        {
            get { return _CurrencyFormatPositionOfCurrencySymbolInternal; }
            set
            {
                if (_CurrencyFormatPositionOfCurrencySymbolInternal != value)
                {
                    SendPropertyChanging();
                    _CurrencyFormatPositionOfCurrencySymbolInternal = value;
                    SendPropertyChanged("CurrencyFormatPositionOfCurrencySymbolInternal");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Raw int code, stored unvalidated like the position code.
        /// </summary>
        [Column("CurrencyFormatNegativeNumberFormatInternal")]
        [Mapped]
        public int CurrencyFormatNegativeNumberFormatInternal
        {
            get { return _CurrencyFormatNegativeNumberFormatInternal; }
            set
            {
                if (_CurrencyFormatNegativeNumberFormatInternal != value)
                {
                    SendPropertyChanging();
                    _CurrencyFormatNegativeNumberFormatInternal = value;
                    SendPropertyChanged("CurrencyFormatNegativeNumberFormatInternal");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// StringLength(1) declares a single character, but the setter also stores empty or longer
        /// strings.
        /// </summary>
        [StringLength(1)]
        [Column("CurrencyFormatDecimalSymbol")]
        [Mapped]
        public string CurrencyFormatDecimalSymbol
        {
            get { return _CurrencyFormatDecimalSymbol; }
            set
            {
                if (_CurrencyFormatDecimalSymbol != value)
                {
                    SendPropertyChanging();
                    _CurrencyFormatDecimalSymbol = value;
                    SendPropertyChanged("CurrencyFormatDecimalSymbol");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A stored flag. Nothing in this class applies it when formatting.
        /// </summary>
        [Column("CurrencyFormatDisplayLeadingZeros")]
        [Mapped]
        public bool CurrencyFormatDisplayLeadingZeros
        {
            get { return _CurrencyFormatDisplayLeadingZeros; }
            set
            {
                if (_CurrencyFormatDisplayLeadingZeros != value)
                {
                    SendPropertyChanging();
                    _CurrencyFormatDisplayLeadingZeros = value;
                    SendPropertyChanged("CurrencyFormatDisplayLeadingZeros");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Any int is accepted, including negative values.
        /// </summary>
        [Column("CurrencyFormatNumberOfDigitsAfterDecimal")]
        [Mapped]
        public int CurrencyFormatNumberOfDigitsAfterDecimal
        {
            get { return _CurrencyFormatNumberOfDigitsAfterDecimal; }
            set
            {
                if (_CurrencyFormatNumberOfDigitsAfterDecimal != value)
                {
                    SendPropertyChanging();
                    _CurrencyFormatNumberOfDigitsAfterDecimal = value;
                    SendPropertyChanged("CurrencyFormatNumberOfDigitsAfterDecimal");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Also declared as one character, with no check in the setter.
        /// </summary>
        [StringLength(1)]
        [Column("CurrencyFormatDigitGroupingSymbol")]
        [Mapped]
        public string CurrencyFormatDigitGroupingSymbol
        {
            get { return _CurrencyFormatDigitGroupingSymbol; }
            set
            {
                if (_CurrencyFormatDigitGroupingSymbol != value)
                {
                    SendPropertyChanging();
                    _CurrencyFormatDigitGroupingSymbol = value;
                    SendPropertyChanged("CurrencyFormatDigitGroupingSymbol");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// An unchecked int. This class does not relate it to the grouping symbol.
        /// </summary>
        [Column("CurrencyFormatNumberOfDigitsInGroup")]
        [Mapped]
        public int CurrencyFormatNumberOfDigitsInGroup
        {
            get { return _CurrencyFormatNumberOfDigitsInGroup; }
            set
            {
                if (_CurrencyFormatNumberOfDigitsInGroup != value)
                {
                    SendPropertyChanging();
                    _CurrencyFormatNumberOfDigitsInGroup = value;
                    SendPropertyChanged("CurrencyFormatNumberOfDigitsInGroup");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A plain stored flag with the usual notify-and-rescan sequence.
        /// </summary>
        [Column("BackupTemplate")]
        [Mapped]
        public bool BackupTemplate
        {
            get { return _BackupTemplate; }
            set
            {
                if (_BackupTemplate != value)
                {
                    SendPropertyChanging();
                    _BackupTemplate = value;
                    SendPropertyChanged("BackupTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A stored flag. Nothing here reads it.
        /// </summary>
        [Column("DisplayFormFilter")]
        [Mapped]
        public bool DisplayFormFilter
        {
            get { return _DisplayFormFilter; }
            set
            {
                if (_DisplayFormFilter != value)
                {
                    SendPropertyChanging();
                    _DisplayFormFilter = value;
                    SendPropertyChanged("DisplayFormFilter");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A stored flag. The setter only records the choice.
        /// </summary>
        [Column("DisableProcessPayrollWarning")]
        [Mapped]
        public bool DisableProcessPayrollWarning
        {
            get { return _DisableProcessPayrollWarning; }
            set
            {
                if (_DisableProcessPayrollWarning != value)
                {
                    SendPropertyChanging();
                    _DisableProcessPayrollWarning = value;
                    SendPropertyChanged("DisableProcessPayrollWarning");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A two-character prefix by declaration only; the setter does not enforce it.
        /// </summary>
        [StringLength(2)]
        [Column("GeneralAccountingPrefix")]
        [Mapped]
        public string GeneralAccountingPrefix
        {
            get { return _GeneralAccountingPrefix; }
            set
            {
                if (_GeneralAccountingPrefix != value)
                {
                    SendPropertyChanging();
                    _GeneralAccountingPrefix = value;
                    SendPropertyChanged("GeneralAccountingPrefix");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Same undeclared-in-code enforcement: the limit lives only in the attribute.
        /// </summary>
        [StringLength(2)]
        [Column("CashReceiptPrefix")]
        [Mapped]
        public string CashReceiptPrefix
        {
            get { return _CashReceiptPrefix; }
            set
            {
                if (_CashReceiptPrefix != value)
                {
                    SendPropertyChanging();
                    _CashReceiptPrefix = value;
                    SendPropertyChanged("CashReceiptPrefix");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// The two-character limit is again left to validation or the database.
        /// </summary>
        [StringLength(2)]
        [Column("InventoryPrefix")]
        [Mapped]
        public string InventoryPrefix
        {
            get { return _InventoryPrefix; }
            set
            {
                if (_InventoryPrefix != value)
                {
                    SendPropertyChanging();
                    _InventoryPrefix = value;
                    SendPropertyChanged("InventoryPrefix");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A stored flag. Setting it leaves the Purge...13 flags unchanged.
        /// </summary>
        [Column("Lock13")]
        [Mapped]
        public bool Lock13
        {
            get { return _Lock13; }
            set
            {
                if (_Lock13 != value)
                {
                    SendPropertyChanging();
                    _Lock13 = value;
                    SendPropertyChanged("Lock13");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// The column name starts with a lowercase i, while SendPropertyChanged uses the property
        /// name. Listeners must match IsSundayBusinessDay, not the column name.
        /// </summary>
        [Column("isSundayBusinessDay")]
        [Mapped]
        public bool IsSundayBusinessDay
        {
            get { return _IsSundayBusinessDay; }
            set
            {
                if (_IsSundayBusinessDay != value)
                {
                    SendPropertyChanging();
                    _IsSundayBusinessDay = value;
                    SendPropertyChanged("IsSundayBusinessDay");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Same lowercase column naming as the other weekday flags.
        /// </summary>
        [Column("isMondayBusinessDay")]
        [Mapped]
        public bool IsMondayBusinessDay
        {
            get { return _IsMondayBusinessDay; }
            set
            {
                if (_IsMondayBusinessDay != value)
                {
                    SendPropertyChanging();
                    _IsMondayBusinessDay = value;
                    SendPropertyChanged("IsMondayBusinessDay");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// An independent flag. Setting it leaves BusinessWeek unchanged.
        /// </summary>
        [Column("isTuesdayBusinessDay")]
        [Mapped]
        public bool IsTuesdayBusinessDay
        {
            get { return _IsTuesdayBusinessDay; }
            set
            {
                if (_IsTuesdayBusinessDay != value)
                {
                    SendPropertyChanging();
                    _IsTuesdayBusinessDay = value;
                    SendPropertyChanged("IsTuesdayBusinessDay");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Each weekday flag raises its own events; there is no combined notice.
        /// </summary>
        [Column("isWednesdayBusinessDay")]
        [Mapped]
        public bool IsWednesdayBusinessDay
        {
            get { return _IsWednesdayBusinessDay; }
            set
            {
                if (_IsWednesdayBusinessDay != value)
                {
                    SendPropertyChanging();
                    _IsWednesdayBusinessDay = value;
                    SendPropertyChanged("IsWednesdayBusinessDay");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Mapped to isThursdayBusinessDay.
        /// </summary>
        [Column("isThursdayBusinessDay")]
        [Mapped]
        public bool IsThursdayBusinessDay
        {
            get { return _IsThursdayBusinessDay; }
            set
            {
                if (_IsThursdayBusinessDay != value)
                {
                    SendPropertyChanging();
                    _IsThursdayBusinessDay = value;
                    SendPropertyChanged("IsThursdayBusinessDay");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Mapped to isFridayBusinessDay.
        /// </summary>
        [Column("isFridayBusinessDay")]
        [Mapped]
        public bool IsFridayBusinessDay
        {
            get { return _IsFridayBusinessDay; }
            set
            {
                if (_IsFridayBusinessDay != value)
                {
                    SendPropertyChanging();
                    _IsFridayBusinessDay = value;
                    SendPropertyChanged("IsFridayBusinessDay");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// The last weekday flag. As with the others, no rule requires any day to be true.
        /// </summary>
        [Column("isSaturdayBusinessDay")]
        [Mapped]
        public bool IsSaturdayBusinessDay
        {
            get { return _IsSaturdayBusinessDay; }
            set
            {
                if (_IsSaturdayBusinessDay != value)
                {
                    SendPropertyChanging();
                    _IsSaturdayBusinessDay = value;
                    SendPropertyChanged("IsSaturdayBusinessDay");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// The declared 50-character limit is not checked by the setter.
        /// </summary>
        [StringLength(50)]
        [Column("BankFeedTranslatorId")]
        [Mapped]
        public string BankFeedTranslatorId
        {
            get { return _BankFeedTranslatorId; }
            set
            {
                if (_BankFeedTranslatorId != value)
                {
                    SendPropertyChanging();
                    _BankFeedTranslatorId = value;
                    SendPropertyChanged("BankFeedTranslatorId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A nullable long, so ids beyond the int range fit, and null is distinct from zero.
        /// </summary>
        [Column("BankFeedLastBalanceId")]
        [Mapped]
        public long? BankFeedLastBalanceId
        {
            get { return _BankFeedLastBalanceId; }
            set
            {
                if (_BankFeedLastBalanceId != value)
                {
                    SendPropertyChanging();
                    _BankFeedLastBalanceId = value;
                    SendPropertyChanged("BankFeedLastBalanceId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A datetime column with the standard SqlDateTime range check.
        /// </summary>
        [Column("BankFeedLastRequest", TypeName="datetime")]
        [Mapped]
        public DateTime? BankFeedLastRequest
        {
            get { return _BankFeedLastRequest; }
            set
            {
                if (_BankFeedLastRequest != value)
                {
                    if (value != null)
                    {
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _BankFeedLastRequest = value;
                    SendPropertyChanged("BankFeedLastRequest");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A stored flag, unrelated in this class to SuperStatus or SuperServiceStatus.
        /// </summary>
        [Column("RegisteredForSuper")]
        [Mapped]
        public bool RegisteredForSuper
        {
            get { return _RegisteredForSuper; }
            set
            {
                if (_RegisteredForSuper != value)
                {
                    SendPropertyChanging();
                    _RegisteredForSuper = value;
                    SendPropertyChanged("RegisteredForSuper");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A raw int status; any value is accepted.
        /// </summary>
        [Column("SuperStatus")]
        [Mapped]
        public int SuperStatus
        {
            get { return _SuperStatus; }
            set
            {
                if (_SuperStatus != value)
                {
                    SendPropertyChanging();
                    _SuperStatus = value;
                    SendPropertyChanged("SuperStatus");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A raw int, set independently of SuperStatus.
        /// </summary>
        [Column("SuperServiceStatus")]
        [Mapped]
        public int SuperServiceStatus
        {
            get { return _SuperServiceStatus; }
            set
            {
                if (_SuperServiceStatus != value)
                {
                    SendPropertyChanging();
                    _SuperServiceStatus = value;
                    SendPropertyChanged("SuperServiceStatus");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A datetime column, range-checked like the other request timestamps.
        /// </summary>
        [Column("SmartBillsLastRequest", TypeName="datetime")]
        [Mapped]
        public DateTime? SmartBillsLastRequest
        {
            get { return _SmartBillsLastRequest; }
            set
            {
                if (_SmartBillsLastRequest != value)
                {
                    if (value != null)
                    {
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.RuleViolationDateRangeFailed, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _SmartBillsLastRequest = value;
                    SendPropertyChanged("SmartBillsLastRequest");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// The last scalar flag, with the same flip-only notifications.
        /// </summary>
        [Column("ExcludeARLForms")]
        [Mapped]
        public bool ExcludeARLForms
        {
            get { return _ExcludeARLForms; }
            set
            {
                if (_ExcludeARLForms != value)
                {
                    SendPropertyChanging();
                    _ExcludeARLForms = value;
                    SendPropertyChanged("ExcludeARLForms");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region Relationships

        /// <summary>
        /// Navigation to a PAccount, whose foreign key is _ACHPaymentAccountRecordId rather than a
        /// field named after Account.
        /// </summary>
        [Mapped]
        public PAccount Account
        {
            get 
            {
                // A load is requested on every read, not only the first. Whether repeated requests
                // reach the database depends on the loader.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Account");
                }

                // The invoker sees the field after the load request, and the field may still be
                // null.
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                PAccount previous = _Account;
                // Reference equality decides. The same instance is a no-op, but a different
                // PAccount object for the same row still counts as a change.
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // The field is cleared before removal, so during that Remove this entity
                        // no longer points at the previous account.
                        _Account = null;
                        // The previous account's CompanySettings collection drops this entity, so
                        // the back reference disappears without a save.
                        previous.CompanySettings.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        // The new account's collection gains this entity, so both sides agree in
                        // memory.
                        value.CompanySettings.Add(this);
                        // The account's RealId is written straight into the field. PropertyChanged
                        // fires for Account only, never for ACHPaymentAccountRecordId.
                        _ACHPaymentAccountRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Assigning null clears the foreign key to null as well.
                        _ACHPaymentAccountRecordId = default(int?);
                    }
                    // Both events and the rescan come after the collections and the key are
                    // updated.
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation paired with _DefaultCustomerAccountRecordId, using PAccount's
        /// CompanySettings_DefCustomerAccount back collection.
        /// </summary>
        [Mapped]
        public PAccount DefaultCustomerAccountRecord
        {
            get 
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "DefaultCustomerAccountRecord");
                }

                // The invoker receives the loaded value before it is returned.
                _LoadInvoker?.Invoke(_DefaultCustomerAccountRecord);
                return _DefaultCustomerAccountRecord;
            }
            set
            {
                PAccount previous = _DefaultCustomerAccountRecord;
                // The swap sequence matches Account's; only the back collection and the key field
                // differ.
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _DefaultCustomerAccountRecord = null;
                        previous.CompanySettings_DefCustomerAccount.Remove(this);
                    }
                    _DefaultCustomerAccountRecord = value;
                    if (value != null)
                    {
                        value.CompanySettings_DefCustomerAccount.Add(this);
                        // The id is copied into _DefaultCustomerAccountRecordId. The id property's
                        // own setter is not called.
                        _DefaultCustomerAccountRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _DefaultCustomerAccountRecordId = default(int?);
                    }
                    SendPropertyChanged("DefaultCustomerAccountRecord");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation whose foreign key is _DefaultCustomerPaymentMethodRecordId, with
        /// PPaymentMethod's CompanySettings collection as the back reference.
        /// </summary>
        [Mapped]
        public PPaymentMethod PaymentMethod
        {
            get 
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PaymentMethod");
                }

                _LoadInvoker?.Invoke(_PaymentMethod);
                return _PaymentMethod;
            }
            set
            {
                PPaymentMethod previous = _PaymentMethod;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _PaymentMethod = null;
                        // The previous payment method drops this entity from its CompanySettings
                        // collection.
                        previous.CompanySettings.Remove(this);
                    }
                    _PaymentMethod = value;
                    if (value != null)
                    {
                        value.CompanySettings.Add(this);
                        // Writes the customer payment-method id, not a field named after
                        // PaymentMethod.
                        _DefaultCustomerPaymentMethodRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _DefaultCustomerPaymentMethodRecordId = default(int?);
                    }
                    SendPropertyChanged("PaymentMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation whose foreign key is _DefaultSalespersonRecordId. The back reference is
        /// PCard's CompanySettings collection.
        /// </summary>
        [Mapped]
        public PCard Card
        {
            get 
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Card");
                }

                _LoadInvoker?.Invoke(_Card);
                return _Card;
            }
            set
            {
                PCard previous = _Card;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // Cleared before leaving the old card's collection, as in the other
                        // navigation setters.
                        _Card = null;
                        previous.CompanySettings.Remove(this);
                    }
                    _Card = value;
                    if (value != null)
                    {
                        value.CompanySettings.Add(this);
                        // The card's RealId becomes the salesperson id field directly.
                        _DefaultSalespersonRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _DefaultSalespersonRecordId = default(int?);
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation paired with _DefaultSupplierAccountRecordId, using the
        /// CompanySettings_DefSupplierAccount back collection.
        /// </summary>
        [Mapped]
        public PAccount DefaultSupplierAccountRecord
        {
            get 
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "DefaultSupplierAccountRecord");
                }

                _LoadInvoker?.Invoke(_DefaultSupplierAccountRecord);
                return _DefaultSupplierAccountRecord;
            }
            set
            {
                PAccount previous = _DefaultSupplierAccountRecord;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _DefaultSupplierAccountRecord = null;
                        // Removes this entity from the previous account's supplier collection.
                        previous.CompanySettings_DefSupplierAccount.Remove(this);
                    }
                    _DefaultSupplierAccountRecord = value;
                    if (value != null)
                    {
                        value.CompanySettings_DefSupplierAccount.Add(this);
                        // Copies the account's RealId into the supplier account id field.
                        _DefaultSupplierAccountRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _DefaultSupplierAccountRecordId = default(int?);
                    }
                    SendPropertyChanged("DefaultSupplierAccountRecord");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation paired with _DefaultSupplierPaymentMethodRecordId. Its back collection on
        /// PPaymentMethod is named Record.
        /// </summary>
        [Mapped]
        public PPaymentMethod DefaultSupplierPaymentMethodRecord
        {
            get 
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "DefaultSupplierPaymentMethodRecord");
                }

                _LoadInvoker?.Invoke(_DefaultSupplierPaymentMethodRecord);
                return _DefaultSupplierPaymentMethodRecord;
            }
            set
            {
                PPaymentMethod previous = _DefaultSupplierPaymentMethodRecord;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _DefaultSupplierPaymentMethodRecord = null;
                        // The previous payment method's Record collection loses this entity.
                        previous.Record.Remove(this);
                    }
                    _DefaultSupplierPaymentMethodRecord = value;
                    if (value != null)
                    {
                        // The new payment method's Record collection gains this entity.
                        value.Record.Add(this);
                        _DefaultSupplierPaymentMethodRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _DefaultSupplierPaymentMethodRecordId = default(int?);
                    }
                    SendPropertyChanged("DefaultSupplierPaymentMethodRecord");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation paired with _SuperPaymentAccountRecordId, using the
        /// CompanySettings_SuperPayAccount back collection.
        /// </summary>
        [Mapped]
        public PAccount SuperPaymentAccountRecord
        {
            get 
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SuperPaymentAccountRecord");
                }

                _LoadInvoker?.Invoke(_SuperPaymentAccountRecord);
                return _SuperPaymentAccountRecord;
            }
            set
            {
                PAccount previous = _SuperPaymentAccountRecord;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _SuperPaymentAccountRecord = null;
                        // Removes this entity from the previous account's
                        // CompanySettings_SuperPayAccount collection.
                        previous.CompanySettings_SuperPayAccount.Remove(this);
                    }
                    _SuperPaymentAccountRecord = value;
                    if (value != null)
                    {
                        value.CompanySettings_SuperPayAccount.Add(this);
                        // The account's RealId is stored as _SuperPaymentAccountRecordId, with no
                        // event for that id property.
                        _SuperPaymentAccountRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SuperPaymentAccountRecordId = default(int?);
                    }
                    SendPropertyChanged("SuperPaymentAccountRecord");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region "Service Region"

        /// <summary>
        /// Returns the key straight from the field, with no load or event. The navigation setters
        /// on related entities read it this way.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }

        /// <summary>
        /// Fills each service only while its field is null, so services already set, for example by
        /// the constructor, are kept. A factory is invoked only when its field is null; if that
        /// factory is itself null, invoking it throws NullReferenceException.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader.Invoke();
            }

            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker.Invoke();
            }

            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges.Invoke();
            }
        }

        /// <summary>
        /// Drops all three services. Afterwards, navigation getters return only the fields, and
        /// setters request no rescans until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no detector is set. Every scalar and navigation setter calls this
        /// after a real change.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Zeroes the key through the field, with no events or rescan. Afterwards, RealId reports
        /// 0, so related entities assigned later copy 0 as their id.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
        #endregion
    }
}
