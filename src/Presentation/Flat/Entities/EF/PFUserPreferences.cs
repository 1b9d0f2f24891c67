/*
 * Maps one row of the UserPreferences table to an Entity Framework entity. The row holds a key, a
 * concurrency timestamp, a set of boolean flags, a few integer settings and a link to the owning
 * PFUser. Every scalar setter does the same steps in the same order: skip if unchanged, raise
 * PropertyChanging, store, raise PropertyChanged, then ask the change-detection service to run.
 * The User navigation keeps both ends of the link in step, moving this entity between users'
 * UserPreferences collections and copying the user's id into UserRecordId. The lazy loader, load
 * invoker and change detector come from the constructor or IEntityServices.SetServices, are left
 * out of serialization, and are dropped by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;

    /// <summary>
    /// The event backing fields and the three service fields below are marked NonSerialized, so a
    /// serialized copy carries only the stored column values and the User reference, not
    /// subscribers or EF services.
    /// </summary>
    [Serializable()]
    [Table("UserPreferences")]
    public class PFUserPreferences : IEFFlatPresentationEntity
    {
        #region Notify Property Changed

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event, so handlers are not pulled into serialization along with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setters call this before they assign, so listeners still see the old value. Every call
        /// passes the same shared args object, so listeners are not told which property is about to
        /// change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the event field is null and nothing is raised.
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Setters call this after the new value is stored. The name is passed as a string literal
        /// in each setter, so renaming a property also means updating its literal here, or
        /// listeners bound by name stop matching.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Created once and shared by every instance and every call, so raising PropertyChanging
        /// allocates nothing; its property name is String.Empty.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion Notify Property Changed

        #region Properties

        /// <summary>
        /// Backing field for the primary key. ResetEntityId and RealId read and write it directly,
        /// without going through the setter.
        /// </summary>
        private int _RecordID;

        /// <summary>
        /// Key marks this as the primary key of the UserPreferences table; Column keeps the
        /// database column name equal to the property name.
        /// </summary>
        [Mapped()]
        [Key]
                [Column("RecordID")]
        public int RecordID
        {
            get => this._RecordID;
            // All the scalar setters below follow this exact pattern, so what is said here holds
            // for each of them.
            set
            {
                // Writing the current value again does nothing: for example, setting RecordID to 5
                // when it is already 5 raises no events and triggers no change detection.
                if (this._RecordID != value)
                {
                    // The order matters: Changing fires before the field is written, Changed after
                    // it, and change detection last, so the detector sees the new value.
                    SendPropertyChanging();
                    this._RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Backing field for the row version. It is nullable, so a new entity that has not been
        /// saved yet has no value here.
        /// </summary>
        private byte[]? _ChangeCtr;

        /// <summary>
        /// Timestamp makes Entity Framework use this column as a concurrency token; the database
        /// supplies the value, and an update whose stored token no longer matches fails as a
        /// concurrency conflict.
        /// </summary>
        [Mapped()]
        [Timestamp]
                [Column("ChangeCtr")]
        public byte[]? ChangeCtr
        {
            get => this._ChangeCtr;
            set
            {
                // For byte arrays != compares references, not contents, so assigning a new array
                // with the same bytes still counts as a change and raises the events.
                if (this._ChangeCtr != value)
                {
                    SendPropertyChanging();
                    this._ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The flag fields from here to OpenWithToDoList each back one boolean column; a new entity
        /// starts with every flag false until values are loaded or set.
        /// </summary>
        private bool _AutoOnNewSale;

        [Mapped()]
                [Column("AutoOnNewSale")]
        public bool AutoOnNewSale
        {
            get => this._AutoOnNewSale;
            set
            {
                // As with RecordID, only a real change from false to true or back raises events
                // and calls ForceDetectChanges.
                if (this._AutoOnNewSale != value)
                {
                    SendPropertyChanging();
                    this._AutoOnNewSale = value;
                    SendPropertyChanged("AutoOnNewSale");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _AutoOnNewPurchase;

        [Mapped()]
                [Column("AutoOnNewPurchase")]
        public bool AutoOnNewPurchase
        {
            get => this._AutoOnNewPurchase;
            set
            {
                if (this._AutoOnNewPurchase != value)
                {
                    SendPropertyChanging();
                    this._AutoOnNewPurchase = value;
                    SendPropertyChanged("AutoOnNewPurchase");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _SaveWindowSizes;

        [Mapped()]
                [Column("SaveWindowSizes")]
        public bool SaveWindowSizes
        {
            get => this._SaveWindowSizes;
            set
            {
                if (this._SaveWindowSizes != value)
                {
                    SendPropertyChanging();
                    this._SaveWindowSizes = value;
                    SendPropertyChanged("SaveWindowSizes");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _ShowCurrencySymbols;

        [Mapped()]
                [Column("ShowCurrencySymbols")]
        public bool ShowCurrencySymbols
        {
            get => this._ShowCurrencySymbols;
            set
            {
                if (this._ShowCurrencySymbols != value)
                {
                    SendPropertyChanging();
                    this._ShowCurrencySymbols = value;
                    SendPropertyChanged("ShowCurrencySymbols");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _EnterEmulatesTab;

        [Mapped()]
                [Column("EnterEmulatesTab")]
        public bool EnterEmulatesTab
        {
            get => this._EnterEmulatesTab;
            set
            {
                if (this._EnterEmulatesTab != value)
                {
                    SendPropertyChanging();
                    this._EnterEmulatesTab = value;
                    SendPropertyChanged("EnterEmulatesTab");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _SearchItemsByName;

        [Mapped()]
                [Column("SearchItemsByName")]
        public bool SearchItemsByName
        {
            get => this._SearchItemsByName;
            set
            {
                if (this._SearchItemsByName != value)
                {
                    SendPropertyChanging();
                    this._SearchItemsByName = value;
                    SendPropertyChanged("SearchItemsByName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Backing field for a boolean column; like the other flags it defaults to false on a new
        /// entity.
        /// </summary>
        private bool _ApplyCustomerPaymentsToOldestInvoice;

        [Mapped()]
                [Column("ApplyCustomerPaymentsToOldestInvoice")]
        public bool ApplyCustomerPaymentsToOldestInvoice
        {
            get => this._ApplyCustomerPaymentsToOldestInvoice;
            set
            {
                if (this._ApplyCustomerPaymentsToOldestInvoice != value)
                {
                    SendPropertyChanging();
                    this._ApplyCustomerPaymentsToOldestInvoice = value;
                    SendPropertyChanged("ApplyCustomerPaymentsToOldestInvoice");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _ApplyPaymentsToOldestBill;

        [Mapped()]
                [Column("ApplyPaymentsToOldestBill")]
        public bool ApplyPaymentsToOldestBill
        {
            get => this._ApplyPaymentsToOldestBill;
            set
            {
                if (this._ApplyPaymentsToOldestBill != value)
                {
                    SendPropertyChanging();
                    this._ApplyPaymentsToOldestBill = value;
                    SendPropertyChanged("ApplyPaymentsToOldestBill");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _WarnIfCustomerHasOutstandingCredit;

        [Mapped()]
                [Column("WarnIfCustomerHasOutstandingCredit")]
        public bool WarnIfCustomerHasOutstandingCredit
        {
            get => this._WarnIfCustomerHasOutstandingCredit;
            set
            {
                if (this._WarnIfCustomerHasOutstandingCredit != value)
                {
                    SendPropertyChanging();
                    this._WarnIfCustomerHasOutstandingCredit = value;
                    SendPropertyChanged("WarnIfCustomerHasOutstandingCredit");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _WarnIfSupplierOwesMe;

        [Mapped()]
                [Column("WarnIfSupplierOwesMe")]
        public bool WarnIfSupplierOwesMe
        {
            get => this._WarnIfSupplierOwesMe;
            set
            {
                if (this._WarnIfSupplierOwesMe != value)
                {
                    SendPropertyChanging();
                    this._WarnIfSupplierOwesMe = value;
                    SendPropertyChanged("WarnIfSupplierOwesMe");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _PromptForDataBackupOnClose;

        [Mapped()]
                [Column("PromptForDataBackupOnClose")]
        public bool PromptForDataBackupOnClose
        {
            get => this._PromptForDataBackupOnClose;
            set
            {
                if (this._PromptForDataBackupOnClose != value)
                {
                    SendPropertyChanging();
                    this._PromptForDataBackupOnClose = value;
                    SendPropertyChanged("PromptForDataBackupOnClose");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _DefaultChequeAlreadyPrinted;

        [Mapped()]
                [Column("DefaultChequeAlreadyPrinted")]
        public bool DefaultChequeAlreadyPrinted
        {
            get => this._DefaultChequeAlreadyPrinted;
            set
            {
                if (this._DefaultChequeAlreadyPrinted != value)
                {
                    SendPropertyChanging();
                    this._DefaultChequeAlreadyPrinted = value;
                    SendPropertyChanged("DefaultChequeAlreadyPrinted");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Backing field for a boolean column; only the stored value is kept here, and nothing in
        /// this class reads it.
        /// </summary>
        private bool _WarnBeforeRecordingPostDatedTransactions;

        [Mapped()]
                [Column("WarnBeforeRecordingPostDatedTransactions")]
        public bool WarnBeforeRecordingPostDatedTransactions
        {
            get => this._WarnBeforeRecordingPostDatedTransactions;
            set
            {
                if (this._WarnBeforeRecordingPostDatedTransactions != value)
                {
                    SendPropertyChanging();
                    this._WarnBeforeRecordingPostDatedTransactions = value;
                    SendPropertyChanged("WarnBeforeRecordingPostDatedTransactions");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _PromptForDataVerificationWhenOpening;

        [Mapped()]
                [Column("PromptForDataVerificationWhenOpening")]
        public bool PromptForDataVerificationWhenOpening
        {
            get => this._PromptForDataVerificationWhenOpening;
            set
            {
                if (this._PromptForDataVerificationWhenOpening != value)
                {
                    SendPropertyChanging();
                    this._PromptForDataVerificationWhenOpening = value;
                    SendPropertyChanged("PromptForDataVerificationWhenOpening");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _UseEasyFill;

        [Mapped()]
                [Column("UseEasyFill")]
        public bool UseEasyFill
        {
            get => this._UseEasyFill;
            set
            {
                if (this._UseEasyFill != value)
                {
                    SendPropertyChanging();
                    this._UseEasyFill = value;
                    SendPropertyChanged("UseEasyFill");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _ShowSupplierInvoiceNumberInPayments;

        [Mapped()]
                [Column("ShowSupplierInvoiceNumberInPayments")]
        public bool ShowSupplierInvoiceNumberInPayments
        {
            get => this._ShowSupplierInvoiceNumberInPayments;
            set
            {
                if (this._ShowSupplierInvoiceNumberInPayments != value)
                {
                    SendPropertyChanging();
                    this._ShowSupplierInvoiceNumberInPayments = value;
                    SendPropertyChanged("ShowSupplierInvoiceNumberInPayments");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _ShowCustomerPurchaseNumber;

        [Mapped()]
                [Column("ShowCustomerPurchaseNumber")]
        public bool ShowCustomerPurchaseNumber
        {
            get => this._ShowCustomerPurchaseNumber;
            set
            {
                if (this._ShowCustomerPurchaseNumber != value)
                {
                    SendPropertyChanging();
                    this._ShowCustomerPurchaseNumber = value;
                    SendPropertyChanged("ShowCustomerPurchaseNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _AutomaticRefreshLists;

        [Mapped()]
                [Column("AutomaticRefreshLists")]
        public bool AutomaticRefreshLists
        {
            get => this._AutomaticRefreshLists;
            set
            {
                if (this._AutomaticRefreshLists != value)
                {
                    SendPropertyChanging();
                    this._AutomaticRefreshLists = value;
                    SendPropertyChanged("AutomaticRefreshLists");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _UseBillingUnitForActivitySlips;

        [Mapped()]
                [Column("UseBillingUnitForActivitySlips")]
        public bool UseBillingUnitForActivitySlips
        {
            get => this._UseBillingUnitForActivitySlips;
            set
            {
                if (this._UseBillingUnitForActivitySlips != value)
                {
                    SendPropertyChanging();
                    this._UseBillingUnitForActivitySlips = value;
                    SendPropertyChanged("UseBillingUnitForActivitySlips");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// This flag sits next to RoundTimerCalculatedTimeAction and
        /// RoundTimerCalculatedTimeIncrements, but the entity stores all three separately and
        /// nothing here ties them together.
        /// </summary>
        private bool _RoundTimerCalculatedTime;

        [Mapped()]
                [Column("RoundTimerCalculatedTime")]
        public bool RoundTimerCalculatedTime
        {
            get => this._RoundTimerCalculatedTime;
            set
            {
                if (this._RoundTimerCalculatedTime != value)
                {
                    SendPropertyChanging();
                    this._RoundTimerCalculatedTime = value;
                    SendPropertyChanged("RoundTimerCalculatedTime");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _UseExpandableEntryFields;

        [Mapped()]
                [Column("UseExpandableEntryFields")]
        public bool UseExpandableEntryFields
        {
            get => this._UseExpandableEntryFields;
            set
            {
                if (this._UseExpandableEntryFields != value)
                {
                    SendPropertyChanging();
                    this._UseExpandableEntryFields = value;
                    SendPropertyChanged("UseExpandableEntryFields");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _SearchCustomersById;

        [Mapped()]
                [Column("SearchCustomersById")]
        public bool SearchCustomersById
        {
            get => this._SearchCustomersById;
            set
            {
                if (this._SearchCustomersById != value)
                {
                    SendPropertyChanging();
                    this._SearchCustomersById = value;
                    SendPropertyChanged("SearchCustomersById");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _UseInternetHelp;

        [Mapped()]
                [Column("UseInternetHelp")]
        public bool UseInternetHelp
        {
            get => this._UseInternetHelp;
            set
            {
                if (this._UseInternetHelp != value)
                {
                    SendPropertyChanging();
                    this._UseInternetHelp = value;
                    SendPropertyChanged("UseInternetHelp");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _SearchAccountsByName;

        [Mapped()]
                [Column("SearchAccountsByName")]
        public bool SearchAccountsByName
        {
            get => this._SearchAccountsByName;
            set
            {
                if (this._SearchAccountsByName != value)
                {
                    SendPropertyChanging();
                    this._SearchAccountsByName = value;
                    SendPropertyChanged("SearchAccountsByName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The property and column name keep the lower-case "on" exactly as written; the Column
        /// attribute and the PropertyChanged literal must match it.
        /// </summary>
        private bool _IncludeItemsonTimeBillingInvoices;

        [Mapped()]
                [Column("IncludeItemsonTimeBillingInvoices")]
        public bool IncludeItemsonTimeBillingInvoices
        {
            get => this._IncludeItemsonTimeBillingInvoices;
            set
            {
                if (this._IncludeItemsonTimeBillingInvoices != value)
                {
                    SendPropertyChanging();
                    this._IncludeItemsonTimeBillingInvoices = value;
                    SendPropertyChanged("IncludeItemsonTimeBillingInvoices");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _PrintPackingSlips;

        [Mapped()]
                [Column("PrintPackingSlips")]
        public bool PrintPackingSlips
        {
            get => this._PrintPackingSlips;
            set
            {
                if (this._PrintPackingSlips != value)
                {
                    SendPropertyChanging();
                    this._PrintPackingSlips = value;
                    SendPropertyChanged("PrintPackingSlips");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _PrintLabelsWithSales;

        [Mapped()]
                [Column("PrintLabelsWithSales")]
        public bool PrintLabelsWithSales
        {
            get => this._PrintLabelsWithSales;
            set
            {
                if (this._PrintLabelsWithSales != value)
                {
                    SendPropertyChanging();
                    this._PrintLabelsWithSales = value;
                    SendPropertyChanged("PrintLabelsWithSales");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _OpenWithToDoList;

        [Mapped()]
                [Column("OpenWithToDoList")]
        public bool OpenWithToDoList
        {
            get => this._OpenWithToDoList;
            set
            {
                if (this._OpenWithToDoList != value)
                {
                    SendPropertyChanging();
                    this._OpenWithToDoList = value;
                    SendPropertyChanged("OpenWithToDoList");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The integer settings start here. The setters accept any int, including negatives, with
        /// no range check; what each number means is decided by the code that reads it.
        /// </summary>
        private int _UseTimeBillingAction;

        [Mapped()]
                [Column("UseTimeBillingAction")]
        public int UseTimeBillingAction
        {
            get => this._UseTimeBillingAction;
            set
            {
                // Same guard as the boolean setters: storing the same integer again is ignored.
                if (this._UseTimeBillingAction != value)
                {
                    SendPropertyChanging();
                    this._UseTimeBillingAction = value;
                    SendPropertyChanged("UseTimeBillingAction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private int _RoundTimerCalculatedTimeAction;

        [Mapped()]
                [Column("RoundTimerCalculatedTimeAction")]
        public int RoundTimerCalculatedTimeAction
        {
            get => this._RoundTimerCalculatedTimeAction;
            set
            {
                if (this._RoundTimerCalculatedTimeAction != value)
                {
                    SendPropertyChanging();
                    this._RoundTimerCalculatedTimeAction = value;
                    SendPropertyChanged("RoundTimerCalculatedTimeAction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored as given with no validation, so zero or a negative value reaches the database
        /// unchanged.
        /// </summary>
        private int _RoundTimerCalculatedTimeIncrements;

        [Mapped()]
                [Column("RoundTimerCalculatedTimeIncrements")]
        public int RoundTimerCalculatedTimeIncrements
        {
            get => this._RoundTimerCalculatedTimeIncrements;
            set
            {
                if (this._RoundTimerCalculatedTimeIncrements != value)
                {
                    SendPropertyChanging();
                    this._RoundTimerCalculatedTimeIncrements = value;
                    SendPropertyChanged("RoundTimerCalculatedTimeIncrements");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _ShowFieldHelp;

        [Mapped()]
                [Column("ShowFieldHelp")]
        public bool ShowFieldHelp
        {
            get => this._ShowFieldHelp;
            set
            {
                if (this._ShowFieldHelp != value)
                {
                    SendPropertyChanging();
                    this._ShowFieldHelp = value;
                    SendPropertyChanged("ShowFieldHelp");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Holds an integer setting next to the AutoOnNewSale flag; the two are stored and changed
        /// independently.
        /// </summary>
        private int _AutoOnNewSaleAction;

        [Mapped()]
                [Column("AutoOnNewSaleAction")]
        public int AutoOnNewSaleAction
        {
            get => this._AutoOnNewSaleAction;
            set
            {
                if (this._AutoOnNewSaleAction != value)
                {
                    SendPropertyChanging();
                    this._AutoOnNewSaleAction = value;
                    SendPropertyChanged("AutoOnNewSaleAction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private int _AutoOnNewPurchaseAction;

        [Mapped()]
                [Column("AutoOnNewPurchaseAction")]
        public int AutoOnNewPurchaseAction
        {
            get => this._AutoOnNewPurchaseAction;
            set
            {
                if (this._AutoOnNewPurchaseAction != value)
                {
                    SendPropertyChanging();
                    this._AutoOnNewPurchaseAction = value;
                    SendPropertyChanged("AutoOnNewPurchaseAction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private int _PrintPackingSlipsAction;

        [Mapped()]
                [Column("PrintPackingSlipsAction")]
        public int PrintPackingSlipsAction
        {
            get => this._PrintPackingSlipsAction;
            set
            {
                if (this._PrintPackingSlipsAction != value)
                {
                    SendPropertyChanging();
                    this._PrintPackingSlipsAction = value;
                    SendPropertyChanged("PrintPackingSlipsAction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _PromptForOldTaxTables;

        [Mapped()]
                [Column("PromptForOldTaxTables")]
        public bool PromptForOldTaxTables
        {
            get => this._PromptForOldTaxTables;
            set
            {
                if (this._PromptForOldTaxTables != value)
                {
                    SendPropertyChanging();
                    this._PromptForOldTaxTables = value;
                    SendPropertyChanged("PromptForOldTaxTables");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key to the owning user. The User setter writes the backing field directly, so a
        /// change made through User raises no UserRecordId events. Setting this property alone does
        /// not change the User navigation.
        /// </summary>
        private int _UserRecordId;

        /// <summary>
        /// Mapped as a plain int column with no nullable type, so "no user" is stored as 0.
        /// </summary>
        [Mapped()]
                [Column("UserRecordId")]
        public int UserRecordId
        {
            get => this._UserRecordId;
            set
            {
                if (this._UserRecordId != value)
                {
                    SendPropertyChanging();
                    this._UserRecordId = value;
                    SendPropertyChanged("UserRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion Properties

        #region Navigation Properties

        /// <summary>
        /// Holds the owning user once it has been assigned or loaded; the constructor starts it as
        /// null.
        /// </summary>
        private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFUser? _User;

        [Mapped()]
        public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFUser? User
        {
            // The getter may load before it returns, so reading User can cause a database query on
            // a tracked entity.
            get
            {
                // When a lazy loader is present it is asked to fill the navigation named "User";
                // without one this step is skipped and only what is already in memory is returned.
                this._LazyLoader?.Load(this, "User");
                // The invoker, if any, is handed the current value after loading, which may still
                // be null.
                this._LoadInvoker?.Invoke(this._User);
                return this._User;
            }
            set
            {
                // The old value is kept so it can be unlinked after the field has been
                // overwritten.
                VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFUser? previousValue = this._User;
                // Casting to object makes this a reference comparison, so any equality operator on
                // PFUser is not used; assigning the same instance again does nothing.
                if ((object?)previousValue != (object?)value)
                {
                    SendPropertyChanging();
                    // Only an existing previous user needs to be unlinked; on first assignment
                    // this branch is skipped.
                    if (previousValue != null)
                    {
                        // The field is cleared before the old user's collection is touched, so
                        // during that removal this entity no longer points at the previous user.
                        this._User = null;
                        // Removes this entity from the old user's collection so the old user no
                        // longer lists it.
                        previousValue.UserPreferences.Remove(this);
                    }
                    // Stored before the new user's collection is updated, so code reached from Add
                    // already sees the new link.
                    this._User = value;

                    if (value != null)
                    {
                        // Adds this entity to the new user's collection, keeping the reverse side
                        // of the relationship in step without a separate call.
                        value.UserPreferences.Add(this);
                        // The key is copied from the user's RealId. For example, assigning a user
                        // whose RealId is 42 sets UserRecordId to 42.
                        this._UserRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Setting User to null also clears the foreign key, so it becomes 0.
                        this._UserRecordId = default;
                    }
                    // Only "User" is announced, even though UserRecordId may have changed as well.
                    SendPropertyChanged("User");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion Navigation Properties

        #region Context Functions 

        /// <summary>
        /// Used when no services are supplied; lazy loading and change detection stay inactive
        /// until SetServices provides them.
        /// </summary>
        public PFUserPreferences()
        {
            this._User = null;
        }

        /// <summary>
        /// Not serialized, so a deserialized copy starts with no loader and must receive one
        /// through SetServices before User can load.
        /// </summary>
        [NonSerialized()]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader? _LazyLoader;

        [NonSerialized()]
        protected ILoadInvoker? _LoadInvoker;

        /// <summary>
        /// Unlike the other two services, this one is never set by a constructor; it arrives only
        /// through SetServices.
        /// </summary>
        [NonSerialized()]
        protected IForceDetectChanges? _ForceDetectChanges;

        /// <summary>
        /// Runs the parameterless constructor first, then stores the two services. Entity Framework
        /// Core can pass an ILazyLoader through a constructor parameter of that type when it builds
        /// tracked entities.
        /// </summary>
        public PFUserPreferences(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader? lazyLoader, ILoadInvoker? loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Each factory is called only when its field is still empty, so services set by the
        /// constructor or an earlier call are kept. To replace them, call ClearServices first.
        /// </summary>
        void IEntityServices.SetServices(System.Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader?> lazyLoader, System.Func<ILoadInvoker?> loadInvoker, System.Func<IForceDetectChanges?> forceDetectChanges)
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
        /// After this, setters still raise property events, but they no longer trigger change
        /// detection, and reading User no longer loads anything.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Every setter calls this through the interface; with no detector set it does nothing, so
        /// changes on a detached entity are only found by the context's own detection.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the backing field directly, so no property events or change detection follow. For
        /// example, an entity with RecordID 17 ends up with 0 and raises nothing.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }

        /// <summary>
        /// Exposes the key without lazy loading or events. The User setter on the dependent side
        /// reads a user's RealId in the same way to fill UserRecordId.
        /// </summary>
        int IEntityServices.RealId
        {
            get => this._RecordID;
        }

        #endregion Context Functions 

    }

} //End of namespace
