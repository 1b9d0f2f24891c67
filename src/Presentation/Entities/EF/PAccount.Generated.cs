/*
 * Maps a row of the Account table as an Entity Framework Core entity. Scalar setters skip
 * unchanged values, some check decimal or date ranges, then raise PropertyChanging and
 * PropertyChanged and ask an injected service to detect changes. Navigation getters let an
 * injected lazy loader fill the backing field before returning it. The parent, tax code and
 * balance setters update both ends of a relationship and copy the related row's id into the
 * foreign-key field. Each child collection is a notifying set whose callbacks point the child back
 * at this account. The services arrive through the lazy-loading constructor or
 * IEntityServices.SetServices, and until then loading and change detection do nothing.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

#pragma warning disable CS0109  // Disable warnings about 'new' keyword when member is not hiding anything.
#pragma warning disable CS1591  // Disable missing XML warnings. (Use docs for actual descriptions.)

#endregion

	#region Entity: PAccount
	  
	/// <summary>
	/// Table: Account
	/// </summary>
	[Serializable]
	[Table("Account")]
	public class PAccount : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
	{
		// Members (data)
		private Int32 _RecordID;
		/// <summary>
		/// Opening balance for account
		/// </summary>
		private Decimal _ConversionOpeningBalance;
		/// <summary>
		/// Concurrency token for the row. The [Timestamp] attribute on ChangeCtr marks it as a row
		/// version, so EF Core includes the loaded value in the conditions of its update and delete
		/// statements.
		/// </summary>
		private Byte[] _ChangeCtr;
		private Decimal _ConversionOpeningBalanceForeign;
		/// <summary>
		/// Nullable foreign key holding the parent account's RecordID, where null means no parent.
		/// The ParentPtrAccount setter writes this field directly, while the ParentPtr property
		/// setter leaves the navigation untouched, so the two can disagree if only the id is
		/// assigned.
		/// </summary>
		private Int32? _ParentPtr;
		private Int32 _AccountNumber;
		/// <summary>
		/// Strings here may be null. The StringLength limits on their properties are metadata only,
		/// and no setter in this class checks the length before storing the value.
		/// </summary>
		private String _Identifier;
		private Int32 _LastCheckNumber;
		/// <summary>
		/// Short integer codes stored exactly as given; nothing in this class checks them against a
		/// set of allowed values or against each other.
		/// </summary>
		private Int16 _ChartLevel;
		private Int16 _AcctType;
		private Boolean _IsHeader;
		private Boolean _ReportSubtotal;
		private Int16 _ClassificationForStatementOfCashFlow;
		private String _AccountName;
		private Boolean _IsVisible;
		/// <summary>
		/// Nullable id of the default tax code row. The TaxCode setter writes it from the tax
		/// code's RealId, or clears it when the tax code is set to null.
		/// </summary>
		private Int32? _TaxCodeRecordId;
		private Int16 _SubAcctType;
		private String _AccountDescription;
		private String _AccountantLinkCode;
		/// <summary>
		/// Nullable currency id. The Currency setter fills it from the currency's RealId or clears
		/// it to null.
		/// </summary>
		private Int32? _ForeignCurrencyId;
		private Boolean _IsSystem;
		private Boolean _IsImmutable;
		private Boolean _PostingDisabled;
		/// <summary>
		/// Null means no reconciliation has been recorded. Any non-null value assigned through the
		/// property has passed the SQL datetime range check.
		/// </summary>
		private DateTime? _LastReconcileDate;
		private Boolean _DisplayInLocalCurrency;
		private Guid? _UID;
		/// <summary>
		/// Holds DateTime.MinValue until assigned. The range check in the LastModified setter
		/// applies only to writes through the property, not to this field's initial value.
		/// </summary>
		private DateTime _LastModified;
		
		// Navigation property members
		private PAccount _ParentPtrAccount;
		/// <summary>
		/// Unlike the parent and tax code references, the Currency reference has no inverse
		/// collection kept in step here; only the foreign-key id follows it.
		/// </summary>
		private PCurrency _Currency;
		private PTaxCode _TaxCode;
		/// <summary>
		/// Child accounts whose parent is this account. The set is built with attach_Record and
		/// detach_Record as its callbacks, and those set each child's ParentPtrAccount to this
		/// account or to null.
		/// </summary>
		private ICollection<PAccount> _Record;
		/// <summary>
		/// One-to-one balance row. Its setter sets the balance's Account property to this account
		/// directly, unlike the collections below, which work through attach and detach callbacks.
		/// </summary>
		private PAccountBalance _AccountBalance;
		/// <summary>
		/// The default constructor replaces each collection below with a notifying set bound to its
		/// own attach and detach methods. A field may later be swapped for any other ICollection
		/// through its property setter.
		/// </summary>
		private ICollection<PAccountBalanceForeign> _AccountBalanceForeign;
		private ICollection<PAccountBankDetail> _AccountBankDetail;
		private ICollection<PAccountBudget> _AccountBudget;
		private ICollection<PAccountRegister> _AccountRegister;
		private ICollection<PActivity> _Activity;
		private ICollection<PBankFeedAccount> _BankFeedAccount;
		private ICollection<PBankFeedCategorySuggestionDismissal> _BankFeedCategorySuggestionDismissal;
		private ICollection<PBankFeedRuleAccount> _BankFeedRuleAccount;
		private ICollection<PBankFeedRuleAllocation> _BankFeedRuleAllocation;
		private ICollection<PBaseTransferEvent> _BusinessEvent;
		private ICollection<PBusinessEventLine> _BusinessEventLine;
		/// <summary>
		/// Pay-bill lines reach this account through their GainLossAccount property rather than
		/// Account, as attach_PayBillEventLine shows.
		/// </summary>
		private ICollection<PPayBillEventLineBase> _PayBillEventLine;
		private ICollection<PBusinessEventLineTemplate> _BusinessEventLineTemplate;
		private ICollection<PCashPaymentEventTemplate> _CashPaymentEventTemplate;
		private ICollection<PCashReceiptEventTemplate> _CashReceiptEventTemplate;
		private ICollection<PTransferMoneyEventTemplate> _TransferMoneyEventTemplate;
		private ICollection<PCompanyDefaultAccount> _CompanyDefaultAccount;
		/// <summary>
		/// Four collections hold company settings rows, each linked through a different reference
		/// on the settings row: Account, DefaultCustomerAccountRecord, DefaultSupplierAccountRecord
		/// and SuperPaymentAccountRecord. One settings row can appear in several of them when those
		/// references share this account.
		/// </summary>
		private ICollection<PCompanySettings> _CompanySettings;
		private ICollection<PCompanySettings> _CompanySettings_DefCustomerAccount;
		private ICollection<PCompanySettings> _CompanySettings_DefSupplierAccount;
		private ICollection<PCompanySettings> _CompanySettings_SuperPayAccount;
		private ICollection<PCustomerSellingDetails> _CustomerSellingDetails;
		private ICollection<PAccountIdentifierSequence> _AccountIdentifierSequence;
		private ICollection<PEmployeePaymentEventFinancialLine> _EmployeePaymentEventLine;
		private ICollection<PEmployeePaymentEventExpenseLine> _EmployeePaymentEventExpenseLineExpenseAccount;
		private ICollection<PEmployeePaymentEventSuperannuationExpenseLine> _EmployeePaymentEventSuperannuationExpenseLine;
		private ICollection<PEmployeePaymentTemplateFinancialLine> _EmployeePaymentTemplateLine;
		private ICollection<PEmployeePaymentTemplateExpenseLine> _EmployeePaymentTemplateExpenseLineExpenseAccount;
		private ICollection<PEmployeePaymentTemplateSuperannuationExpenseLine> _EmployeePaymentTemplateSuperannuationExpenseLine;
		private ICollection<PEmployeePayrollDetails> _EmployeePayrollDetails;
		private ICollection<PInventoryTransaction> _InventoryTransaction;
		/// <summary>
		/// Inventory transactions link to accounts twice: through Account in the previous set and
		/// through CostOfSalesAccount in this one.
		/// </summary>
		private ICollection<PInventoryTransaction> _InventoryTransaction_AccountCostOfSales;
		/// <summary>
		/// Items link through four references, Account, CostOfSalesAccount, ExpenseAccount and
		/// IncomeAccount, one per set. The same item can sit in several of these sets when those
		/// references share this account.
		/// </summary>
		private ICollection<PItem> _Item;
		private ICollection<PItem> _Item_CostOfSalesAccount;
		private ICollection<PItem> _Item_ExpenseAccount;
		private ICollection<PItem> _Item_IncomeAccount;
		private ICollection<PJobBalance> _JobBalance;
		private ICollection<PJobBudget> _JobBudget;
		private ICollection<PJobRegister> _JobRegister;
		private ICollection<PJournalLine> _JournalLine;
		private ICollection<PNZGSTReturnOptions> _NZGSTReturnOptions;
		/// <summary>
		/// Holds GST return options whose GSTOutputTaxAdjustmentAccount is this account, kept apart
		/// from the options linked through Account.
		/// </summary>
		private ICollection<PNZGSTReturnOptions> _NZGSTReturnOptions_OutputTaxAccount;
		private ICollection<PPayrollCategory> _PayrollCategory;
		private ICollection<PExpensePayrollCategory> _ExpensePayrollCategoryExpenseAccount;
		private ICollection<PPurchaseOrderFinancialLine> _PurchaseOrderLine;
		private ICollection<PPurchaseOrderFinancialLineTemplate> _PurchaseOrderLineTemplate;
		private ICollection<PPurchaseQuoteFinancialLine> _PurchaseQuoteLine;
		private ICollection<PPurchaseQuoteFinancialLineTemplate> _PurchaseQuoteLineTemplate;
		private ICollection<PSaleOrderFinancialLine> _SaleOrderLine;
		private ICollection<PSaleOrderFinancialLineTemplate> _SaleOrderLineTemplate;
		private ICollection<PSaleQuoteFinancialLine> _SaleQuoteLine;
		private ICollection<PSaleQuoteFinancialLineTemplate> _SaleQuoteLineTemplate;
		private ICollection<PSupplierBuyingDetails> _SupplierBuyingDetails;
		private ICollection<PTaxCodeCollectedAccount> _TaxCodeCollectedAccount;
		private ICollection<PTaxCodePaidAccount> _TaxCodePaidAccount;
		private ICollection<PClaimableComponent> _ClaimableTaxTransactionComponent;
		private ICollection<PWithheldComponent> _WithheldTaxTransactionComponent;
		private ICollection<PPostEventComponent> _PostEventTaxTransactionComponent;
		private ICollection<PCategoryRegister> _CategoryRegister;
		private ICollection<PCategoryBalance> _CategoryBalance;
		
		#region Lazy loading support
		/// <summary>
		/// Every navigation getter uses this loader to fill its backing field. It is
		/// [NonSerialized], so a deserialized instance has none, and its getters then return
		/// whatever the fields hold until SetServices supplies one.
		/// </summary>
		[NonSerialized] protected ILazyLoader _LazyLoader;
		/// <summary>
		/// Receives each navigation value after the loader runs. All calls to it are
		/// null-conditional, so an account without an invoker still works.
		/// </summary>
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		/// <summary>
		/// Target of IEntityServices.ForceDetectChanges, which each property setter calls after a
		/// change. Neither constructor sets it, so change detection stays off until SetServices
		/// provides it.
		/// </summary>
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Collection initialisation
		/// <summary>Default Constructor</summary>
		public PAccount()
		{
			// Reference navigations start empty, and their foreign-key fields keep their default
			// null, so a new account has no parent, currency, tax code or balance.
			_ParentPtrAccount = null;
			_Currency = null;
			_TaxCode = null;
			// Each notifying set receives this account as owner plus an attach and a detach
			// callback. Here the callbacks set the child account's ParentPtrAccount, and that
			// setter also fills the child's ParentPtr from this account's RecordID.
			_Record = new NotifyingHashSet<PAccount>(this, attach_Record, detach_Record);
			_AccountBalance = null;
			// The remaining sets follow the same pattern, with each callback pair writing one
			// reference property on the child.
			_AccountBalanceForeign = new NotifyingHashSet<PAccountBalanceForeign>(this, attach_AccountBalanceForeign, detach_AccountBalanceForeign);
			_AccountBankDetail = new NotifyingHashSet<PAccountBankDetail>(this, attach_AccountBankDetail, detach_AccountBankDetail);
			_AccountBudget = new NotifyingHashSet<PAccountBudget>(this, attach_AccountBudget, detach_AccountBudget);
			_AccountRegister = new NotifyingHashSet<PAccountRegister>(this, attach_AccountRegister, detach_AccountRegister);
			_Activity = new NotifyingHashSet<PActivity>(this, attach_Activity, detach_Activity);
			_BankFeedAccount = new NotifyingHashSet<PBankFeedAccount>(this, attach_BankFeedAccount, detach_BankFeedAccount);
			_BankFeedCategorySuggestionDismissal = new NotifyingHashSet<PBankFeedCategorySuggestionDismissal>(this, attach_BankFeedCategorySuggestionDismissal, detach_BankFeedCategorySuggestionDismissal);
			_BankFeedRuleAccount = new NotifyingHashSet<PBankFeedRuleAccount>(this, attach_BankFeedRuleAccount, detach_BankFeedRuleAccount);
			_BankFeedRuleAllocation = new NotifyingHashSet<PBankFeedRuleAllocation>(this, attach_BankFeedRuleAllocation, detach_BankFeedRuleAllocation);
			_BusinessEvent = new NotifyingHashSet<PBaseTransferEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
			_BusinessEventLine = new NotifyingHashSet<PBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
			_PayBillEventLine = new NotifyingHashSet<PPayBillEventLineBase>(this, attach_PayBillEventLine, detach_PayBillEventLine);
			_BusinessEventLineTemplate = new NotifyingHashSet<PBusinessEventLineTemplate>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
			_CashPaymentEventTemplate = new NotifyingHashSet<PCashPaymentEventTemplate>(this, attach_CashPaymentEventTemplate, detach_CashPaymentEventTemplate);
			_CashReceiptEventTemplate = new NotifyingHashSet<PCashReceiptEventTemplate>(this, attach_CashReceiptEventTemplate, detach_CashReceiptEventTemplate);
			_TransferMoneyEventTemplate = new NotifyingHashSet<PTransferMoneyEventTemplate>(this, attach_TransferMoneyEventTemplate, detach_TransferMoneyEventTemplate);
			_CompanyDefaultAccount = new NotifyingHashSet<PCompanyDefaultAccount>(this, attach_CompanyDefaultAccount, detach_CompanyDefaultAccount);
			_CompanySettings = new NotifyingHashSet<PCompanySettings>(this, attach_CompanySettings, detach_CompanySettings);
			// These three settings sets share an element type but have different callbacks, so
			// adding a settings row to one of them sets only that set's reference on the row.
			_CompanySettings_DefCustomerAccount = new NotifyingHashSet<PCompanySettings>(this, attach_CompanySettings_DefCustomerAccount, detach_CompanySettings_DefCustomerAccount);
			_CompanySettings_DefSupplierAccount = new NotifyingHashSet<PCompanySettings>(this, attach_CompanySettings_DefSupplierAccount, detach_CompanySettings_DefSupplierAccount);
			_CompanySettings_SuperPayAccount = new NotifyingHashSet<PCompanySettings>(this, attach_CompanySettings_SuperPayAccount, detach_CompanySettings_SuperPayAccount);
			_CustomerSellingDetails = new NotifyingHashSet<PCustomerSellingDetails>(this, attach_CustomerSellingDetails, detach_CustomerSellingDetails);
			_AccountIdentifierSequence = new NotifyingHashSet<PAccountIdentifierSequence>(this, attach_AccountIdentifierSequence, detach_AccountIdentifierSequence);
			_EmployeePaymentEventLine = new NotifyingHashSet<PEmployeePaymentEventFinancialLine>(this, attach_EmployeePaymentEventLine, detach_EmployeePaymentEventLine);
			_EmployeePaymentEventExpenseLineExpenseAccount = new NotifyingHashSet<PEmployeePaymentEventExpenseLine>(this, attach_EmployeePaymentEventExpenseLineExpenseAccount, detach_EmployeePaymentEventExpenseLineExpenseAccount);
			_EmployeePaymentEventSuperannuationExpenseLine = new NotifyingHashSet<PEmployeePaymentEventSuperannuationExpenseLine>(this, attach_EmployeePaymentEventSuperannuationExpenseLine, detach_EmployeePaymentEventSuperannuationExpenseLine);
			_EmployeePaymentTemplateLine = new NotifyingHashSet<PEmployeePaymentTemplateFinancialLine>(this, attach_EmployeePaymentTemplateLine, detach_EmployeePaymentTemplateLine);
			_EmployeePaymentTemplateExpenseLineExpenseAccount = new NotifyingHashSet<PEmployeePaymentTemplateExpenseLine>(this, attach_EmployeePaymentTemplateExpenseLineExpenseAccount, detach_EmployeePaymentTemplateExpenseLineExpenseAccount);
			_EmployeePaymentTemplateSuperannuationExpenseLine = new NotifyingHashSet<PEmployeePaymentTemplateSuperannuationExpenseLine>(this, attach_EmployeePaymentTemplateSuperannuationExpenseLine, detach_EmployeePaymentTemplateSuperannuationExpenseLine);
			_EmployeePayrollDetails = new NotifyingHashSet<PEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
			_InventoryTransaction = new NotifyingHashSet<PInventoryTransaction>(this, attach_InventoryTransaction, detach_InventoryTransaction);
			_InventoryTransaction_AccountCostOfSales = new NotifyingHashSet<PInventoryTransaction>(this, attach_InventoryTransaction_AccountCostOfSales, detach_InventoryTransaction_AccountCostOfSales);
			_Item = new NotifyingHashSet<PItem>(this, attach_Item, detach_Item);
			_Item_CostOfSalesAccount = new NotifyingHashSet<PItem>(this, attach_Item_CostOfSalesAccount, detach_Item_CostOfSalesAccount);
			_Item_ExpenseAccount = new NotifyingHashSet<PItem>(this, attach_Item_ExpenseAccount, detach_Item_ExpenseAccount);
			_Item_IncomeAccount = new NotifyingHashSet<PItem>(this, attach_Item_IncomeAccount, detach_Item_IncomeAccount);
			_JobBalance = new NotifyingHashSet<PJobBalance>(this, attach_JobBalance, detach_JobBalance);
			_JobBudget = new NotifyingHashSet<PJobBudget>(this, attach_JobBudget, detach_JobBudget);
			_JobRegister = new NotifyingHashSet<PJobRegister>(this, attach_JobRegister, detach_JobRegister);
			_JournalLine = new NotifyingHashSet<PJournalLine>(this, attach_JournalLine, detach_JournalLine);
			_NZGSTReturnOptions = new NotifyingHashSet<PNZGSTReturnOptions>(this, attach_NZGSTReturnOptions, detach_NZGSTReturnOptions);
			_NZGSTReturnOptions_OutputTaxAccount = new NotifyingHashSet<PNZGSTReturnOptions>(this, attach_NZGSTReturnOptions_OutputTaxAccount, detach_NZGSTReturnOptions_OutputTaxAccount);
			_PayrollCategory = new NotifyingHashSet<PPayrollCategory>(this, attach_PayrollCategory, detach_PayrollCategory);
			_ExpensePayrollCategoryExpenseAccount = new NotifyingHashSet<PExpensePayrollCategory>(this, attach_ExpensePayrollCategoryExpenseAccount, detach_ExpensePayrollCategoryExpenseAccount);
			_PurchaseOrderLine = new NotifyingHashSet<PPurchaseOrderFinancialLine>(this, attach_PurchaseOrderLine, detach_PurchaseOrderLine);
			_PurchaseOrderLineTemplate = new NotifyingHashSet<PPurchaseOrderFinancialLineTemplate>(this, attach_PurchaseOrderLineTemplate, detach_PurchaseOrderLineTemplate);
			_PurchaseQuoteLine = new NotifyingHashSet<PPurchaseQuoteFinancialLine>(this, attach_PurchaseQuoteLine, detach_PurchaseQuoteLine);
			_PurchaseQuoteLineTemplate = new NotifyingHashSet<PPurchaseQuoteFinancialLineTemplate>(this, attach_PurchaseQuoteLineTemplate, detach_PurchaseQuoteLineTemplate);
			_SaleOrderLine = new NotifyingHashSet<PSaleOrderFinancialLine>(this, attach_SaleOrderLine, detach_SaleOrderLine);
			_SaleOrderLineTemplate = new NotifyingHashSet<PSaleOrderFinancialLineTemplate>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
			_SaleQuoteLine = new NotifyingHashSet<PSaleQuoteFinancialLine>(this, attach_SaleQuoteLine, detach_SaleQuoteLine);
			_SaleQuoteLineTemplate = new NotifyingHashSet<PSaleQuoteFinancialLineTemplate>(this, attach_SaleQuoteLineTemplate, detach_SaleQuoteLineTemplate);
			_SupplierBuyingDetails = new NotifyingHashSet<PSupplierBuyingDetails>(this, attach_SupplierBuyingDetails, detach_SupplierBuyingDetails);
			_TaxCodeCollectedAccount = new NotifyingHashSet<PTaxCodeCollectedAccount>(this, attach_TaxCodeCollectedAccount, detach_TaxCodeCollectedAccount);
			_TaxCodePaidAccount = new NotifyingHashSet<PTaxCodePaidAccount>(this, attach_TaxCodePaidAccount, detach_TaxCodePaidAccount);
			_ClaimableTaxTransactionComponent = new NotifyingHashSet<PClaimableComponent>(this, attach_ClaimableTaxTransactionComponent, detach_ClaimableTaxTransactionComponent);
			_WithheldTaxTransactionComponent = new NotifyingHashSet<PWithheldComponent>(this, attach_WithheldTaxTransactionComponent, detach_WithheldTaxTransactionComponent);
			_PostEventTaxTransactionComponent = new NotifyingHashSet<PPostEventComponent>(this, attach_PostEventTaxTransactionComponent, detach_PostEventTaxTransactionComponent);
			_CategoryRegister = new NotifyingHashSet<PCategoryRegister>(this, attach_CategoryRegister, detach_CategoryRegister);
			_CategoryBalance = new NotifyingHashSet<PCategoryBalance>(this, attach_CategoryBalance, detach_CategoryBalance);
		}
		#endregion

		/// <summary>Constructor for lazy loading.</summary>
		public PAccount(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
			{
			// The default constructor runs first, so all sets exist before the services are
			// stored. This constructor takes no change-detection service, so _ForceDetectChanges
			// stays null until SetServices fills it.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
			}


		#region Property implementations

		/// <summary>
		/// Identity/Primary Key: Unique record (row) identifier. Used to join to other elements
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public Int32 RecordID
		{
			// Scalar getters only read the field; no loading, validation or event happens on a
			// read.
			get { return _RecordID; }
			set
			{
				// Equal values are skipped, so assigning the current value raises no events and
				// forces no change scan. Every scalar setter below repeats this test before doing
				// anything else.
				if (_RecordID != value)
				{
					// The order is PropertyChanging while the old value is still stored, then the
					// write, then PropertyChanged with the name, and change detection last. A
					// handler of either event therefore sees a consistent before or after state.
					SendPropertyChanging();
					// Writing the key through this setter counts as a change.
					// IEntityServices.ResetEntityId zeroes the field instead, with no events.
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Opening balance for account
		/// </summary>
		[Mapped]
		[Column("ConversionOpeningBalance")]
		public Decimal ConversionOpeningBalance
		{
			get { return _ConversionOpeningBalance; }
			set
			{
				// Decimal equality ignores trailing zeros, so assigning 1.50 when 1.5 is stored
				// counts as no change and skips validation.
				if (_ConversionOpeningBalance != value)
				{
					try
					{
						// SqlDecimal.ConvertToPrecScale checks that the value fits decimal(19,3),
						// which leaves 16 digits before the point. Its result is discarded, so the
						// stored decimal keeps its own digits. For example 9,999,999,999,999,999
						// has 16 digits and passes, while 10,000,000,000,000,000 needs 17 and
						// throws.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
					}
					catch (Exception e)
					{
						// A failure of any type from the check is rethrown as HuxleyDataException
						// with the conversion error code, passing the original exception along.
						// This happens before any event fires or the field changes.
						throw new HuxleyDataException(ExceptionCodes.iMISConversionError, e);
					}
					SendPropertyChanging();
					_ConversionOpeningBalance = value;
					SendPropertyChanged("ConversionOpeningBalance");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ChangeCtr")]
		[Timestamp]
		public Byte[] ChangeCtr
		{
			// Returns the stored array itself, not a copy.
			get { return _ChangeCtr; }
			set
			{
				// Arrays compare by reference here. Assigning a different array with identical
				// bytes still raises both events and forces change detection, while reassigning
				// the same array instance does nothing.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ConversionOpeningBalanceForeign")]
		public Decimal ConversionOpeningBalanceForeign
		{
			get { return _ConversionOpeningBalanceForeign; }
			set
			{
				// Uses the same decimal(19,3) check as ConversionOpeningBalance, so both opening
				// balances share the 16-digit integer limit and the same exception code.
				if (_ConversionOpeningBalanceForeign != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.iMISConversionError, e);
					}
					SendPropertyChanging();
					_ConversionOpeningBalanceForeign = value;
					SendPropertyChanged("ConversionOpeningBalanceForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The record (row) identifier of the parent account.
		/// </summary>
		[Mapped]
		[Column("ParentPtr")]
		public Int32? ParentPtr
		{
			get { return _ParentPtr; }
			set
			{
				// The nullable comparison treats null and a value as different, so clearing 5 to
				// null or setting null to 5 both count as changes. Only the id changes;
				// ParentPtrAccount and the parent's Record set stay as they were.
				if (_ParentPtr != value)
				{
					SendPropertyChanging();
					_ParentPtr = value;
					SendPropertyChanged("ParentPtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("AccountNumber")]
		public Int32 AccountNumber
		{
			get { return _AccountNumber; }
			set
			{
				// No uniqueness or range check is made here, and any Int32, including zero or
				// negative, is stored.
				if (_AccountNumber != value)
				{
					SendPropertyChanging();
					_AccountNumber = value;
					SendPropertyChanged("AccountNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Identifier")]
		public String Identifier
		{
			get { return _Identifier; }
			set
			{
				// String != compares contents, so an equal string from another source is a no-op.
				// Null and an empty string differ, so switching between them counts as a change.
				if (_Identifier != value)
				{
					SendPropertyChanging();
					_Identifier = value;
					SendPropertyChanged("Identifier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Last allocated check number.
		/// </summary>
		[Mapped]
		[Column("LastCheckNumber")]
		public Int32 LastCheckNumber
		{
			get { return _LastCheckNumber; }
			set
			{
				// The value is stored as given; nothing in this class increments it or compares it
				// with earlier numbers.
				if (_LastCheckNumber != value)
				{
					SendPropertyChanging();
					_LastCheckNumber = value;
					SendPropertyChanged("LastCheckNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ChartLevel")]
		public Int16 ChartLevel
		{
			get { return _ChartLevel; }
			set
			{
				if (_ChartLevel != value)
				{
					SendPropertyChanging();
					_ChartLevel = value;
					SendPropertyChanged("ChartLevel");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("AcctType")]
		public Int16 AcctType
		{
			get { return _AcctType; }
			set
			{
				if (_AcctType != value)
				{
					SendPropertyChanging();
					_AcctType = value;
					SendPropertyChanged("AcctType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// indicates if an account is a group of sub accounts
		/// </summary>
		[Mapped]
		[Column("IsHeader")]
		public Boolean IsHeader
		{
			get { return _IsHeader; }
			set
			{
				// Only the flag changes. No child account or Record membership is checked when an
				// account becomes or stops being a header.
				if (_IsHeader != value)
				{
					SendPropertyChanging();
					_IsHeader = value;
					SendPropertyChanged("IsHeader");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ReportSubtotal")]
		public Boolean ReportSubtotal
		{
			get { return _ReportSubtotal; }
			set
			{
				if (_ReportSubtotal != value)
				{
					SendPropertyChanging();
					_ReportSubtotal = value;
					SendPropertyChanged("ReportSubtotal");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ClassificationForStatementOfCashFlow")]
		public Int16 ClassificationForStatementOfCashFlow
		{
			get { return _ClassificationForStatementOfCashFlow; }
			set
			{
				if (_ClassificationForStatementOfCashFlow != value)
				{
					SendPropertyChanging();
					_ClassificationForStatementOfCashFlow = value;
					SendPropertyChanged("ClassificationForStatementOfCashFlow");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Account name
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("AccountName")]
		public String AccountName
		{
			get { return _AccountName; }
			set
			{
				if (_AccountName != value)
				{
					SendPropertyChanging();
					_AccountName = value;
					SendPropertyChanged("AccountName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsVisible")]
		public Boolean IsVisible
		{
			get { return _IsVisible; }
			set
			{
				if (_IsVisible != value)
				{
					SendPropertyChanging();
					_IsVisible = value;
					SendPropertyChanged("IsVisible");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Foreign Key: TaxCode.RecordID Default GST Tax Code for this account
		/// </summary>
		[Mapped]
		[Column("TaxCodeRecordId")]
		public Int32? TaxCodeRecordId
		{
			get { return _TaxCodeRecordId; }
			set
			{
				// Setting the id alone leaves the TaxCode navigation and that tax code's Account
				// set unchanged. The TaxCode setter is the path that updates all three.
				if (_TaxCodeRecordId != value)
				{
					SendPropertyChanging();
					_TaxCodeRecordId = value;
					SendPropertyChanged("TaxCodeRecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SubAcctType")]
		public Int16 SubAcctType
		{
			get { return _SubAcctType; }
			set
			{
				if (_SubAcctType != value)
				{
					SendPropertyChanging();
					_SubAcctType = value;
					SendPropertyChanged("SubAcctType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Description of the account's function/contents
		/// </summary>
		[Mapped]
		[StringLength(4000)]
		[Column("AccountDescription")]
		public String AccountDescription
		{
			get { return _AccountDescription; }
			set
			{
				if (_AccountDescription != value)
				{
					SendPropertyChanging();
					_AccountDescription = value;
					SendPropertyChanged("AccountDescription");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Free text field for future accountant link enhancements.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("AccountantLinkCode")]
		public String AccountantLinkCode
		{
			get { return _AccountantLinkCode; }
			set
			{
				if (_AccountantLinkCode != value)
				{
					SendPropertyChanging();
					_AccountantLinkCode = value;
					SendPropertyChanged("AccountantLinkCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The foreign currency of the account. Only applicable when the Trading in Foreign Currency feature is on. If not specified the account is assumed to be for transactions in the local currency.  Only bank accounts can have a foreign currency at present.
		/// </summary>
		[Mapped]
		[Column("ForeignCurrencyId")]
		public Int32? ForeignCurrencyId
		{
			get { return _ForeignCurrencyId; }
			set
			{
				// As with TaxCodeRecordId, changing the id leaves the Currency navigation as it
				// was.
				if (_ForeignCurrencyId != value)
				{
					SendPropertyChanging();
					_ForeignCurrencyId = value;
					SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Indicates a system account that can be locked or protected
		/// </summary>
		[Mapped]
		[Column("IsSystem")]
		public Boolean IsSystem
		{
			get { return _IsSystem; }
			set
			{
				// The IsSystem, IsImmutable and PostingDisabled flags are only stored. This class
				// never reads them before accepting other changes.
				if (_IsSystem != value)
				{
					SendPropertyChanging();
					_IsSystem = value;
					SendPropertyChanged("IsSystem");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// indicates if an analysis account (custom type for the analysis) cannot be changed
		/// </summary>
		[Mapped]
		[Column("IsImmutable")]
		public Boolean IsImmutable
		{
			get { return _IsImmutable; }
			set
			{
				if (_IsImmutable != value)
				{
					SendPropertyChanging();
					_IsImmutable = value;
					SendPropertyChanged("IsImmutable");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Indicates that direct posting to an account is disabled. This is used to protect secondary accounts used to compose split accounts.
		/// </summary>
		[Mapped]
		[Column("PostingDisabled")]
		public Boolean PostingDisabled
		{
			get { return _PostingDisabled; }
			set
			{
				if (_PostingDisabled != value)
				{
					SendPropertyChanging();
					_PostingDisabled = value;
					SendPropertyChanged("PostingDisabled");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Date of last reconciliation of the account.
		/// </summary>
		[Mapped]
		[Column("LastReconcileDate", TypeName="datetime")]
		public DateTime? LastReconcileDate
		{
			get { return _LastReconcileDate; }
			set
			{
				// A null value skips the range check below, so the date can always be cleared.
				if (_LastReconcileDate != value)
				{
					// The SqlDateTime bounds are the range of the SQL Server datetime type.
					// DateTime.MinValue, the default for an unset DateTime, lies below that
					// minimum and is rejected. The explicit null test keeps null out of the lifted
					// comparisons.
					if (value != null && (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue))
					{
						// The exception carries the rejected value, and the field and events are
						// left untouched.
						throw new HuxleyDataException(ExceptionCodes.iMISConversionError, "Invalid Date", value);
					}
					SendPropertyChanging();
					_LastReconcileDate = value;
					SendPropertyChanged("LastReconcileDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DisplayInLocalCurrency")]
		public Boolean DisplayInLocalCurrency
		{
			get { return _DisplayInLocalCurrency; }
			set
			{
				if (_DisplayInLocalCurrency != value)
				{
					SendPropertyChanging();
					_DisplayInLocalCurrency = value;
					SendPropertyChanged("DisplayInLocalCurrency");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UID")]
		public Guid? UID
		{
			get { return _UID; }
			set
			{
				// Nullable Guid comparison treats Guid.Empty and null as different values, so
				// switching between them counts as a change.
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Date of the last update to this row.
		/// </summary>
		[Mapped]
		[Column("LastModified", TypeName="datetime")]
		public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				if (_LastModified != value)
				{
					// Same check without a null case, since the property is not nullable.
					// Assigning DateTime.MinValue throws unless the field already holds that
					// value, because the equality test above runs first and skips the check.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.iMISConversionError, "Invalid Date", value);
					}
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Parent relationship
		/// </summary>
		[Mapped]
		public PAccount ParentPtrAccount
		{
			// Each access calls the loader when one is present, passing the field by reference so
			// the loader can store the loaded parent into it. The getter returns whatever the
			// field holds afterwards, which may still be null.
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _ParentPtrAccount);
				// The invoker receives the current value even when it is null, and is skipped when
				// none has been supplied.
				_LoadInvoker?.Invoke(_ParentPtrAccount);
				return _ParentPtrAccount;
			}
			set
			{
				// The old parent is captured first, because the field is cleared below before that
				// parent's set is touched.
				PAccount oldPAccount = _ParentPtrAccount;
				if (oldPAccount != value)
				{
					SendPropertyChanging();
					if (oldPAccount != null)
					{
						// The field must be cleared before Remove. If the old parent's set invokes
						// detach_Record, that callback assigns null to this account's
						// ParentPtrAccount, and the setter then finds old and new both null and
						// returns without recursing.
						_ParentPtrAccount = null;
						oldPAccount.Record.Remove(this);
					}
					// The new parent is stored before Add for the same reason. If the set invokes
					// attach_Record, that callback assigns the same parent through this setter,
					// which finds it already set and does nothing.
					_ParentPtrAccount = value;
					if (value != null)
					{
						value.Record.Add(this);
						// The foreign key copies the parent's RealId, which is its RecordID. A
						// parent with RecordID 42 gives ParentPtr 42, while an unsaved parent
						// still at 0 gives 0. The field is written directly, so no ParentPtr event
						// is raised.
						_ParentPtr = ((IEntityServices)value).RealId;
					}
					else
					{
						// Removing the parent clears the key too, so an account with no parent has
						// ParentPtr null.
						_ParentPtr = null;
					}
					// Only the ParentPtrAccount name is reported, although ParentPtr changed as
					// well.
					SendPropertyChanged("ParentPtrAccount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PCurrency Currency
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _Currency);
				_LoadInvoker?.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				// Unlike the parent and tax code setters, this one touches no collection on the
				// currency; only the reference and ForeignCurrencyId change.
				if (_Currency != value)
				{
					SendPropertyChanging();
					_Currency = value;
					// PropertyChanged fires before ForeignCurrencyId is written, so a handler that
					// reads the id during the event still sees the previous id. The id then
					// becomes the new currency's RealId, or null.
					SendPropertyChanged("Currency");
					if (value != null)
					{
						_ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ForeignCurrencyId = null;
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Default Sales/Purchase Tax Code when this account is selected.
		/// </summary>
		[Mapped]
		public PTaxCode TaxCode
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _TaxCode);
				_LoadInvoker?.Invoke(_TaxCode);
				return _TaxCode;
			}
			set
			{
				// Same two-sided update as ParentPtrAccount, but the inverse side is the tax
				// code's Account collection.
				PTaxCode oldPTaxCode = _TaxCode;
				if (oldPTaxCode != value)
				{
					SendPropertyChanging();
					if (oldPTaxCode != null)
					{
						// The field is cleared before Remove, so if that collection's callback
						// sets this account's TaxCode to null, the setter sees no change and
						// returns.
						_TaxCode = null;
						oldPTaxCode.Account.Remove(this);
					}
					_TaxCode = value;
					if (value != null)
					{
						value.Account.Add(this);
						// TaxCodeRecordId follows the tax code's RealId, or becomes null when the
						// tax code is removed, again without a TaxCodeRecordId event.
						_TaxCodeRecordId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TaxCodeRecordId = null;
					}
					SendPropertyChanged("TaxCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PAccount> Record
		{
			get
			{
				// Collection getters use the same load-then-invoke sequence as the reference
				// getters. With no loader present, they return the set created in the default
				// constructor, which starts empty.
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _Record);
				_LoadInvoker?.Invoke(_Record);
				// The field itself is returned, so adds and removes made through this property go
				// straight to the set and its callbacks.
				return _Record;
			}
			set
			{
				// Replacing the set raises neither PropertyChanging nor PropertyChanged, and the
				// old set's children are not touched. A new NotifyingHashSet is given this account
				// through InjectEntityServices, while any other ICollection, or null, is stored as
				// it is. Every collection setter below repeats this step.
				_Record = value;
				(value as NotifyingHashSet<PAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public PAccountBalance AccountBalance
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _AccountBalance);
				_LoadInvoker?.Invoke(_AccountBalance);
				return _AccountBalance;
			}
			set
			{
				// One-to-one: the balance points back through its Account property rather than
				// through a collection.
				PAccountBalance oldPAccountBalance = _AccountBalance;
				if (oldPAccountBalance != value)
				{
					SendPropertyChanging();
					if (oldPAccountBalance != null)
					{
						// The field is cleared before the old balance's Account is reset, so if
						// that reset calls back into this setter with null, the setter sees no
						// change and returns.
						_AccountBalance = null;
						oldPAccountBalance.Account = null;
					}
					_AccountBalance = value;
					if (value != null)
					{
						// The field is already set when value.Account is assigned, matching the
						// ordering used by the parent setter. No foreign-key field on this account
						// changes.
						value.Account = this;
					}
					SendPropertyChanged("AccountBalance");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PAccountBalanceForeign> AccountBalanceForeign
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _AccountBalanceForeign);
				_LoadInvoker?.Invoke(_AccountBalanceForeign);
				return _AccountBalanceForeign;
			}
			set
			{
				_AccountBalanceForeign = value;
				(value as NotifyingHashSet<PAccountBalanceForeign>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PAccountBankDetail> AccountBankDetail
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _AccountBankDetail);
				_LoadInvoker?.Invoke(_AccountBankDetail);
				return _AccountBankDetail;
			}
			set
			{
				_AccountBankDetail = value;
				(value as NotifyingHashSet<PAccountBankDetail>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PAccountBudget> AccountBudget
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _AccountBudget);
				_LoadInvoker?.Invoke(_AccountBudget);
				return _AccountBudget;
			}
			set
			{
				_AccountBudget = value;
				(value as NotifyingHashSet<PAccountBudget>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PAccountRegister> AccountRegister
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _AccountRegister);
				_LoadInvoker?.Invoke(_AccountRegister);
				return _AccountRegister;
			}
			set
			{
				_AccountRegister = value;
				(value as NotifyingHashSet<PAccountRegister>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PActivity> Activity
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _Activity);
				_LoadInvoker?.Invoke(_Activity);
				return _Activity;
			}
			set
			{
				_Activity = value;
				(value as NotifyingHashSet<PActivity>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PBankFeedAccount> BankFeedAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _BankFeedAccount);
				_LoadInvoker?.Invoke(_BankFeedAccount);
				return _BankFeedAccount;
			}
			set
			{
				_BankFeedAccount = value;
				(value as NotifyingHashSet<PBankFeedAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PBankFeedCategorySuggestionDismissal> BankFeedCategorySuggestionDismissal
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _BankFeedCategorySuggestionDismissal);
				_LoadInvoker?.Invoke(_BankFeedCategorySuggestionDismissal);
				return _BankFeedCategorySuggestionDismissal;
			}
			set
			{
				_BankFeedCategorySuggestionDismissal = value;
				(value as NotifyingHashSet<PBankFeedCategorySuggestionDismissal>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PBankFeedRuleAccount> BankFeedRuleAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _BankFeedRuleAccount);
				_LoadInvoker?.Invoke(_BankFeedRuleAccount);
				return _BankFeedRuleAccount;
			}
			set
			{
				_BankFeedRuleAccount = value;
				(value as NotifyingHashSet<PBankFeedRuleAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PBankFeedRuleAllocation> BankFeedRuleAllocation
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _BankFeedRuleAllocation);
				_LoadInvoker?.Invoke(_BankFeedRuleAllocation);
				return _BankFeedRuleAllocation;
			}
			set
			{
				_BankFeedRuleAllocation = value;
				(value as NotifyingHashSet<PBankFeedRuleAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PBaseTransferEvent> BusinessEvent
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _BusinessEvent);
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				_BusinessEvent = value;
				(value as NotifyingHashSet<PBaseTransferEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PBusinessEventLine> BusinessEventLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _BusinessEventLine);
				_LoadInvoker?.Invoke(_BusinessEventLine);
				return _BusinessEventLine;
			}
			set
			{
				_BusinessEventLine = value;
				(value as NotifyingHashSet<PBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PPayBillEventLineBase> PayBillEventLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _PayBillEventLine);
				_LoadInvoker?.Invoke(_PayBillEventLine);
				return _PayBillEventLine;
			}
			set
			{
				_PayBillEventLine = value;
				(value as NotifyingHashSet<PPayBillEventLineBase>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PBusinessEventLineTemplate> BusinessEventLineTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _BusinessEventLineTemplate);
				_LoadInvoker?.Invoke(_BusinessEventLineTemplate);
				return _BusinessEventLineTemplate;
			}
			set
			{
				_BusinessEventLineTemplate = value;
				(value as NotifyingHashSet<PBusinessEventLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PCashPaymentEventTemplate> CashPaymentEventTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _CashPaymentEventTemplate);
				_LoadInvoker?.Invoke(_CashPaymentEventTemplate);
				return _CashPaymentEventTemplate;
			}
			set
			{
				_CashPaymentEventTemplate = value;
				(value as NotifyingHashSet<PCashPaymentEventTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PCashReceiptEventTemplate> CashReceiptEventTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _CashReceiptEventTemplate);
				_LoadInvoker?.Invoke(_CashReceiptEventTemplate);
				return _CashReceiptEventTemplate;
			}
			set
			{
				_CashReceiptEventTemplate = value;
				(value as NotifyingHashSet<PCashReceiptEventTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PTransferMoneyEventTemplate> TransferMoneyEventTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _TransferMoneyEventTemplate);
				_LoadInvoker?.Invoke(_TransferMoneyEventTemplate);
				return _TransferMoneyEventTemplate;
			}
			set
			{
				_TransferMoneyEventTemplate = value;
				(value as NotifyingHashSet<PTransferMoneyEventTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PCompanyDefaultAccount> CompanyDefaultAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _CompanyDefaultAccount);
				_LoadInvoker?.Invoke(_CompanyDefaultAccount);
				return _CompanyDefaultAccount;
			}
			set
			{
				_CompanyDefaultAccount = value;
				(value as NotifyingHashSet<PCompanyDefaultAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PCompanySettings> CompanySettings
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _CompanySettings);
				_LoadInvoker?.Invoke(_CompanySettings);
				return _CompanySettings;
			}
			set
			{
				_CompanySettings = value;
				(value as NotifyingHashSet<PCompanySettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PCompanySettings> CompanySettings_DefCustomerAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _CompanySettings_DefCustomerAccount);
				_LoadInvoker?.Invoke(_CompanySettings_DefCustomerAccount);
				return _CompanySettings_DefCustomerAccount;
			}
			set
			{
				_CompanySettings_DefCustomerAccount = value;
				(value as NotifyingHashSet<PCompanySettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PCompanySettings> CompanySettings_DefSupplierAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _CompanySettings_DefSupplierAccount);
				_LoadInvoker?.Invoke(_CompanySettings_DefSupplierAccount);
				return _CompanySettings_DefSupplierAccount;
			}
			set
			{
				_CompanySettings_DefSupplierAccount = value;
				(value as NotifyingHashSet<PCompanySettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PCompanySettings> CompanySettings_SuperPayAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _CompanySettings_SuperPayAccount);
				_LoadInvoker?.Invoke(_CompanySettings_SuperPayAccount);
				return _CompanySettings_SuperPayAccount;
			}
			set
			{
				_CompanySettings_SuperPayAccount = value;
				(value as NotifyingHashSet<PCompanySettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PCustomerSellingDetails> CustomerSellingDetails
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _CustomerSellingDetails);
				_LoadInvoker?.Invoke(_CustomerSellingDetails);
				return _CustomerSellingDetails;
			}
			set
			{
				_CustomerSellingDetails = value;
				(value as NotifyingHashSet<PCustomerSellingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PAccountIdentifierSequence> AccountIdentifierSequence
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _AccountIdentifierSequence);
				_LoadInvoker?.Invoke(_AccountIdentifierSequence);
				return _AccountIdentifierSequence;
			}
			set
			{
				_AccountIdentifierSequence = value;
				(value as NotifyingHashSet<PAccountIdentifierSequence>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PEmployeePaymentEventFinancialLine> EmployeePaymentEventLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _EmployeePaymentEventLine);
				_LoadInvoker?.Invoke(_EmployeePaymentEventLine);
				return _EmployeePaymentEventLine;
			}
			set
			{
				_EmployeePaymentEventLine = value;
				(value as NotifyingHashSet<PEmployeePaymentEventFinancialLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PEmployeePaymentEventExpenseLine> EmployeePaymentEventExpenseLineExpenseAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _EmployeePaymentEventExpenseLineExpenseAccount);
				_LoadInvoker?.Invoke(_EmployeePaymentEventExpenseLineExpenseAccount);
				return _EmployeePaymentEventExpenseLineExpenseAccount;
			}
			set
			{
				_EmployeePaymentEventExpenseLineExpenseAccount = value;
				(value as NotifyingHashSet<PEmployeePaymentEventExpenseLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PEmployeePaymentEventSuperannuationExpenseLine> EmployeePaymentEventSuperannuationExpenseLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _EmployeePaymentEventSuperannuationExpenseLine);
				_LoadInvoker?.Invoke(_EmployeePaymentEventSuperannuationExpenseLine);
				return _EmployeePaymentEventSuperannuationExpenseLine;
			}
			set
			{
				_EmployeePaymentEventSuperannuationExpenseLine = value;
				(value as NotifyingHashSet<PEmployeePaymentEventSuperannuationExpenseLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PEmployeePaymentTemplateFinancialLine> EmployeePaymentTemplateLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _EmployeePaymentTemplateLine);
				_LoadInvoker?.Invoke(_EmployeePaymentTemplateLine);
				return _EmployeePaymentTemplateLine;
			}
			set
			{
				_EmployeePaymentTemplateLine = value;
				(value as NotifyingHashSet<PEmployeePaymentTemplateFinancialLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PEmployeePaymentTemplateExpenseLine> EmployeePaymentTemplateExpenseLineExpenseAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _EmployeePaymentTemplateExpenseLineExpenseAccount);
				_LoadInvoker?.Invoke(_EmployeePaymentTemplateExpenseLineExpenseAccount);
				return _EmployeePaymentTemplateExpenseLineExpenseAccount;
			}
			set
			{
				_EmployeePaymentTemplateExpenseLineExpenseAccount = value;
				(value as NotifyingHashSet<PEmployeePaymentTemplateExpenseLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PEmployeePaymentTemplateSuperannuationExpenseLine> EmployeePaymentTemplateSuperannuationExpenseLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _EmployeePaymentTemplateSuperannuationExpenseLine);
				_LoadInvoker?.Invoke(_EmployeePaymentTemplateSuperannuationExpenseLine);
				return _EmployeePaymentTemplateSuperannuationExpenseLine;
			}
			set
			{
				_EmployeePaymentTemplateSuperannuationExpenseLine = value;
				(value as NotifyingHashSet<PEmployeePaymentTemplateSuperannuationExpenseLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _EmployeePayrollDetails);
				_LoadInvoker?.Invoke(_EmployeePayrollDetails);
				return _EmployeePayrollDetails;
			}
			set
			{
				_EmployeePayrollDetails = value;
				(value as NotifyingHashSet<PEmployeePayrollDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PInventoryTransaction> InventoryTransaction
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _InventoryTransaction);
				_LoadInvoker?.Invoke(_InventoryTransaction);
				return _InventoryTransaction;
			}
			set
			{
				_InventoryTransaction = value;
				(value as NotifyingHashSet<PInventoryTransaction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PInventoryTransaction> InventoryTransaction_AccountCostOfSales
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _InventoryTransaction_AccountCostOfSales);
				_LoadInvoker?.Invoke(_InventoryTransaction_AccountCostOfSales);
				return _InventoryTransaction_AccountCostOfSales;
			}
			set
			{
				_InventoryTransaction_AccountCostOfSales = value;
				(value as NotifyingHashSet<PInventoryTransaction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PItem> Item
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _Item);
				_LoadInvoker?.Invoke(_Item);
				return _Item;
			}
			set
			{
				_Item = value;
				(value as NotifyingHashSet<PItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PItem> Item_CostOfSalesAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _Item_CostOfSalesAccount);
				_LoadInvoker?.Invoke(_Item_CostOfSalesAccount);
				return _Item_CostOfSalesAccount;
			}
			set
			{
				_Item_CostOfSalesAccount = value;
				(value as NotifyingHashSet<PItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PItem> Item_ExpenseAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _Item_ExpenseAccount);
				_LoadInvoker?.Invoke(_Item_ExpenseAccount);
				return _Item_ExpenseAccount;
			}
			set
			{
				_Item_ExpenseAccount = value;
				(value as NotifyingHashSet<PItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PItem> Item_IncomeAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _Item_IncomeAccount);
				_LoadInvoker?.Invoke(_Item_IncomeAccount);
				return _Item_IncomeAccount;
			}
			set
			{
				_Item_IncomeAccount = value;
				(value as NotifyingHashSet<PItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PJobBalance> JobBalance
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _JobBalance);
				_LoadInvoker?.Invoke(_JobBalance);
				return _JobBalance;
			}
			set
			{
				_JobBalance = value;
				(value as NotifyingHashSet<PJobBalance>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PJobBudget> JobBudget
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _JobBudget);
				_LoadInvoker?.Invoke(_JobBudget);
				return _JobBudget;
			}
			set
			{
				_JobBudget = value;
				(value as NotifyingHashSet<PJobBudget>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PJobRegister> JobRegister
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _JobRegister);
				_LoadInvoker?.Invoke(_JobRegister);
				return _JobRegister;
			}
			set
			{
				_JobRegister = value;
				(value as NotifyingHashSet<PJobRegister>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PJournalLine> JournalLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _JournalLine);
				_LoadInvoker?.Invoke(_JournalLine);
				return _JournalLine;
			}
			set
			{
				_JournalLine = value;
				(value as NotifyingHashSet<PJournalLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PNZGSTReturnOptions> NZGSTReturnOptions
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _NZGSTReturnOptions);
				_LoadInvoker?.Invoke(_NZGSTReturnOptions);
				return _NZGSTReturnOptions;
			}
			set
			{
				_NZGSTReturnOptions = value;
				(value as NotifyingHashSet<PNZGSTReturnOptions>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PNZGSTReturnOptions> NZGSTReturnOptions_OutputTaxAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _NZGSTReturnOptions_OutputTaxAccount);
				_LoadInvoker?.Invoke(_NZGSTReturnOptions_OutputTaxAccount);
				return _NZGSTReturnOptions_OutputTaxAccount;
			}
			set
			{
				_NZGSTReturnOptions_OutputTaxAccount = value;
				(value as NotifyingHashSet<PNZGSTReturnOptions>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PPayrollCategory> PayrollCategory
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _PayrollCategory);
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				_PayrollCategory = value;
				(value as NotifyingHashSet<PPayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PExpensePayrollCategory> ExpensePayrollCategoryExpenseAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _ExpensePayrollCategoryExpenseAccount);
				_LoadInvoker?.Invoke(_ExpensePayrollCategoryExpenseAccount);
				return _ExpensePayrollCategoryExpenseAccount;
			}
			set
			{
				_ExpensePayrollCategoryExpenseAccount = value;
				(value as NotifyingHashSet<PExpensePayrollCategory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PPurchaseOrderFinancialLine> PurchaseOrderLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _PurchaseOrderLine);
				_LoadInvoker?.Invoke(_PurchaseOrderLine);
				return _PurchaseOrderLine;
			}
			set
			{
				_PurchaseOrderLine = value;
				(value as NotifyingHashSet<PPurchaseOrderFinancialLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PPurchaseOrderFinancialLineTemplate> PurchaseOrderLineTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _PurchaseOrderLineTemplate);
				_LoadInvoker?.Invoke(_PurchaseOrderLineTemplate);
				return _PurchaseOrderLineTemplate;
			}
			set
			{
				_PurchaseOrderLineTemplate = value;
				(value as NotifyingHashSet<PPurchaseOrderFinancialLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PPurchaseQuoteFinancialLine> PurchaseQuoteLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _PurchaseQuoteLine);
				_LoadInvoker?.Invoke(_PurchaseQuoteLine);
				return _PurchaseQuoteLine;
			}
			set
			{
				_PurchaseQuoteLine = value;
				(value as NotifyingHashSet<PPurchaseQuoteFinancialLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PPurchaseQuoteFinancialLineTemplate> PurchaseQuoteLineTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _PurchaseQuoteLineTemplate);
				_LoadInvoker?.Invoke(_PurchaseQuoteLineTemplate);
				return _PurchaseQuoteLineTemplate;
			}
			set
			{
				_PurchaseQuoteLineTemplate = value;
				(value as NotifyingHashSet<PPurchaseQuoteFinancialLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PSaleOrderFinancialLine> SaleOrderLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _SaleOrderLine);
				_LoadInvoker?.Invoke(_SaleOrderLine);
				return _SaleOrderLine;
			}
			set
			{
				_SaleOrderLine = value;
				(value as NotifyingHashSet<PSaleOrderFinancialLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PSaleOrderFinancialLineTemplate> SaleOrderLineTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _SaleOrderLineTemplate);
				_LoadInvoker?.Invoke(_SaleOrderLineTemplate);
				return _SaleOrderLineTemplate;
			}
			set
			{
				_SaleOrderLineTemplate = value;
				(value as NotifyingHashSet<PSaleOrderFinancialLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PSaleQuoteFinancialLine> SaleQuoteLine
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _SaleQuoteLine);
				_LoadInvoker?.Invoke(_SaleQuoteLine);
				return _SaleQuoteLine;
			}
			set
			{
				_SaleQuoteLine = value;
				(value as NotifyingHashSet<PSaleQuoteFinancialLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PSaleQuoteFinancialLineTemplate> SaleQuoteLineTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _SaleQuoteLineTemplate);
				_LoadInvoker?.Invoke(_SaleQuoteLineTemplate);
				return _SaleQuoteLineTemplate;
			}
			set
			{
				_SaleQuoteLineTemplate = value;
				(value as NotifyingHashSet<PSaleQuoteFinancialLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PSupplierBuyingDetails> SupplierBuyingDetails
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _SupplierBuyingDetails);
				_LoadInvoker?.Invoke(_SupplierBuyingDetails);
				return _SupplierBuyingDetails;
			}
			set
			{
				_SupplierBuyingDetails = value;
				(value as NotifyingHashSet<PSupplierBuyingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Collected (output based) tax account. Usually would be one account.
		/// </summary>
		[Mapped]
		public ICollection<PTaxCodeCollectedAccount> TaxCodeCollectedAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _TaxCodeCollectedAccount);
				_LoadInvoker?.Invoke(_TaxCodeCollectedAccount);
				return _TaxCodeCollectedAccount;
			}
			set
			{
				_TaxCodeCollectedAccount = value;
				(value as NotifyingHashSet<PTaxCodeCollectedAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// (input tax based) tax account. Usually would be one account
		/// </summary>
		[Mapped]
		public ICollection<PTaxCodePaidAccount> TaxCodePaidAccount
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _TaxCodePaidAccount);
				_LoadInvoker?.Invoke(_TaxCodePaidAccount);
				return _TaxCodePaidAccount;
			}
			set
			{
				_TaxCodePaidAccount = value;
				(value as NotifyingHashSet<PTaxCodePaidAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PClaimableComponent> ClaimableTaxTransactionComponent
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _ClaimableTaxTransactionComponent);
				_LoadInvoker?.Invoke(_ClaimableTaxTransactionComponent);
				return _ClaimableTaxTransactionComponent;
			}
			set
			{
				_ClaimableTaxTransactionComponent = value;
				(value as NotifyingHashSet<PClaimableComponent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PWithheldComponent> WithheldTaxTransactionComponent
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _WithheldTaxTransactionComponent);
				_LoadInvoker?.Invoke(_WithheldTaxTransactionComponent);
				return _WithheldTaxTransactionComponent;
			}
			set
			{
				_WithheldTaxTransactionComponent = value;
				(value as NotifyingHashSet<PWithheldComponent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PPostEventComponent> PostEventTaxTransactionComponent
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _PostEventTaxTransactionComponent);
				_LoadInvoker?.Invoke(_PostEventTaxTransactionComponent);
				return _PostEventTaxTransactionComponent;
			}
			set
			{
				_PostEventTaxTransactionComponent = value;
				(value as NotifyingHashSet<PPostEventComponent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PCategoryRegister> CategoryRegister
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _CategoryRegister);
				_LoadInvoker?.Invoke(_CategoryRegister);
				return _CategoryRegister;
			}
			set
			{
				_CategoryRegister = value;
				(value as NotifyingHashSet<PCategoryRegister>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PCategoryBalance> CategoryBalance
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, ref _CategoryBalance);
				_LoadInvoker?.Invoke(_CategoryBalance);
				return _CategoryBalance;
			}
			set
			{
				_CategoryBalance = value;
				(value as NotifyingHashSet<PCategoryBalance>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#endregion

		#region Notify property changed bindings

		/// <summary>
		/// One shared args instance with an empty name serves every PropertyChanging call, so
		/// handlers are never told which property is about to change. Because it is static, it is
		/// also shared across all accounts.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// The [field: NonSerialized] target excludes the event's backing field from serialization,
		/// so subscribers are not serialized with the entity and a deserialized account starts with
		/// none.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// With no subscribers the null-conditional invoke does nothing. The method is virtual, so
		/// a subclass can override how the notice is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		/// <summary>
		/// Unlike SendPropertyChanging, this creates new args on each call that carry the name of
		/// the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		#region Notify collection changed bindings

		/// <summary>
		/// Passed to the Record set as its attach callback. It raises PropertyChanging on this
		/// parent and then assigns the child's ParentPtrAccount, whose setter moves the child out
		/// of any previous parent's Record and sets its ParentPtr.
		/// </summary>
		private void attach_Record(PAccount entity)
		{
		    SendPropertyChanging();
		    entity.ParentPtrAccount = this;
		}

		/// <summary>
		/// The detach callback clears the child's parent, and through that setter the child's
		/// ParentPtr becomes null. PropertyChanging is raised on this account, but no
		/// PropertyChanged follows from this method.
		/// </summary>
		private void detach_Record(PAccount entity)
		{
		    SendPropertyChanging();
		    entity.ParentPtrAccount = null;
		}

		/// <summary>
		/// This callback pair and most of those below write the child's Account property. The
		/// others write GainLossAccount, DefaultCustomerAccountRecord,
		/// DefaultSupplierAccountRecord, SuperPaymentAccountRecord, ExpenseAccount,
		/// CostOfSalesAccount, IncomeAccount or GSTOutputTaxAdjustmentAccount.
		/// </summary>
		private void attach_AccountBalanceForeign(PAccountBalanceForeign entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_AccountBalanceForeign(PAccountBalanceForeign entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_AccountBankDetail(PAccountBankDetail entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_AccountBankDetail(PAccountBankDetail entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_AccountBudget(PAccountBudget entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_AccountBudget(PAccountBudget entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_AccountRegister(PAccountRegister entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_AccountRegister(PAccountRegister entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_Activity(PActivity entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_Activity(PActivity entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_BankFeedAccount(PBankFeedAccount entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_BankFeedAccount(PBankFeedAccount entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_BankFeedCategorySuggestionDismissal(PBankFeedCategorySuggestionDismissal entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_BankFeedCategorySuggestionDismissal(PBankFeedCategorySuggestionDismissal entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_BankFeedRuleAccount(PBankFeedRuleAccount entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_BankFeedRuleAccount(PBankFeedRuleAccount entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_BusinessEvent(PBaseTransferEvent entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_BusinessEvent(PBaseTransferEvent entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_BusinessEventLine(PBusinessEventLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_BusinessEventLine(PBusinessEventLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		/// <summary>
		/// Pay-bill lines are linked through GainLossAccount, and this pair writes only that
		/// reference.
		/// </summary>
		private void attach_PayBillEventLine(PPayBillEventLineBase entity)
		{
		    SendPropertyChanging();
		    entity.GainLossAccount = this;
		}

		private void detach_PayBillEventLine(PPayBillEventLineBase entity)
		{
		    SendPropertyChanging();
		    entity.GainLossAccount = null;
		}

		private void attach_BusinessEventLineTemplate(PBusinessEventLineTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_BusinessEventLineTemplate(PBusinessEventLineTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_CashPaymentEventTemplate(PCashPaymentEventTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_CashPaymentEventTemplate(PCashPaymentEventTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_CashReceiptEventTemplate(PCashReceiptEventTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_CashReceiptEventTemplate(PCashReceiptEventTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_TransferMoneyEventTemplate(PTransferMoneyEventTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_TransferMoneyEventTemplate(PTransferMoneyEventTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_CompanyDefaultAccount(PCompanyDefaultAccount entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_CompanyDefaultAccount(PCompanyDefaultAccount entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_CompanySettings(PCompanySettings entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_CompanySettings(PCompanySettings entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		/// <summary>
		/// Each of the three extra settings sets writes its own reference. Removing a settings row
		/// from the DefCustomerAccount set clears DefaultCustomerAccountRecord but leaves Account
		/// alone.
		/// </summary>
		private void attach_CompanySettings_DefCustomerAccount(PCompanySettings entity)
		{
		    SendPropertyChanging();
		    entity.DefaultCustomerAccountRecord = this;
		}

		private void detach_CompanySettings_DefCustomerAccount(PCompanySettings entity)
		{
		    SendPropertyChanging();
		    entity.DefaultCustomerAccountRecord = null;
		}

		private void attach_CompanySettings_DefSupplierAccount(PCompanySettings entity)
		{
		    SendPropertyChanging();
		    entity.DefaultSupplierAccountRecord = this;
		}

		private void detach_CompanySettings_DefSupplierAccount(PCompanySettings entity)
		{
		    SendPropertyChanging();
		    entity.DefaultSupplierAccountRecord = null;
		}

		private void attach_CompanySettings_SuperPayAccount(PCompanySettings entity)
		{
		    SendPropertyChanging();
		    entity.SuperPaymentAccountRecord = this;
		}

		private void detach_CompanySettings_SuperPayAccount(PCompanySettings entity)
		{
		    SendPropertyChanging();
		    entity.SuperPaymentAccountRecord = null;
		}

		private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_AccountIdentifierSequence(PAccountIdentifierSequence entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_AccountIdentifierSequence(PAccountIdentifierSequence entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_EmployeePaymentEventLine(PEmployeePaymentEventFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_EmployeePaymentEventLine(PEmployeePaymentEventFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		/// <summary>
		/// Expense lines for employee payment events are linked through ExpenseAccount, and the
		/// superannuation and template pairs below use the same property.
		/// </summary>
		private void attach_EmployeePaymentEventExpenseLineExpenseAccount(PEmployeePaymentEventExpenseLine entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = this;
		}

		private void detach_EmployeePaymentEventExpenseLineExpenseAccount(PEmployeePaymentEventExpenseLine entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = null;
		}

		private void attach_EmployeePaymentEventSuperannuationExpenseLine(PEmployeePaymentEventSuperannuationExpenseLine entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = this;
		}

		private void detach_EmployeePaymentEventSuperannuationExpenseLine(PEmployeePaymentEventSuperannuationExpenseLine entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = null;
		}

		private void attach_EmployeePaymentTemplateLine(PEmployeePaymentTemplateFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_EmployeePaymentTemplateLine(PEmployeePaymentTemplateFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_EmployeePaymentTemplateExpenseLineExpenseAccount(PEmployeePaymentTemplateExpenseLine entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = this;
		}

		private void detach_EmployeePaymentTemplateExpenseLineExpenseAccount(PEmployeePaymentTemplateExpenseLine entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = null;
		}

		private void attach_EmployeePaymentTemplateSuperannuationExpenseLine(PEmployeePaymentTemplateSuperannuationExpenseLine entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = this;
		}

		private void detach_EmployeePaymentTemplateSuperannuationExpenseLine(PEmployeePaymentTemplateSuperannuationExpenseLine entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = null;
		}

		private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_InventoryTransaction(PInventoryTransaction entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_InventoryTransaction(PInventoryTransaction entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		/// <summary>
		/// Same entity type as the previous pair but a different reference, CostOfSalesAccount.
		/// </summary>
		private void attach_InventoryTransaction_AccountCostOfSales(PInventoryTransaction entity)
		{
		    SendPropertyChanging();
		    entity.CostOfSalesAccount = this;
		}

		private void detach_InventoryTransaction_AccountCostOfSales(PInventoryTransaction entity)
		{
		    SendPropertyChanging();
		    entity.CostOfSalesAccount = null;
		}

		private void attach_Item(PItem entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_Item(PItem entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_Item_CostOfSalesAccount(PItem entity)
		{
		    SendPropertyChanging();
		    entity.CostOfSalesAccount = this;
		}

		private void detach_Item_CostOfSalesAccount(PItem entity)
		{
		    SendPropertyChanging();
		    entity.CostOfSalesAccount = null;
		}

		private void attach_Item_ExpenseAccount(PItem entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = this;
		}

		private void detach_Item_ExpenseAccount(PItem entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = null;
		}

		/// <summary>
		/// With the three item pairs above, each of an item's four account references maps to
		/// exactly one set here.
		/// </summary>
		private void attach_Item_IncomeAccount(PItem entity)
		{
		    SendPropertyChanging();
		    entity.IncomeAccount = this;
		}

		private void detach_Item_IncomeAccount(PItem entity)
		{
		    SendPropertyChanging();
		    entity.IncomeAccount = null;
		}

		private void attach_JobBalance(PJobBalance entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_JobBalance(PJobBalance entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_JobBudget(PJobBudget entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_JobBudget(PJobBudget entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_JobRegister(PJobRegister entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_JobRegister(PJobRegister entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_JournalLine(PJournalLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_JournalLine(PJournalLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_NZGSTReturnOptions(PNZGSTReturnOptions entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_NZGSTReturnOptions(PNZGSTReturnOptions entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		/// <summary>
		/// GST return options have a second link through GSTOutputTaxAdjustmentAccount, separate
		/// from the Account pair just above.
		/// </summary>
		private void attach_NZGSTReturnOptions_OutputTaxAccount(PNZGSTReturnOptions entity)
		{
		    SendPropertyChanging();
		    entity.GSTOutputTaxAdjustmentAccount = this;
		}

		private void detach_NZGSTReturnOptions_OutputTaxAccount(PNZGSTReturnOptions entity)
		{
		    SendPropertyChanging();
		    entity.GSTOutputTaxAdjustmentAccount = null;
		}

		private void attach_PayrollCategory(PPayrollCategory entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_PayrollCategory(PPayrollCategory entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_ExpensePayrollCategoryExpenseAccount(PExpensePayrollCategory entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = this;
		}

		private void detach_ExpensePayrollCategoryExpenseAccount(PExpensePayrollCategory entity)
		{
		    SendPropertyChanging();
		    entity.ExpenseAccount = null;
		}

		private void attach_PurchaseOrderLine(PPurchaseOrderFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_PurchaseOrderLine(PPurchaseOrderFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_PurchaseOrderLineTemplate(PPurchaseOrderFinancialLineTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_PurchaseOrderLineTemplate(PPurchaseOrderFinancialLineTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_PurchaseQuoteLine(PPurchaseQuoteFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_PurchaseQuoteLine(PPurchaseQuoteFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_PurchaseQuoteLineTemplate(PPurchaseQuoteFinancialLineTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_PurchaseQuoteLineTemplate(PPurchaseQuoteFinancialLineTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_SaleOrderLine(PSaleOrderFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_SaleOrderLine(PSaleOrderFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_SaleOrderLineTemplate(PSaleOrderFinancialLineTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_SaleOrderLineTemplate(PSaleOrderFinancialLineTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_SaleQuoteLine(PSaleQuoteFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_SaleQuoteLine(PSaleQuoteFinancialLine entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_SaleQuoteLineTemplate(PSaleQuoteFinancialLineTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_SaleQuoteLineTemplate(PSaleQuoteFinancialLineTemplate entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_TaxCodeCollectedAccount(PTaxCodeCollectedAccount entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_TaxCodeCollectedAccount(PTaxCodeCollectedAccount entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_TaxCodePaidAccount(PTaxCodePaidAccount entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_TaxCodePaidAccount(PTaxCodePaidAccount entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_ClaimableTaxTransactionComponent(PClaimableComponent entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_ClaimableTaxTransactionComponent(PClaimableComponent entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_WithheldTaxTransactionComponent(PWithheldComponent entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_WithheldTaxTransactionComponent(PWithheldComponent entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_PostEventTaxTransactionComponent(PPostEventComponent entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_PostEventTaxTransactionComponent(PPostEventComponent entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		private void attach_CategoryRegister(PCategoryRegister entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_CategoryRegister(PCategoryRegister entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		/// <summary>
		/// Like every attach and detach method here, this pair raises PropertyChanging on this
		/// account without a matching PropertyChanged.
		/// </summary>
		private void attach_CategoryBalance(PCategoryBalance entity)
		{
		    SendPropertyChanging();
		    entity.Account = this;
		}

		private void detach_CategoryBalance(PCategoryBalance entity)
		{
		    SendPropertyChanging();
		    entity.Account = null;
		}

		#endregion
		
		#region IEntityServices implementation
		/// <summary>
		/// The parent setter reads this from another account to fill ParentPtr. An account whose
		/// RecordID has never been set reports 0.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		/// <summary>
		/// Each factory is called only when its slot is empty. Services passed to the lazy-loading
		/// constructor are kept, and calling this again does not replace services already set.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Drops all three services at once. Afterwards getters stop loading and setters stop
		/// forcing change detection until SetServices runs again, while the property events still
		/// fire because they do not depend on these services.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Every property setter routes through here, and with no service set the call does
		/// nothing.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Zeroes the key directly, without PropertyChanging, PropertyChanged or change detection,
		/// unlike assigning RecordID = 0 through the property. Child accounts that copied the old
		/// id keep it in their ParentPtr.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		#endregion
	}
	#endregion
}
#pragma warning restore CS0109  // Re-enable warnings about 'new' keyword when member is not hiding anything.
#pragma warning restore CS1591  // Re-enable missing XML warnings. (Use docs for actual descriptions.)
