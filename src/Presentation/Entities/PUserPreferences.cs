/*
 * Maps one row of the UserPreferences table to an object that LINQ to SQL can load, track and
 * save. The row holds a user's on/off preference switches, a few integer settings, its identity
 * key, a rowversion and the key of the owning PUser. Each column property uses the same setter
 * sequence: return if the value is unchanged, run the partial Changing hook, raise
 * PropertyChanging, write the field, raise PropertyChanged with the property name, then run the
 * partial Changed hook. This lets the DataContext and any bound UI see each edit. The User
 * property keeps the foreign key field and the user's UserPreferences collection in step, and once
 * that reference is loaded or assigned, the key can only be changed through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;

using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Linq.SqlClient;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// This entity represents the concept of a User Settings in the model
	/// </summary>
	[Table(Name="UserPreferences")]
	[System.Serializable]
	public partial class PUserPreferences : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Class Member Declarations
		/// <summary>
		/// Identity primary key. It stays 0 on a new object until an insert is submitted, after
		/// which AutoSync.OnInsert copies the database-generated value back into this field.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Rowversion used as the row's concurrency token (IsVersion). LINQ to SQL compares it when
		/// it updates or deletes the row. SQL Server changes a rowversion on any update of the row,
		/// so a concurrent edit of any column is caught through this value even though every other
		/// column opts out with UpdateCheck.Never.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		/// <summary>
		/// Foreign key to the owning user's RecordID. The User setter writes it directly, so it
		/// equals User.RecordID while a user is assigned and is reset to 0 when User is set to
		/// null.
		/// </summary>
		private int _UserRecordId;
		/// <summary>
		/// The boolean preference fields start as false on a new object and map to Bit NOT NULL
		/// columns, so a saved row always has a value for each of them.
		/// </summary>
		private bool _AutoOnNewSale;
		private bool _AutoOnNewPurchase;
		private bool _SaveWindowSizes;
		private bool _ShowCurrencySymbols;
		private bool _EnterEmulatesTab;
		private bool _SearchItemsByName;
		private bool _ApplyCustomerPaymentsToOldestInvoice;
		private bool _ApplyPaymentsToOldestBill;
		private bool _WarnIfCustomerHasOutstandingCredit;
		private bool _WarnIfSupplierOwesMe;
		private bool _PromptForDataBackupOnClose;
		private bool _DefaultChequeAlreadyPrinted;
		private bool _WarnBeforeRecordingPostDatedTransactions;
		private bool _PromptForDataVerificationWhenOpening;
		private bool _UseEasyFill;
		private bool _ShowSupplierInvoiceNumberInPayments;
		private bool _ShowCustomerPurchaseNumber;
		private bool _AutomaticRefreshLists;
		private bool _UseBillingUnitForActivitySlips;
		private bool _RoundTimerCalculatedTime;
		private bool _UseExpandableEntryFields;
		private bool _SearchCustomersById;
		private bool _UseInternetHelp;
		private bool _SearchAccountsByName;
		private bool _IncludeItemsonTimeBillingInvoices;
		private bool _PrintPackingSlips;
		private bool _PrintLabelsWithSales;
		private bool _OpenWithToDoList;
		/// <summary>
		/// The integer settings from here on map to Int NOT NULL columns, and their setters accept
		/// any int. Nothing in this class checks their range, so what a value means is left to the
		/// code that reads it.
		/// </summary>
		private int _UseTimeBillingAction;
		private int _RoundTimerCalculatedTimeAction;
		private int _RoundTimerCalculatedTimeIncrements;
		private bool _ShowFieldHelp;
		private int _AutoOnNewSaleAction;
		private int _AutoOnNewPurchaseAction;
		private int _PrintPackingSlipsAction;
		/// <summary>
		/// Holds the owning PUser. The association on User pairs UserRecordId here with
		/// PUser.RecordID.
		/// </summary>
		private EntityRef<PUser> _User;
		#endregion

		#region Events (2)

	    /// <summary>
	    /// Subscribers are left out of binary serialization of this Serializable entity. Handlers
	    /// held by forms or other objects are therefore not pulled into the serialized graph, and a
	    /// deserialized copy starts with no listeners.
	    /// </summary>
	    [field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Constructors (1)

		/// <summary>
		/// Constructor
		/// </summary>
		public PUserPreferences()
		{
			// A default EntityRef holds no entity and reports no loaded or assigned value. That
			// state is what lets UserRecordId be set directly until User is assigned or loaded.
			this._User = default(EntityRef<PUser>);
		}

		#endregion

		#region Properties (38)

						/// <summary>
		/// Gets/Sets RecordID
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Equal values return early. Reassigning the current value raises no events and
				// does not mark the entity as modified.
				if ((this._RecordID != value))
				{
					// The Changing hook runs before the event and before the write. An
					// implementation can read the old value through the property and the proposed
					// one from its argument.
					this.OnRecordIDChanging(value);
					// PropertyChanging is raised before the write because LINQ to SQL copies the
					// entity's original values when it sees this event. Raising it after the
					// assignment would make the tracker record the new value as the original, and
					// the update could be lost.
					this.SendPropertyChanging();
					this._RecordID = value;
					// The string must match the property name exactly, since listeners such as
					// bound controls use it to decide what to refresh.
					this.SendPropertyChanged("RecordID");
					// The Changed hook runs last, after listeners have been notified, so it sees
					// the stored value.
					this.OnRecordIDChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets ChangeCtr
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// AutoSync.Always makes the DataContext read this value back from the database
				// after each insert and update. Any value assigned here is replaced on the next
				// submit.
				if ((this._ChangeCtr != value))
				{
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets UserRecordId
		/// </summary>
		[Column(Storage="_UserRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int UserRecordId
		{
			// Reading the raw key never touches the User reference, so it avoids the query that
			// reading User can start.
			get
			{
				return this._UserRecordId;
			}
			set
			{
				if ((this._UserRecordId != value))
				{
					// Once the User reference is loaded or assigned, a different raw key would
					// point at another user than User does. The setter therefore throws
					// ForeignKeyReferenceAlreadyHasValueException; assign User instead, which
					// updates this key itself.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// This is reached only while no user is attached, for example on a new object
					// before User is set. Setting 7 here stores 7 and raises the usual events, so
					// the association refers to the PUser whose RecordID is 7.
					this.OnUserRecordIdChanging(value);
					this.SendPropertyChanging();
					this._UserRecordId = value;
					this.SendPropertyChanged("UserRecordId");
					this.OnUserRecordIdChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets AutoOnNewSale
		/// </summary>
		[Column(Storage="_AutoOnNewSale", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool AutoOnNewSale
		{
			get
			{
				return this._AutoOnNewSale;
			}
			set
			{
				// This flag has a separate int companion, AutoOnNewSaleAction. Setting one neither
				// changes nor checks the other.
				if ((this._AutoOnNewSale != value))
				{
					this.OnAutoOnNewSaleChanging(value);
					this.SendPropertyChanging();
					this._AutoOnNewSale = value;
					this.SendPropertyChanged("AutoOnNewSale");
					this.OnAutoOnNewSaleChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets AutoOnNewPurchase
		/// </summary>
		[Column(Storage="_AutoOnNewPurchase", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool AutoOnNewPurchase
		{
			get
			{
				return this._AutoOnNewPurchase;
			}
			set
			{
				if ((this._AutoOnNewPurchase != value))
				{
					this.OnAutoOnNewPurchaseChanging(value);
					this.SendPropertyChanging();
					this._AutoOnNewPurchase = value;
					this.SendPropertyChanged("AutoOnNewPurchase");
					this.OnAutoOnNewPurchaseChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets SaveWindowSizes
		/// </summary>
		[Column(Storage="_SaveWindowSizes", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool SaveWindowSizes
		{
			get
			{
				return this._SaveWindowSizes;
			}
			set
			{
				// The early return compares against the current field, not the loaded value, so
				// setting true and then false again raises two rounds of events. The DataContext
				// still compares against its original copy, so a value returned to where it
				// started produces no column change.
				if ((this._SaveWindowSizes != value))
				{
					this.OnSaveWindowSizesChanging(value);
					this.SendPropertyChanging();
					this._SaveWindowSizes = value;
					this.SendPropertyChanged("SaveWindowSizes");
					this.OnSaveWindowSizesChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets ShowCurrencySymbols
		/// </summary>
		[Column(Storage="_ShowCurrencySymbols", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ShowCurrencySymbols
		{
			get
			{
				return this._ShowCurrencySymbols;
			}
			set
			{
				// When a row is loaded, LINQ to SQL writes straight into the field named by
				// Storage. This setter, its hooks and its events run only for changes made in
				// code.
				if ((this._ShowCurrencySymbols != value))
				{
					this.OnShowCurrencySymbolsChanging(value);
					this.SendPropertyChanging();
					this._ShowCurrencySymbols = value;
					this.SendPropertyChanged("ShowCurrencySymbols");
					this.OnShowCurrencySymbolsChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets EnterEmulatesTab
		/// </summary>
		[Column(Storage="_EnterEmulatesTab", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool EnterEmulatesTab
		{
			get
			{
				return this._EnterEmulatesTab;
			}
			set
			{
				if ((this._EnterEmulatesTab != value))
				{
					this.OnEnterEmulatesTabChanging(value);
					this.SendPropertyChanging();
					this._EnterEmulatesTab = value;
					this.SendPropertyChanged("EnterEmulatesTab");
					this.OnEnterEmulatesTabChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets SearchItemsByName
		/// </summary>
		[Column(Storage="_SearchItemsByName", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool SearchItemsByName
		{
			get
			{
				return this._SearchItemsByName;
			}
			set
			{
				if ((this._SearchItemsByName != value))
				{
					this.OnSearchItemsByNameChanging(value);
					this.SendPropertyChanging();
					this._SearchItemsByName = value;
					this.SendPropertyChanged("SearchItemsByName");
					this.OnSearchItemsByNameChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets ApplyCustomerPaymentsToOldestInvoice
		/// </summary>
		[Column(Storage="_ApplyCustomerPaymentsToOldestInvoice", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ApplyCustomerPaymentsToOldestInvoice
		{
			get
			{
				return this._ApplyCustomerPaymentsToOldestInvoice;
			}
			set
			{
				if ((this._ApplyCustomerPaymentsToOldestInvoice != value))
				{
					// An implementation of this Changing hook that throws stops the change before
					// any event is raised or the field is written.
					this.OnApplyCustomerPaymentsToOldestInvoiceChanging(value);
					this.SendPropertyChanging();
					this._ApplyCustomerPaymentsToOldestInvoice = value;
					this.SendPropertyChanged("ApplyCustomerPaymentsToOldestInvoice");
					this.OnApplyCustomerPaymentsToOldestInvoiceChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets ApplyPaymentsToOldestBill
		/// </summary>
		[Column(Storage="_ApplyPaymentsToOldestBill", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ApplyPaymentsToOldestBill
		{
			get
			{
				return this._ApplyPaymentsToOldestBill;
			}
			set
			{
				if ((this._ApplyPaymentsToOldestBill != value))
				{
					this.OnApplyPaymentsToOldestBillChanging(value);
					this.SendPropertyChanging();
					this._ApplyPaymentsToOldestBill = value;
					this.SendPropertyChanged("ApplyPaymentsToOldestBill");
					this.OnApplyPaymentsToOldestBillChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets WarnIfCustomerHasOutstandingCredit
		/// </summary>
		[Column(Storage="_WarnIfCustomerHasOutstandingCredit", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool WarnIfCustomerHasOutstandingCredit
		{
			get
			{
				return this._WarnIfCustomerHasOutstandingCredit;
			}
			set
			{
				if ((this._WarnIfCustomerHasOutstandingCredit != value))
				{
					this.OnWarnIfCustomerHasOutstandingCreditChanging(value);
					// If a PropertyChanging handler throws, the field keeps its old value, and
					// neither PropertyChanged nor the Changed hook runs.
					this.SendPropertyChanging();
					this._WarnIfCustomerHasOutstandingCredit = value;
					this.SendPropertyChanged("WarnIfCustomerHasOutstandingCredit");
					this.OnWarnIfCustomerHasOutstandingCreditChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets WarnIfSupplierOwesMe
		/// </summary>
		[Column(Storage="_WarnIfSupplierOwesMe", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool WarnIfSupplierOwesMe
		{
			get
			{
				return this._WarnIfSupplierOwesMe;
			}
			set
			{
				if ((this._WarnIfSupplierOwesMe != value))
				{
					this.OnWarnIfSupplierOwesMeChanging(value);
					this.SendPropertyChanging();
					this._WarnIfSupplierOwesMe = value;
					this.SendPropertyChanged("WarnIfSupplierOwesMe");
					this.OnWarnIfSupplierOwesMeChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets PromptForDataBackupOnClose
		/// </summary>
		[Column(Storage="_PromptForDataBackupOnClose", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PromptForDataBackupOnClose
		{
			get
			{
				return this._PromptForDataBackupOnClose;
			}
			set
			{
				if ((this._PromptForDataBackupOnClose != value))
				{
					this.OnPromptForDataBackupOnCloseChanging(value);
					this.SendPropertyChanging();
					this._PromptForDataBackupOnClose = value;
					// If a PropertyChanged handler throws, the field already holds the new value
					// but OnPromptForDataBackupOnCloseChanged is skipped.
					this.SendPropertyChanged("PromptForDataBackupOnClose");
					this.OnPromptForDataBackupOnCloseChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets DefaultChequeAlreadyPrinted
		/// </summary>
		[Column(Storage="_DefaultChequeAlreadyPrinted", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DefaultChequeAlreadyPrinted
		{
			get
			{
				return this._DefaultChequeAlreadyPrinted;
			}
			set
			{
				if ((this._DefaultChequeAlreadyPrinted != value))
				{
					this.OnDefaultChequeAlreadyPrintedChanging(value);
					this.SendPropertyChanging();
					this._DefaultChequeAlreadyPrinted = value;
					this.SendPropertyChanged("DefaultChequeAlreadyPrinted");
					this.OnDefaultChequeAlreadyPrintedChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets WarnBeforeRecordingPostDatedTransactions
		/// </summary>
		[Column(Storage="_WarnBeforeRecordingPostDatedTransactions", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool WarnBeforeRecordingPostDatedTransactions
		{
			get
			{
				return this._WarnBeforeRecordingPostDatedTransactions;
			}
			set
			{
				if ((this._WarnBeforeRecordingPostDatedTransactions != value))
				{
					this.OnWarnBeforeRecordingPostDatedTransactionsChanging(value);
					this.SendPropertyChanging();
					this._WarnBeforeRecordingPostDatedTransactions = value;
					this.SendPropertyChanged("WarnBeforeRecordingPostDatedTransactions");
					this.OnWarnBeforeRecordingPostDatedTransactionsChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets PromptForDataVerificationWhenOpening
		/// </summary>
		[Column(Storage="_PromptForDataVerificationWhenOpening", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PromptForDataVerificationWhenOpening
		{
			get
			{
				return this._PromptForDataVerificationWhenOpening;
			}
			set
			{
				if ((this._PromptForDataVerificationWhenOpening != value))
				{
					this.OnPromptForDataVerificationWhenOpeningChanging(value);
					this.SendPropertyChanging();
					this._PromptForDataVerificationWhenOpening = value;
					this.SendPropertyChanged("PromptForDataVerificationWhenOpening");
					this.OnPromptForDataVerificationWhenOpeningChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets UseEasyFill
		/// </summary>
		[Column(Storage="_UseEasyFill", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseEasyFill
		{
			get
			{
				return this._UseEasyFill;
			}
			set
			{
				if ((this._UseEasyFill != value))
				{
					// Because unchanged values return early, copying every setting from another
					// PUserPreferences marks as modified only the properties whose values differ.
					this.OnUseEasyFillChanging(value);
					this.SendPropertyChanging();
					this._UseEasyFill = value;
					this.SendPropertyChanged("UseEasyFill");
					this.OnUseEasyFillChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets ShowSupplierInvoiceNumberInPayments
		/// </summary>
		[Column(Storage="_ShowSupplierInvoiceNumberInPayments", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ShowSupplierInvoiceNumberInPayments
		{
			get
			{
				return this._ShowSupplierInvoiceNumberInPayments;
			}
			set
			{
				if ((this._ShowSupplierInvoiceNumberInPayments != value))
				{
					this.OnShowSupplierInvoiceNumberInPaymentsChanging(value);
					this.SendPropertyChanging();
					this._ShowSupplierInvoiceNumberInPayments = value;
					this.SendPropertyChanged("ShowSupplierInvoiceNumberInPayments");
					this.OnShowSupplierInvoiceNumberInPaymentsChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets ShowCustomerPurchaseNumber
		/// </summary>
		[Column(Storage="_ShowCustomerPurchaseNumber", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ShowCustomerPurchaseNumber
		{
			get
			{
				return this._ShowCustomerPurchaseNumber;
			}
			set
			{
				if ((this._ShowCustomerPurchaseNumber != value))
				{
					this.OnShowCustomerPurchaseNumberChanging(value);
					this.SendPropertyChanging();
					this._ShowCustomerPurchaseNumber = value;
					this.SendPropertyChanged("ShowCustomerPurchaseNumber");
					this.OnShowCustomerPurchaseNumberChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets AutomaticRefreshLists
		/// </summary>
		[Column(Storage="_AutomaticRefreshLists", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool AutomaticRefreshLists
		{
			get
			{
				return this._AutomaticRefreshLists;
			}
			set
			{
				if ((this._AutomaticRefreshLists != value))
				{
					this.OnAutomaticRefreshListsChanging(value);
					this.SendPropertyChanging();
					this._AutomaticRefreshLists = value;
					this.SendPropertyChanged("AutomaticRefreshLists");
					this.OnAutomaticRefreshListsChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets UseBillingUnitForActivitySlips
		/// </summary>
		[Column(Storage="_UseBillingUnitForActivitySlips", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseBillingUnitForActivitySlips
		{
			get
			{
				return this._UseBillingUnitForActivitySlips;
			}
			set
			{
				if ((this._UseBillingUnitForActivitySlips != value))
				{
					this.OnUseBillingUnitForActivitySlipsChanging(value);
					this.SendPropertyChanging();
					this._UseBillingUnitForActivitySlips = value;
					this.SendPropertyChanged("UseBillingUnitForActivitySlips");
					this.OnUseBillingUnitForActivitySlipsChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets RoundTimerCalculatedTime
		/// </summary>
		[Column(Storage="_RoundTimerCalculatedTime", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool RoundTimerCalculatedTime
		{
			get
			{
				return this._RoundTimerCalculatedTime;
			}
			set
			{
				// This flag is stored apart from RoundTimerCalculatedTimeAction and
				// RoundTimerCalculatedTimeIncrements. The class enforces no link between the
				// three, so the int values are kept as set even while the flag is false.
				if ((this._RoundTimerCalculatedTime != value))
				{
					this.OnRoundTimerCalculatedTimeChanging(value);
					this.SendPropertyChanging();
					this._RoundTimerCalculatedTime = value;
					this.SendPropertyChanged("RoundTimerCalculatedTime");
					this.OnRoundTimerCalculatedTimeChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets UseExpandableEntryFields
		/// </summary>
		[Column(Storage="_UseExpandableEntryFields", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseExpandableEntryFields
		{
			get
			{
				return this._UseExpandableEntryFields;
			}
			set
			{
				if ((this._UseExpandableEntryFields != value))
				{
					this.OnUseExpandableEntryFieldsChanging(value);
					this.SendPropertyChanging();
					this._UseExpandableEntryFields = value;
					this.SendPropertyChanged("UseExpandableEntryFields");
					this.OnUseExpandableEntryFieldsChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets SearchCustomersById
		/// </summary>
		[Column(Storage="_SearchCustomersById", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool SearchCustomersById
		{
			get
			{
				return this._SearchCustomersById;
			}
			set
			{
				if ((this._SearchCustomersById != value))
				{
					this.OnSearchCustomersByIdChanging(value);
					this.SendPropertyChanging();
					this._SearchCustomersById = value;
					this.SendPropertyChanged("SearchCustomersById");
					this.OnSearchCustomersByIdChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets UseInternetHelp
		/// </summary>
		[Column(Storage="_UseInternetHelp", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseInternetHelp
		{
			get
			{
				return this._UseInternetHelp;
			}
			set
			{
				if ((this._UseInternetHelp != value))
				{
					this.OnUseInternetHelpChanging(value);
					this.SendPropertyChanging();
					this._UseInternetHelp = value;
					this.SendPropertyChanged("UseInternetHelp");
					this.OnUseInternetHelpChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets SearchAccountsByName
		/// </summary>
		[Column(Storage="_SearchAccountsByName", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool SearchAccountsByName
		{
			get
			{
				return this._SearchAccountsByName;
			}
			set
			{
				if ((this._SearchAccountsByName != value))
				{
					this.OnSearchAccountsByNameChanging(value);
					this.SendPropertyChanging();
					this._SearchAccountsByName = value;
					this.SendPropertyChanged("SearchAccountsByName");
					this.OnSearchAccountsByNameChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets IncludeItemsonTimeBillingInvoices
		/// </summary>
		[Column(Storage="_IncludeItemsonTimeBillingInvoices", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IncludeItemsonTimeBillingInvoices
		{
			get
			{
				return this._IncludeItemsonTimeBillingInvoices;
			}
			set
			{
				if ((this._IncludeItemsonTimeBillingInvoices != value))
				{
					// No Column attribute here gives a Name, so the column is matched by the
					// property's own spelling, lowercase "on" included. The same spelling appears
					// in the hook names and the PropertyChanged string, so renaming the property
					// alone would break the mapping and any binding by name.
					this.OnIncludeItemsonTimeBillingInvoicesChanging(value);
					this.SendPropertyChanging();
					this._IncludeItemsonTimeBillingInvoices = value;
					this.SendPropertyChanged("IncludeItemsonTimeBillingInvoices");
					this.OnIncludeItemsonTimeBillingInvoicesChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets PrintPackingSlips
		/// </summary>
		[Column(Storage="_PrintPackingSlips", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PrintPackingSlips
		{
			get
			{
				return this._PrintPackingSlips;
			}
			set
			{
				if ((this._PrintPackingSlips != value))
				{
					this.OnPrintPackingSlipsChanging(value);
					this.SendPropertyChanging();
					this._PrintPackingSlips = value;
					this.SendPropertyChanged("PrintPackingSlips");
					this.OnPrintPackingSlipsChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets PrintLabelsWithSales
		/// </summary>
		[Column(Storage="_PrintLabelsWithSales", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PrintLabelsWithSales
		{
			get
			{
				return this._PrintLabelsWithSales;
			}
			set
			{
				if ((this._PrintLabelsWithSales != value))
				{
					this.OnPrintLabelsWithSalesChanging(value);
					this.SendPropertyChanging();
					this._PrintLabelsWithSales = value;
					this.SendPropertyChanged("PrintLabelsWithSales");
					this.OnPrintLabelsWithSalesChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets OpenWithToDoList
		/// </summary>
		[Column(Storage="_OpenWithToDoList", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool OpenWithToDoList
		{
			get
			{
				return this._OpenWithToDoList;
			}
			set
			{
				if ((this._OpenWithToDoList != value))
				{
					this.OnOpenWithToDoListChanging(value);
					this.SendPropertyChanging();
					this._OpenWithToDoList = value;
					this.SendPropertyChanged("OpenWithToDoList");
					this.OnOpenWithToDoListChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets UseTimeBillingAction
		/// </summary>
		[Column(Storage="_UseTimeBillingAction", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int UseTimeBillingAction
		{
			get
			{
				return this._UseTimeBillingAction;
			}
			set
			{
				if ((this._UseTimeBillingAction != value))
				{
					this.OnUseTimeBillingActionChanging(value);
					this.SendPropertyChanging();
					this._UseTimeBillingAction = value;
					this.SendPropertyChanged("UseTimeBillingAction");
					this.OnUseTimeBillingActionChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets RoundTimerCalculatedTimeAction
		/// </summary>
		[Column(Storage="_RoundTimerCalculatedTimeAction", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int RoundTimerCalculatedTimeAction
		{
			get
			{
				return this._RoundTimerCalculatedTimeAction;
			}
			set
			{
				if ((this._RoundTimerCalculatedTimeAction != value))
				{
					this.OnRoundTimerCalculatedTimeActionChanging(value);
					this.SendPropertyChanging();
					this._RoundTimerCalculatedTimeAction = value;
					this.SendPropertyChanged("RoundTimerCalculatedTimeAction");
					this.OnRoundTimerCalculatedTimeActionChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets RoundTimerCalculatedTimeIncrements
		/// </summary>
		[Column(Storage="_RoundTimerCalculatedTimeIncrements", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int RoundTimerCalculatedTimeIncrements
		{
			get
			{
				return this._RoundTimerCalculatedTimeIncrements;
			}
			set
			{
				if ((this._RoundTimerCalculatedTimeIncrements != value))
				{
					// Zero or negative increments pass this setter as given, so code that rounds
					// with this value receives whatever was stored.
					this.OnRoundTimerCalculatedTimeIncrementsChanging(value);
					this.SendPropertyChanging();
					this._RoundTimerCalculatedTimeIncrements = value;
					this.SendPropertyChanged("RoundTimerCalculatedTimeIncrements");
					this.OnRoundTimerCalculatedTimeIncrementsChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets ShowFieldHelp
		/// </summary>
		[Column(Storage="_ShowFieldHelp", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ShowFieldHelp
		{
			get
			{
				return this._ShowFieldHelp;
			}
			set
			{
				if ((this._ShowFieldHelp != value))
				{
					// This flag is declared among the int settings but mapped like the other
					// flags. Each property binds to its column by name, so the order of properties
					// in this class has no effect on the SQL.
					this.OnShowFieldHelpChanging(value);
					this.SendPropertyChanging();
					this._ShowFieldHelp = value;
					this.SendPropertyChanged("ShowFieldHelp");
					this.OnShowFieldHelpChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets AutoOnNewSaleAction
		/// </summary>
		[Column(Storage="_AutoOnNewSaleAction", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AutoOnNewSaleAction
		{
			get
			{
				return this._AutoOnNewSaleAction;
			}
			set
			{
				if ((this._AutoOnNewSaleAction != value))
				{
					// This value is independent of AutoOnNewSale; it may be set while that flag is
					// false.
					this.OnAutoOnNewSaleActionChanging(value);
					this.SendPropertyChanging();
					this._AutoOnNewSaleAction = value;
					this.SendPropertyChanged("AutoOnNewSaleAction");
					this.OnAutoOnNewSaleActionChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets AutoOnNewPurchaseAction
		/// </summary>
		[Column(Storage="_AutoOnNewPurchaseAction", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AutoOnNewPurchaseAction
		{
			get
			{
				return this._AutoOnNewPurchaseAction;
			}
			set
			{
				if ((this._AutoOnNewPurchaseAction != value))
				{
					this.OnAutoOnNewPurchaseActionChanging(value);
					this.SendPropertyChanging();
					this._AutoOnNewPurchaseAction = value;
					this.SendPropertyChanged("AutoOnNewPurchaseAction");
					this.OnAutoOnNewPurchaseActionChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets PrintPackingSlipsAction
		/// </summary>
		[Column(Storage="_PrintPackingSlipsAction", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PrintPackingSlipsAction
		{
			get
			{
				return this._PrintPackingSlipsAction;
			}
			set
			{
				if ((this._PrintPackingSlipsAction != value))
				{
					this.OnPrintPackingSlipsActionChanging(value);
					this.SendPropertyChanging();
					this._PrintPackingSlipsAction = value;
					this.SendPropertyChanged("PrintPackingSlipsAction");
					this.OnPrintPackingSlipsActionChanged();
				}
			}
		}
						/// <summary>
		/// Gets/Sets User
		/// </summary>
		[Association(Name="FK_UserPreferences_UserNew", Storage="_User", ThisKey="UserRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PUser  User
		{
			get
			{
				// On an entity attached to a DataContext with deferred loading, the first read may
				// run a query to fetch the user and mark the reference as loaded.
				return this._User.Entity;
			}
			set
			{
				// Reading Entity here can likewise start the deferred load of the current user
				// before the comparison.
				PUser previousValue = this._User.Entity;
				// The body runs when the user changes, and also when nothing has been loaded or
				// assigned yet. For example, assigning null to a new object still records an
				// assigned value, and from then on the UserRecordId setter throws.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					// Only one PropertyChanging is raised even though both User and the key field
					// change. The key field is written directly, so no UserRecordId event or hook
					// fires for it.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old user's collection is updated. If
						// that Remove calls back into this setter with null, previousValue is
						// already null and a value is assigned, so the guard above ends the nested
						// call instead of repeating the removal.
						this._User.Entity = null;
						previousValue.UserPreferences.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						// Adding to the new user's collection keeps the other side of the relation
						// in step. Moving this object from user A to user B takes it out of A's
						// UserPreferences and puts it into B's.
						value.UserPreferences.Add(this);
						// The key is copied from the user at the moment of assignment; assigning a
						// user whose RecordID is 12 stores 12 here.
						this._UserRecordId = value.RecordID;
					}
					else
					{
						// Detaching sets the key to 0 rather than leaving the previous user's id.
						// The column is Int NOT NULL, so it has no null state.
						this._UserRecordId = default(int);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		#endregion

		#region Methods (2)

		// Protected Methods (2) 

		/// <summary>
		/// Triggers the PropertyChanging event when a property value is about to change
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Every call sends the shared arguments with an empty property name. A listener learns
			// only that something on this object is about to change, not which property, and no
			// allocation is made per call.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}


				/// <summary>
		/// Triggers the PropertyChanged event when a property value has changed
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Copying the delegate to a local before the null check means a handler removed on
			// another thread between the check and the call cannot lead to invoking null.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				// A new argument object is built on each call because it carries the name of the
				// property that changed.
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

                #region Extensibility Method Definitions
                /// <summary>
                /// These partial hooks are declarations only. While no part of the partial class
                /// implements one, the language drops every call to it along with the evaluation of
                /// its arguments, so it costs nothing until it is implemented.
                /// </summary>
                partial void OnRecordIDChanging(int value);
        partial void OnRecordIDChanged();
                /// <summary>
                /// Each Changing hook receives the proposed value, while each Changed hook takes no
                /// argument and must read the property to see the result.
                /// </summary>
                partial void OnChangeCtrChanging(System.Data.Linq.Binary value);
        partial void OnChangeCtrChanged();
                /// <summary>
                /// There is no hook pair for User. An implementation of the UserRecordId hooks does
                /// not run when the User setter writes the key, because that path assigns the field
                /// directly.
                /// </summary>
                partial void OnUserRecordIdChanging(int value);
        partial void OnUserRecordIdChanged();
                partial void OnAutoOnNewSaleChanging(bool value);
        partial void OnAutoOnNewSaleChanged();
                partial void OnAutoOnNewPurchaseChanging(bool value);
        partial void OnAutoOnNewPurchaseChanged();
                partial void OnSaveWindowSizesChanging(bool value);
        partial void OnSaveWindowSizesChanged();
                partial void OnShowCurrencySymbolsChanging(bool value);
        partial void OnShowCurrencySymbolsChanged();
                partial void OnEnterEmulatesTabChanging(bool value);
        partial void OnEnterEmulatesTabChanged();
                partial void OnSearchItemsByNameChanging(bool value);
        partial void OnSearchItemsByNameChanged();
                partial void OnApplyCustomerPaymentsToOldestInvoiceChanging(bool value);
        partial void OnApplyCustomerPaymentsToOldestInvoiceChanged();
                partial void OnApplyPaymentsToOldestBillChanging(bool value);
        partial void OnApplyPaymentsToOldestBillChanged();
                partial void OnWarnIfCustomerHasOutstandingCreditChanging(bool value);
        partial void OnWarnIfCustomerHasOutstandingCreditChanged();
                partial void OnWarnIfSupplierOwesMeChanging(bool value);
        partial void OnWarnIfSupplierOwesMeChanged();
                partial void OnPromptForDataBackupOnCloseChanging(bool value);
        partial void OnPromptForDataBackupOnCloseChanged();
                partial void OnDefaultChequeAlreadyPrintedChanging(bool value);
        partial void OnDefaultChequeAlreadyPrintedChanged();
                partial void OnWarnBeforeRecordingPostDatedTransactionsChanging(bool value);
        partial void OnWarnBeforeRecordingPostDatedTransactionsChanged();
                partial void OnPromptForDataVerificationWhenOpeningChanging(bool value);
        partial void OnPromptForDataVerificationWhenOpeningChanged();
                partial void OnUseEasyFillChanging(bool value);
        partial void OnUseEasyFillChanged();
                partial void OnShowSupplierInvoiceNumberInPaymentsChanging(bool value);
        partial void OnShowSupplierInvoiceNumberInPaymentsChanged();
                partial void OnShowCustomerPurchaseNumberChanging(bool value);
        partial void OnShowCustomerPurchaseNumberChanged();
                partial void OnAutomaticRefreshListsChanging(bool value);
        partial void OnAutomaticRefreshListsChanged();
                partial void OnUseBillingUnitForActivitySlipsChanging(bool value);
        partial void OnUseBillingUnitForActivitySlipsChanged();
                partial void OnRoundTimerCalculatedTimeChanging(bool value);
        partial void OnRoundTimerCalculatedTimeChanged();
                partial void OnUseExpandableEntryFieldsChanging(bool value);
        partial void OnUseExpandableEntryFieldsChanged();
                partial void OnSearchCustomersByIdChanging(bool value);
        partial void OnSearchCustomersByIdChanged();
                partial void OnUseInternetHelpChanging(bool value);
        partial void OnUseInternetHelpChanged();
                partial void OnSearchAccountsByNameChanging(bool value);
        partial void OnSearchAccountsByNameChanged();
                partial void OnIncludeItemsonTimeBillingInvoicesChanging(bool value);
        partial void OnIncludeItemsonTimeBillingInvoicesChanged();
                partial void OnPrintPackingSlipsChanging(bool value);
        partial void OnPrintPackingSlipsChanged();
                partial void OnPrintLabelsWithSalesChanging(bool value);
        partial void OnPrintLabelsWithSalesChanged();
                partial void OnOpenWithToDoListChanging(bool value);
        partial void OnOpenWithToDoListChanged();
                /// <summary>
                /// The int hooks receive the raw number passed to the setter, with no range applied
                /// first.
                /// </summary>
                partial void OnUseTimeBillingActionChanging(int value);
        partial void OnUseTimeBillingActionChanged();
                partial void OnRoundTimerCalculatedTimeActionChanging(int value);
        partial void OnRoundTimerCalculatedTimeActionChanged();
                partial void OnRoundTimerCalculatedTimeIncrementsChanging(int value);
        partial void OnRoundTimerCalculatedTimeIncrementsChanged();
                partial void OnShowFieldHelpChanging(bool value);
        partial void OnShowFieldHelpChanged();
                partial void OnAutoOnNewSaleActionChanging(int value);
        partial void OnAutoOnNewSaleActionChanged();
                partial void OnAutoOnNewPurchaseActionChanging(int value);
        partial void OnAutoOnNewPurchaseActionChanged();
                partial void OnPrintPackingSlipsActionChanging(int value);
        partial void OnPrintPackingSlipsActionChanged();
        #endregion

		    #region Class Variable Declarations
        /// <summary>
        /// Created once and shared by every instance. Its PropertyName is String.Empty, which is
        /// why PropertyChanging never names the property that is about to change.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion



	}

}
#pragma warning restore 1591
