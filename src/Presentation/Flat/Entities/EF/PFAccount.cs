/*
 * Maps one row of the Account table to an Entity Framework Core entity that raises change
 * notifications and keeps both ends of its relationships in step. Each scalar setter returns at
 * once when the value is unchanged. Otherwise it validates where the column needs it, raises
 * PropertyChanging, stores the field, raises PropertyChanged with the property name and then asks
 * the injected change detector to run. Navigation getters let the lazy loader and the load invoker
 * act before returning the backing field. Reference setters rewrite the matching foreign-key field
 * and the other side's collection, and each child collection is a NotifyingHashSet built with a
 * pair of callbacks that point the child's account property at this account or clear it. The three
 * services arrive through the constructor or SetServices and are dropped by ClearServices; while
 * they are absent, loading and forced change detection are skipped.
 */
using VALNEVIK.Huxley.API;
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Collections.Generic;
using VALNEVIK.Huxley.Utilities.Context;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// The column fields and collections take part in serialization, but the three service fields
	/// and both events are marked NonSerialized, so a deserialized copy starts with no loader, no
	/// invoker, no change detector and no subscribers until SetServices runs again.
	/// </summary>
	[Serializable]
	[Table("Account")]
	public class PFAccount: IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Primary key value. RealId returns it, the reference setters of this class copy another
		/// entity's RealId into their own foreign keys, and ResetEntityId writes zero here directly
		/// without raising any event.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Kept exactly as assigned; the setter only checks that it would fit a decimal column of
		/// precision 19 and scale 3 before storing it.
		/// </summary>
		private decimal _ConversionOpeningBalance;
		/// <summary>
		/// Row-version bytes for the ChangeCtr column; the property is marked Timestamp, so EF Core
		/// treats it as the concurrency token for updates of this row.
		/// </summary>
		private byte[] _ChangeCtr;
		private decimal _ConversionOpeningBalanceForeign;
		private int _AccountNumber;
		/// <summary>
		/// Limited to 255 characters by the StringLength attribute on its property; the setter
		/// itself does not check the length.
		/// </summary>
		private string _Identifier;
		private int _LastCheckNumber;
		private short _ChartLevel;
		private short _AcctType;
		private bool _IsHeader;
		private bool _ReportSubtotal;
		private short _ClassificationForStatementOfCashFlow;
		private string _AccountName;
		private bool _IsVisible;
		private short _SubAcctType;
		private string _AccountDescription;
		private string _AccountantLinkCode;
		private bool _IsSystem;
		private bool _IsImmutable;
		private bool _PostingDisabled;
		/// <summary>
		/// Null means no date is stored; a non-null value must lie inside the SqlDateTime range or
		/// the setter throws.
		/// </summary>
		private DateTime? _LastReconcileDate;
		private bool _DisplayInLocalCurrency;
		private Guid? _UID;
		/// <summary>
		/// Non-nullable, so a freshly built entity holds default(DateTime) here until something
		/// assigns it through the property.
		/// </summary>
		private DateTime _LastModified;
		/// <summary>
		/// Foreign key behind ParentPtrAccount. The ParentPtrAccount setter writes this field
		/// directly, so that path raises no ParentPtr change event.
		/// </summary>
		private int? _ParentPtr;
		/// <summary>
		/// Foreign key behind TaxCode, written directly by the TaxCode setter from the tax code's
		/// RealId or reset to null.
		/// </summary>
		private int? _TaxCodeRecordId;
		/// <summary>
		/// Foreign key behind Currency, written directly by the Currency setter from the currency's
		/// RealId or reset to null.
		/// </summary>
		private int? _ForeignCurrencyId;

		/// <summary>
		/// Parent account in the account tree; the other end of this link is the parent's Record
		/// set.
		/// </summary>
		private PFAccount _ParentPtrAccount;
		/// <summary>
		/// Reference kept in step with the tax code's Account collection by the TaxCode setter.
		/// </summary>
		PFTaxCode _TaxCode;
		/// <summary>
		/// Reference with no matching collection maintained from this side; only the foreign key
		/// follows it.
		/// </summary>
		PFCurrency _Currency;
		/// <summary>
		/// Accounts whose ParentPtrAccount is this account; attach_Record and detach_Record keep
		/// each child's reference matching membership here.
		/// </summary>
		ICollection<PFAccount> _Record;
		/// <summary>
		/// From here on each collection holds child rows of one relationship; most link back
		/// through a property named Account, and the few that use another property are noted on
		/// their fields.
		/// </summary>
		ICollection<PFAccountBalance> _AccountBalance;
		ICollection<PFAccountBalanceForeign> _AccountBalanceForeign;
		ICollection<PFAccountBankDetail> _AccountBankDetail;
		ICollection<PFAccountBudget> _AccountBudget;
		ICollection<PFAccountRegister> _AccountRegister;
		ICollection<PFActivity> _Activity;
		ICollection<PFBankFeedAccount> _BankFeedAccount;
		ICollection<PFBankFeedCategorySuggestionDismissal> _BankFeedCategorySuggestionDismissal;
		ICollection<PFBankFeedRuleAccount> _BankFeedRuleAccount;
		ICollection<PFBankFeedRuleAllocation> _BankFeedRuleAllocation;
		ICollection<PFBusinessEvent> _BusinessEvent;
		ICollection<PFBusinessEventLine> _BusinessEventLine;
		/// <summary>
		/// Same element type as _BusinessEventLine but a separate relationship: lines placed here
		/// have their GainLossAccount set to this account, not their Account.
		/// </summary>
		ICollection<PFBusinessEventLine> _PayBillEventLine;
		ICollection<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
		ICollection<PFBusinessEventTemplate> _BusinessEventTemplate;
		ICollection<PFCompanyDefaultAccount> _CompanyDefaultAccount;
		ICollection<PFCompanySettings> _CompanySettings;
		/// <summary>
		/// Settings rows that use this account as DefaultCustomerAccountRecord, distinct from the
		/// plain CompanySettings set above.
		/// </summary>
		ICollection<PFCompanySettings> _CompanySettings_DefCustomerAccount;
		/// <summary>
		/// Settings rows that use this account as DefaultSupplierAccountRecord.
		/// </summary>
		ICollection<PFCompanySettings> _CompanySettings_DefSupplierAccount;
		/// <summary>
		/// Settings rows that use this account as SuperPaymentAccountRecord.
		/// </summary>
		ICollection<PFCompanySettings> _CompanySettings_SuperPayAccount;
		ICollection<PFCustomerSellingDetails> _CustomerSellingDetails;
		ICollection<PFIdentifierSequence> _IdentifierSequence;
		ICollection<PFEmployeePaymentEventLine> _EmployeePaymentEventLine;
		/// <summary>
		/// Payment event lines that name this account as their ExpenseAccount, as opposed to
		/// _EmployeePaymentEventLine, which uses Account.
		/// </summary>
		ICollection<PFEmployeePaymentEventLine> _EmployeePaymentEventLine_Account1;
		ICollection<PFEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine;
		/// <summary>
		/// Template lines that name this account as their ExpenseAccount.
		/// </summary>
		ICollection<PFEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine_Account1;
		ICollection<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		ICollection<PFInventoryTransaction> _InventoryTransaction;
		/// <summary>
		/// Inventory transactions that name this account as their CostOfSalesAccount.
		/// </summary>
		ICollection<PFInventoryTransaction> _InventoryTransaction_AccountCostOfSales;
		ICollection<PFItem> _Item;
		/// <summary>
		/// Items whose CostOfSalesAccount is this account; _Item_ExpenseAccount and
		/// _Item_IncomeAccount below work the same way through ExpenseAccount and IncomeAccount.
		/// </summary>
		ICollection<PFItem> _Item_CostOfSalesAccount;
		ICollection<PFItem> _Item_ExpenseAccount;
		ICollection<PFItem> _Item_IncomeAccount;
		ICollection<PFJobBalance> _JobBalance;
		ICollection<PFJobBudget> _JobBudget;
		ICollection<PFJobRegister> _JobRegister;
		ICollection<PFJournalLine> _JournalLine;
		ICollection<PFNZGSTReturnOptions> _NZGSTReturnOptions;
		/// <summary>
		/// Return options whose GSTOutputTaxAdjustmentAccount is this account.
		/// </summary>
		ICollection<PFNZGSTReturnOptions> _NZGSTReturnOptions_OutputTaxAccount;
		ICollection<PFPayrollCategory> _PayrollCategory;
		/// <summary>
		/// Payroll categories whose ExpenseAccount is this account.
		/// </summary>
		ICollection<PFPayrollCategory> _PayrollCategory_Account1;
		ICollection<PFPurchaseOrderLine> _PurchaseOrderLine;
		ICollection<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
		ICollection<PFPurchaseQuoteLine> _PurchaseQuoteLine;
		ICollection<PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
		ICollection<PFSaleOrderLine> _SaleOrderLine;
		ICollection<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;
		ICollection<PFSaleQuoteLine> _SaleQuoteLine;
		ICollection<PFSaleQuoteLineTemplate> _SaleQuoteLineTemplate;
		ICollection<PFSupplierBuyingDetails> _SupplierBuyingDetails;
		ICollection<PFTaxCodeCollectedAccount> _TaxCodeCollectedAccount;
		ICollection<PFTaxCodePaidAccount> _TaxCodePaidAccount;
		ICollection<PFTaxTransactionComponent> _TaxTransactionComponent;
		ICollection<PFCategoryRegister> _CategoryRegister;
		ICollection<PFCategoryBalance> _CategoryBalance;

		/// <summary>
		/// EF Core lazy loader; when present, every navigation getter asks it to load that
		/// navigation by name before returning the field.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		/// <summary>
		/// Invoked with the current navigation value in each navigation getter just before that
		/// value is returned; skipped when null.
		/// </summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// Run by IEntityServices.ForceDetectChanges after every property write; the constructors
		/// never set it, so it stays null until SetServices supplies one.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Gives every collection navigation a NotifyingHashSet so the collection getters never
		/// return null on a fresh entity, even before any service is attached.
		/// </summary>
		public PFAccount()
		{
			// References start empty; they gain a value only through their setters or through lazy
			// loading in their getters.
			_ParentPtrAccount = null;
			_TaxCode = null;
			_Currency = null;
			// Each set receives this account as owner plus the attach and detach callbacks for its
			// relationship; the callbacks are what rewrite the child's account reference.
			_Record = new NotifyingHashSet<PFAccount>(this, attach_Record, detach_Record);
			_AccountBalance = new NotifyingHashSet<PFAccountBalance>(this, attach_AccountBalance, detach_AccountBalance);
			_AccountBalanceForeign = new NotifyingHashSet<PFAccountBalanceForeign>(this, attach_AccountBalanceForeign, detach_AccountBalanceForeign);
			_AccountBankDetail = new NotifyingHashSet<PFAccountBankDetail>(this, attach_AccountBankDetail, detach_AccountBankDetail);
			_AccountBudget = new NotifyingHashSet<PFAccountBudget>(this, attach_AccountBudget, detach_AccountBudget);
			_AccountRegister = new NotifyingHashSet<PFAccountRegister>(this, attach_AccountRegister, detach_AccountRegister);
			_Activity = new NotifyingHashSet<PFActivity>(this, attach_Activity, detach_Activity);
			_BankFeedAccount = new NotifyingHashSet<PFBankFeedAccount>(this, attach_BankFeedAccount, detach_BankFeedAccount);
			_BankFeedCategorySuggestionDismissal = new NotifyingHashSet<PFBankFeedCategorySuggestionDismissal>(this, attach_BankFeedCategorySuggestionDismissal, detach_BankFeedCategorySuggestionDismissal);
			_BankFeedRuleAccount = new NotifyingHashSet<PFBankFeedRuleAccount>(this, attach_BankFeedRuleAccount, detach_BankFeedRuleAccount);
			_BankFeedRuleAllocation = new NotifyingHashSet<PFBankFeedRuleAllocation>(this, attach_BankFeedRuleAllocation, detach_BankFeedRuleAllocation);
			_BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
			_BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
			_PayBillEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_PayBillEventLine, detach_PayBillEventLine);
			_BusinessEventLineTemplate = new NotifyingHashSet<PFBusinessEventLineTemplate>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
			_BusinessEventTemplate = new NotifyingHashSet<PFBusinessEventTemplate>(this, attach_BusinessEventTemplate, detach_BusinessEventTemplate);
			_CompanyDefaultAccount = new NotifyingHashSet<PFCompanyDefaultAccount>(this, attach_CompanyDefaultAccount, detach_CompanyDefaultAccount);
			_CompanySettings = new NotifyingHashSet<PFCompanySettings>(this, attach_CompanySettings, detach_CompanySettings);
			_CompanySettings_DefCustomerAccount = new NotifyingHashSet<PFCompanySettings>(this, attach_CompanySettings_DefCustomerAccount, detach_CompanySettings_DefCustomerAccount);
			_CompanySettings_DefSupplierAccount = new NotifyingHashSet<PFCompanySettings>(this, attach_CompanySettings_DefSupplierAccount, detach_CompanySettings_DefSupplierAccount);
			_CompanySettings_SuperPayAccount = new NotifyingHashSet<PFCompanySettings>(this, attach_CompanySettings_SuperPayAccount, detach_CompanySettings_SuperPayAccount);
			_CustomerSellingDetails = new NotifyingHashSet<PFCustomerSellingDetails>(this, attach_CustomerSellingDetails, detach_CustomerSellingDetails);
			_IdentifierSequence = new NotifyingHashSet<PFIdentifierSequence>(this, attach_IdentifierSequence, detach_IdentifierSequence);
			_EmployeePaymentEventLine = new NotifyingHashSet<PFEmployeePaymentEventLine>(this, attach_EmployeePaymentEventLine, detach_EmployeePaymentEventLine);
			_EmployeePaymentEventLine_Account1 = new NotifyingHashSet<PFEmployeePaymentEventLine>(this, attach_EmployeePaymentEventLine_Account1, detach_EmployeePaymentEventLine_Account1);
			_EmployeePaymentTemplateLine = new NotifyingHashSet<PFEmployeePaymentTemplateLine>(this, attach_EmployeePaymentTemplateLine, detach_EmployeePaymentTemplateLine);
			_EmployeePaymentTemplateLine_Account1 = new NotifyingHashSet<PFEmployeePaymentTemplateLine>(this, attach_EmployeePaymentTemplateLine_Account1, detach_EmployeePaymentTemplateLine_Account1);
			_EmployeePayrollDetails = new NotifyingHashSet<PFEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
			_InventoryTransaction = new NotifyingHashSet<PFInventoryTransaction>(this, attach_InventoryTransaction, detach_InventoryTransaction);
			_InventoryTransaction_AccountCostOfSales = new NotifyingHashSet<PFInventoryTransaction>(this, attach_InventoryTransaction_AccountCostOfSales, detach_InventoryTransaction_AccountCostOfSales);
			_Item = new NotifyingHashSet<PFItem>(this, attach_Item, detach_Item);
			_Item_CostOfSalesAccount = new NotifyingHashSet<PFItem>(this, attach_Item_CostOfSalesAccount, detach_Item_CostOfSalesAccount);
			_Item_ExpenseAccount = new NotifyingHashSet<PFItem>(this, attach_Item_ExpenseAccount, detach_Item_ExpenseAccount);
			_Item_IncomeAccount = new NotifyingHashSet<PFItem>(this, attach_Item_IncomeAccount, detach_Item_IncomeAccount);
			_JobBalance = new NotifyingHashSet<PFJobBalance>(this, attach_JobBalance, detach_JobBalance);
			_JobBudget = new NotifyingHashSet<PFJobBudget>(this, attach_JobBudget, detach_JobBudget);
			_JobRegister = new NotifyingHashSet<PFJobRegister>(this, attach_JobRegister, detach_JobRegister);
			_JournalLine = new NotifyingHashSet<PFJournalLine>(this, attach_JournalLine, detach_JournalLine);
			_NZGSTReturnOptions = new NotifyingHashSet<PFNZGSTReturnOptions>(this, attach_NZGSTReturnOptions, detach_NZGSTReturnOptions);
			_NZGSTReturnOptions_OutputTaxAccount = new NotifyingHashSet<PFNZGSTReturnOptions>(this, attach_NZGSTReturnOptions_OutputTaxAccount, detach_NZGSTReturnOptions_OutputTaxAccount);
			_PayrollCategory = new NotifyingHashSet<PFPayrollCategory>(this, attach_PayrollCategory, detach_PayrollCategory);
			_PayrollCategory_Account1 = new NotifyingHashSet<PFPayrollCategory>(this, attach_PayrollCategory_Account1, detach_PayrollCategory_Account1);
			_PurchaseOrderLine = new NotifyingHashSet<PFPurchaseOrderLine>(this, attach_PurchaseOrderLine, detach_PurchaseOrderLine);
			_PurchaseOrderLineTemplate = new NotifyingHashSet<PFPurchaseOrderLineTemplate>(this, attach_PurchaseOrderLineTemplate, detach_PurchaseOrderLineTemplate);
			_PurchaseQuoteLine = new NotifyingHashSet<PFPurchaseQuoteLine>(this, attach_PurchaseQuoteLine, detach_PurchaseQuoteLine);
			_PurchaseQuoteLineTemplate = new NotifyingHashSet<PFPurchaseQuoteLineTemplate>(this, attach_PurchaseQuoteLineTemplate, detach_PurchaseQuoteLineTemplate);
			_SaleOrderLine = new NotifyingHashSet<PFSaleOrderLine>(this, attach_SaleOrderLine, detach_SaleOrderLine);
			_SaleOrderLineTemplate = new NotifyingHashSet<PFSaleOrderLineTemplate>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
			_SaleQuoteLine = new NotifyingHashSet<PFSaleQuoteLine>(this, attach_SaleQuoteLine, detach_SaleQuoteLine);
			_SaleQuoteLineTemplate = new NotifyingHashSet<PFSaleQuoteLineTemplate>(this, attach_SaleQuoteLineTemplate, detach_SaleQuoteLineTemplate);
			_SupplierBuyingDetails = new NotifyingHashSet<PFSupplierBuyingDetails>(this, attach_SupplierBuyingDetails, detach_SupplierBuyingDetails);
			_TaxCodeCollectedAccount = new NotifyingHashSet<PFTaxCodeCollectedAccount>(this, attach_TaxCodeCollectedAccount, detach_TaxCodeCollectedAccount);
			_TaxCodePaidAccount = new NotifyingHashSet<PFTaxCodePaidAccount>(this, attach_TaxCodePaidAccount, detach_TaxCodePaidAccount);
			_TaxTransactionComponent = new NotifyingHashSet<PFTaxTransactionComponent>(this, attach_TaxTransactionComponent, detach_TaxTransactionComponent);
			_CategoryRegister = new NotifyingHashSet<PFCategoryRegister>(this, attach_CategoryRegister, detach_CategoryRegister);
			_CategoryBalance = new NotifyingHashSet<PFCategoryBalance>(this, attach_CategoryBalance, detach_CategoryBalance);
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so all collections exist before the
		/// services are stored; the change detector is still left null here.
		/// </summary>
		public PFAccount(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// Stored as given, including null, in which case navigation getters simply return
			// their fields without loading.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

/// <summary>
/// Primary key. Changing it does not touch foreign keys already copied from it, for example the
/// ParentPtr another account took from this RealId when this account became its parent.
/// </summary>
[Column("RecordID"), Key]
[Mapped]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Unchanged values return here, so assigning the same value raises no events and
				// triggers no change detection.
				if(_RecordID != value)
				{
					// PropertyChanging goes out before the field is written and PropertyChanged
					// after, so listeners see the old value first and the new one second.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Maps to a decimal column; the setter rejects values that cannot be expressed with precision 19
/// and scale 3.
/// </summary>
[Column("ConversionOpeningBalance")]
[Mapped]
		public decimal ConversionOpeningBalance
		{
			get
			{
				return _ConversionOpeningBalance;
			}
			set
			{
				if(_ConversionOpeningBalance != value)
				{
					// The converted SqlDecimal is thrown away; the call only tests fit. Precision
					// 19 with scale 3 leaves 16 integer digits, so 1234567890123456m passes while
					// 12345678901234567m, with 17, does not.
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
					}
					catch (Exception exception)
					{
						// Any conversion failure becomes a HuxleyDataException with the
						// SqlTypeMismatch code and the original exception as its cause.
						throw new HuxleyDataException(ExceptionCodes.SqlTypeMismatch, exception);
					}
					// Reached only after the check passes, so a rejected value leaves the field
					// unchanged and raises no events.
					SendPropertyChanging();
					_ConversionOpeningBalance = value;
					SendPropertyChanged("ConversionOpeningBalance");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Concurrency column; a value assigned here replaces the bytes EF Core compares against the
/// database row when saving.
/// </summary>
[Column("ChangeCtr"), Timestamp]
[Mapped]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Arrays compare by reference, so assigning a new array with the same bytes still
				// counts as a change and raises both events.
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Foreign-currency counterpart of ConversionOpeningBalance, guarded by the same precision 19,
/// scale 3 test and the same exception code.
/// </summary>
[Column("ConversionOpeningBalanceForeign")]
[Mapped]
		public decimal ConversionOpeningBalanceForeign
		{
			get
			{
				return _ConversionOpeningBalanceForeign;
			}
			set
			{
				if(_ConversionOpeningBalanceForeign != value)
				{
					try
					{
						// Same fit test as above; for example 0.001m fits, and the setter stores
						// the value exactly as passed.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
					}
					catch (Exception exception)
					{
						throw new HuxleyDataException(ExceptionCodes.SqlTypeMismatch, exception);
					}
					SendPropertyChanging();
					_ConversionOpeningBalanceForeign = value;
					SendPropertyChanged("ConversionOpeningBalanceForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Plain integer column; any int is accepted and only an unchanged value is skipped.
/// </summary>
[Column("AccountNumber")]
[Mapped]
		public int AccountNumber
		{
			get
			{
				return _AccountNumber;
			}
			set
			{
				if(_AccountNumber != value)
				{
					SendPropertyChanging();
					_AccountNumber = value;
					SendPropertyChanged("AccountNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// The 255-character limit is declared only as an attribute; a longer string is stored by this
/// setter and fails only where that attribute is enforced.
/// </summary>
[Column("Identifier"), StringLength(255)]
[Mapped]
		public string Identifier
		{
			get
			{
				return _Identifier;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string built
				// elsewhere is treated as no change.
				if(_Identifier != value)
				{
					SendPropertyChanging();
					_Identifier = value;
					SendPropertyChanged("Identifier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Plain integer column with no range check in the setter.
/// </summary>
[Column("LastCheckNumber")]
[Mapped]
		public int LastCheckNumber
		{
			get
			{
				return _LastCheckNumber;
			}
			set
			{
				if(_LastCheckNumber != value)
				{
					SendPropertyChanging();
					_LastCheckNumber = value;
					SendPropertyChanged("LastCheckNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Short column stored as assigned; the setter places no bounds on the level.
/// </summary>
[Column("ChartLevel")]
[Mapped]
		public short ChartLevel
		{
			get
			{
				return _ChartLevel;
			}
			set
			{
				if(_ChartLevel != value)
				{
					SendPropertyChanging();
					_ChartLevel = value;
					SendPropertyChanged("ChartLevel");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Short code stored as assigned; no set of allowed values is checked here.
/// </summary>
[Column("AcctType")]
[Mapped]
		public short AcctType
		{
			get
			{
				return _AcctType;
			}
			set
			{
				if(_AcctType != value)
				{
					SendPropertyChanging();
					_AcctType = value;
					SendPropertyChanged("AcctType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Bit column; the setter follows the same guard, notify, store, notify, detect order as the other
/// scalar properties.
/// </summary>
[Column("IsHeader")]
[Mapped]
		public bool IsHeader
		{
			get
			{
				return _IsHeader;
			}
			set
			{
				if(_IsHeader != value)
				{
					SendPropertyChanging();
					_IsHeader = value;
					SendPropertyChanged("IsHeader");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

[Column("ReportSubtotal")]
[Mapped]
		public bool ReportSubtotal
		{
			get
			{
				return _ReportSubtotal;
			}
			set
			{
				if(_ReportSubtotal != value)
				{
					SendPropertyChanging();
					_ReportSubtotal = value;
					SendPropertyChanged("ReportSubtotal");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Short code stored as assigned; the setter does not validate it.
/// </summary>
[Column("ClassificationForStatementOfCashFlow")]
[Mapped]
		public short ClassificationForStatementOfCashFlow
		{
			get
			{
				return _ClassificationForStatementOfCashFlow;
			}
			set
			{
				if(_ClassificationForStatementOfCashFlow != value)
				{
					SendPropertyChanging();
					_ClassificationForStatementOfCashFlow = value;
					SendPropertyChanged("ClassificationForStatementOfCashFlow");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Limited to 255 characters by attribute only, like Identifier.
/// </summary>
[Column("AccountName"), StringLength(255)]
[Mapped]
		public string AccountName
		{
			get
			{
				return _AccountName;
			}
			set
			{
				if(_AccountName != value)
				{
					SendPropertyChanging();
					_AccountName = value;
					SendPropertyChanged("AccountName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

[Column("IsVisible")]
[Mapped]
		public bool IsVisible
		{
			get
			{
				return _IsVisible;
			}
			set
			{
				if(_IsVisible != value)
				{
					SendPropertyChanging();
					_IsVisible = value;
					SendPropertyChanged("IsVisible");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

[Column("SubAcctType")]
[Mapped]
		public short SubAcctType
		{
			get
			{
				return _SubAcctType;
			}
			set
			{
				if(_SubAcctType != value)
				{
					SendPropertyChanging();
					_SubAcctType = value;
					SendPropertyChanged("SubAcctType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Up to 4000 characters by attribute; the setter does not check length.
/// </summary>
[Column("AccountDescription"), StringLength(4000)]
[Mapped]
		public string AccountDescription
		{
			get
			{
				return _AccountDescription;
			}
			set
			{
				if(_AccountDescription != value)
				{
					SendPropertyChanging();
					_AccountDescription = value;
					SendPropertyChanged("AccountDescription");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Up to 255 characters by attribute; stored as assigned.
/// </summary>
[Column("AccountantLinkCode"), StringLength(255)]
[Mapped]
		public string AccountantLinkCode
		{
			get
			{
				return _AccountantLinkCode;
			}
			set
			{
				if(_AccountantLinkCode != value)
				{
					SendPropertyChanging();
					_AccountantLinkCode = value;
					SendPropertyChanged("AccountantLinkCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

[Column("IsSystem")]
[Mapped]
		public bool IsSystem
		{
			get
			{
				return _IsSystem;
			}
			set
			{
				if(_IsSystem != value)
				{
					SendPropertyChanging();
					_IsSystem = value;
					SendPropertyChanged("IsSystem");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

[Column("IsImmutable")]
[Mapped]
		public bool IsImmutable
		{
			get
			{
				return _IsImmutable;
			}
			set
			{
				if(_IsImmutable != value)
				{
					SendPropertyChanging();
					_IsImmutable = value;
					SendPropertyChanged("IsImmutable");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

[Column("PostingDisabled")]
[Mapped]
		public bool PostingDisabled
		{
			get
			{
				return _PostingDisabled;
			}
			set
			{
				if(_PostingDisabled != value)
				{
					SendPropertyChanging();
					_PostingDisabled = value;
					SendPropertyChanged("PostingDisabled");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Declared as a datetime column, whose range is that of SqlDateTime, so the setter refuses values
/// outside it before anything changes.
/// </summary>
[Column("LastReconcileDate", TypeName = "datetime")]
[Mapped]
		public DateTime? LastReconcileDate
		{
			get
			{
				return _LastReconcileDate;
			}
			set
			{
				if(_LastReconcileDate != value)
				{
					// Null skips the range check. A non-null default(DateTime) lies below
					// SqlDateTime.MinValue and is rejected.
					if (value.HasValue && (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value))
					{
						// The rejected value is passed along as a message argument so the
						// exception reports what was assigned.
						throw new HuxleyDataException(ExceptionCodes.SqlTypeMismatch, "Invalid Date", new object[]{value});
					}
					SendPropertyChanging();
					_LastReconcileDate = value;
					SendPropertyChanged("LastReconcileDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

[Column("DisplayInLocalCurrency")]
[Mapped]
		public bool DisplayInLocalCurrency
		{
			get
			{
				return _DisplayInLocalCurrency;
			}
			set
			{
				if(_DisplayInLocalCurrency != value)
				{
					SendPropertyChanging();
					_DisplayInLocalCurrency = value;
					SendPropertyChanged("DisplayInLocalCurrency");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Nullable Guid; lifted comparison treats null and a value as different, so switching between them
/// raises both events.
/// </summary>
[Column("UID")]
[Mapped]
		public Guid? UID
		{
			get
			{
				return _UID;
			}
			set
			{
				if(_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Non-nullable datetime column with the same range rule as LastReconcileDate, but with no null
/// case to skip the check.
/// </summary>
[Column("LastModified", TypeName = "datetime")]
[Mapped]
		public DateTime LastModified
		{
			get
			{
				return _LastModified;
			}
			set
			{
				if(_LastModified != value)
				{
					// For example, assigning default(DateTime) throws here, because it falls below
					// SqlDateTime.MinValue.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.SqlTypeMismatch, "Invalid Date", new object[]{value});
					}
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Writing this key directly neither updates ParentPtrAccount nor moves the entity between parents'
/// Record sets; only the navigation setter keeps those in step.
/// </summary>
[Column("ParentPtr")]
[Mapped]
		public int? ParentPtr
		{
			get
			{
				return _ParentPtr;
			}
			set
			{
				if(_ParentPtr != value)
				{
					SendPropertyChanging();
					_ParentPtr = value;
					SendPropertyChanged("ParentPtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Setting the key here leaves the TaxCode reference and the tax code's Account collection as they
/// were.
/// </summary>
[Column("TaxCodeRecordId")]
[Mapped]
		public int? TaxCodeRecordId
		{
			get
			{
				return _TaxCodeRecordId;
			}
			set
			{
				if(_TaxCodeRecordId != value)
				{
					SendPropertyChanging();
					_TaxCodeRecordId = value;
					SendPropertyChanged("TaxCodeRecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Setting the key here leaves the Currency reference as it was.
/// </summary>
[Column("ForeignCurrencyId")]
[Mapped]
		public int? ForeignCurrencyId
		{
			get
			{
				return _ForeignCurrencyId;
			}
			set
			{
				if(_ForeignCurrencyId != value)
				{
					SendPropertyChanging();
					_ForeignCurrencyId = value;
					SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Navigation to the parent account, kept consistent with ParentPtr and with the parent's Record
/// set by the setter below.
/// </summary>
[Mapped]
		public PFAccount ParentPtrAccount
		{
			get
			{
				// Copied to a local so a concurrent ClearServices between the null test and the
				// call cannot cause a null dereference.
				var lazyLoader = _LazyLoader;
				// The string must match the property name exactly; EF Core's ILazyLoader loads the
				// named navigation if it has not been loaded yet, so renaming the property
				// requires changing this string.
				lazyLoader?.Load(this, "ParentPtrAccount");
				var loadInvoker = _LoadInvoker;
				// Given the field as it stands after loading, which may still be null.
				loadInvoker?.Invoke(_ParentPtrAccount);
				return _ParentPtrAccount;
			}
			// A real change unlinks the old parent, links the new one and rewrites ParentPtr;
			// assigning the current parent does nothing.
			set
			{
				var oldValue = _ParentPtrAccount;
				if (oldValue != value)
				{
					SendPropertyChanging();
					// The field is cleared before the old parent's set is changed, so if the
					// removal leads to detach_Record and back into this setter with null, the
					// equality test finds nothing left to do.
					if (oldValue != null)
					{
						_ParentPtrAccount = null;
						oldValue.Record.Remove(this);
					}
					// Stored before the add, so if adding to the new parent's set calls
					// attach_Record and re-enters this setter with the same parent, the equality
					// test ends the cycle.
					_ParentPtrAccount = value;
					if (value != null)
					{
						value.Record.Add(this);
						// The key comes from the parent's RealId, its RecordID. A parent not yet
						// saved with RecordID 0 gives ParentPtr 0, and a later change of that
						// parent's RecordID is not copied here.
						_ParentPtr = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the parent leaves the key null as well, so the two never
						// disagree after this setter.
						_ParentPtr = default(int?);
					}
					// Only the ParentPtrAccount name is announced; listeners bound to ParentPtr
					// receive no event for the key change made above.
					SendPropertyChanged("ParentPtrAccount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Navigation to the tax code; this account is moved between tax codes' Account collections in the
/// same way ParentPtrAccount moves it between Record sets.
/// </summary>
[Mapped]
		public PFTaxCode TaxCode
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "TaxCode");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_TaxCode);
				return _TaxCode;
			}
			set
			{
				var oldValue = _TaxCode;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_TaxCode = null;
						// Field cleared before removal for the same re-entrancy reason as in
						// ParentPtrAccount.
						oldValue.Account.Remove(this);
					}
					_TaxCode = value;
					if (value != null)
					{
						value.Account.Add(this);
						// Key copied from the tax code's RealId; a tax code not yet saved with id
						// 0 gives TaxCodeRecordId 0.
						_TaxCodeRecordId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TaxCodeRecordId = default(int?);
					}
					SendPropertyChanged("TaxCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Navigation to the currency; unlike the other two references it keeps no collection on the
/// currency in step, only the foreign key.
/// </summary>
[Mapped]
		public PFCurrency Currency
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "Currency");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				if (_Currency != value)
				{
					SendPropertyChanging();
					_Currency = value;
					// Here PropertyChanged is raised before the key is rewritten, so a handler
					// that reads ForeignCurrencyId during the event still sees the previous key.
					SendPropertyChanged("Currency");
					if (value != null)
					{
						// Key taken from the currency's RealId, or set to null below when the
						// currency is cleared.
						_ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ForeignCurrencyId = default(int?);
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>
/// Child accounts of this account, loaded lazily on first read when a loader is present.
/// </summary>
[Mapped]
		public ICollection<PFAccount> Record
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "Record");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_Record);
				return _Record;
			}
			// Replacing a collection is not guarded by an equality test and raises no
			// property-change events; only the change detector runs.
			set
			{
				// A replacement that is a NotifyingHashSet is handed this entity's services on the
				// next line; any other ICollection is stored without them.
				_Record = value;
				(value as NotifyingHashSet<PFAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Balance rows linked through their Account property by attach_AccountBalance and
/// detach_AccountBalance.
/// </summary>
[Mapped]
		public ICollection<PFAccountBalance> AccountBalance
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "AccountBalance");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_AccountBalance);
				return _AccountBalance;
			}
			set
			{
				_AccountBalance = value;
				(value as NotifyingHashSet<PFAccountBalance>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Foreign-currency balance rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFAccountBalanceForeign> AccountBalanceForeign
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "AccountBalanceForeign");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_AccountBalanceForeign);
				return _AccountBalanceForeign;
			}
			set
			{
				_AccountBalanceForeign = value;
				(value as NotifyingHashSet<PFAccountBalanceForeign>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Bank detail rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFAccountBankDetail> AccountBankDetail
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "AccountBankDetail");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_AccountBankDetail);
				return _AccountBankDetail;
			}
			set
			{
				_AccountBankDetail = value;
				(value as NotifyingHashSet<PFAccountBankDetail>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Budget rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFAccountBudget> AccountBudget
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "AccountBudget");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_AccountBudget);
				return _AccountBudget;
			}
			set
			{
				_AccountBudget = value;
				(value as NotifyingHashSet<PFAccountBudget>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Register rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFAccountRegister> AccountRegister
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "AccountRegister");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_AccountRegister);
				return _AccountRegister;
			}
			set
			{
				_AccountRegister = value;
				(value as NotifyingHashSet<PFAccountRegister>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Activity rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFActivity> Activity
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "Activity");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_Activity);
				return _Activity;
			}
			set
			{
				_Activity = value;
				(value as NotifyingHashSet<PFActivity>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Bank-feed account rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFBankFeedAccount> BankFeedAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "BankFeedAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_BankFeedAccount);
				return _BankFeedAccount;
			}
			set
			{
				_BankFeedAccount = value;
				(value as NotifyingHashSet<PFBankFeedAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Dismissal rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFBankFeedCategorySuggestionDismissal> BankFeedCategorySuggestionDismissal
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "BankFeedCategorySuggestionDismissal");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_BankFeedCategorySuggestionDismissal);
				return _BankFeedCategorySuggestionDismissal;
			}
			set
			{
				_BankFeedCategorySuggestionDismissal = value;
				(value as NotifyingHashSet<PFBankFeedCategorySuggestionDismissal>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFBankFeedRuleAccount> BankFeedRuleAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "BankFeedRuleAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_BankFeedRuleAccount);
				return _BankFeedRuleAccount;
			}
			set
			{
				_BankFeedRuleAccount = value;
				(value as NotifyingHashSet<PFBankFeedRuleAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Rule allocation rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFBankFeedRuleAllocation> BankFeedRuleAllocation
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "BankFeedRuleAllocation");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_BankFeedRuleAllocation);
				return _BankFeedRuleAllocation;
			}
			set
			{
				_BankFeedRuleAllocation = value;
				(value as NotifyingHashSet<PFBankFeedRuleAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Business events whose Account is this account.
/// </summary>
[Mapped]
		public ICollection<PFBusinessEvent> BusinessEvent
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "BusinessEvent");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				_BusinessEvent = value;
				(value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Event lines whose Account is this account; lines whose GainLossAccount is this account are in
/// PayBillEventLine instead.
/// </summary>
[Mapped]
		public ICollection<PFBusinessEventLine> BusinessEventLine
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "BusinessEventLine");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_BusinessEventLine);
				return _BusinessEventLine;
			}
			set
			{
				_BusinessEventLine = value;
				(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Event lines whose GainLossAccount is this account. One line can appear in both this set and
/// BusinessEventLine when both of its properties name this account.
/// </summary>
[Mapped]
		public ICollection<PFBusinessEventLine> PayBillEventLine
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "PayBillEventLine");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_PayBillEventLine);
				return _PayBillEventLine;
			}
			set
			{
				_PayBillEventLine = value;
				(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFBusinessEventLineTemplate> BusinessEventLineTemplate
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "BusinessEventLineTemplate");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_BusinessEventLineTemplate);
				return _BusinessEventLineTemplate;
			}
			set
			{
				_BusinessEventLineTemplate = value;
				(value as NotifyingHashSet<PFBusinessEventLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFBusinessEventTemplate> BusinessEventTemplate
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "BusinessEventTemplate");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_BusinessEventTemplate);
				return _BusinessEventTemplate;
			}
			set
			{
				_BusinessEventTemplate = value;
				(value as NotifyingHashSet<PFBusinessEventTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Default-account rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFCompanyDefaultAccount> CompanyDefaultAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "CompanyDefaultAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_CompanyDefaultAccount);
				return _CompanyDefaultAccount;
			}
			set
			{
				_CompanyDefaultAccount = value;
				(value as NotifyingHashSet<PFCompanyDefaultAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Settings rows linked through their Account property; the three sets that follow hold the same
/// type linked through other properties.
/// </summary>
[Mapped]
		public ICollection<PFCompanySettings> CompanySettings
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "CompanySettings");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_CompanySettings);
				return _CompanySettings;
			}
			set
			{
				_CompanySettings = value;
				(value as NotifyingHashSet<PFCompanySettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Loaded under its own navigation name, so it is read independently of CompanySettings even though
/// both hold settings rows.
/// </summary>
[Mapped]
		public ICollection<PFCompanySettings> CompanySettings_DefCustomerAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "CompanySettings_DefCustomerAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_CompanySettings_DefCustomerAccount);
				return _CompanySettings_DefCustomerAccount;
			}
			set
			{
				_CompanySettings_DefCustomerAccount = value;
				(value as NotifyingHashSet<PFCompanySettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFCompanySettings> CompanySettings_DefSupplierAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "CompanySettings_DefSupplierAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_CompanySettings_DefSupplierAccount);
				return _CompanySettings_DefSupplierAccount;
			}
			set
			{
				_CompanySettings_DefSupplierAccount = value;
				(value as NotifyingHashSet<PFCompanySettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFCompanySettings> CompanySettings_SuperPayAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "CompanySettings_SuperPayAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_CompanySettings_SuperPayAccount);
				return _CompanySettings_SuperPayAccount;
			}
			set
			{
				_CompanySettings_SuperPayAccount = value;
				(value as NotifyingHashSet<PFCompanySettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFCustomerSellingDetails> CustomerSellingDetails
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "CustomerSellingDetails");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_CustomerSellingDetails);
				return _CustomerSellingDetails;
			}
			set
			{
				_CustomerSellingDetails = value;
				(value as NotifyingHashSet<PFCustomerSellingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Identifier sequence rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFIdentifierSequence> IdentifierSequence
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "IdentifierSequence");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_IdentifierSequence);
				return _IdentifierSequence;
			}
			set
			{
				_IdentifierSequence = value;
				(value as NotifyingHashSet<PFIdentifierSequence>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFEmployeePaymentEventLine> EmployeePaymentEventLine
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "EmployeePaymentEventLine");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_EmployeePaymentEventLine);
				return _EmployeePaymentEventLine;
			}
			set
			{
				_EmployeePaymentEventLine = value;
				(value as NotifyingHashSet<PFEmployeePaymentEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Payment event lines whose ExpenseAccount is this account.
/// </summary>
[Mapped]
		public ICollection<PFEmployeePaymentEventLine> EmployeePaymentEventLine_Account1
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "EmployeePaymentEventLine_Account1");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_EmployeePaymentEventLine_Account1);
				return _EmployeePaymentEventLine_Account1;
			}
			set
			{
				_EmployeePaymentEventLine_Account1 = value;
				(value as NotifyingHashSet<PFEmployeePaymentEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "EmployeePaymentTemplateLine");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_EmployeePaymentTemplateLine);
				return _EmployeePaymentTemplateLine;
			}
			set
			{
				_EmployeePaymentTemplateLine = value;
				(value as NotifyingHashSet<PFEmployeePaymentTemplateLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Template lines whose ExpenseAccount is this account.
/// </summary>
[Mapped]
		public ICollection<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine_Account1
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "EmployeePaymentTemplateLine_Account1");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_EmployeePaymentTemplateLine_Account1);
				return _EmployeePaymentTemplateLine_Account1;
			}
			set
			{
				_EmployeePaymentTemplateLine_Account1 = value;
				(value as NotifyingHashSet<PFEmployeePaymentTemplateLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "EmployeePayrollDetails");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_EmployeePayrollDetails);
				return _EmployeePayrollDetails;
			}
			set
			{
				_EmployeePayrollDetails = value;
				(value as NotifyingHashSet<PFEmployeePayrollDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFInventoryTransaction> InventoryTransaction
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "InventoryTransaction");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_InventoryTransaction);
				return _InventoryTransaction;
			}
			set
			{
				_InventoryTransaction = value;
				(value as NotifyingHashSet<PFInventoryTransaction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Inventory transactions whose CostOfSalesAccount is this account.
/// </summary>
[Mapped]
		public ICollection<PFInventoryTransaction> InventoryTransaction_AccountCostOfSales
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "InventoryTransaction_AccountCostOfSales");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_InventoryTransaction_AccountCostOfSales);
				return _InventoryTransaction_AccountCostOfSales;
			}
			set
			{
				_InventoryTransaction_AccountCostOfSales = value;
				(value as NotifyingHashSet<PFInventoryTransaction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Items whose Account is this account; the three sets that follow link items through their
/// cost-of-sales, expense and income account properties.
/// </summary>
[Mapped]
		public ICollection<PFItem> Item
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "Item");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_Item);
				return _Item;
			}
			set
			{
				_Item = value;
				(value as NotifyingHashSet<PFItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFItem> Item_CostOfSalesAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "Item_CostOfSalesAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_Item_CostOfSalesAccount);
				return _Item_CostOfSalesAccount;
			}
			set
			{
				_Item_CostOfSalesAccount = value;
				(value as NotifyingHashSet<PFItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFItem> Item_ExpenseAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "Item_ExpenseAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_Item_ExpenseAccount);
				return _Item_ExpenseAccount;
			}
			set
			{
				_Item_ExpenseAccount = value;
				(value as NotifyingHashSet<PFItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFItem> Item_IncomeAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "Item_IncomeAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_Item_IncomeAccount);
				return _Item_IncomeAccount;
			}
			set
			{
				_Item_IncomeAccount = value;
				(value as NotifyingHashSet<PFItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFJobBalance> JobBalance
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "JobBalance");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_JobBalance);
				return _JobBalance;
			}
			set
			{
				_JobBalance = value;
				(value as NotifyingHashSet<PFJobBalance>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFJobBudget> JobBudget
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "JobBudget");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_JobBudget);
				return _JobBudget;
			}
			set
			{
				_JobBudget = value;
				(value as NotifyingHashSet<PFJobBudget>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFJobRegister> JobRegister
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "JobRegister");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_JobRegister);
				return _JobRegister;
			}
			set
			{
				_JobRegister = value;
				(value as NotifyingHashSet<PFJobRegister>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Journal lines, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFJournalLine> JournalLine
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "JournalLine");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_JournalLine);
				return _JournalLine;
			}
			set
			{
				_JournalLine = value;
				(value as NotifyingHashSet<PFJournalLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFNZGSTReturnOptions> NZGSTReturnOptions
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "NZGSTReturnOptions");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_NZGSTReturnOptions);
				return _NZGSTReturnOptions;
			}
			set
			{
				_NZGSTReturnOptions = value;
				(value as NotifyingHashSet<PFNZGSTReturnOptions>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Return options whose GSTOutputTaxAdjustmentAccount is this account.
/// </summary>
[Mapped]
		public ICollection<PFNZGSTReturnOptions> NZGSTReturnOptions_OutputTaxAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "NZGSTReturnOptions_OutputTaxAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_NZGSTReturnOptions_OutputTaxAccount);
				return _NZGSTReturnOptions_OutputTaxAccount;
			}
			set
			{
				_NZGSTReturnOptions_OutputTaxAccount = value;
				(value as NotifyingHashSet<PFNZGSTReturnOptions>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFPayrollCategory> PayrollCategory
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "PayrollCategory");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				_PayrollCategory = value;
				(value as NotifyingHashSet<PFPayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Payroll categories whose ExpenseAccount is this account.
/// </summary>
[Mapped]
		public ICollection<PFPayrollCategory> PayrollCategory_Account1
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "PayrollCategory_Account1");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_PayrollCategory_Account1);
				return _PayrollCategory_Account1;
			}
			set
			{
				_PayrollCategory_Account1 = value;
				(value as NotifyingHashSet<PFPayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFPurchaseOrderLine> PurchaseOrderLine
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "PurchaseOrderLine");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_PurchaseOrderLine);
				return _PurchaseOrderLine;
			}
			set
			{
				_PurchaseOrderLine = value;
				(value as NotifyingHashSet<PFPurchaseOrderLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "PurchaseOrderLineTemplate");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_PurchaseOrderLineTemplate);
				return _PurchaseOrderLineTemplate;
			}
			set
			{
				_PurchaseOrderLineTemplate = value;
				(value as NotifyingHashSet<PFPurchaseOrderLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFPurchaseQuoteLine> PurchaseQuoteLine
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "PurchaseQuoteLine");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_PurchaseQuoteLine);
				return _PurchaseQuoteLine;
			}
			set
			{
				_PurchaseQuoteLine = value;
				(value as NotifyingHashSet<PFPurchaseQuoteLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "PurchaseQuoteLineTemplate");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_PurchaseQuoteLineTemplate);
				return _PurchaseQuoteLineTemplate;
			}
			set
			{
				_PurchaseQuoteLineTemplate = value;
				(value as NotifyingHashSet<PFPurchaseQuoteLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFSaleOrderLine> SaleOrderLine
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "SaleOrderLine");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_SaleOrderLine);
				return _SaleOrderLine;
			}
			set
			{
				_SaleOrderLine = value;
				(value as NotifyingHashSet<PFSaleOrderLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFSaleOrderLineTemplate> SaleOrderLineTemplate
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "SaleOrderLineTemplate");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_SaleOrderLineTemplate);
				return _SaleOrderLineTemplate;
			}
			set
			{
				_SaleOrderLineTemplate = value;
				(value as NotifyingHashSet<PFSaleOrderLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFSaleQuoteLine> SaleQuoteLine
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "SaleQuoteLine");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_SaleQuoteLine);
				return _SaleQuoteLine;
			}
			set
			{
				_SaleQuoteLine = value;
				(value as NotifyingHashSet<PFSaleQuoteLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "SaleQuoteLineTemplate");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_SaleQuoteLineTemplate);
				return _SaleQuoteLineTemplate;
			}
			set
			{
				_SaleQuoteLineTemplate = value;
				(value as NotifyingHashSet<PFSaleQuoteLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFSupplierBuyingDetails> SupplierBuyingDetails
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "SupplierBuyingDetails");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_SupplierBuyingDetails);
				return _SupplierBuyingDetails;
			}
			set
			{
				_SupplierBuyingDetails = value;
				(value as NotifyingHashSet<PFSupplierBuyingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Collected-tax account rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFTaxCodeCollectedAccount> TaxCodeCollectedAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "TaxCodeCollectedAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_TaxCodeCollectedAccount);
				return _TaxCodeCollectedAccount;
			}
			set
			{
				_TaxCodeCollectedAccount = value;
				(value as NotifyingHashSet<PFTaxCodeCollectedAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Paid-tax account rows, linked through their Account property.
/// </summary>
[Mapped]
		public ICollection<PFTaxCodePaidAccount> TaxCodePaidAccount
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "TaxCodePaidAccount");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_TaxCodePaidAccount);
				return _TaxCodePaidAccount;
			}
			set
			{
				_TaxCodePaidAccount = value;
				(value as NotifyingHashSet<PFTaxCodePaidAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFTaxTransactionComponent> TaxTransactionComponent
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "TaxTransactionComponent");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_TaxTransactionComponent);
				return _TaxTransactionComponent;
			}
			set
			{
				_TaxTransactionComponent = value;
				(value as NotifyingHashSet<PFTaxTransactionComponent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

[Mapped]
		public ICollection<PFCategoryRegister> CategoryRegister
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "CategoryRegister");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_CategoryRegister);
				return _CategoryRegister;
			}
			set
			{
				_CategoryRegister = value;
				(value as NotifyingHashSet<PFCategoryRegister>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

/// <summary>
/// Category balance rows, linked through their Account property; it is the last collection
/// navigation and follows the same load-then-return pattern.
/// </summary>
[Mapped]
		public ICollection<PFCategoryBalance> CategoryBalance
		{
			get
			{
				var lazyLoader = _LazyLoader;
				lazyLoader?.Load(this, "CategoryBalance");
				var loadInvoker = _LoadInvoker;
				loadInvoker?.Invoke(_CategoryBalance);
				return _CategoryBalance;
			}
			set
			{
				_CategoryBalance = value;
				(value as NotifyingHashSet<PFCategoryBalance>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// The id other entities copy into their foreign keys; it reads the field directly, so it
		/// raises no events and triggers no loading.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		/// <summary>
		/// Field-targeted NonSerialized keeps subscribers out of serialized data.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before a value changes. It always carries the shared empty-name arguments, so
		/// handlers learn that this entity is changing but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Read once into a local so a handler unsubscribing on another thread cannot null the
			// delegate between the test and the call.
			var propertyChanging = PropertyChanging;
			if (propertyChanging != null)
			{
				propertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Raised after a value changes, with a fresh PropertyChangedEventArgs that names the
		/// property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			var propertyChanged = PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Setting the child's ParentPtrAccount runs that setter, which unlinks the child from any
		/// former parent, adds it to this account's Record set and copies this RecordID into its
		/// ParentPtr; if that leads back here, the setter's equality test ends the cycle.
		/// </summary>
		private void attach_Record(PFAccount entity)
		{
			SendPropertyChanging();
			entity.ParentPtrAccount = this;
		}

		/// <summary>
		/// Clearing the child's ParentPtrAccount also nulls its ParentPtr through the setter above.
		/// </summary>
		private void detach_Record(PFAccount entity)
		{
			SendPropertyChanging();
			entity.ParentPtrAccount = null;
		}

		/// <summary>
		/// Both halves of every callback pair below first raise PropertyChanging on this account,
		/// then assign or clear one reference property on the child.
		/// </summary>
		private void attach_AccountBalance(PFAccountBalance entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		/// <summary>
		/// The child's reference is set to null, not to another account.
		/// </summary>
		private void detach_AccountBalance(PFAccountBalance entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_AccountBalanceForeign(PFAccountBalanceForeign entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_AccountBalanceForeign(PFAccountBalanceForeign entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_AccountBankDetail(PFAccountBankDetail entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_AccountBankDetail(PFAccountBankDetail entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_AccountBudget(PFAccountBudget entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_AccountBudget(PFAccountBudget entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_AccountRegister(PFAccountRegister entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_AccountRegister(PFAccountRegister entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_Activity(PFActivity entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_Activity(PFActivity entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_BankFeedAccount(PFBankFeedAccount entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_BankFeedAccount(PFBankFeedAccount entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_BankFeedCategorySuggestionDismissal(PFBankFeedCategorySuggestionDismissal entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_BankFeedCategorySuggestionDismissal(PFBankFeedCategorySuggestionDismissal entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_BankFeedRuleAccount(PFBankFeedRuleAccount entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_BankFeedRuleAccount(PFBankFeedRuleAccount entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		/// <summary>
		/// Uses GainLossAccount, not Account, so membership in PayBillEventLine and
		/// BusinessEventLine stays separate even though both hold the same type.
		/// </summary>
		private void attach_PayBillEventLine(PFBusinessEventLine entity)
		{
			SendPropertyChanging();
			entity.GainLossAccount = this;
		}

		/// <summary>
		/// Clears only GainLossAccount; the line's Account link is untouched.
		/// </summary>
		private void detach_PayBillEventLine(PFBusinessEventLine entity)
		{
			SendPropertyChanging();
			entity.GainLossAccount = null;
		}

		private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_CompanyDefaultAccount(PFCompanyDefaultAccount entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_CompanyDefaultAccount(PFCompanyDefaultAccount entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		/// <summary>
		/// Sets the settings row's Account; the three pairs that follow set other reference
		/// properties of the same type.
		/// </summary>
		private void attach_CompanySettings(PFCompanySettings entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_CompanySettings(PFCompanySettings entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		/// <summary>
		/// Sets DefaultCustomerAccountRecord, so adding a settings row here does not change its
		/// Account.
		/// </summary>
		private void attach_CompanySettings_DefCustomerAccount(PFCompanySettings entity)
		{
			SendPropertyChanging();
			entity.DefaultCustomerAccountRecord = this;
		}

		private void detach_CompanySettings_DefCustomerAccount(PFCompanySettings entity)
		{
			SendPropertyChanging();
			entity.DefaultCustomerAccountRecord = null;
		}

		/// <summary>
		/// Sets DefaultSupplierAccountRecord.
		/// </summary>
		private void attach_CompanySettings_DefSupplierAccount(PFCompanySettings entity)
		{
			SendPropertyChanging();
			entity.DefaultSupplierAccountRecord = this;
		}

		private void detach_CompanySettings_DefSupplierAccount(PFCompanySettings entity)
		{
			SendPropertyChanging();
			entity.DefaultSupplierAccountRecord = null;
		}

		/// <summary>
		/// Sets SuperPaymentAccountRecord.
		/// </summary>
		private void attach_CompanySettings_SuperPayAccount(PFCompanySettings entity)
		{
			SendPropertyChanging();
			entity.SuperPaymentAccountRecord = this;
		}

		private void detach_CompanySettings_SuperPayAccount(PFCompanySettings entity)
		{
			SendPropertyChanging();
			entity.SuperPaymentAccountRecord = null;
		}

		private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_IdentifierSequence(PFIdentifierSequence entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_IdentifierSequence(PFIdentifierSequence entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_EmployeePaymentEventLine(PFEmployeePaymentEventLine entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_EmployeePaymentEventLine(PFEmployeePaymentEventLine entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		/// <summary>
		/// Sets ExpenseAccount rather than Account, matching the _Account1 collection.
		/// </summary>
		private void attach_EmployeePaymentEventLine_Account1(PFEmployeePaymentEventLine entity)
		{
			SendPropertyChanging();
			entity.ExpenseAccount = this;
		}

		private void detach_EmployeePaymentEventLine_Account1(PFEmployeePaymentEventLine entity)
		{
			SendPropertyChanging();
			entity.ExpenseAccount = null;
		}

		private void attach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		/// <summary>
		/// Template-line counterpart of the pair above, also through ExpenseAccount.
		/// </summary>
		private void attach_EmployeePaymentTemplateLine_Account1(PFEmployeePaymentTemplateLine entity)
		{
			SendPropertyChanging();
			entity.ExpenseAccount = this;
		}

		private void detach_EmployeePaymentTemplateLine_Account1(PFEmployeePaymentTemplateLine entity)
		{
			SendPropertyChanging();
			entity.ExpenseAccount = null;
		}

		private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_InventoryTransaction(PFInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_InventoryTransaction(PFInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		/// <summary>
		/// Sets CostOfSalesAccount, leaving the transaction's Account link alone.
		/// </summary>
		private void attach_InventoryTransaction_AccountCostOfSales(PFInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.CostOfSalesAccount = this;
		}

		private void detach_InventoryTransaction_AccountCostOfSales(PFInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.CostOfSalesAccount = null;
		}

		private void attach_Item(PFItem entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_Item(PFItem entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		/// <summary>
		/// Sets the item's CostOfSalesAccount.
		/// </summary>
		private void attach_Item_CostOfSalesAccount(PFItem entity)
		{
			SendPropertyChanging();
			entity.CostOfSalesAccount = this;
		}

		private void detach_Item_CostOfSalesAccount(PFItem entity)
		{
			SendPropertyChanging();
			entity.CostOfSalesAccount = null;
		}

		/// <summary>
		/// Sets the item's ExpenseAccount.
		/// </summary>
		private void attach_Item_ExpenseAccount(PFItem entity)
		{
			SendPropertyChanging();
			entity.ExpenseAccount = this;
		}

		private void detach_Item_ExpenseAccount(PFItem entity)
		{
			SendPropertyChanging();
			entity.ExpenseAccount = null;
		}

		/// <summary>
		/// Sets the item's IncomeAccount.
		/// </summary>
		private void attach_Item_IncomeAccount(PFItem entity)
		{
			SendPropertyChanging();
			entity.IncomeAccount = this;
		}

		private void detach_Item_IncomeAccount(PFItem entity)
		{
			SendPropertyChanging();
			entity.IncomeAccount = null;
		}

		private void attach_JobBalance(PFJobBalance entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_JobBalance(PFJobBalance entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_JobBudget(PFJobBudget entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_JobBudget(PFJobBudget entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_JobRegister(PFJobRegister entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_JobRegister(PFJobRegister entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_JournalLine(PFJournalLine entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_JournalLine(PFJournalLine entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_NZGSTReturnOptions(PFNZGSTReturnOptions entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_NZGSTReturnOptions(PFNZGSTReturnOptions entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		/// <summary>
		/// Sets GSTOutputTaxAdjustmentAccount, not Account.
		/// </summary>
		private void attach_NZGSTReturnOptions_OutputTaxAccount(PFNZGSTReturnOptions entity)
		{
			SendPropertyChanging();
			entity.GSTOutputTaxAdjustmentAccount = this;
		}

		private void detach_NZGSTReturnOptions_OutputTaxAccount(PFNZGSTReturnOptions entity)
		{
			SendPropertyChanging();
			entity.GSTOutputTaxAdjustmentAccount = null;
		}

		private void attach_PayrollCategory(PFPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_PayrollCategory(PFPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		/// <summary>
		/// Sets the payroll category's ExpenseAccount.
		/// </summary>
		private void attach_PayrollCategory_Account1(PFPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.ExpenseAccount = this;
		}

		private void detach_PayrollCategory_Account1(PFPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.ExpenseAccount = null;
		}

		private void attach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_SaleOrderLine(PFSaleOrderLine entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_SaleOrderLine(PFSaleOrderLine entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_SaleQuoteLine(PFSaleQuoteLine entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_SaleQuoteLine(PFSaleQuoteLine entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_TaxCodeCollectedAccount(PFTaxCodeCollectedAccount entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_TaxCodeCollectedAccount(PFTaxCodeCollectedAccount entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_TaxCodePaidAccount(PFTaxCodePaidAccount entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_TaxCodePaidAccount(PFTaxCodePaidAccount entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_TaxTransactionComponent(PFTaxTransactionComponent entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_TaxTransactionComponent(PFTaxTransactionComponent entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		private void attach_CategoryRegister(PFCategoryRegister entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_CategoryRegister(PFCategoryRegister entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		/// <summary>
		/// Last callback pair; like the others it raises PropertyChanging here before changing the
		/// child.
		/// </summary>
		private void attach_CategoryBalance(PFCategoryBalance entity)
		{
			SendPropertyChanging();
			entity.Account = this;
		}

		private void detach_CategoryBalance(PFCategoryBalance entity)
		{
			SendPropertyChanging();
			entity.Account = null;
		}

		/// <summary>
		/// Fills only empty service slots, and calls each factory only for an empty slot. A loader
		/// and invoker passed to the constructor are therefore kept, while the change detector,
		/// never set by a constructor, is taken from its factory.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
			// A second call with different factories changes nothing that is already set;
			// ClearServices must run first to replace a service.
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
		/// Afterwards getters return their fields without loading and setters skip forced change
		/// detection until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Every scalar, reference and collection setter ends here; with no detector attached the
		/// call does nothing.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if(_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes the key field directly, so no PropertyChanging, PropertyChanged or forced change
		/// detection follows.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}

		/// <summary>
		/// One shared instance serves every SendPropertyChanging call, so no event arguments are
		/// allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
