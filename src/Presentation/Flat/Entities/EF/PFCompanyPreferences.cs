/*
 * Maps one row of the CompanyPreferences table to an Entity Framework Core entity that holds
 * company-wide settings. These settings include flags, integer codes and day counts, two dates,
 * default email texts, credit limits, payment terms, and links to a price level, four tax codes
 * and a send-email profile. Each mapped setter runs the same sequence: it skips an unchanged
 * value, raises PropertyChanging, stores the value, raises PropertyChanged with the property name,
 * and then asks an injected detector to re-scan. Navigation getters first ask the lazy loader and
 * a load invoker to fill the reference. Navigation setters keep the matching id field, and for
 * five of the six the other side's collection, in step. The three services come from the
 * constructor or SetServices and are removed by ClearServices; without them the entity stores
 * values but neither loads references nor reports changes.
 */
using System;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// [Serializable] allows the entity to be serialized; the services and event subscribers are
	/// excluded by their NonSerialized markers. [Table] binds the class to the CompanyPreferences
	/// table, and each property's [Column] attribute names its column.
	/// </summary>
	[Serializable]
	[Table("CompanyPreferences")]
	public class PFCompanyPreferences : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{


		// fields
		
		private int _RecordID;
		/// <summary>
		/// Holds whichever array the setter was given. The setter stores that reference, not a
		/// copy, so later edits the caller makes to the same array show up here.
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
		/// This field and the other int settings below (credit type, timesheet action and week
		/// start, month-number ageing, duplicate warning types, payment types) are raw integers.
		/// Their setters accept any value, including negatives, with no range check and no mapping
		/// to named values.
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
		/// The three age-period day counts are independent ints. Nothing here requires them to be
		/// positive or increasing, so 30, 20 and 90, for example, are stored exactly as given.
		/// </summary>
		private int _DaysInFirstAgePeriod;
		private int _DaysInSecondAgePeriod;
		private int _DaysInThirdAgePeriod;
		private int _IdentifyAgeByMonthNumber;
		/// <summary>
		/// Nullable date. Its setter rejects values outside the SQL Server datetime range; null
		/// always passes.
		/// </summary>
		private DateTime? _SmallBusinessEntityConcessionDate;
		private int _DuplicateSaleWarningType;
		private int _DuplicatePurchaseWarningType;
		private DateTime? _LockDate;
		private bool _IncludeInvoiceNumberInEmail;
		/// <summary>
		/// Default email texts come in subject/body pairs, one pair per document type. The
		/// properties declare 256 characters for subjects and 4000 for bodies, but nothing in this
		/// class trims or checks the text.
		/// </summary>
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
		private bool _CustomerUseCardTaxCode;
		private bool _VendorUseCardTaxCode;
		/// <summary>
		/// Credit limits are decimals whose setters verify that the value fits a SQL decimal with
		/// precision 19 and scale 6 before storing it.
		/// </summary>
		private decimal _DefaultCreditLimitCustomer;
		private decimal _DefaultCreditLimitSupplier;
		private int _CustomerPaymentType;
		private int _CustomerNumberOfDaysForDiscount;
		private int _CustomerNumberOfDaysForBalanceDue;
		/// <summary>
		/// Early-payment discounts and late charges are doubles with no range check. This class
		/// does not fix their unit; code that reads them decides it.
		/// </summary>
		private double _CustomerDiscountForEarlyPayment;
		private double _CustomerChargeForLatePayment;
		private int _SupplierPaymentType;
		private int _SupplierNumberOfDaysForDiscount;
		private int _SupplierNumberOfDaysForBalanceDue;
		private double _SupplierDiscountForEarlyPayment;
		private double _SupplierChargeForLatePayment;
		/// <summary>
		/// Three-state flag: null stays distinct from false both in storage and in the setter's
		/// comparison.
		/// </summary>
		private bool? _TaxablePaymentsReporting;
		private bool _IsOnlineEmail;
		private bool _IsStpRegistered;
		private bool _UseAlphaAccountIdentifier;
		private bool _UseHybridLayout;
		/// <summary>
		/// Free text with a declared limit of 255 characters, one less than the subject fields. No
		/// list of allowed layouts is checked here.
		/// </summary>
		private string _DefaultLayout;
		private bool _AutoAllocateBankFeedInvoiceBill;
		/// <summary>
		/// Opaque text with a declared limit of 256 characters; this class neither parses nor
		/// validates it.
		/// </summary>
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
		/// The price-level and send-email-profile ids are nullable, so those links can be absent.
		/// The four tax-code ids are plain ints whose cleared state is 0.
		/// </summary>
		private int? _DefaultCustomerPriceLevelId;
		private int _DefaultCustomerTaxStatusTaxCodeId;
		private int _DefaultSupplierTaxStatusTaxCodeId;
		private int _DefaultCustomerFreightTaxCodeId;
		private int _DefaultSupplierFreightTaxCodeId;
		private int? _DefaultSendEmailProfileId;
		
		/// <summary>
		/// Navigation references, each paired with one id field above and kept in step with it by
		/// the navigation's setter. Note that _TaxCode pairs with _DefaultCustomerFreightTaxCodeId.
		/// </summary>
		private PFPriceLevel _PriceLevel;
		private PFTaxCode _DefaultCustomerTaxStatusTaxCode;
		private PFTaxCode _DefaultSupplierTaxStatusTaxCode;
		private PFTaxCode _TaxCode;
		private PFTaxCode _DefaultSupplierFreightTaxCode;
		private PFCompanySendEmailProfile _DefaultSendEmailProfile;

		/// <summary>
		/// EF Core's lazy-loading service. Like the two services below, it is NonSerialized, so it
		/// is null after deserialization until SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		/// <summary>
		/// Receives each navigation's current value right after the lazy-load step in every
		/// navigation getter. While it is null, that step is skipped.
		/// </summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// Set only through SetServices, never by a constructor. While it is null, the final
		/// change-detection step of every setter does nothing.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		// constructors

		public PFCompanyPreferences()
		{
			// Navigation fields start null, as the runtime default would leave them anyway. The id
			// fields keep 0 or null, so a new instance references nothing.
			_PriceLevel = null;
			_DefaultCustomerTaxStatusTaxCode = null;
			_DefaultSupplierTaxStatusTaxCode = null;
			_TaxCode = null;
			_DefaultSupplierFreightTaxCode = null;
			_DefaultSendEmailProfile = null;


		}

		/// <summary>
		/// Lets the creator supply the loader and invoker up front. The chained default constructor
		/// runs first; the change detector is still missing until SetServices fills it.
		/// </summary>
		public PFCompanyPreferences(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// Stored exactly as passed. A null argument only turns the matching getter step into a
			// no-op.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		// properties

		[Key]
		[Column("RecordID")]
		[Mapped]
		public int RecordID
		{
			// Primary key. IEntityServices.RealId reads this same field, so a change here changes
			// the id that RealId reports.
			get { return _RecordID; }
			set
			{
				// The equality guard means re-assigning the current id raises no events and
				// triggers no change scan.
				if (_RecordID != value)
				{
					// PropertyChanging is raised before the field changes, so handlers can still
					// read the old value. The event carries an empty property name, not
					// "RecordID".
					SendPropertyChanging();

					_RecordID = value;
					// PropertyChanged names the property only after the new value is stored. The
					// interface call that follows asks the injected detector to re-scan, and does
					// nothing when no detector is attached.
					SendPropertyChanged("RecordID");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// [Timestamp] makes this column EF Core's row-version concurrency token, which the
		/// database generates. EF Core compares it against the stored row when updating.
		/// </summary>
		[Column("ChangeCtr")]
		[Mapped]
		[Timestamp]
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Byte arrays are compared by reference here. A fresh array with identical bytes
				// still passes this test, raising both events and a change scan.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();

					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// AutoLogForCheques shows the scalar setter pattern. Traced from false to true: the guard
		/// passes, PropertyChanging fires with an empty name, the field becomes true,
		/// PropertyChanged fires with "AutoLogForCheques", and the change scan runs. Setting true
		/// again stops at the guard with no events.
		/// </summary>
		[Column("AutoLogForCheques")]
		[Mapped]
		public bool AutoLogForCheques
		{
			get { return _AutoLogForCheques; }
			set
			{
				if (_AutoLogForCheques != value)
				{
					SendPropertyChanging();

					_AutoLogForCheques = value;
					SendPropertyChanged("AutoLogForCheques");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The four AutoLog flags (cheques, deposits, sales, purchases) are separate columns.
		/// Turning one on or off leaves the other three untouched.
		/// </summary>
		[Column("AutoLogForDeposits")]
		[Mapped]
		public bool AutoLogForDeposits
		{
			get { return _AutoLogForDeposits; }
			set
			{
				if (_AutoLogForDeposits != value)
				{
					SendPropertyChanging();

					_AutoLogForDeposits = value;
					SendPropertyChanged("AutoLogForDeposits");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("AutoLogForSales")]
		[Mapped]
		public bool AutoLogForSales
		{
			get { return _AutoLogForSales; }
			set
			{
				if (_AutoLogForSales != value)
				{
					SendPropertyChanging();

					_AutoLogForSales = value;
					SendPropertyChanged("AutoLogForSales");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("AutoLogForPurchases")]
		[Mapped]
		public bool AutoLogForPurchases
		{
			get { return _AutoLogForPurchases; }
			set
			{
				if (_AutoLogForPurchases != value)
				{
					SendPropertyChanging();

					_AutoLogForPurchases = value;
					SendPropertyChanged("AutoLogForPurchases");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// UseMultiCurrency is stored independently of UseLiveCurrencyRates. Turning it off does
		/// not clear the live-rates flag.
		/// </summary>
		[Column("UseMultiCurrency")]
		[Mapped]
		public bool UseMultiCurrency
		{
			get { return _UseMultiCurrency; }
			set
			{
				if (_UseMultiCurrency != value)
				{
					SendPropertyChanging();

					_UseMultiCurrency = value;
					SendPropertyChanged("UseMultiCurrency");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// UseLiveCurrencyRates may be true while UseMultiCurrency is false. Any rule that links
		/// the two is applied outside this class.
		/// </summary>
		[Column("UseLiveCurrencyRates")]
		[Mapped]
		public bool UseLiveCurrencyRates
		{
			get { return _UseLiveCurrencyRates; }
			set
			{
				if (_UseLiveCurrencyRates != value)
				{
					SendPropertyChanging();

					_UseLiveCurrencyRates = value;
					SendPropertyChanged("UseLiveCurrencyRates");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("ChangeableTransactions")]
		[Mapped]
		public bool ChangeableTransactions
		{
			get { return _ChangeableTransactions; }
			set
			{
				if (_ChangeableTransactions != value)
				{
					SendPropertyChanging();

					_ChangeableTransactions = value;
					SendPropertyChanged("ChangeableTransactions");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DisplayPayee")]
		[Mapped]
		public bool DisplayPayee
		{
			get { return _DisplayPayee; }
			set
			{
				if (_DisplayPayee != value)
				{
					SendPropertyChanging();

					_DisplayPayee = value;
					SendPropertyChanged("DisplayPayee");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("RemindSession")]
		[Mapped]
		public bool RemindSession
		{
			get { return _RemindSession; }
			set
			{
				if (_RemindSession != value)
				{
					SendPropertyChanging();

					_RemindSession = value;
					SendPropertyChanged("RemindSession");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The duplicate-warning switches for cheques, invoices and purchase orders are plain
		/// flags, separate from the int DuplicateSaleWarningType and DuplicatePurchaseWarningType
		/// further down. This class does not keep the flags and the ints consistent.
		/// </summary>
		[Column("WarnDuplicateCheque")]
		[Mapped]
		public bool WarnDuplicateCheque
		{
			get { return _WarnDuplicateCheque; }
			set
			{
				if (_WarnDuplicateCheque != value)
				{
					SendPropertyChanging();

					_WarnDuplicateCheque = value;
					SendPropertyChanged("WarnDuplicateCheque");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("WarnDuplicateInvoice")]
		[Mapped]
		public bool WarnDuplicateInvoice
		{
			get { return _WarnDuplicateInvoice; }
			set
			{
				if (_WarnDuplicateInvoice != value)
				{
					SendPropertyChanging();

					_WarnDuplicateInvoice = value;
					SendPropertyChanged("WarnDuplicateInvoice");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("WarnDuplicatePO")]
		[Mapped]
		public bool WarnDuplicatePO
		{
			get { return _WarnDuplicatePO; }
			set
			{
				if (_WarnDuplicatePO != value)
				{
					SendPropertyChanging();

					_WarnDuplicatePO = value;
					SendPropertyChanged("WarnDuplicatePO");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Setting LockPeriods raises its own events and a change scan but leaves LockDate
		/// untouched. Turning the flag off does not clear the date, and a date may be stored while
		/// the flag is false.
		/// </summary>
		[Column("LockPeriods")]
		[Mapped]
		public bool LockPeriods
		{
			get { return _LockPeriods; }
			set
			{
				if (_LockPeriods != value)
				{
					SendPropertyChanging();

					_LockPeriods = value;
					SendPropertyChanged("LockPeriods");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The backorder-link and quote-link flags (to PO and to invoice) are four separate
		/// columns. No pair is mutually exclusive here, so both flags of a pair may be true at
		/// once.
		/// </summary>
		[Column("LinkBackorderToPO")]
		[Mapped]
		public bool LinkBackorderToPO
		{
			get { return _LinkBackorderToPO; }
			set
			{
				if (_LinkBackorderToPO != value)
				{
					SendPropertyChanging();

					_LinkBackorderToPO = value;
					SendPropertyChanged("LinkBackorderToPO");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("LinkBackorderToInvoice")]
		[Mapped]
		public bool LinkBackorderToInvoice
		{
			get { return _LinkBackorderToInvoice; }
			set
			{
				if (_LinkBackorderToInvoice != value)
				{
					SendPropertyChanging();

					_LinkBackorderToInvoice = value;
					SendPropertyChanged("LinkBackorderToInvoice");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("VerifyDataOnBackup")]
		[Mapped]
		public bool VerifyDataOnBackup
		{
			get { return _VerifyDataOnBackup; }
			set
			{
				if (_VerifyDataOnBackup != value)
				{
					SendPropertyChanging();

					_VerifyDataOnBackup = value;
					SendPropertyChanged("VerifyDataOnBackup");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("PrintAllYTDOnStub")]
		[Mapped]
		public bool PrintAllYTDOnStub
		{
			get { return _PrintAllYTDOnStub; }
			set
			{
				if (_PrintAllYTDOnStub != value)
				{
					SendPropertyChanging();

					_PrintAllYTDOnStub = value;
					SendPropertyChanged("PrintAllYTDOnStub");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("WarnVendorHasNoABN")]
		[Mapped]
		public bool WarnVendorHasNoABN
		{
			get { return _WarnVendorHasNoABN; }
			set
			{
				if (_WarnVendorHasNoABN != value)
				{
					SendPropertyChanging();

					_WarnVendorHasNoABN = value;
					SendPropertyChanged("WarnVendorHasNoABN");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("LinkQuoteToPO")]
		[Mapped]
		public bool LinkQuoteToPO
		{
			get { return _LinkQuoteToPO; }
			set
			{
				if (_LinkQuoteToPO != value)
				{
					SendPropertyChanging();

					_LinkQuoteToPO = value;
					SendPropertyChanged("LinkQuoteToPO");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("LinkQuoteToInvoice")]
		[Mapped]
		public bool LinkQuoteToInvoice
		{
			get { return _LinkQuoteToInvoice; }
			set
			{
				if (_LinkQuoteToInvoice != value)
				{
					SendPropertyChanging();

					_LinkQuoteToInvoice = value;
					SendPropertyChanged("LinkQuoteToInvoice");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("GroupUndepositedFunds")]
		[Mapped]
		public bool GroupUndepositedFunds
		{
			get { return _GroupUndepositedFunds; }
			set
			{
				if (_GroupUndepositedFunds != value)
				{
					SendPropertyChanging();

					_GroupUndepositedFunds = value;
					SendPropertyChanged("GroupUndepositedFunds");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// DeletePOQuote and DeleteInvoiceQuote are stored without reference to the LinkQuoteToPO
		/// and LinkQuoteToInvoice flags. The combination is kept exactly as set.
		/// </summary>
		[Column("DeletePOQuote")]
		[Mapped]
		public bool DeletePOQuote
		{
			get { return _DeletePOQuote; }
			set
			{
				if (_DeletePOQuote != value)
				{
					SendPropertyChanging();

					_DeletePOQuote = value;
					SendPropertyChanged("DeletePOQuote");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DeleteInvoiceQuote")]
		[Mapped]
		public bool DeleteInvoiceQuote
		{
			get { return _DeleteInvoiceQuote; }
			set
			{
				if (_DeleteInvoiceQuote != value)
				{
					SendPropertyChanging();

					_DeleteInvoiceQuote = value;
					SendPropertyChanged("DeleteInvoiceQuote");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("UseRetailManager")]
		[Mapped]
		public bool UseRetailManager
		{
			get { return _UseRetailManager; }
			set
			{
				if (_UseRetailManager != value)
				{
					SendPropertyChanging();

					_UseRetailManager = value;
					SendPropertyChanged("UseRetailManager");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("UseAccountantLinkCode")]
		[Mapped]
		public bool UseAccountantLinkCode
		{
			get { return _UseAccountantLinkCode; }
			set
			{
				if (_UseAccountantLinkCode != value)
				{
					SendPropertyChanging();

					_UseAccountantLinkCode = value;
					SendPropertyChanged("UseAccountantLinkCode");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The concession flag and SmallBusinessEntityConcessionDate are independent. Turning the
		/// flag off leaves the date in place, and a date may be set while the flag is false.
		/// </summary>
		[Column("UseSmallBusinessEntityConcessions")]
		[Mapped]
		public bool UseSmallBusinessEntityConcessions
		{
			get { return _UseSmallBusinessEntityConcessions; }
			set
			{
				if (_UseSmallBusinessEntityConcessions != value)
				{
					SendPropertyChanging();

					_UseSmallBusinessEntityConcessions = value;
					SendPropertyChanged("UseSmallBusinessEntityConcessions");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// TrackCategories is not linked to RequireCategory. Switching tracking off leaves
		/// RequireCategory holding its last integer.
		/// </summary>
		[Column("TrackCategories")]
		[Mapped]
		public bool TrackCategories
		{
			get { return _TrackCategories; }
			set
			{
				if (_TrackCategories != value)
				{
					SendPropertyChanging();

					_TrackCategories = value;
					SendPropertyChanged("TrackCategories");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// RequireCategory is an int, not a flag. Any int is stored, and because the check is plain
		/// integer equality, only a different number raises events.
		/// </summary>
		[Column("RequireCategory")]
		[Mapped]
		public int RequireCategory
		{
			get { return _RequireCategory; }
			set
			{
				if (_RequireCategory != value)
				{
					SendPropertyChanging();

					_RequireCategory = value;
					SendPropertyChanged("RequireCategory");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("WarnTransactionNoJobAssigned")]
		[Mapped]
		public bool WarnTransactionNoJobAssigned
		{
			get { return _WarnTransactionNoJobAssigned; }
			set
			{
				if (_WarnTransactionNoJobAssigned != value)
				{
					SendPropertyChanging();

					_WarnTransactionNoJobAssigned = value;
					SendPropertyChanged("WarnTransactionNoJobAssigned");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("ConfirmOnline")]
		[Mapped]
		public bool ConfirmOnline
		{
			get { return _ConfirmOnline; }
			set
			{
				if (_ConfirmOnline != value)
				{
					SendPropertyChanging();

					_ConfirmOnline = value;
					SendPropertyChanged("ConfirmOnline");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("UseAuditTracking")]
		[Mapped]
		public bool UseAuditTracking
		{
			get { return _UseAuditTracking; }
			set
			{
				if (_UseAuditTracking != value)
				{
					SendPropertyChanging();

					_UseAuditTracking = value;
					SendPropertyChanged("UseAuditTracking");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// UseCreditLimitWarning and LimitCreditType are stored separately. Turning the warning off
		/// keeps whatever LimitCreditType holds.
		/// </summary>
		[Column("UseCreditLimitWarning")]
		[Mapped]
		public bool UseCreditLimitWarning
		{
			get { return _UseCreditLimitWarning; }
			set
			{
				if (_UseCreditLimitWarning != value)
				{
					SendPropertyChanging();

					_UseCreditLimitWarning = value;
					SendPropertyChanged("UseCreditLimitWarning");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("LimitCreditType")]
		[Mapped]
		public int LimitCreditType
		{
			get { return _LimitCreditType; }
			set
			{
				if (_LimitCreditType != value)
				{
					SendPropertyChanging();

					_LimitCreditType = value;
					SendPropertyChanged("LimitCreditType");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// UseTimesheets does not reset UseTimesheetsAction or UseTimesheetsWeekStarts; all three
		/// keep their own values regardless of the flag.
		/// </summary>
		[Column("UseTimesheets")]
		[Mapped]
		public bool UseTimesheets
		{
			get { return _UseTimesheets; }
			set
			{
				if (_UseTimesheets != value)
				{
					SendPropertyChanging();

					_UseTimesheets = value;
					SendPropertyChanged("UseTimesheets");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("AllowNegativeInventory")]
		[Mapped]
		public bool AllowNegativeInventory
		{
			get { return _AllowNegativeInventory; }
			set
			{
				if (_AllowNegativeInventory != value)
				{
					SendPropertyChanging();

					_AllowNegativeInventory = value;
					SendPropertyChanged("AllowNegativeInventory");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("UseInventoryPrice")]
		[Mapped]
		public bool UseInventoryPrice
		{
			get { return _UseInventoryPrice; }
			set
			{
				if (_UseInventoryPrice != value)
				{
					SendPropertyChanging();

					_UseInventoryPrice = value;
					SendPropertyChanged("UseInventoryPrice");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("AutoCheckSpelling")]
		[Mapped]
		public bool AutoCheckSpelling
		{
			get { return _AutoCheckSpelling; }
			set
			{
				if (_AutoCheckSpelling != value)
				{
					SendPropertyChanging();

					_AutoCheckSpelling = value;
					SendPropertyChanged("AutoCheckSpelling");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// AutoApproveBankFeedMatches sits apart from the suggestion flags further down. It can be
		/// true while IsBankFeedMatchesSuggested is false.
		/// </summary>
		[Column("AutoApproveBankFeedMatches")]
		[Mapped]
		public bool AutoApproveBankFeedMatches
		{
			get { return _AutoApproveBankFeedMatches; }
			set
			{
				if (_AutoApproveBankFeedMatches != value)
				{
					SendPropertyChanging();

					_AutoApproveBankFeedMatches = value;
					SendPropertyChanged("AutoApproveBankFeedMatches");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("UseTimesheetsAction")]
		[Mapped]
		public int UseTimesheetsAction
		{
			get { return _UseTimesheetsAction; }
			set
			{
				if (_UseTimesheetsAction != value)
				{
					SendPropertyChanging();

					_UseTimesheetsAction = value;
					SendPropertyChanged("UseTimesheetsAction");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// UseTimesheetsWeekStarts stores a raw int. Nothing here ties it to System.DayOfWeek or
		/// limits it to seven values.
		/// </summary>
		[Column("UseTimesheetsWeekStarts")]
		[Mapped]
		public int UseTimesheetsWeekStarts
		{
			get { return _UseTimesheetsWeekStarts; }
			set
			{
				if (_UseTimesheetsWeekStarts != value)
				{
					SendPropertyChanging();

					_UseTimesheetsWeekStarts = value;
					SendPropertyChanged("UseTimesheetsWeekStarts");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// UseDailyAging does not clear or recalculate the three day counts or
		/// IdentifyAgeByMonthNumber. Both styles of ageing setting stay stored side by side.
		/// </summary>
		[Column("UseDailyAging")]
		[Mapped]
		public bool UseDailyAging
		{
			get { return _UseDailyAging; }
			set
			{
				if (_UseDailyAging != value)
				{
					SendPropertyChanging();

					_UseDailyAging = value;
					SendPropertyChanged("UseDailyAging");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Each day count accepts any int, including 0 or negatives. Setting the first period
		/// leaves the second and third unchanged.
		/// </summary>
		[Column("DaysInFirstAgePeriod")]
		[Mapped]
		public int DaysInFirstAgePeriod
		{
			get { return _DaysInFirstAgePeriod; }
			set
			{
				if (_DaysInFirstAgePeriod != value)
				{
					SendPropertyChanging();

					_DaysInFirstAgePeriod = value;
					SendPropertyChanged("DaysInFirstAgePeriod");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DaysInSecondAgePeriod")]
		[Mapped]
		public int DaysInSecondAgePeriod
		{
			get { return _DaysInSecondAgePeriod; }
			set
			{
				if (_DaysInSecondAgePeriod != value)
				{
					SendPropertyChanging();

					_DaysInSecondAgePeriod = value;
					SendPropertyChanged("DaysInSecondAgePeriod");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DaysInThirdAgePeriod")]
		[Mapped]
		public int DaysInThirdAgePeriod
		{
			get { return _DaysInThirdAgePeriod; }
			set
			{
				if (_DaysInThirdAgePeriod != value)
				{
					SendPropertyChanging();

					_DaysInThirdAgePeriod = value;
					SendPropertyChanged("DaysInThirdAgePeriod");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Any int, including 0 or numbers above 12, is stored as given; nothing limits it to month
		/// numbers.
		/// </summary>
		[Column("IdentifyAgeByMonthNumber")]
		[Mapped]
		public int IdentifyAgeByMonthNumber
		{
			get { return _IdentifyAgeByMonthNumber; }
			set
			{
				if (_IdentifyAgeByMonthNumber != value)
				{
					SendPropertyChanging();

					_IdentifyAgeByMonthNumber = value;
					SendPropertyChanged("IdentifyAgeByMonthNumber");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// TypeName "datetime" maps the column to SQL Server's datetime type, whose range is
		/// narrower than DateTime's. That is why the setter checks the bounds before storing.
		/// </summary>
		[Column("SmallBusinessEntityConcessionDate", TypeName = "datetime")]
		[Mapped]
		public DateTime? SmallBusinessEntityConcessionDate
		{
			get { return _SmallBusinessEntityConcessionDate; }
			set
			{
				// Nullable dates are compared with lifted comparison: null to null counts as no
				// change, while null against any date counts as a change.
				if (_SmallBusinessEntityConcessionDate != value)
				{


					// Null skips the range check and is stored as a cleared date.
					if (value.HasValue)
					{
						// Both bounds come from SqlDateTime. DateTime.MinValue lies below
						// SqlDateTime.MinValue and fails; DateTime.MaxValue lies beyond
						// SqlDateTime.MaxValue and also fails. The comparison ignores
						// DateTimeKind.
						if ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) ||
							(value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						{
							// The throw happens before PropertyChanging, so a rejected date leaves
							// the field, the events and change tracking untouched. The rejected
							// value is passed into the exception.
							throw new HuxleyDataException(ExceptionCodes.SQLDataError, "Invalid Date", value);
						}

					}
					SendPropertyChanging();

					_SmallBusinessEntityConcessionDate = value;
					SendPropertyChanged("SmallBusinessEntityConcessionDate");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The two duplicate warning types are raw ints, set independently of each other and of the
		/// three duplicate-warning flags above.
		/// </summary>
		[Column("DuplicateSaleWarningType")]
		[Mapped]
		public int DuplicateSaleWarningType
		{
			get { return _DuplicateSaleWarningType; }
			set
			{
				if (_DuplicateSaleWarningType != value)
				{
					SendPropertyChanging();

					_DuplicateSaleWarningType = value;
					SendPropertyChanged("DuplicateSaleWarningType");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DuplicatePurchaseWarningType")]
		[Mapped]
		public int DuplicatePurchaseWarningType
		{
			get { return _DuplicatePurchaseWarningType; }
			set
			{
				if (_DuplicatePurchaseWarningType != value)
				{
					SendPropertyChanging();

					_DuplicatePurchaseWarningType = value;
					SendPropertyChanged("DuplicatePurchaseWarningType");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// LockDate follows the same datetime-range rule as SmallBusinessEntityConcessionDate and
		/// is independent of LockPeriods.
		/// </summary>
		[Column("LockDate", TypeName = "datetime")]
		[Mapped]
		public DateTime? LockDate
		{
			get { return _LockDate; }
			set
			{
				if (_LockDate != value)
				{


					if (value.HasValue)
					{
						if ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) ||
							(value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						{
							// Both date properties use the same error code and the same "Invalid
							// Date" message; the value passed along is the only thing that
							// differs.
							throw new HuxleyDataException(ExceptionCodes.SQLDataError, "Invalid Date", value);
						}

					}
					SendPropertyChanging();

					_LockDate = value;
					SendPropertyChanged("LockDate");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// IncludeInvoiceNumberInEmail is stored separately from the invoice subject and body.
		/// Nothing in this class inserts a number into that text.
		/// </summary>
		[Column("IncludeInvoiceNumberInEmail")]
		[Mapped]
		public bool IncludeInvoiceNumberInEmail
		{
			get { return _IncludeInvoiceNumberInEmail; }
			set
			{
				if (_IncludeInvoiceNumberInEmail != value)
				{
					SendPropertyChanging();

					_IncludeInvoiceNumberInEmail = value;
					SendPropertyChanged("IncludeInvoiceNumberInEmail");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// StringLength(256) declares the column limit to EF Core and to data-annotation
		/// validation. The setter accepts longer text, so a 300-character subject is held in memory
		/// without complaint.
		/// </summary>
		[Column("DefaultSaleInvoiceEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultSaleInvoiceEmailSubject
		{
			get { return _DefaultSaleInvoiceEmailSubject; }
			set
			{
				// String != compares contents, not references, so assigning an equal string raises
				// nothing. Null and an empty string count as different values.
				if (_DefaultSaleInvoiceEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultSaleInvoiceEmailSubject = value;
					SendPropertyChanged("DefaultSaleInvoiceEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Bodies declare 4000 characters; as with subjects, the setter itself enforces no length.
		/// </summary>
		[Column("DefaultSaleInvoiceEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultSaleInvoiceEmailBody
		{
			get { return _DefaultSaleInvoiceEmailBody; }
			set
			{
				if (_DefaultSaleInvoiceEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultSaleInvoiceEmailBody = value;
					SendPropertyChanged("DefaultSaleInvoiceEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The sale order and sale quote Include flags pair with the subject and body properties
		/// that follow them, just as the invoice flag does. Each of the three is independent of the
		/// others.
		/// </summary>
		[Column("IncludeInvoiceOrderNumberInEmail")]
		[Mapped]
		public bool IncludeInvoiceOrderNumberInEmail
		{
			get { return _IncludeInvoiceOrderNumberInEmail; }
			set
			{
				if (_IncludeInvoiceOrderNumberInEmail != value)
				{
					SendPropertyChanging();

					_IncludeInvoiceOrderNumberInEmail = value;
					SendPropertyChanged("IncludeInvoiceOrderNumberInEmail");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultSaleOrderEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultSaleOrderEmailSubject
		{
			get { return _DefaultSaleOrderEmailSubject; }
			set
			{
				if (_DefaultSaleOrderEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultSaleOrderEmailSubject = value;
					SendPropertyChanged("DefaultSaleOrderEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultSaleOrderEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultSaleOrderEmailBody
		{
			get { return _DefaultSaleOrderEmailBody; }
			set
			{
				if (_DefaultSaleOrderEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultSaleOrderEmailBody = value;
					SendPropertyChanged("DefaultSaleOrderEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("IncludeInvoiceQuoteNumberInEmail")]
		[Mapped]
		public bool IncludeInvoiceQuoteNumberInEmail
		{
			get { return _IncludeInvoiceQuoteNumberInEmail; }
			set
			{
				if (_IncludeInvoiceQuoteNumberInEmail != value)
				{
					SendPropertyChanging();

					_IncludeInvoiceQuoteNumberInEmail = value;
					SendPropertyChanged("IncludeInvoiceQuoteNumberInEmail");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultSaleQuoteEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultSaleQuoteEmailSubject
		{
			get { return _DefaultSaleQuoteEmailSubject; }
			set
			{
				if (_DefaultSaleQuoteEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultSaleQuoteEmailSubject = value;
					SendPropertyChanged("DefaultSaleQuoteEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultSaleQuoteEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultSaleQuoteEmailBody
		{
			get { return _DefaultSaleQuoteEmailBody; }
			set
			{
				if (_DefaultSaleQuoteEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultSaleQuoteEmailBody = value;
					SendPropertyChanged("DefaultSaleQuoteEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The purchase invoice, purchase quote and purchase order groups repeat the sale layout:
		/// one Include flag, then a 256-character subject and a 4000-character body.
		/// </summary>
		[Column("IncludePurchaseNumberInEmail")]
		[Mapped]
		public bool IncludePurchaseNumberInEmail
		{
			get { return _IncludePurchaseNumberInEmail; }
			set
			{
				if (_IncludePurchaseNumberInEmail != value)
				{
					SendPropertyChanging();

					_IncludePurchaseNumberInEmail = value;
					SendPropertyChanged("IncludePurchaseNumberInEmail");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultPurchaseInvoiceEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultPurchaseInvoiceEmailSubject
		{
			get { return _DefaultPurchaseInvoiceEmailSubject; }
			set
			{
				if (_DefaultPurchaseInvoiceEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultPurchaseInvoiceEmailSubject = value;
					SendPropertyChanged("DefaultPurchaseInvoiceEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultPurchaseInvoiceEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultPurchaseInvoiceEmailBody
		{
			get { return _DefaultPurchaseInvoiceEmailBody; }
			set
			{
				if (_DefaultPurchaseInvoiceEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultPurchaseInvoiceEmailBody = value;
					SendPropertyChanged("DefaultPurchaseInvoiceEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("IncludePurchaseQuoteNumberInEmail")]
		[Mapped]
		public bool IncludePurchaseQuoteNumberInEmail
		{
			get { return _IncludePurchaseQuoteNumberInEmail; }
			set
			{
				if (_IncludePurchaseQuoteNumberInEmail != value)
				{
					SendPropertyChanging();

					_IncludePurchaseQuoteNumberInEmail = value;
					SendPropertyChanged("IncludePurchaseQuoteNumberInEmail");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultPurchaseQuoteEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultPurchaseQuoteEmailSubject
		{
			get { return _DefaultPurchaseQuoteEmailSubject; }
			set
			{
				if (_DefaultPurchaseQuoteEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultPurchaseQuoteEmailSubject = value;
					SendPropertyChanged("DefaultPurchaseQuoteEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultPurchaseQuoteEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultPurchaseQuoteEmailBody
		{
			get { return _DefaultPurchaseQuoteEmailBody; }
			set
			{
				if (_DefaultPurchaseQuoteEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultPurchaseQuoteEmailBody = value;
					SendPropertyChanged("DefaultPurchaseQuoteEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("IncludePurchaseOrderNumberInEmail")]
		[Mapped]
		public bool IncludePurchaseOrderNumberInEmail
		{
			get { return _IncludePurchaseOrderNumberInEmail; }
			set
			{
				if (_IncludePurchaseOrderNumberInEmail != value)
				{
					SendPropertyChanging();

					_IncludePurchaseOrderNumberInEmail = value;
					SendPropertyChanged("IncludePurchaseOrderNumberInEmail");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultPurchaseOrderEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultPurchaseOrderEmailSubject
		{
			get { return _DefaultPurchaseOrderEmailSubject; }
			set
			{
				if (_DefaultPurchaseOrderEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultPurchaseOrderEmailSubject = value;
					SendPropertyChanged("DefaultPurchaseOrderEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultPurchaseOrderEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultPurchaseOrderEmailBody
		{
			get { return _DefaultPurchaseOrderEmailBody; }
			set
			{
				if (_DefaultPurchaseOrderEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultPurchaseOrderEmailBody = value;
					SendPropertyChanged("DefaultPurchaseOrderEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Statement, remittance, pay slip, pay summary and receipt texts have no matching Include
		/// flag in this class; they are plain subject and body pairs.
		/// </summary>
		[Column("DefaultStatementEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultStatementEmailSubject
		{
			get { return _DefaultStatementEmailSubject; }
			set
			{
				if (_DefaultStatementEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultStatementEmailSubject = value;
					SendPropertyChanged("DefaultStatementEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultStatementEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultStatementEmailBody
		{
			get { return _DefaultStatementEmailBody; }
			set
			{
				if (_DefaultStatementEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultStatementEmailBody = value;
					SendPropertyChanged("DefaultStatementEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultRemitEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultRemitEmailSubject
		{
			get { return _DefaultRemitEmailSubject; }
			set
			{
				if (_DefaultRemitEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultRemitEmailSubject = value;
					SendPropertyChanged("DefaultRemitEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultRemitEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultRemitEmailBody
		{
			get { return _DefaultRemitEmailBody; }
			set
			{
				if (_DefaultRemitEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultRemitEmailBody = value;
					SendPropertyChanged("DefaultRemitEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultPaySlipEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultPaySlipEmailSubject
		{
			get { return _DefaultPaySlipEmailSubject; }
			set
			{
				if (_DefaultPaySlipEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultPaySlipEmailSubject = value;
					SendPropertyChanged("DefaultPaySlipEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultPaySlipEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultPaySlipEmailBody
		{
			get { return _DefaultPaySlipEmailBody; }
			set
			{
				if (_DefaultPaySlipEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultPaySlipEmailBody = value;
					SendPropertyChanged("DefaultPaySlipEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// New and amendment pay summary texts are separate pairs, each with its own 256 and 4000
		/// limits. Setting one pair leaves the other unchanged.
		/// </summary>
		[Column("DefaultNewPaySummaryEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultNewPaySummaryEmailSubject
		{
			get { return _DefaultNewPaySummaryEmailSubject; }
			set
			{
				if (_DefaultNewPaySummaryEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultNewPaySummaryEmailSubject = value;
					SendPropertyChanged("DefaultNewPaySummaryEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultNewPaySummaryEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultNewPaySummaryEmailBody
		{
			get { return _DefaultNewPaySummaryEmailBody; }
			set
			{
				if (_DefaultNewPaySummaryEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultNewPaySummaryEmailBody = value;
					SendPropertyChanged("DefaultNewPaySummaryEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultAmendmentPaySummaryEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultAmendmentPaySummaryEmailSubject
		{
			get { return _DefaultAmendmentPaySummaryEmailSubject; }
			set
			{
				if (_DefaultAmendmentPaySummaryEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultAmendmentPaySummaryEmailSubject = value;
					SendPropertyChanged("DefaultAmendmentPaySummaryEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultAmendmentPaySummaryEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultAmendmentPaySummaryEmailBody
		{
			get { return _DefaultAmendmentPaySummaryEmailBody; }
			set
			{
				if (_DefaultAmendmentPaySummaryEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultAmendmentPaySummaryEmailBody = value;
					SendPropertyChanged("DefaultAmendmentPaySummaryEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultReceiptEmailSubject")]
		[Mapped]
		[StringLength(256)]
		public string DefaultReceiptEmailSubject
		{
			get { return _DefaultReceiptEmailSubject; }
			set
			{
				if (_DefaultReceiptEmailSubject != value)
				{
					SendPropertyChanging();

					_DefaultReceiptEmailSubject = value;
					SendPropertyChanged("DefaultReceiptEmailSubject");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultReceiptEmailBody")]
		[Mapped]
		[StringLength(4000)]
		public string DefaultReceiptEmailBody
		{
			get { return _DefaultReceiptEmailBody; }
			set
			{
				if (_DefaultReceiptEmailBody != value)
				{
					SendPropertyChanging();

					_DefaultReceiptEmailBody = value;
					SendPropertyChanged("DefaultReceiptEmailBody");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The customer and vendor card-tax-code flags are stored separately and are not linked to
		/// the default tax-code navigations further down.
		/// </summary>
		[Column("CustomerUseCardTaxCode")]
		[Mapped]
		public bool CustomerUseCardTaxCode
		{
			get { return _CustomerUseCardTaxCode; }
			set
			{
				if (_CustomerUseCardTaxCode != value)
				{
					SendPropertyChanging();

					_CustomerUseCardTaxCode = value;
					SendPropertyChanged("CustomerUseCardTaxCode");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("VendorUseCardTaxCode")]
		[Mapped]
		public bool VendorUseCardTaxCode
		{
			get { return _VendorUseCardTaxCode; }
			set
			{
				if (_VendorUseCardTaxCode != value)
				{
					SendPropertyChanging();

					_VendorUseCardTaxCode = value;
					SendPropertyChanged("VendorUseCardTaxCode");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The column carries no TypeName; the setter enforces the 19,6 shape itself.
		/// </summary>
		[Column("DefaultCreditLimitCustomer")]
		[Mapped]
		public decimal DefaultCreditLimitCustomer
		{
			get { return _DefaultCreditLimitCustomer; }
			set
			{
				// Decimal equality compares numeric value and ignores scale, so assigning 5.00m
				// over a stored 5.0m stops here with no events.
				if (_DefaultCreditLimitCustomer != value)
				{

					// ConvertToPrecScale is called only for its exception; its result is
					// discarded, so the original decimal is what gets stored. Precision 19 with
					// scale 6 leaves 13 digits before the point, so 9,999,999,999,999 passes while
					// 10,000,000,000,000 (14 digits) throws.
					try
					{
						var checkPrecScale = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(checkPrecScale, 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure is rethrown as the data exception with the SQL data error
						// code, and the original exception is passed along. This happens before
						// PropertyChanging, so the old limit stays in place.
						throw new HuxleyDataException(ExceptionCodes.SQLDataError, ex);
					}

					SendPropertyChanging();

					_DefaultCreditLimitCustomer = value;
					SendPropertyChanged("DefaultCreditLimitCustomer");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultCreditLimitSupplier")]
		[Mapped]
		public decimal DefaultCreditLimitSupplier
		{
			get { return _DefaultCreditLimitSupplier; }
			set
			{
				// Same 19,6 check as the customer limit. Only the digit count is tested, so a
				// negative limit such as -500 passes.
				if (_DefaultCreditLimitSupplier != value)
				{

					try
					{
						var checkPrecScale = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(checkPrecScale, 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.SQLDataError, ex);
					}

					SendPropertyChanging();

					_DefaultCreditLimitSupplier = value;
					SendPropertyChanged("DefaultCreditLimitSupplier");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Customer and supplier payment types are separate raw ints. Nothing here ties either one
		/// to the day counts or percentages that follow.
		/// </summary>
		[Column("CustomerPaymentType")]
		[Mapped]
		public int CustomerPaymentType
		{
			get { return _CustomerPaymentType; }
			set
			{
				if (_CustomerPaymentType != value)
				{
					SendPropertyChanging();

					_CustomerPaymentType = value;
					SendPropertyChanged("CustomerPaymentType");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The discount-days and balance-due-days values are independent ints. Nothing requires
		/// discount days to be fewer than balance-due days, so 30 and 10 are stored as given.
		/// </summary>
		[Column("CustomerNumberOfDaysForDiscount")]
		[Mapped]
		public int CustomerNumberOfDaysForDiscount
		{
			get { return _CustomerNumberOfDaysForDiscount; }
			set
			{
				if (_CustomerNumberOfDaysForDiscount != value)
				{
					SendPropertyChanging();

					_CustomerNumberOfDaysForDiscount = value;
					SendPropertyChanged("CustomerNumberOfDaysForDiscount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("CustomerNumberOfDaysForBalanceDue")]
		[Mapped]
		public int CustomerNumberOfDaysForBalanceDue
		{
			get { return _CustomerNumberOfDaysForBalanceDue; }
			set
			{
				if (_CustomerNumberOfDaysForBalanceDue != value)
				{
					SendPropertyChanging();

					_CustomerNumberOfDaysForBalanceDue = value;
					SendPropertyChanged("CustomerNumberOfDaysForBalanceDue");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Double comparison: NaN never equals itself, so assigning NaN raises events and a change
		/// scan every time, even when NaN is already stored. 0.0 and -0.0 compare equal, so
		/// switching between them raises nothing.
		/// </summary>
		[Column("CustomerDiscountForEarlyPayment")]
		[Mapped]
		public double CustomerDiscountForEarlyPayment
		{
			get { return _CustomerDiscountForEarlyPayment; }
			set
			{
				if (_CustomerDiscountForEarlyPayment != value)
				{
					SendPropertyChanging();

					_CustomerDiscountForEarlyPayment = value;
					SendPropertyChanged("CustomerDiscountForEarlyPayment");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("CustomerChargeForLatePayment")]
		[Mapped]
		public double CustomerChargeForLatePayment
		{
			get { return _CustomerChargeForLatePayment; }
			set
			{
				if (_CustomerChargeForLatePayment != value)
				{
					SendPropertyChanging();

					_CustomerChargeForLatePayment = value;
					SendPropertyChanged("CustomerChargeForLatePayment");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The supplier payment terms mirror the customer ones: a type, two day counts and two
		/// doubles, each set and compared on its own.
		/// </summary>
		[Column("SupplierPaymentType")]
		[Mapped]
		public int SupplierPaymentType
		{
			get { return _SupplierPaymentType; }
			set
			{
				if (_SupplierPaymentType != value)
				{
					SendPropertyChanging();

					_SupplierPaymentType = value;
					SendPropertyChanged("SupplierPaymentType");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("SupplierNumberOfDaysForDiscount")]
		[Mapped]
		public int SupplierNumberOfDaysForDiscount
		{
			get { return _SupplierNumberOfDaysForDiscount; }
			set
			{
				if (_SupplierNumberOfDaysForDiscount != value)
				{
					SendPropertyChanging();

					_SupplierNumberOfDaysForDiscount = value;
					SendPropertyChanged("SupplierNumberOfDaysForDiscount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("SupplierNumberOfDaysForBalanceDue")]
		[Mapped]
		public int SupplierNumberOfDaysForBalanceDue
		{
			get { return _SupplierNumberOfDaysForBalanceDue; }
			set
			{
				if (_SupplierNumberOfDaysForBalanceDue != value)
				{
					SendPropertyChanging();

					_SupplierNumberOfDaysForBalanceDue = value;
					SendPropertyChanged("SupplierNumberOfDaysForBalanceDue");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("SupplierDiscountForEarlyPayment")]
		[Mapped]
		public double SupplierDiscountForEarlyPayment
		{
			get { return _SupplierDiscountForEarlyPayment; }
			set
			{
				if (_SupplierDiscountForEarlyPayment != value)
				{
					SendPropertyChanging();

					_SupplierDiscountForEarlyPayment = value;
					SendPropertyChanged("SupplierDiscountForEarlyPayment");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("SupplierChargeForLatePayment")]
		[Mapped]
		public double SupplierChargeForLatePayment
		{
			get { return _SupplierChargeForLatePayment; }
			set
			{
				if (_SupplierChargeForLatePayment != value)
				{
					SendPropertyChanging();

					_SupplierChargeForLatePayment = value;
					SendPropertyChanged("SupplierChargeForLatePayment");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Lifted comparison treats null, false and true as three distinct values, so a move from
		/// null to false counts as a change.
		/// </summary>
		[Column("TaxablePaymentsReporting")]
		[Mapped]
		public bool? TaxablePaymentsReporting
		{
			get { return _TaxablePaymentsReporting; }
			set
			{
				if (_TaxablePaymentsReporting != value)
				{
					SendPropertyChanging();

					_TaxablePaymentsReporting = value;
					SendPropertyChanged("TaxablePaymentsReporting");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// IsOnlineEmail is independent of DefaultSendEmailProfile and its id. Setting one does not
		/// touch the others.
		/// </summary>
		[Column("IsOnlineEmail")]
		[Mapped]
		public bool IsOnlineEmail
		{
			get { return _IsOnlineEmail; }
			set
			{
				if (_IsOnlineEmail != value)
				{
					SendPropertyChanging();

					_IsOnlineEmail = value;
					SendPropertyChanged("IsOnlineEmail");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("IsStpRegistered")]
		[Mapped]
		public bool IsStpRegistered
		{
			get { return _IsStpRegistered; }
			set
			{
				if (_IsStpRegistered != value)
				{
					SendPropertyChanging();

					_IsStpRegistered = value;
					SendPropertyChanged("IsStpRegistered");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("UseAlphaAccountIdentifier")]
		[Mapped]
		public bool UseAlphaAccountIdentifier
		{
			get { return _UseAlphaAccountIdentifier; }
			set
			{
				if (_UseAlphaAccountIdentifier != value)
				{
					SendPropertyChanging();

					_UseAlphaAccountIdentifier = value;
					SendPropertyChanged("UseAlphaAccountIdentifier");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// UseHybridLayout does not clear DefaultLayout; the layout text stays stored whichever way
		/// the flag is set.
		/// </summary>
		[Column("UseHybridLayout")]
		[Mapped]
		public bool UseHybridLayout
		{
			get { return _UseHybridLayout; }
			set
			{
				if (_UseHybridLayout != value)
				{
					SendPropertyChanging();

					_UseHybridLayout = value;
					SendPropertyChanged("UseHybridLayout");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultLayout")]
		[Mapped]
		[StringLength(255)]
		public string DefaultLayout
		{
			get { return _DefaultLayout; }
			set
			{
				if (_DefaultLayout != value)
				{
					SendPropertyChanging();

					_DefaultLayout = value;
					SendPropertyChanged("DefaultLayout");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// AutoAllocateBankFeedInvoiceBill is its own column. Changing the bank feed approval or
		/// suggestion flags does not alter it.
		/// </summary>
		[Column("AutoAllocateBankFeedInvoiceBill")]
		[Mapped]
		public bool AutoAllocateBankFeedInvoiceBill
		{
			get { return _AutoAllocateBankFeedInvoiceBill; }
			set
			{
				if (_AutoAllocateBankFeedInvoiceBill != value)
				{
					SendPropertyChanging();

					_AutoAllocateBankFeedInvoiceBill = value;
					SendPropertyChanged("AutoAllocateBankFeedInvoiceBill");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("EInvoiceAPPInfo")]
		[Mapped]
		[StringLength(256)]
		public string EInvoiceAPPInfo
		{
			get { return _EInvoiceAPPInfo; }
			set
			{
				if (_EInvoiceAPPInfo != value)
				{
					SendPropertyChanging();

					_EInvoiceAPPInfo = value;
					SendPropertyChanged("EInvoiceAPPInfo");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("UseOnlineBackupRestore")]
		[Mapped]
		public bool UseOnlineBackupRestore
		{
			get { return _UseOnlineBackupRestore; }
			set
			{
				if (_UseOnlineBackupRestore != value)
				{
					SendPropertyChanging();

					_UseOnlineBackupRestore = value;
					SendPropertyChanged("UseOnlineBackupRestore");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("SeparateSalesIdentifiers")]
		[Mapped]
		public bool SeparateSalesIdentifiers
		{
			get { return _SeparateSalesIdentifiers; }
			set
			{
				if (_SeparateSalesIdentifiers != value)
				{
					SendPropertyChanging();

					_SeparateSalesIdentifiers = value;
					SendPropertyChanged("SeparateSalesIdentifiers");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The suggestion switches for bank feed categories and matches,
		/// AutoApproveBankFeedCategory and IsSmartBankingEnabled are independent flags. Turning
		/// smart banking off leaves the others as they were.
		/// </summary>
		[Column("IsBankFeedCategorySuggested")]
		[Mapped]
		public bool IsBankFeedCategorySuggested
		{
			get { return _IsBankFeedCategorySuggested; }
			set
			{
				if (_IsBankFeedCategorySuggested != value)
				{
					SendPropertyChanging();

					_IsBankFeedCategorySuggested = value;
					SendPropertyChanged("IsBankFeedCategorySuggested");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("IsBankFeedMatchesSuggested")]
		[Mapped]
		public bool IsBankFeedMatchesSuggested
		{
			get { return _IsBankFeedMatchesSuggested; }
			set
			{
				if (_IsBankFeedMatchesSuggested != value)
				{
					SendPropertyChanging();

					_IsBankFeedMatchesSuggested = value;
					SendPropertyChanged("IsBankFeedMatchesSuggested");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("AutoApproveBankFeedCategory")]
		[Mapped]
		public bool AutoApproveBankFeedCategory
		{
			get { return _AutoApproveBankFeedCategory; }
			set
			{
				if (_AutoApproveBankFeedCategory != value)
				{
					SendPropertyChanging();

					_AutoApproveBankFeedCategory = value;
					SendPropertyChanged("AutoApproveBankFeedCategory");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("IsSmartBankingEnabled")]
		[Mapped]
		public bool IsSmartBankingEnabled
		{
			get { return _IsSmartBankingEnabled; }
			set
			{
				if (_IsSmartBankingEnabled != value)
				{
					SendPropertyChanging();

					_IsSmartBankingEnabled = value;
					SendPropertyChanged("IsSmartBankingEnabled");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The two invoice PDF print flags are separate. Either can be true without the other.
		/// </summary>
		[Column("PrintOnlinePaymentInvoicePdfAppendix")]
		[Mapped]
		public bool PrintOnlinePaymentInvoicePdfAppendix
		{
			get { return _PrintOnlinePaymentInvoicePdfAppendix; }
			set
			{
				if (_PrintOnlinePaymentInvoicePdfAppendix != value)
				{
					SendPropertyChanging();

					_PrintOnlinePaymentInvoicePdfAppendix = value;
					SendPropertyChanged("PrintOnlinePaymentInvoicePdfAppendix");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("PrintPaymentSchedulesOnInvoicePdf")]
		[Mapped]
		public bool PrintPaymentSchedulesOnInvoicePdf
		{
			get { return _PrintPaymentSchedulesOnInvoicePdf; }
			set
			{
				if (_PrintPaymentSchedulesOnInvoicePdf != value)
				{
					SendPropertyChanging();

					_PrintPaymentSchedulesOnInvoicePdf = value;
					SendPropertyChanged("PrintPaymentSchedulesOnInvoicePdf");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Setting an id property directly stores only the number. The matching navigation field
		/// (_PriceLevel here) is left as it was, and no inverse collection is updated.
		/// </summary>
		[Column("DefaultCustomerPriceLevelId")]
		[Mapped]
		public int? DefaultCustomerPriceLevelId
		{
			get { return _DefaultCustomerPriceLevelId; }
			set
			{
				// Lifted int? comparison treats null and 0 as different values, so a move from
				// null to 0 raises events.
				if (_DefaultCustomerPriceLevelId != value)
				{
					SendPropertyChanging();

					_DefaultCustomerPriceLevelId = value;
					SendPropertyChanged("DefaultCustomerPriceLevelId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable tax-code id. Clearing the DefaultCustomerTaxStatusTaxCode navigation writes
		/// 0 here, not null.
		/// </summary>
		[Column("DefaultCustomerTaxStatusTaxCodeId")]
		[Mapped]
		public int DefaultCustomerTaxStatusTaxCodeId
		{
			get { return _DefaultCustomerTaxStatusTaxCodeId; }
			set
			{
				if (_DefaultCustomerTaxStatusTaxCodeId != value)
				{
					SendPropertyChanging();

					_DefaultCustomerTaxStatusTaxCodeId = value;
					SendPropertyChanged("DefaultCustomerTaxStatusTaxCodeId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultSupplierTaxStatusTaxCodeId")]
		[Mapped]
		public int DefaultSupplierTaxStatusTaxCodeId
		{
			get { return _DefaultSupplierTaxStatusTaxCodeId; }
			set
			{
				if (_DefaultSupplierTaxStatusTaxCodeId != value)
				{
					SendPropertyChanging();

					_DefaultSupplierTaxStatusTaxCodeId = value;
					SendPropertyChanged("DefaultSupplierTaxStatusTaxCodeId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// DefaultCustomerFreightTaxCodeId is the key behind the navigation named TaxCode.
		/// </summary>
		[Column("DefaultCustomerFreightTaxCodeId")]
		[Mapped]
		public int DefaultCustomerFreightTaxCodeId
		{
			get { return _DefaultCustomerFreightTaxCodeId; }
			set
			{
				if (_DefaultCustomerFreightTaxCodeId != value)
				{
					SendPropertyChanging();

					_DefaultCustomerFreightTaxCodeId = value;
					SendPropertyChanged("DefaultCustomerFreightTaxCodeId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[Column("DefaultSupplierFreightTaxCodeId")]
		[Mapped]
		public int DefaultSupplierFreightTaxCodeId
		{
			get { return _DefaultSupplierFreightTaxCodeId; }
			set
			{
				if (_DefaultSupplierFreightTaxCodeId != value)
				{
					SendPropertyChanging();

					_DefaultSupplierFreightTaxCodeId = value;
					SendPropertyChanged("DefaultSupplierFreightTaxCodeId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Nullable profile id. Clearing DefaultSendEmailProfile writes null here.
		/// </summary>
		[Column("DefaultSendEmailProfileId")]
		[Mapped]
		public int? DefaultSendEmailProfileId
		{
			get { return _DefaultSendEmailProfileId; }
			set
			{
				if (_DefaultSendEmailProfileId != value)
				{
					SendPropertyChanging();

					_DefaultSendEmailProfileId = value;
					SendPropertyChanged("DefaultSendEmailProfileId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		


		/// <summary>
		/// A navigation marked [Mapped] but with no [Column]; its key is stored in
		/// DefaultCustomerPriceLevelId.
		/// </summary>
		[Mapped]
		public PFPriceLevel PriceLevel
		{
			get
			{
				// EF Core's ILazyLoader.Load fills the named navigation when it has not been
				// loaded yet. The null-conditional call lets an instance without a loader simply
				// return whatever the field holds.
				_LazyLoader?.Load(this, "PriceLevel");
				// The invoker receives the field after the load attempt, possibly null. What it
				// does is defined by the ILoadInvoker that was supplied.
				_LoadInvoker?.Invoke(_PriceLevel);
				return _PriceLevel;
			}
			// Traced for a move from level A to level B: the guard passes and PropertyChanging
			// fires. The field is nulled, A.CompanyPreferences.Remove(this) runs, the field
			// becomes B and B.CompanyPreferences.Add(this) runs. The id is copied from B's RealId,
			// PropertyChanged("PriceLevel") fires and the change scan runs.
			set
			{
				// The setter reads the raw field, not the getter, so no lazy load runs first. If
				// the old level was never loaded, the field is null and no old collection is
				// updated.
				var previousPriceLevel = _PriceLevel;
				// Reference equality: a different instance that represents the same row is treated
				// as a new value.
				if (!ReferenceEquals(previousPriceLevel, value))
				{
					SendPropertyChanging();

					if (previousPriceLevel != null)
					{
						// The field is cleared before the old level's collection is touched, so
						// this entity no longer points at the old level while it is being removed.
						_PriceLevel = null;
						previousPriceLevel.CompanyPreferences.Remove(this);
					}

					_PriceLevel = value;

					if (value != null)
					{
						value.CompanyPreferences.Add(this);
						// The id field is written directly, so no PropertyChanged event fires for
						// DefaultCustomerPriceLevelId; only PriceLevel is announced. The number is
						// the new level's RealId at the moment of assignment.
						_DefaultCustomerPriceLevelId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the level sets the nullable id to null, not 0.
						_DefaultCustomerPriceLevelId = default(int?);
					}

					SendPropertyChanged("PriceLevel");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Customer tax status tax code: same steps as PriceLevel, but the inverse collection on
		/// the tax code is named Record.
		/// </summary>
		[Mapped]
		public PFTaxCode DefaultCustomerTaxStatusTaxCode
		{
			get
			{
				_LazyLoader?.Load(this, "DefaultCustomerTaxStatusTaxCode");
				_LoadInvoker?.Invoke(_DefaultCustomerTaxStatusTaxCode);
				return _DefaultCustomerTaxStatusTaxCode;
			}
			set
			{
				var previousDefaultCustomerTaxStatusTaxCode = _DefaultCustomerTaxStatusTaxCode;
				if (!ReferenceEquals(previousDefaultCustomerTaxStatusTaxCode, value))
				{
					SendPropertyChanging();

					if (previousDefaultCustomerTaxStatusTaxCode != null)
					{
						_DefaultCustomerTaxStatusTaxCode = null;
						previousDefaultCustomerTaxStatusTaxCode.Record.Remove(this);
					}

					_DefaultCustomerTaxStatusTaxCode = value;

					if (value != null)
					{
						value.Record.Add(this);
						_DefaultCustomerTaxStatusTaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						// The id is a plain int, so clearing the link writes 0. A stored 0 is
						// therefore how a missing tax code shows up in this id.
						_DefaultCustomerTaxStatusTaxCodeId = default(int);
					}

					SendPropertyChanged("DefaultCustomerTaxStatusTaxCode");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Same steps as the customer tax status code, but the inverse collection is
		/// CompanyPreferences_SupplierTaxStatusTaxCode. That keeps supplier links apart from
		/// customer links on the same tax code.
		/// </summary>
		[Mapped]
		public PFTaxCode DefaultSupplierTaxStatusTaxCode
		{
			get
			{
				_LazyLoader?.Load(this, "DefaultSupplierTaxStatusTaxCode");
				_LoadInvoker?.Invoke(_DefaultSupplierTaxStatusTaxCode);
				return _DefaultSupplierTaxStatusTaxCode;
			}
			set
			{
				var previousDefaultSupplierTaxStatusTaxCode = _DefaultSupplierTaxStatusTaxCode;
				if (!ReferenceEquals(previousDefaultSupplierTaxStatusTaxCode, value))
				{
					SendPropertyChanging();

					if (previousDefaultSupplierTaxStatusTaxCode != null)
					{
						_DefaultSupplierTaxStatusTaxCode = null;
						previousDefaultSupplierTaxStatusTaxCode.CompanyPreferences_SupplierTaxStatusTaxCode.Remove(this);
					}

					_DefaultSupplierTaxStatusTaxCode = value;

					if (value != null)
					{
						value.CompanyPreferences_SupplierTaxStatusTaxCode.Add(this);
						_DefaultSupplierTaxStatusTaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						_DefaultSupplierTaxStatusTaxCodeId = default(int);
					}

					SendPropertyChanged("DefaultSupplierTaxStatusTaxCode");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// TaxCode is the customer freight tax-code navigation. Its setter writes
		/// DefaultCustomerFreightTaxCodeId and uses the tax code's CompanyPreferences collection,
		/// but the change event it raises is named "TaxCode".
		/// </summary>
		[Mapped]
		public PFTaxCode TaxCode
		{
			get
			{
				_LazyLoader?.Load(this, "TaxCode");
				_LoadInvoker?.Invoke(_TaxCode);
				return _TaxCode;
			}
			set
			{
				var previousTaxCode = _TaxCode;
				if (!ReferenceEquals(previousTaxCode, value))
				{
					SendPropertyChanging();

					if (previousTaxCode != null)
					{
						_TaxCode = null;
						previousTaxCode.CompanyPreferences.Remove(this);
					}

					_TaxCode = value;

					if (value != null)
					{
						value.CompanyPreferences.Add(this);
						_DefaultCustomerFreightTaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						_DefaultCustomerFreightTaxCodeId = default(int);
					}

					SendPropertyChanged("TaxCode");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Uses the CompanyPreferences_SupplierFreightTaxCode collection. One tax code instance can
		/// be assigned to several of these navigations at once, and each navigation adds or removes
		/// this entity only in its own collection.
		/// </summary>
		[Mapped]
		public PFTaxCode DefaultSupplierFreightTaxCode
		{
			get
			{
				_LazyLoader?.Load(this, "DefaultSupplierFreightTaxCode");
				_LoadInvoker?.Invoke(_DefaultSupplierFreightTaxCode);
				return _DefaultSupplierFreightTaxCode;
			}
			set
			{
				var previousDefaultSupplierFreightTaxCode = _DefaultSupplierFreightTaxCode;
				if (!ReferenceEquals(previousDefaultSupplierFreightTaxCode, value))
				{
					SendPropertyChanging();

					if (previousDefaultSupplierFreightTaxCode != null)
					{
						_DefaultSupplierFreightTaxCode = null;
						previousDefaultSupplierFreightTaxCode.CompanyPreferences_SupplierFreightTaxCode.Remove(this);
					}

					_DefaultSupplierFreightTaxCode = value;

					if (value != null)
					{
						value.CompanyPreferences_SupplierFreightTaxCode.Add(this);
						_DefaultSupplierFreightTaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						_DefaultSupplierFreightTaxCodeId = default(int);
					}

					SendPropertyChanged("DefaultSupplierFreightTaxCode");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Unlike the other navigations, this one has no inverse collection on the profile, and the
		/// field is replaced without a separate clearing step.
		/// </summary>
		[Mapped]
		public PFCompanySendEmailProfile DefaultSendEmailProfile
		{
			get
			{
				_LazyLoader?.Load(this, "DefaultSendEmailProfile");
				_LoadInvoker?.Invoke(_DefaultSendEmailProfile);
				return _DefaultSendEmailProfile;
			}
			set
			{
				if (!ReferenceEquals(_DefaultSendEmailProfile, value))
				{
					SendPropertyChanging();

					_DefaultSendEmailProfile = value;
					// Here PropertyChanged fires before the id field is updated, so a handler that
					// reads DefaultSendEmailProfileId during the event still sees the old id.
					SendPropertyChanged("DefaultSendEmailProfile");

					if (value != null)
					{
						// The id is taken from the profile's RealId and written to the field
						// directly, so no event is raised for DefaultSendEmailProfileId.
						_DefaultSendEmailProfileId = ((IEntityServices)value).RealId;
					}
					else
					{
						_DefaultSendEmailProfileId = default(int?);
					}

					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}


		/// <summary>
		/// Explicit interface member, reachable only through an IEntityServices reference; the
		/// navigation setters use it this way to read a related entity's id. Returns the raw key: 0
		/// when the key was never set or was reset.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}



		/// <summary>
		/// Both events are NonSerialized, so subscribers are not serialized with the entity and a
		/// deserialized copy starts with no listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanging with the shared empty-name arguments, so listeners learn that
		/// something is about to change but not which property. It does nothing when there are no
		/// subscribers. Being virtual, it can be replaced by a subclass for every setter at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds fresh arguments for each call with the exact name passed in. Navigation setters
		/// pass the navigation's name, never the id's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Fills only the slots that are still null, and calls each factory only for a missing
		/// slot. Services passed through the constructor are therefore kept, and a second call
		/// replaces nothing; ClearServices must run first to swap services.
		/// </summary>
		void IEntityServices.SetServices(
			Func<ILazyLoader> lazyLoader,
			Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}

			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}

			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Afterwards getters return raw fields without loading, and setters still raise events but
		/// no longer trigger a change scan. SetServices can attach new services later.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Every mapped setter ends here. With no detector attached the call is a no-op, so changes
		/// made while services are cleared are not reported to the detector when they happen.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes 0 straight into the key field, bypassing the RecordID setter. No events are
		/// raised, no change scan runs, and RealId reports 0 afterwards.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
		
		/// <summary>
		/// A single shared arguments object is reused by every PropertyChanging call. Because it is
		/// static, it is initialized before any instance can raise the event, even though it is
		/// declared at the end of the class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

	}

}
