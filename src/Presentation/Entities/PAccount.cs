/*
 * Maps one row of the Account table to a LINQ to SQL entity that raises change events. Each scalar
 * setter ignores an unchanged value, raises PropertyChanging, stores the value and raises
 * PropertyChanged. The decimal and date setters first check that the value fits its SQL column and
 * throw HuxleyDataException if it does not. The parent account, currency and tax code are
 * EntityRef references whose setters also write the matching key field; the parent and tax code
 * setters also move this account between the other side's collections. Every EntitySet lists rows
 * keyed to this account, and its attach and detach callbacks set or clear each row's
 * back-reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// The Table attribute binds the class to the Account table. Every column below uses
	/// UpdateCheck.Never, so concurrent edits are caught only through the ChangeCtr rowversion
	/// column, not by comparing the other columns' original values.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Account")]
	public class PAccount : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name is passed for every PropertyChanging
		/// event. Handlers therefore learn that this account is about to change, but not which
		/// property; PropertyChanged, by contrast, names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key. It holds 0 on a new instance until the row is inserted and the generated
		/// value is synced back (AutoSync.OnInsert).
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// This field and _ConversionOpeningBalanceForeign are checked against Decimal(19,3) in
		/// their setters before they are stored.
		/// </summary>
		private decimal _ConversionOpeningBalance;
		
		/// <summary>
		/// Rowversion written by the database. IsVersion makes it the token LINQ to SQL compares to
		/// detect concurrent edits, and AutoSync.Always reloads it after each insert and update.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private decimal _ConversionOpeningBalanceForeign;
		
		/// <summary>
		/// Nullable key of the parent account; null means no parent. It must agree with
		/// _ParentPtrAccount, so the ParentPtr setter refuses changes once that reference is loaded
		/// or assigned, and the ParentPtrAccount setter writes this field itself.
		/// </summary>
		private System.Nullable<int> _ParentPtr;
		
		private int _AccountNumber;
		
		private int _LastCheckNumber;
		
		private short _ChartLevel;
		
		private short _AcctType;
		
		private bool _IsHeader;
		
		private bool _ReportSubtotal;
		
		private short _ClassificationForStatementOfCashFlow;
		
		private string _AccountName;
		
		private bool _IsVisible;
		
		/// <summary>
		/// Key paired with _TaxCode, guarded by the same rule as _ParentPtr.
		/// </summary>
		private System.Nullable<int> _TaxCodeRecordId;
		
		private short _SubAcctType;
		
		private string _AccountDescription;
		
		private string _AccountantLinkCode;
		
		/// <summary>
		/// Key paired with _Currency. It is null when no currency row is referenced, and it follows
		/// the same rule as _ParentPtr.
		/// </summary>
		private System.Nullable<int> _ForeignCurrencyId;
		
		private bool _IsSystem;
		
		private bool _IsImmutable;
		
		private bool _PostingDisabled;
		
		/// <summary>
		/// Nullable date. Its setter range-checks it only when a value is present; null passes
		/// straight through.
		/// </summary>
		private System.Nullable<System.DateTime> _LastReconcileDate;
		
		private bool _DisplayInLocalCurrency;
		
		private System.Nullable<System.Guid> _UID;
		
		/// <summary>
		/// A new instance holds default(DateTime), which lies below SqlDateTime.MinValue. The
		/// setter skips an unchanged value, so it only throws for that value if default(DateTime)
		/// is assigned over a different one.
		/// </summary>
		private System.DateTime _LastModified;
		
		/// <summary>
		/// _ParentPtrAccount, _Currency and _TaxCode hold the referenced rows for this table's
		/// three foreign keys. HasLoadedOrAssignedValue on each tells the matching key setter
		/// whether the reference has taken over the key.
		/// </summary>
		private EntityRef<PAccount> _ParentPtrAccount;
		
		private EntityRef<PCurrency> _Currency;
		
		private EntityRef<PTaxCode> _TaxCode;
		
		/// <summary>
		/// Child accounts whose ParentPtr equals this RecordID. This is the other end of
		/// _ParentPtrAccount on the same self-referencing constraint.
		/// </summary>
		private EntitySet<PAccount> _Record;
		
		/// <summary>
		/// At most one balance row per account (IsUnique). Unlike the three references above, the
		/// key of this link lives on the balance row, so no key field here changes when it is
		/// assigned.
		/// </summary>
		private EntityRef<PAccountBalance> _AccountBalance;
		
		/// <summary>
		/// Each EntitySet from here down collects rows of another table whose key column holds this
		/// account's RecordID. Each one is created in the constructor with an attach and a detach
		/// callback.
		/// </summary>
		private EntitySet<PAccountBalanceForeign> _AccountBalanceForeign;
		
		private EntitySet<PAccountBankDetail> _AccountBankDetail;
		
		private EntitySet<PAccountBudget> _AccountBudget;
		
		private EntitySet<PAccountRegister> _AccountRegister;
		
		private EntitySet<PActivity> _Activity;
		
		private EntitySet<PBankFeedAccount> _BankFeedAccount;
		
		private EntitySet<PBankFeedRuleAccount> _BankFeedRuleAccount;
		
		private EntitySet<PBankFeedRuleAllocation> _BankFeedRuleAllocation;
		
		private EntitySet<PBaseTransferEvent> _BusinessEvent;
		
		private EntitySet<PBusinessEventLine> _BusinessEventLine;
		
		private EntitySet<PPayBillEventLineBase> _PayBillEventLine;
		
		private EntitySet<PBusinessEventLineTemplate> _BusinessEventLineTemplate;
		
		private EntitySet<PCashPaymentEventTemplate> _CashPaymentEventTemplate;
		
		private EntitySet<PCashReceiptEventTemplate> _CashReceiptEventTemplate;
		
		private EntitySet<PTransferMoneyEventTemplate> _TransferMoneyEventTemplate;
		
		private EntitySet<PCompanyDefaultAccount> _CompanyDefaultAccount;
		
		/// <summary>
		/// Four sets of PCompanySettings, one for each key column on that table that can name an
		/// account. One settings row can sit in several of these sets at once when more than one of
		/// its columns names this account.
		/// </summary>
		private EntitySet<PCompanySettings> _CompanySettings;
		
		private EntitySet<PCompanySettings> _CompanySettings_DefCustomerAccount;
		
		private EntitySet<PCompanySettings> _CompanySettings_DefSupplierAccount;
		
		private EntitySet<PCompanySettings> _CompanySettings_SuperPayAccount;
		
		private EntitySet<PCustomerSellingDetails> _CustomerSellingDetails;
		
		private EntitySet<PAccountIdentifierSequence> _AccountIdentifierSequence;
		
		private EntitySet<PEmployeePaymentEventFinancialLine> _EmployeePaymentEventLine;
		
		private EntitySet<PEmployeePaymentEventExpenseLine> _EmployeePaymentEventExpenseLineExpenseAccount;
		
		private EntitySet<PEmployeePaymentEventSuperannuationExpenseLine> _EmployeePaymentEventSuperannuationExpenseLine;
		
		private EntitySet<PEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine;
		
		private EntitySet<PEmployeePaymentTemplateExpenseLine> _EmployeePaymentTemplateExpenseLineExpenseAccount;
		
		private EntitySet<PEmployeePaymentTemplateSuperannuationExpenseLine> _EmployeePaymentTemplateSuperannuationExpenseLine;
		
		private EntitySet<PEmployeePayrollDetails> _EmployeePayrollDetails;
		
		/// <summary>
		/// Two sets of the same type: one for rows whose AssetAccountId names this account, one for
		/// rows whose CostOfSalesAccountId does.
		/// </summary>
		private EntitySet<PInventoryTransaction> _InventoryTransaction;
		
		private EntitySet<PInventoryTransaction> _InventoryTransaction_AccountCostOfSales;
		
		/// <summary>
		/// Four item sets, split by the asset, cost of sales, expense and income account key
		/// columns of the item table.
		/// </summary>
		private EntitySet<PItem> _Item;
		
		private EntitySet<PItem> _Item_CostOfSalesAccount;
		
		private EntitySet<PItem> _Item_ExpenseAccount;
		
		private EntitySet<PItem> _Item_IncomeAccount;
		
		private EntitySet<PJobBalance> _JobBalance;
		
		private EntitySet<PJobBudget> _JobBudget;
		
		private EntitySet<PJobRegister> _JobRegister;
		
		private EntitySet<PJournalLine> _JournalLine;
		
		/// <summary>
		/// Two sets of the same options type, for the input and the output tax adjustment account
		/// columns.
		/// </summary>
		private EntitySet<PNZGSTReturnOptions> _NZGSTReturnOptions;
		
		private EntitySet<PNZGSTReturnOptions> _NZGSTReturnOptions_OutputTaxAccount;
		
		private EntitySet<PPayrollCategory> _PayrollCategory;
		
		private EntitySet<PExpensePayrollCategory> _ExpensePayrollCategoryExpenseAccount;
		
		private EntitySet<PPurchaseOrderFinancialLine> _PurchaseOrderLine;
		
		private EntitySet<PPurchaseOrderFinancialLineTemplate> _PurchaseOrderLineTemplate;
		
		private EntitySet<PPurchaseQuoteFinancialLine> _PurchaseQuoteLine;
		
		private EntitySet<PPurchaseQuoteFinancialLineTemplate> _PurchaseQuoteLineTemplate;
		
		private EntitySet<PSaleOrderFinancialLine> _SaleOrderLine;
		
		private EntitySet<PSaleOrderFinancialLineTemplate> _SaleOrderLineTemplate;
		
		private EntitySet<PSaleQuoteFinancialLine> _SaleQuoteLine;
		
		private EntitySet<PSaleQuoteFinancialLineTemplate> _SaleQuoteLineTemplate;
		
		private EntitySet<PSupplierBuyingDetails> _SupplierBuyingDetails;
		
		private EntitySet<PTaxCodeCollectedAccount> _TaxCodeCollectedAccount;
		
		private EntitySet<PTaxCodePaidAccount> _TaxCodePaidAccount;
		
		/// <summary>
		/// These three sets share the constraint FK_TaxTransactionComponent_Account and the
		/// AccountId key column; they differ only in the entity type each one holds.
		/// </summary>
		private EntitySet<PClaimableComponent> _ClaimableTaxTransactionComponent;
		
		private EntitySet<PWithheldComponent> _WithheldTaxTransactionComponent;
		
		private EntitySet<PPostEventComponent> _PostEventTaxTransactionComponent;
		
		/// <summary>
		/// Leaves the single references and the balance empty, and gives every EntitySet its attach
		/// and detach callbacks. The sets call these callbacks whenever an entity is added or
		/// removed, which is how the child's back-reference follows changes made from this side.
		/// </summary>
		public PAccount()
		{
			// A default EntityRef holds no entity and has HasLoadedOrAssignedValue false. So
			// ParentPtr, ForeignCurrencyId and TaxCodeRecordId may still be set directly until a
			// reference is assigned or loaded.
			this._ParentPtrAccount = default(EntityRef<PAccount>);
			this._Currency = default(EntityRef<PCurrency>);
			this._TaxCode = default(EntityRef<PTaxCode>);
			// The Record callbacks point each added child account's ParentPtrAccount at this
			// instance and null it on removal. A parent change made through the set therefore also
			// rewrites the child's ParentPtr key.
			this._Record = new EntitySet<PAccount>(new Action<PAccount>(this.attach_Record), new Action<PAccount>(this.detach_Record));
			// A single EntityRef, not a set, because the balance association is unique. Its setter
			// pairs it with the balance's Account property instead of a callback.
			this._AccountBalance = default(EntityRef<PAccountBalance>);
			this._AccountBalanceForeign = new EntitySet<PAccountBalanceForeign>(new Action<PAccountBalanceForeign>(this.attach_AccountBalanceForeign), new Action<PAccountBalanceForeign>(this.detach_AccountBalanceForeign));
			this._AccountBankDetail = new EntitySet<PAccountBankDetail>(new Action<PAccountBankDetail>(this.attach_AccountBankDetail), new Action<PAccountBankDetail>(this.detach_AccountBankDetail));
			this._AccountBudget = new EntitySet<PAccountBudget>(new Action<PAccountBudget>(this.attach_AccountBudget), new Action<PAccountBudget>(this.detach_AccountBudget));
			this._AccountRegister = new EntitySet<PAccountRegister>(new Action<PAccountRegister>(this.attach_AccountRegister), new Action<PAccountRegister>(this.detach_AccountRegister));
			this._Activity = new EntitySet<PActivity>(new Action<PActivity>(this.attach_Activity), new Action<PActivity>(this.detach_Activity));
			this._BankFeedAccount = new EntitySet<PBankFeedAccount>(new Action<PBankFeedAccount>(this.attach_BankFeedAccount), new Action<PBankFeedAccount>(this.detach_BankFeedAccount));
			this._BankFeedRuleAccount = new EntitySet<PBankFeedRuleAccount>(new Action<PBankFeedRuleAccount>(this.attach_BankFeedRuleAccount), new Action<PBankFeedRuleAccount>(this.detach_BankFeedRuleAccount));
			this._BankFeedRuleAllocation = new EntitySet<PBankFeedRuleAllocation>(new Action<PBankFeedRuleAllocation>(this.attach_BankFeedRuleAllocation), new Action<PBankFeedRuleAllocation>(this.detach_BankFeedRuleAllocation));
			this._BusinessEvent = new EntitySet<PBaseTransferEvent>(new Action<PBaseTransferEvent>(this.attach_BusinessEvent), new Action<PBaseTransferEvent>(this.detach_BusinessEvent));
			this._BusinessEventLine = new EntitySet<PBusinessEventLine>(new Action<PBusinessEventLine>(this.attach_BusinessEventLine), new Action<PBusinessEventLine>(this.detach_BusinessEventLine));
			this._PayBillEventLine = new EntitySet<PPayBillEventLineBase>(new Action<PPayBillEventLineBase>(this.attach_PayBillEventLine), new Action<PPayBillEventLineBase>(this.detach_PayBillEventLine));
			this._BusinessEventLineTemplate = new EntitySet<PBusinessEventLineTemplate>(new Action<PBusinessEventLineTemplate>(this.attach_BusinessEventLineTemplate), new Action<PBusinessEventLineTemplate>(this.detach_BusinessEventLineTemplate));
			this._CashPaymentEventTemplate = new EntitySet<PCashPaymentEventTemplate>(new Action<PCashPaymentEventTemplate>(this.attach_CashPaymentEventTemplate), new Action<PCashPaymentEventTemplate>(this.detach_CashPaymentEventTemplate));
			this._CashReceiptEventTemplate = new EntitySet<PCashReceiptEventTemplate>(new Action<PCashReceiptEventTemplate>(this.attach_CashReceiptEventTemplate), new Action<PCashReceiptEventTemplate>(this.detach_CashReceiptEventTemplate));
			this._TransferMoneyEventTemplate = new EntitySet<PTransferMoneyEventTemplate>(new Action<PTransferMoneyEventTemplate>(this.attach_TransferMoneyEventTemplate), new Action<PTransferMoneyEventTemplate>(this.detach_TransferMoneyEventTemplate));
			this._CompanyDefaultAccount = new EntitySet<PCompanyDefaultAccount>(new Action<PCompanyDefaultAccount>(this.attach_CompanyDefaultAccount), new Action<PCompanyDefaultAccount>(this.detach_CompanyDefaultAccount));
			// Four PCompanySettings sets follow, each with its own callbacks, because each
			// callback sets a different reference property on the settings row.
			this._CompanySettings = new EntitySet<PCompanySettings>(new Action<PCompanySettings>(this.attach_CompanySettings), new Action<PCompanySettings>(this.detach_CompanySettings));
			this._CompanySettings_DefCustomerAccount = new EntitySet<PCompanySettings>(new Action<PCompanySettings>(this.attach_CompanySettings_DefCustomerAccount), new Action<PCompanySettings>(this.detach_CompanySettings_DefCustomerAccount));
			this._CompanySettings_DefSupplierAccount = new EntitySet<PCompanySettings>(new Action<PCompanySettings>(this.attach_CompanySettings_DefSupplierAccount), new Action<PCompanySettings>(this.detach_CompanySettings_DefSupplierAccount));
			this._CompanySettings_SuperPayAccount = new EntitySet<PCompanySettings>(new Action<PCompanySettings>(this.attach_CompanySettings_SuperPayAccount), new Action<PCompanySettings>(this.detach_CompanySettings_SuperPayAccount));
			this._CustomerSellingDetails = new EntitySet<PCustomerSellingDetails>(new Action<PCustomerSellingDetails>(this.attach_CustomerSellingDetails), new Action<PCustomerSellingDetails>(this.detach_CustomerSellingDetails));
			this._AccountIdentifierSequence = new EntitySet<PAccountIdentifierSequence>(new Action<PAccountIdentifierSequence>(this.attach_AccountIdentifierSequence), new Action<PAccountIdentifierSequence>(this.detach_AccountIdentifierSequence));
			this._EmployeePaymentEventLine = new EntitySet<PEmployeePaymentEventFinancialLine>(new Action<PEmployeePaymentEventFinancialLine>(this.attach_EmployeePaymentEventLine), new Action<PEmployeePaymentEventFinancialLine>(this.detach_EmployeePaymentEventLine));
			this._EmployeePaymentEventExpenseLineExpenseAccount = new EntitySet<PEmployeePaymentEventExpenseLine>(new Action<PEmployeePaymentEventExpenseLine>(this.attach_EmployeePaymentEventExpenseLineExpenseAccount), new Action<PEmployeePaymentEventExpenseLine>(this.detach_EmployeePaymentEventExpenseLineExpenseAccount));
			this._EmployeePaymentEventSuperannuationExpenseLine = new EntitySet<PEmployeePaymentEventSuperannuationExpenseLine>(new Action<PEmployeePaymentEventSuperannuationExpenseLine>(this.attach_EmployeePaymentEventSuperannuationExpenseLine), new Action<PEmployeePaymentEventSuperannuationExpenseLine>(this.detach_EmployeePaymentEventSuperannuationExpenseLine));
			this._EmployeePaymentTemplateLine = new EntitySet<PEmployeePaymentTemplateLine>(new Action<PEmployeePaymentTemplateLine>(this.attach_EmployeePaymentTemplateLine), new Action<PEmployeePaymentTemplateLine>(this.detach_EmployeePaymentTemplateLine));
			this._EmployeePaymentTemplateExpenseLineExpenseAccount = new EntitySet<PEmployeePaymentTemplateExpenseLine>(new Action<PEmployeePaymentTemplateExpenseLine>(this.attach_EmployeePaymentTemplateExpenseLineExpenseAccount), new Action<PEmployeePaymentTemplateExpenseLine>(this.detach_EmployeePaymentTemplateExpenseLineExpenseAccount));
			this._EmployeePaymentTemplateSuperannuationExpenseLine = new EntitySet<PEmployeePaymentTemplateSuperannuationExpenseLine>(new Action<PEmployeePaymentTemplateSuperannuationExpenseLine>(this.attach_EmployeePaymentTemplateSuperannuationExpenseLine), new Action<PEmployeePaymentTemplateSuperannuationExpenseLine>(this.detach_EmployeePaymentTemplateSuperannuationExpenseLine));
			this._EmployeePayrollDetails = new EntitySet<PEmployeePayrollDetails>(new Action<PEmployeePayrollDetails>(this.attach_EmployeePayrollDetails), new Action<PEmployeePayrollDetails>(this.detach_EmployeePayrollDetails));
			this._InventoryTransaction = new EntitySet<PInventoryTransaction>(new Action<PInventoryTransaction>(this.attach_InventoryTransaction), new Action<PInventoryTransaction>(this.detach_InventoryTransaction));
			this._InventoryTransaction_AccountCostOfSales = new EntitySet<PInventoryTransaction>(new Action<PInventoryTransaction>(this.attach_InventoryTransaction_AccountCostOfSales), new Action<PInventoryTransaction>(this.detach_InventoryTransaction_AccountCostOfSales));
			this._Item = new EntitySet<PItem>(new Action<PItem>(this.attach_Item), new Action<PItem>(this.detach_Item));
			this._Item_CostOfSalesAccount = new EntitySet<PItem>(new Action<PItem>(this.attach_Item_CostOfSalesAccount), new Action<PItem>(this.detach_Item_CostOfSalesAccount));
			this._Item_ExpenseAccount = new EntitySet<PItem>(new Action<PItem>(this.attach_Item_ExpenseAccount), new Action<PItem>(this.detach_Item_ExpenseAccount));
			this._Item_IncomeAccount = new EntitySet<PItem>(new Action<PItem>(this.attach_Item_IncomeAccount), new Action<PItem>(this.detach_Item_IncomeAccount));
			this._JobBalance = new EntitySet<PJobBalance>(new Action<PJobBalance>(this.attach_JobBalance), new Action<PJobBalance>(this.detach_JobBalance));
			this._JobBudget = new EntitySet<PJobBudget>(new Action<PJobBudget>(this.attach_JobBudget), new Action<PJobBudget>(this.detach_JobBudget));
			this._JobRegister = new EntitySet<PJobRegister>(new Action<PJobRegister>(this.attach_JobRegister), new Action<PJobRegister>(this.detach_JobRegister));
			this._JournalLine = new EntitySet<PJournalLine>(new Action<PJournalLine>(this.attach_JournalLine), new Action<PJournalLine>(this.detach_JournalLine));
			this._NZGSTReturnOptions = new EntitySet<PNZGSTReturnOptions>(new Action<PNZGSTReturnOptions>(this.attach_NZGSTReturnOptions), new Action<PNZGSTReturnOptions>(this.detach_NZGSTReturnOptions));
			this._NZGSTReturnOptions_OutputTaxAccount = new EntitySet<PNZGSTReturnOptions>(new Action<PNZGSTReturnOptions>(this.attach_NZGSTReturnOptions_OutputTaxAccount), new Action<PNZGSTReturnOptions>(this.detach_NZGSTReturnOptions_OutputTaxAccount));
			this._PayrollCategory = new EntitySet<PPayrollCategory>(new Action<PPayrollCategory>(this.attach_PayrollCategory), new Action<PPayrollCategory>(this.detach_PayrollCategory));
			this._ExpensePayrollCategoryExpenseAccount = new EntitySet<PExpensePayrollCategory>(new Action<PExpensePayrollCategory>(this.attach_ExpensePayrollCategoryExpenseAccount), new Action<PExpensePayrollCategory>(this.detach_ExpensePayrollCategoryExpenseAccount));
			this._PurchaseOrderLine = new EntitySet<PPurchaseOrderFinancialLine>(new Action<PPurchaseOrderFinancialLine>(this.attach_PurchaseOrderLine), new Action<PPurchaseOrderFinancialLine>(this.detach_PurchaseOrderLine));
			this._PurchaseOrderLineTemplate = new EntitySet<PPurchaseOrderFinancialLineTemplate>(new Action<PPurchaseOrderFinancialLineTemplate>(this.attach_PurchaseOrderLineTemplate), new Action<PPurchaseOrderFinancialLineTemplate>(this.detach_PurchaseOrderLineTemplate));
			this._PurchaseQuoteLine = new EntitySet<PPurchaseQuoteFinancialLine>(new Action<PPurchaseQuoteFinancialLine>(this.attach_PurchaseQuoteLine), new Action<PPurchaseQuoteFinancialLine>(this.detach_PurchaseQuoteLine));
			this._PurchaseQuoteLineTemplate = new EntitySet<PPurchaseQuoteFinancialLineTemplate>(new Action<PPurchaseQuoteFinancialLineTemplate>(this.attach_PurchaseQuoteLineTemplate), new Action<PPurchaseQuoteFinancialLineTemplate>(this.detach_PurchaseQuoteLineTemplate));
			this._SaleOrderLine = new EntitySet<PSaleOrderFinancialLine>(new Action<PSaleOrderFinancialLine>(this.attach_SaleOrderLine), new Action<PSaleOrderFinancialLine>(this.detach_SaleOrderLine));
			this._SaleOrderLineTemplate = new EntitySet<PSaleOrderFinancialLineTemplate>(new Action<PSaleOrderFinancialLineTemplate>(this.attach_SaleOrderLineTemplate), new Action<PSaleOrderFinancialLineTemplate>(this.detach_SaleOrderLineTemplate));
			this._SaleQuoteLine = new EntitySet<PSaleQuoteFinancialLine>(new Action<PSaleQuoteFinancialLine>(this.attach_SaleQuoteLine), new Action<PSaleQuoteFinancialLine>(this.detach_SaleQuoteLine));
			this._SaleQuoteLineTemplate = new EntitySet<PSaleQuoteFinancialLineTemplate>(new Action<PSaleQuoteFinancialLineTemplate>(this.attach_SaleQuoteLineTemplate), new Action<PSaleQuoteFinancialLineTemplate>(this.detach_SaleQuoteLineTemplate));
			this._SupplierBuyingDetails = new EntitySet<PSupplierBuyingDetails>(new Action<PSupplierBuyingDetails>(this.attach_SupplierBuyingDetails), new Action<PSupplierBuyingDetails>(this.detach_SupplierBuyingDetails));
			this._TaxCodeCollectedAccount = new EntitySet<PTaxCodeCollectedAccount>(new Action<PTaxCodeCollectedAccount>(this.attach_TaxCodeCollectedAccount), new Action<PTaxCodeCollectedAccount>(this.detach_TaxCodeCollectedAccount));
			this._TaxCodePaidAccount = new EntitySet<PTaxCodePaidAccount>(new Action<PTaxCodePaidAccount>(this.attach_TaxCodePaidAccount), new Action<PTaxCodePaidAccount>(this.detach_TaxCodePaidAccount));
			this._ClaimableTaxTransactionComponent = new EntitySet<PClaimableComponent>(new Action<PClaimableComponent>(this.attach_ClaimableTaxTransactionComponent), new Action<PClaimableComponent>(this.detach_ClaimableTaxTransactionComponent));
			this._WithheldTaxTransactionComponent = new EntitySet<PWithheldComponent>(new Action<PWithheldComponent>(this.attach_WithheldTaxTransactionComponent), new Action<PWithheldComponent>(this.detach_WithheldTaxTransactionComponent));
			this._PostEventTaxTransactionComponent = new EntitySet<PPostEventComponent>(new Action<PPostEventComponent>(this.attach_PostEventTaxTransactionComponent), new Action<PPostEventComponent>(this.detach_PostEventTaxTransactionComponent));
		}
		
		/// <summary>
		/// Primary key generated by the database. Setters that reference an account, such as
		/// ParentPtrAccount on a child, copy RecordID at the moment of assignment, so a reference
		/// made before insert copies 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Assigning the current value is a no-op: no events fire and the field stays as it
				// is. Every scalar setter in this class starts with this test.
				if ((this._RecordID != value))
				{
					// PropertyChanging is raised before the field changes, so a listener such as a
					// change tracker can read the original value first.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,3) keeps 16 digits before the point and 3 after. The setter enforces this
		/// before storing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConversionOpeningBalance", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal ConversionOpeningBalance
		{
			get
			{
				return this._ConversionOpeningBalance;
			}
			set
			{
				if ((this._ConversionOpeningBalance != value))
				{
					try
					{
                        // The converted value is discarded; the call is there only to fail when
                        // value cannot be held at precision 19 and scale 3. For example,
                        // 9999999999999999.999 fits, but 10000000000000000 has 17 integer digits
                        // and would need 20 digits at scale 3, so it cannot be converted. The
                        // field keeps the caller's value as given, not the converted one.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);

					}
					catch (System.Exception ex)
					{
                        // Any exception from the conversion, whatever its type, is rethrown as
                        // HuxleyDataException with the numeric overflow code, passing the original
                        // exception along. The field and both events are left untouched.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HDE10012NumericValueDoesntFitInDatabase, ex);
					}
					// Reached only after the range check, so a rejected value never raises
					// PropertyChanging.
					this.SendPropertyChanging();
					this._ConversionOpeningBalance = value;
					this.SendPropertyChanged("ConversionOpeningBalance");
				}
			}
		}
		
		/// <summary>
		/// Rowversion set by the database on every write. Code normally reads it rather than
		/// assigning it, since AutoSync.Always replaces it after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(19,3) check and same error path as ConversionOpeningBalance, applied
		/// separately to this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConversionOpeningBalanceForeign", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal ConversionOpeningBalanceForeign
		{
			get
			{
				return this._ConversionOpeningBalanceForeign;
			}
			set
			{
				if ((this._ConversionOpeningBalanceForeign != value))
				{
					try
					{
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
					catch (System.Exception ex)
					{
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HDE10012NumericValueDoesntFitInDatabase, ex);
					}
					this.SendPropertyChanging();
					this._ConversionOpeningBalanceForeign = value;
					this.SendPropertyChanged("ConversionOpeningBalanceForeign");
				}
			}
		}
		
		/// <summary>
		/// Nullable Int column. Null means the account has no parent row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentPtr", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ParentPtr
		{
			get
			{
				return this._ParentPtr;
			}
			set
			{
				if ((this._ParentPtr != value))
				{
					// Once ParentPtrAccount has been loaded or assigned, the key can no longer be
					// set directly, because the key and the reference could then disagree. Change
					// the parent through ParentPtrAccount, which writes _ParentPtr itself.
					// Assigning the value already held returns earlier and does not throw.
					if (this._ParentPtrAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentPtr = value;
					this.SendPropertyChanged("ParentPtr");
				}
			}
		}
		
		/// <summary>
		/// Plain Int column. This setter checks neither range nor uniqueness.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AccountNumber
		{
			get
			{
				return this._AccountNumber;
			}
			set
			{
				if ((this._AccountNumber != value))
				{
					this.SendPropertyChanging();
					this._AccountNumber = value;
					this.SendPropertyChanged("AccountNumber");
				}
			}
		}
		
		/// <summary>
		/// Int column stored as given. The setter does not compare it with any earlier value beyond
		/// the unchanged-value test.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastCheckNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastCheckNumber
		{
			get
			{
				return this._LastCheckNumber;
			}
			set
			{
				if ((this._LastCheckNumber != value))
				{
					this.SendPropertyChanging();
					this._LastCheckNumber = value;
					this.SendPropertyChanged("LastCheckNumber");
				}
			}
		}
		
		/// <summary>
		/// C# short covers exactly the SmallInt range, so no range check is needed here, unlike the
		/// decimal and date columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChartLevel", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short ChartLevel
		{
			get
			{
				return this._ChartLevel;
			}
			set
			{
				if ((this._ChartLevel != value))
				{
					this.SendPropertyChanging();
					this._ChartLevel = value;
					this.SendPropertyChanged("ChartLevel");
				}
			}
		}
		
		/// <summary>
		/// SmallInt column stored as a short. Its values are not interpreted anywhere in this
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AcctType", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short AcctType
		{
			get
			{
				return this._AcctType;
			}
			set
			{
				if ((this._AcctType != value))
				{
					this.SendPropertyChanging();
					this._AcctType = value;
					this.SendPropertyChanged("AcctType");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a non-nullable bool, so every row has a definite value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsHeader", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsHeader
		{
			get
			{
				return this._IsHeader;
			}
			set
			{
				if ((this._IsHeader != value))
				{
					this.SendPropertyChanging();
					this._IsHeader = value;
					this.SendPropertyChanged("IsHeader");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportSubtotal", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ReportSubtotal
		{
			get
			{
				return this._ReportSubtotal;
			}
			set
			{
				if ((this._ReportSubtotal != value))
				{
					this.SendPropertyChanging();
					this._ReportSubtotal = value;
					this.SendPropertyChanged("ReportSubtotal");
				}
			}
		}
		
		/// <summary>
		/// Another SmallInt stored as a short with no check of its allowed values in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClassificationForStatementOfCashFlow", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short ClassificationForStatementOfCashFlow
		{
			get
			{
				return this._ClassificationForStatementOfCashFlow;
			}
			set
			{
				if ((this._ClassificationForStatementOfCashFlow != value))
				{
					this.SendPropertyChanging();
					this._ClassificationForStatementOfCashFlow = value;
					this.SendPropertyChanged("ClassificationForStatementOfCashFlow");
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(255). The setter accepts null and does not check the 255-character
		/// length; that limit is not enforced on this side.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string AccountName
		{
			get
			{
				return this._AccountName;
			}
			set
			{
				if ((this._AccountName != value))
				{
					this.SendPropertyChanging();
					this._AccountName = value;
					this.SendPropertyChanged("AccountName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsVisible", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsVisible
		{
			get
			{
				return this._IsVisible;
			}
			set
			{
				if ((this._IsVisible != value))
				{
					this.SendPropertyChanging();
					this._IsVisible = value;
					this.SendPropertyChanged("IsVisible");
				}
			}
		}
		
		/// <summary>
		/// Nullable key of the tax code. Null means no tax code is referenced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxCodeRecordId
		{
			get
			{
				return this._TaxCodeRecordId;
			}
			set
			{
				if ((this._TaxCodeRecordId != value))
				{
					// Same guard as ParentPtr: once TaxCode is loaded or assigned, change the tax
					// code through that property, which writes _TaxCodeRecordId directly.
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeRecordId = value;
					this.SendPropertyChanged("TaxCodeRecordId");
				}
			}
		}
		
		/// <summary>
		/// SmallInt stored as a short, independent of AcctType as far as this class is concerned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubAcctType", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short SubAcctType
		{
			get
			{
				return this._SubAcctType;
			}
			set
			{
				if ((this._SubAcctType != value))
				{
					this.SendPropertyChanging();
					this._SubAcctType = value;
					this.SendPropertyChanged("SubAcctType");
				}
			}
		}

		/// <summary>
		/// Nullable NVarChar(4000). As with AccountName, the setter checks no length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountDescription", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string AccountDescription
		{
			get
			{
				return this._AccountDescription;
			}
			set
			{
				if ((this._AccountDescription != value))
				{
					this.SendPropertyChanging();
					this._AccountDescription = value;
					this.SendPropertyChanged("AccountDescription");
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(255), stored without a length check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountantLinkCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string AccountantLinkCode
		{
			get
			{
				return this._AccountantLinkCode;
			}
			set
			{
				if ((this._AccountantLinkCode != value))
				{
					this.SendPropertyChanging();
					this._AccountantLinkCode = value;
					this.SendPropertyChanged("AccountantLinkCode");
				}
			}
		}
		
		/// <summary>
		/// Nullable key of the currency row. Null means no currency is referenced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
					// Same guard as ParentPtr: once Currency is loaded or assigned, the key can
					// change only through the Currency setter.
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL flag. This class does not act on it; the setter only stores it and raises
		/// events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsSystem
		{
			get
			{
				return this._IsSystem;
			}
			set
			{
				if ((this._IsSystem != value))
				{
					this.SendPropertyChanging();
					this._IsSystem = value;
					this.SendPropertyChanged("IsSystem");
				}
			}
		}
		
		/// <summary>
		/// Stored as given. Despite the name, nothing in this class stops other properties from
		/// changing while it is true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsImmutable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsImmutable
		{
			get
			{
				return this._IsImmutable;
			}
			set
			{
				if ((this._IsImmutable != value))
				{
					this.SendPropertyChanging();
					this._IsImmutable = value;
					this.SendPropertyChanged("IsImmutable");
				}
			}
		}
		
		/// <summary>
		/// Stored as given. This class does not block any posting-related change when it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostingDisabled", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PostingDisabled
		{
			get
			{
				return this._PostingDisabled;
			}
			set
			{
				if ((this._PostingDisabled != value))
				{
					this.SendPropertyChanging();
					this._PostingDisabled = value;
					this.SendPropertyChanged("PostingDisabled");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime column. Null is allowed and skips the range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastReconcileDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> LastReconcileDate
		{
			get
			{
				return this._LastReconcileDate;
			}
			set
			{
				if ((this._LastReconcileDate != value))
				{
					// A present value must lie between SqlDateTime.MinValue and
					// SqlDateTime.MaxValue, the range of the SQL datetime column, or
					// HuxleyDataException is thrown carrying the value. default(DateTime) is one
					// value that fails, because it lies below SqlDateTime.MinValue.
					if (value.HasValue)
					{
						if ((value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
									|| (value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
						{
							// The date error reuses the numeric overflow code, with an "Invalid
							// Date" message and the rejected value as argument.
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HDE10012NumericValueDoesntFitInDatabase, "Invalid Date", new object[] { value });
						}
					}
					this.SendPropertyChanging();
					this._LastReconcileDate = value;
					this.SendPropertyChanged("LastReconcileDate");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL flag, stored without any check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayInLocalCurrency", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DisplayInLocalCurrency
		{
			get
			{
				return this._DisplayInLocalCurrency;
			}
			set
			{
				if ((this._DisplayInLocalCurrency != value))
				{
					this.SendPropertyChanging();
					this._DisplayInLocalCurrency = value;
					this.SendPropertyChanged("DisplayInLocalCurrency");
				}
			}
		}
		
		/// <summary>
		/// Nullable Guid. New instances leave it null, and nothing in this class generates one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable DateTime. Unlike LastReconcileDate, every changed value is range-checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					// Same bounds as LastReconcileDate, but with no null case: any changed value
					// outside the SQL datetime range is rejected before events fire.
					if ((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HDE10012NumericValueDoesntFitInDatabase, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// Parent account, matched by ParentPtr against the parent's RecordID. The setter keeps
		/// three things in step: this reference, the _ParentPtr key, and the Record sets of the old
		/// and new parents.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Account_Account", Storage="_ParentPtrAccount", ThisKey="ParentPtr", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount ParentPtrAccount
		{
			get
			{
				return this._ParentPtrAccount.Entity;
			}
			set
			{
				// The current parent is captured first so this account can be removed from that
				// parent's Record set below.
				PAccount previousValue = this._ParentPtrAccount.Entity;
				// The second condition lets a first assignment go ahead even when value equals the
				// current null entity; that marks the reference as assigned and locks the
				// ParentPtr setter. A repeated assignment of the same parent after that is a
				// no-op.
				if (((previousValue != value) 
							|| (this._ParentPtrAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove is called. Remove runs
						// detach_Record, which sets this property to null again; finding null
						// already stored and the reference assigned, that nested call returns
						// without recursing.
						this._ParentPtrAccount.Entity = null;
						previousValue.Record.Remove(this);
					}
					// The new parent is stored before Record.Add, so when Add runs attach_Record
					// and assigns this same parent again, the nested call finds nothing to change.
					this._ParentPtrAccount.Entity = value;
					if ((value != null))
					{
						value.Record.Add(this);
						// The key is written straight to the field, bypassing the ParentPtr
						// setter, which would throw now that the reference is assigned. No
						// separate ParentPtr change event is raised. The copied RecordID is
						// whatever the parent holds now, for example 0 for a parent not yet
						// inserted.
						this._ParentPtr = value.RecordID;
					}
					else
					{
						// Clearing the parent nulls the key as well, so the account has no parent
						// in either form.
						this._ParentPtr = default(Nullable<int>);
					}
					this.SendPropertyChanged("ParentPtrAccount");
				}
			}
		}
		
		/// <summary>
		/// Currency row, matched by ForeignCurrencyId against its RecordID. The key is written
		/// here, but no collection on the currency side is touched.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Account_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				// This setter replaces the referenced currency and copies its key into
				// ForeignCurrencyId. It does not touch any collection on PCurrency, unlike TaxCode
				// and ParentPtrAccount.
				if ((this._Currency.Entity != value))
				{
					// The test compares entities only, so assigning null while Entity returns null
					// raises nothing and leaves ForeignCurrencyId as it was, even when that key is
					// non-null.
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					if ((value != null))
					{
						// Written straight to the field, because the ForeignCurrencyId setter
						// would throw now that the reference is assigned.
						this._ForeignCurrencyId = value.RecordID;
					}
					else
					{
						this._ForeignCurrencyId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		/// <summary>
		/// Tax code row, matched by TaxCodeRecordId. It follows the same two-sided update as
		/// ParentPtrAccount, with PTaxCode.Account as the collection on the other side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Account_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				// The old tax code is captured so this account can be taken out of its Account
				// collection. The HasLoadedOrAssignedValue test lets a first assignment of null
				// still mark the reference as assigned.
				PTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference first means that, if removal from the old
						// collection assigns TaxCode back to null, that nested call finds null
						// already stored and stops.
						this._TaxCode.Entity = null;
						previousValue.Account.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.Account.Add(this);
						// After the account joins the new tax code's collection, the key is copied
						// directly, bypassing the guarded TaxCodeRecordId setter; a tax code not
						// yet inserted gives 0.
						this._TaxCodeRecordId = value.RecordID;
					}
					else
					{
						this._TaxCodeRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		/// <summary>
		/// Child accounts matched by their ParentPtr. Assigning a whole collection goes through
		/// EntitySet.Assign, so each child still passes through attach_Record or detach_Record and
		/// keeps its ParentPtrAccount consistent with this set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Account_Account", Storage="_Record", ThisKey="RecordID", OtherKey="ParentPtr", DeleteRule="NO ACTION")]
		public EntitySet<PAccount> Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				this._Record.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-one balance whose key, AccountId, lives on the balance row. This setter copies no
		/// key; it hands the link to the balance's Account property instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountBalance_Account", Storage="_AccountBalance", ThisKey="RecordID", OtherKey="AccountId", IsUnique=true, IsForeignKey=false, DeleteRule="NO ACTION")]
		public PAccountBalance AccountBalance
		{
			get
			{
				return this._AccountBalance.Entity;
			}
			set
			{
				// Same guard as ParentPtrAccount: a first assignment proceeds even when value
				// equals the current null entity.
				PAccountBalance previousValue = this._AccountBalance.Entity;
				if (((previousValue != value) 
							|| (this._AccountBalance.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old balance's Account is nulled, so a
						// call back into this setter with null finds nothing left to change.
						this._AccountBalance.Entity = null;
						previousValue.Account = null;
					}
					this._AccountBalance.Entity = value;
					if ((value != null))
					{
						// Set after this side stores value, so a call back into this setter with
						// the same balance is a no-op.
						value.Account = this;
					}
					this.SendPropertyChanged("AccountBalance");
				}
			}
		}
		
		/// <summary>
		/// Foreign balance rows keyed by AccountId. Unlike AccountBalance this association is not
		/// unique, so one account can hold several.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountBalanceForeign_Account", Storage="_AccountBalanceForeign", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PAccountBalanceForeign> AccountBalanceForeign
		{
			get
			{
				return this._AccountBalanceForeign;
			}
			set
			{
				this._AccountBalanceForeign.Assign(value);
			}
		}
		
		/// <summary>
		/// Bank detail rows whose AccountRecordId holds this RecordID. The attach and detach
		/// callbacks keep each row's Account in step with membership here.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountBankDetail_Account", Storage="_AccountBankDetail", ThisKey="RecordID", OtherKey="AccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PAccountBankDetail> AccountBankDetail
		{
			get
			{
				return this._AccountBankDetail;
			}
			set
			{
				this._AccountBankDetail.Assign(value);
			}
		}
		
		/// <summary>
		/// Budget rows keyed by AccountId. Assigning a collection goes through Assign, so the
		/// callbacks fire for each row added or removed.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountBudget_Account1", Storage="_AccountBudget", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PAccountBudget> AccountBudget
		{
			get
			{
				return this._AccountBudget;
			}
			set
			{
				this._AccountBudget.Assign(value);
			}
		}
		
		/// <summary>
		/// Register rows keyed by AccountId. Adding one here points its Account at this account
		/// through attach_AccountRegister.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountRegister_Account", Storage="_AccountRegister", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PAccountRegister> AccountRegister
		{
			get
			{
				return this._AccountRegister;
			}
			set
			{
				this._AccountRegister.Assign(value);
			}
		}
		
		/// <summary>
		/// Activity rows keyed by IncomeAccountId rather than AccountId, yet the callbacks set the
		/// activity's Account property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Activity_Account", Storage="_Activity", ThisKey="RecordID", OtherKey="IncomeAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PActivity> Activity
		{
			get
			{
				return this._Activity;
			}
			set
			{
				this._Activity.Assign(value);
			}
		}
		
		/// <summary>
		/// Bank feed account rows keyed by AccountId, kept in step through attach_BankFeedAccount
		/// and detach_BankFeedAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedAccount_Account", Storage="_BankFeedAccount", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PBankFeedAccount> BankFeedAccount
		{
			get
			{
				return this._BankFeedAccount;
			}
			set
			{
				this._BankFeedAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Bank feed rule account rows keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAccount_Account", Storage="_BankFeedRuleAccount", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PBankFeedRuleAccount> BankFeedRuleAccount
		{
			get
			{
				return this._BankFeedRuleAccount;
			}
			set
			{
				this._BankFeedRuleAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Bank feed rule allocation rows keyed by AccountId. Removing one here clears its Account
		/// through detach_BankFeedRuleAllocation.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_Account", Storage="_BankFeedRuleAllocation", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PBankFeedRuleAllocation> BankFeedRuleAllocation
		{
			get
			{
				return this._BankFeedRuleAllocation;
			}
			set
			{
				this._BankFeedRuleAllocation.Assign(value);
			}
		}
		
		/// <summary>
		/// Holds PBaseTransferEvent rows keyed by AccountId under the constraint
		/// FK_BusinessEvent_Account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_Account", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PBaseTransferEvent> BusinessEvent
		{
			get
			{
				return this._BusinessEvent;
			}
			set
			{
				this._BusinessEvent.Assign(value);
			}
		}
		
		/// <summary>
		/// Business event lines keyed by AccountId, each linked back through its Account property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Account", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PBusinessEventLine> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				this._BusinessEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Pay bill lines keyed by GainLossAccountId, so membership here sets the line's
		/// GainLossAccount, not an Account property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_GainLossAccount", Storage="_PayBillEventLine", ThisKey="RecordID", OtherKey="GainLossAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PPayBillEventLineBase> PayBillEventLine
		{
			get
			{
				return this._PayBillEventLine;
			}
			set
			{
				this._PayBillEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Line templates keyed by AccountId, maintained by attach_BusinessEventLineTemplate and
		/// detach_BusinessEventLineTemplate.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Account", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PBusinessEventLineTemplate> BusinessEventLineTemplate
		{
			get
			{
				return this._BusinessEventLineTemplate;
			}
			set
			{
				this._BusinessEventLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// CashPaymentEventTemplate, CashReceiptEventTemplate and TransferMoneyEventTemplate share
		/// this constraint name and the AccountId key; they differ only in the entity type each set
		/// holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Account", Storage="_CashPaymentEventTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PCashPaymentEventTemplate> CashPaymentEventTemplate
		{
			get
			{
				return this._CashPaymentEventTemplate;
			}
			set
			{
				this._CashPaymentEventTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Second of the three template sets on FK_BusinessEventTemplate_Account, holding receipt
		/// templates.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Account", Storage="_CashReceiptEventTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PCashReceiptEventTemplate> CashReceiptEventTemplate
		{
			get
			{
				return this._CashReceiptEventTemplate;
			}
			set
			{
				this._CashReceiptEventTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Third of the three template sets on FK_BusinessEventTemplate_Account, holding transfer
		/// templates.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Account", Storage="_TransferMoneyEventTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PTransferMoneyEventTemplate> TransferMoneyEventTemplate
		{
			get
			{
				return this._TransferMoneyEventTemplate;
			}
			set
			{
				this._TransferMoneyEventTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Company default account rows whose AccountRecordId holds this RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyDefaultAccount_Account", Storage="_CompanyDefaultAccount", ThisKey="RecordID", OtherKey="AccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PCompanyDefaultAccount> CompanyDefaultAccount
		{
			get
			{
				return this._CompanyDefaultAccount;
			}
			set
			{
				this._CompanyDefaultAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Settings rows whose ACHPaymentAccountRecordId names this account. Its callbacks set the
		/// row's Account property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_ACHPayAccount", Storage="_CompanySettings", ThisKey="RecordID", OtherKey="ACHPaymentAccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PCompanySettings> CompanySettings
		{
			get
			{
				return this._CompanySettings;
			}
			set
			{
				this._CompanySettings.Assign(value);
			}
		}
		
		/// <summary>
		/// Settings rows whose DefaultCustomerAccountRecordId names this account. Its callbacks set
		/// DefaultCustomerAccountRecord.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefCustomerAccount", Storage="_CompanySettings_DefCustomerAccount", ThisKey="RecordID", OtherKey="DefaultCustomerAccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PCompanySettings> CompanySettings_DefCustomerAccount
		{
			get
			{
				return this._CompanySettings_DefCustomerAccount;
			}
			set
			{
				this._CompanySettings_DefCustomerAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Settings rows whose DefaultSupplierAccountRecordId names this account. Its callbacks set
		/// DefaultSupplierAccountRecord.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefSupplierAccount", Storage="_CompanySettings_DefSupplierAccount", ThisKey="RecordID", OtherKey="DefaultSupplierAccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PCompanySettings> CompanySettings_DefSupplierAccount
		{
			get
			{
				return this._CompanySettings_DefSupplierAccount;
			}
			set
			{
				this._CompanySettings_DefSupplierAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Settings rows whose SuperPaymentAccountRecordId names this account. Its callbacks set
		/// SuperPaymentAccountRecord.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_SuperPayAccount", Storage="_CompanySettings_SuperPayAccount", ThisKey="RecordID", OtherKey="SuperPaymentAccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PCompanySettings> CompanySettings_SuperPayAccount
		{
			get
			{
				return this._CompanySettings_SuperPayAccount;
			}
			set
			{
				this._CompanySettings_SuperPayAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Customer selling details keyed by IncomeAccountId. Its callbacks set the row's Account
		/// property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Account", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="IncomeAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PCustomerSellingDetails> CustomerSellingDetails
		{
			get
			{
				return this._CustomerSellingDetails;
			}
			set
			{
				this._CustomerSellingDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Identifier sequence rows keyed by AccountId under FK_IdentifierSequence_Account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_IdentifierSequence_Account", Storage="_AccountIdentifierSequence", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PAccountIdentifierSequence> AccountIdentifierSequence
		{
			get
			{
				return this._AccountIdentifierSequence;
			}
			set
			{
				this._AccountIdentifierSequence.Assign(value);
			}
		}
		
		/// <summary>
		/// Employee payment event financial lines keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_Account", Storage="_EmployeePaymentEventLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventFinancialLine> EmployeePaymentEventLine
		{
			get
			{
				return this._EmployeePaymentEventLine;
			}
			set
			{
				this._EmployeePaymentEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Shares FK_EmployeePaymentEventLine_Account1 and the ExpenseAccountId key with the
		/// superannuation set below; the two differ by entity type.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_Account1", Storage="_EmployeePaymentEventExpenseLineExpenseAccount", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventExpenseLine> EmployeePaymentEventExpenseLineExpenseAccount
		{
			get
			{
				return this._EmployeePaymentEventExpenseLineExpenseAccount;
			}
			set
			{
				this._EmployeePaymentEventExpenseLineExpenseAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Superannuation expense lines on the same constraint and ExpenseAccountId key as the set
		/// above. Its callbacks set ExpenseAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_Account1", Storage="_EmployeePaymentEventSuperannuationExpenseLine", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventSuperannuationExpenseLine> EmployeePaymentEventSuperannuationExpenseLine
		{
			get
			{
				return this._EmployeePaymentEventSuperannuationExpenseLine;
			}
			set
			{
				this._EmployeePaymentEventSuperannuationExpenseLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Employee payment template lines keyed by AccountId. Its callbacks set the line's
		/// Account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_Account", Storage="_EmployeePaymentTemplateLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateLine> EmployeePaymentTemplateLine
		{
			get
			{
				return this._EmployeePaymentTemplateLine;
			}
			set
			{
				this._EmployeePaymentTemplateLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Shares FK_EmployeePaymentTemplateLine_Account1 and ExpenseAccountId with the
		/// superannuation template set below.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_Account1", Storage="_EmployeePaymentTemplateExpenseLineExpenseAccount", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateExpenseLine> EmployeePaymentTemplateExpenseLineExpenseAccount
		{
			get
			{
				return this._EmployeePaymentTemplateExpenseLineExpenseAccount;
			}
			set
			{
				this._EmployeePaymentTemplateExpenseLineExpenseAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Superannuation template lines on the same constraint and key as the set above.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_Account1", Storage="_EmployeePaymentTemplateSuperannuationExpenseLine", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateSuperannuationExpenseLine> EmployeePaymentTemplateSuperannuationExpenseLine
		{
			get
			{
				return this._EmployeePaymentTemplateSuperannuationExpenseLine;
			}
			set
			{
				this._EmployeePaymentTemplateSuperannuationExpenseLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Payroll details keyed by WagesExpenseAccountId. Its callbacks set the row's Account
		/// property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Account", Storage="_EmployeePayrollDetails", ThisKey="RecordID", OtherKey="WagesExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails;
			}
			set
			{
				this._EmployeePayrollDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Inventory transactions whose AssetAccountId names this account. Its callbacks set
		/// Account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_AccountAsset", Storage="_InventoryTransaction", ThisKey="RecordID", OtherKey="AssetAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PInventoryTransaction> InventoryTransaction
		{
			get
			{
				return this._InventoryTransaction;
			}
			set
			{
				this._InventoryTransaction.Assign(value);
			}
		}
		
		/// <summary>
		/// Inventory transactions whose CostOfSalesAccountId names this account. Its callbacks set
		/// CostOfSalesAccount, so one transaction may be in both inventory sets.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_AccountCostOfSales", Storage="_InventoryTransaction_AccountCostOfSales", ThisKey="RecordID", OtherKey="CostOfSalesAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PInventoryTransaction> InventoryTransaction_AccountCostOfSales
		{
			get
			{
				return this._InventoryTransaction_AccountCostOfSales;
			}
			set
			{
				this._InventoryTransaction_AccountCostOfSales.Assign(value);
			}
		}
		
		/// <summary>
		/// Items whose AssetAccountId names this account. Its callbacks set the item's Account
		/// property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Item_AssetAccount", Storage="_Item", ThisKey="RecordID", OtherKey="AssetAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PItem> Item
		{
			get
			{
				return this._Item;
			}
			set
			{
				this._Item.Assign(value);
			}
		}
		
		/// <summary>
		/// Items whose CostOfSalesAccountId names this account. Its callbacks set
		/// CostOfSalesAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Item_CostOfSalesAccount", Storage="_Item_CostOfSalesAccount", ThisKey="RecordID", OtherKey="CostOfSalesAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PItem> Item_CostOfSalesAccount
		{
			get
			{
				return this._Item_CostOfSalesAccount;
			}
			set
			{
				this._Item_CostOfSalesAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Items whose ExpenseAccountId names this account. Its callbacks set ExpenseAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Item_ExpenseAccount", Storage="_Item_ExpenseAccount", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PItem> Item_ExpenseAccount
		{
			get
			{
				return this._Item_ExpenseAccount;
			}
			set
			{
				this._Item_ExpenseAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Items whose IncomeAccountId names this account. Its callbacks set IncomeAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Item_IncomeAccount", Storage="_Item_IncomeAccount", ThisKey="RecordID", OtherKey="IncomeAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PItem> Item_IncomeAccount
		{
			get
			{
				return this._Item_IncomeAccount;
			}
			set
			{
				this._Item_IncomeAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Job balance rows keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobBalance_Account", Storage="_JobBalance", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PJobBalance> JobBalance
		{
			get
			{
				return this._JobBalance;
			}
			set
			{
				this._JobBalance.Assign(value);
			}
		}
		
		/// <summary>
		/// Job budget rows keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobBudget_Account", Storage="_JobBudget", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PJobBudget> JobBudget
		{
			get
			{
				return this._JobBudget;
			}
			set
			{
				this._JobBudget.Assign(value);
			}
		}
		
		/// <summary>
		/// Job register rows keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobRegister_Account", Storage="_JobRegister", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PJobRegister> JobRegister
		{
			get
			{
				return this._JobRegister;
			}
			set
			{
				this._JobRegister.Assign(value);
			}
		}
		
		/// <summary>
		/// Journal lines whose AccountRecordId names this account. Its callbacks set each line's
		/// Account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalLine_Account", Storage="_JournalLine", ThisKey="RecordID", OtherKey="AccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PJournalLine> JournalLine
		{
			get
			{
				return this._JournalLine;
			}
			set
			{
				this._JournalLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Options rows whose GSTInputTaxAdjustmentAccountId names this account. Its callbacks set
		/// the row's Account property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NZGSTReturnOptions_InputTaxAccount", Storage="_NZGSTReturnOptions", ThisKey="RecordID", OtherKey="GSTInputTaxAdjustmentAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PNZGSTReturnOptions> NZGSTReturnOptions
		{
			get
			{
				return this._NZGSTReturnOptions;
			}
			set
			{
				this._NZGSTReturnOptions.Assign(value);
			}
		}
		
		/// <summary>
		/// Options rows whose GSTOutputTaxAdjustmentAccountId names this account. Its callbacks set
		/// GSTOutputTaxAdjustmentAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NZGSTReturnOptions_OutputTaxAccount", Storage="_NZGSTReturnOptions_OutputTaxAccount", ThisKey="RecordID", OtherKey="GSTOutputTaxAdjustmentAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PNZGSTReturnOptions> NZGSTReturnOptions_OutputTaxAccount
		{
			get
			{
				return this._NZGSTReturnOptions_OutputTaxAccount;
			}
			set
			{
				this._NZGSTReturnOptions_OutputTaxAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Payroll categories keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_Account", Storage="_PayrollCategory", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PPayrollCategory> PayrollCategory
		{
			get
			{
				return this._PayrollCategory;
			}
			set
			{
				this._PayrollCategory.Assign(value);
			}
		}
		
		/// <summary>
		/// Expense payroll categories keyed by ExpenseAccountId. Its callbacks set ExpenseAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_Account1", Storage="_ExpensePayrollCategoryExpenseAccount", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PExpensePayrollCategory> ExpensePayrollCategoryExpenseAccount
		{
			get
			{
				return this._ExpensePayrollCategoryExpenseAccount;
			}
			set
			{
				this._ExpensePayrollCategoryExpenseAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Purchase order financial lines keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_Account", Storage="_PurchaseOrderLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrderFinancialLine> PurchaseOrderLine
		{
			get
			{
				return this._PurchaseOrderLine;
			}
			set
			{
				this._PurchaseOrderLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Purchase order line templates keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Account", Storage="_PurchaseOrderLineTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrderFinancialLineTemplate> PurchaseOrderLineTemplate
		{
			get
			{
				return this._PurchaseOrderLineTemplate;
			}
			set
			{
				this._PurchaseOrderLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Purchase quote financial lines keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLine_Account", Storage="_PurchaseQuoteLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteFinancialLine> PurchaseQuoteLine
		{
			get
			{
				return this._PurchaseQuoteLine;
			}
			set
			{
				this._PurchaseQuoteLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Purchase quote line templates keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLineTemplate_Account", Storage="_PurchaseQuoteLineTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteFinancialLineTemplate> PurchaseQuoteLineTemplate
		{
			get
			{
				return this._PurchaseQuoteLineTemplate;
			}
			set
			{
				this._PurchaseQuoteLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Sale order financial lines keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_Account", Storage="_SaleOrderLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderFinancialLine> SaleOrderLine
		{
			get
			{
				return this._SaleOrderLine;
			}
			set
			{
				this._SaleOrderLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Sale order line templates keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Account", Storage="_SaleOrderLineTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderFinancialLineTemplate> SaleOrderLineTemplate
		{
			get
			{
				return this._SaleOrderLineTemplate;
			}
			set
			{
				this._SaleOrderLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Sale quote financial lines keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Account", Storage="_SaleQuoteLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteFinancialLine> SaleQuoteLine
		{
			get
			{
				return this._SaleQuoteLine;
			}
			set
			{
				this._SaleQuoteLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Sale quote line templates keyed by AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLineTemplate_Account", Storage="_SaleQuoteLineTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteFinancialLineTemplate> SaleQuoteLineTemplate
		{
			get
			{
				return this._SaleQuoteLineTemplate;
			}
			set
			{
				this._SaleQuoteLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Supplier buying details keyed by ExpenseAccountId. Its callbacks set the row's Account
		/// property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_Account", Storage="_SupplierBuyingDetails", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PSupplierBuyingDetails> SupplierBuyingDetails
		{
			get
			{
				return this._SupplierBuyingDetails;
			}
			set
			{
				this._SupplierBuyingDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Tax code collected-account rows whose AccountRecordId names this account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodeCollectedAccount_Account", Storage="_TaxCodeCollectedAccount", ThisKey="RecordID", OtherKey="AccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PTaxCodeCollectedAccount> TaxCodeCollectedAccount
		{
			get
			{
				return this._TaxCodeCollectedAccount;
			}
			set
			{
				this._TaxCodeCollectedAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// Tax code paid-account rows whose AccountRecordId names this account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodePaidAccount_Account", Storage="_TaxCodePaidAccount", ThisKey="RecordID", OtherKey="AccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PTaxCodePaidAccount> TaxCodePaidAccount
		{
			get
			{
				return this._TaxCodePaidAccount;
			}
			set
			{
				this._TaxCodePaidAccount.Assign(value);
			}
		}
		
		/// <summary>
		/// First of three component sets on FK_TaxTransactionComponent_Account, holding
		/// PClaimableComponent rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTransactionComponent_Account", Storage="_ClaimableTaxTransactionComponent", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PClaimableComponent> ClaimableTaxTransactionComponent
		{
			get
			{
				return this._ClaimableTaxTransactionComponent;
			}
			set
			{
				this._ClaimableTaxTransactionComponent.Assign(value);
			}
		}
		
		/// <summary>
		/// Second component set on the same constraint and AccountId key, holding
		/// PWithheldComponent rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTransactionComponent_Account", Storage="_WithheldTaxTransactionComponent", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PWithheldComponent> WithheldTaxTransactionComponent
		{
			get
			{
				return this._WithheldTaxTransactionComponent;
			}
			set
			{
				this._WithheldTaxTransactionComponent.Assign(value);
			}
		}
		
		/// <summary>
		/// Third component set on the same constraint and key, holding PPostEventComponent rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTransactionComponent_Account", Storage="_PostEventTaxTransactionComponent", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PPostEventComponent> PostEventTaxTransactionComponent
		{
			get
			{
				return this._PostEventTaxTransactionComponent;
			}
			set
			{
				this._PostEventTaxTransactionComponent.Assign(value);
			}
		}
		
		/// <summary>
		/// NonSerialized applies to the event's backing delegate field. Subscribers are dropped
		/// when the entity is serialized, so a deserialized copy starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Excluded from serialization in the same way as PropertyChanging.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every scalar and reference setter and by every attach and detach callback,
		/// before anything changes. It always passes the shared empty-name args and does nothing
		/// when no handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

        /// <summary>
        /// Called after a field is stored, with the property's name. A new args object is built per
        /// call, unlike the shared changing args.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Run by the Record set when a child account is added. It raises PropertyChanging on this
		/// parent, then points the child at this account through ParentPtrAccount, which also
		/// copies RecordID into the child's ParentPtr. Adding from this side therefore ends in the
		/// same state as assigning the parent from the child side.
		/// </summary>
		private void attach_Record(PAccount entity)
		{
			this.SendPropertyChanging();
			entity.ParentPtrAccount = this;
		}
		
		/// <summary>
		/// Run when a child leaves Record. Nulling its ParentPtrAccount also nulls the child's
		/// ParentPtr, so it has no parent.
		/// </summary>
		private void detach_Record(PAccount entity)
		{
			this.SendPropertyChanging();
			entity.ParentPtrAccount = null;
		}
		
		/// <summary>
		/// Each callback pair from here down has the same shape: raise PropertyChanging on this
		/// account, then set or clear the child's reference so the child agrees with the set it has
		/// joined or left.
		/// </summary>
		private void attach_AccountBalanceForeign(PAccountBalanceForeign entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		/// <summary>
		/// Clearing Account leaves the removed row with no account reference.
		/// </summary>
		private void detach_AccountBalanceForeign(PAccountBalanceForeign entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_AccountBankDetail(PAccountBankDetail entity)
		{
			this.SendPropertyChanging();
			// Membership in AccountBankDetail is mirrored by the row's Account property.
			entity.Account = this;
		}
		
		private void detach_AccountBankDetail(PAccountBankDetail entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_AccountBudget(PAccountBudget entity)
		{
			this.SendPropertyChanging();
			// Sets the budget row's Account to this account when it joins the set.
			entity.Account = this;
		}
		
		private void detach_AccountBudget(PAccountBudget entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_AccountRegister(PAccountRegister entity)
		{
			this.SendPropertyChanging();
			// Sets the register row's Account to this account when it joins the set.
			entity.Account = this;
		}
		
		private void detach_AccountRegister(PAccountRegister entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_Activity(PActivity entity)
		{
			this.SendPropertyChanging();
			// The set is keyed by IncomeAccountId, but the property set here is named Account.
			entity.Account = this;
		}
		
		private void detach_Activity(PActivity entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_BankFeedAccount(PBankFeedAccount entity)
		{
			this.SendPropertyChanging();
			// Sets the bank feed account row's Account when it joins the set.
			entity.Account = this;
		}
		
		private void detach_BankFeedAccount(PBankFeedAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_BankFeedRuleAccount(PBankFeedRuleAccount entity)
		{
			this.SendPropertyChanging();
			// Sets the rule account row's Account when it joins the set.
			entity.Account = this;
		}
		
		private void detach_BankFeedRuleAccount(PBankFeedRuleAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			// Sets the rule allocation row's Account when it joins the set.
			entity.Account = this;
		}
		
		private void detach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_BusinessEvent(PBaseTransferEvent entity)
		{
			this.SendPropertyChanging();
			// Sets the event's Account when it joins BusinessEvent.
			entity.Account = this;
		}
		
		private void detach_BusinessEvent(PBaseTransferEvent entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_BusinessEventLine(PBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			// Sets the business event line's Account when it joins the set.
			entity.Account = this;
		}
		
		private void detach_BusinessEventLine(PBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_PayBillEventLine(PPayBillEventLineBase entity)
		{
			this.SendPropertyChanging();
			// This set is keyed by GainLossAccountId, so the callback sets GainLossAccount rather
			// than Account.
			entity.GainLossAccount = this;
		}
		
		private void detach_PayBillEventLine(PPayBillEventLineBase entity)
		{
			this.SendPropertyChanging();
			// Clears only GainLossAccount; no other account reference on the line is touched.
			entity.GainLossAccount = null;
		}
		
		private void attach_BusinessEventLineTemplate(PBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			// Sets the line template's Account when it joins the set.
			entity.Account = this;
		}
		
		private void detach_BusinessEventLineTemplate(PBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_CashPaymentEventTemplate(PCashPaymentEventTemplate entity)
		{
			this.SendPropertyChanging();
			// The three event template sets each have their own callbacks because their delegate
			// types differ, though each sets Account.
			entity.Account = this;
		}
		
		private void detach_CashPaymentEventTemplate(PCashPaymentEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_CashReceiptEventTemplate(PCashReceiptEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_CashReceiptEventTemplate(PCashReceiptEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_TransferMoneyEventTemplate(PTransferMoneyEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_TransferMoneyEventTemplate(PTransferMoneyEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_CompanyDefaultAccount(PCompanyDefaultAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_CompanyDefaultAccount(PCompanyDefaultAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_CompanySettings(PCompanySettings entity)
		{
			this.SendPropertyChanging();
			// The set is keyed by ACHPaymentAccountRecordId, but the property set here is named
			// Account.
			entity.Account = this;
		}
		
		private void detach_CompanySettings(PCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_CompanySettings_DefCustomerAccount(PCompanySettings entity)
		{
			this.SendPropertyChanging();
			// Sets DefaultCustomerAccountRecord, the reference paired with
			// DefaultCustomerAccountRecordId.
			entity.DefaultCustomerAccountRecord = this;
		}
		
		private void detach_CompanySettings_DefCustomerAccount(PCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.DefaultCustomerAccountRecord = null;
		}
		
		private void attach_CompanySettings_DefSupplierAccount(PCompanySettings entity)
		{
			this.SendPropertyChanging();
			// Sets DefaultSupplierAccountRecord, the reference paired with
			// DefaultSupplierAccountRecordId.
			entity.DefaultSupplierAccountRecord = this;
		}
		
		private void detach_CompanySettings_DefSupplierAccount(PCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.DefaultSupplierAccountRecord = null;
		}
		
		private void attach_CompanySettings_SuperPayAccount(PCompanySettings entity)
		{
			this.SendPropertyChanging();
			// Sets SuperPaymentAccountRecord, the reference paired with
			// SuperPaymentAccountRecordId.
			entity.SuperPaymentAccountRecord = this;
		}
		
		private void detach_CompanySettings_SuperPayAccount(PCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.SuperPaymentAccountRecord = null;
		}
		
		private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			// The set is keyed by IncomeAccountId, but the property set here is named Account.
			entity.Account = this;
		}
		
		private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_AccountIdentifierSequence(PAccountIdentifierSequence entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_AccountIdentifierSequence(PAccountIdentifierSequence entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_EmployeePaymentEventLine(PEmployeePaymentEventFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_EmployeePaymentEventLine(PEmployeePaymentEventFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_EmployeePaymentEventExpenseLineExpenseAccount(PEmployeePaymentEventExpenseLine entity)
		{
			this.SendPropertyChanging();
			// Expense line sets use ExpenseAccount, matching their ExpenseAccountId key.
			entity.ExpenseAccount = this;
		}
		
		private void detach_EmployeePaymentEventExpenseLineExpenseAccount(PEmployeePaymentEventExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = null;
		}
		
		private void attach_EmployeePaymentEventSuperannuationExpenseLine(PEmployeePaymentEventSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = this;
		}
		
		private void detach_EmployeePaymentEventSuperannuationExpenseLine(PEmployeePaymentEventSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = null;
		}
		
		private void attach_EmployeePaymentTemplateLine(PEmployeePaymentTemplateFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_EmployeePaymentTemplateLine(PEmployeePaymentTemplateFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_EmployeePaymentTemplateExpenseLineExpenseAccount(PEmployeePaymentTemplateExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = this;
		}
		
		private void detach_EmployeePaymentTemplateExpenseLineExpenseAccount(PEmployeePaymentTemplateExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = null;
		}
		
		private void attach_EmployeePaymentTemplateSuperannuationExpenseLine(PEmployeePaymentTemplateSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = this;
		}
		
		private void detach_EmployeePaymentTemplateSuperannuationExpenseLine(PEmployeePaymentTemplateSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = null;
		}
		
		private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			// The set is keyed by WagesExpenseAccountId, but the property set here is named
			// Account.
			entity.Account = this;
		}
		
		private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_InventoryTransaction(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			// For the asset-account inventory set the callback sets Account.
			entity.Account = this;
		}
		
		private void detach_InventoryTransaction(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_InventoryTransaction_AccountCostOfSales(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			// For the cost of sales set the callback sets CostOfSalesAccount, leaving the
			// transaction's Account untouched.
			entity.CostOfSalesAccount = this;
		}
		
		private void detach_InventoryTransaction_AccountCostOfSales(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.CostOfSalesAccount = null;
		}
		
		private void attach_Item(PItem entity)
		{
			this.SendPropertyChanging();
			// For the asset-account item set the callback sets Account.
			entity.Account = this;
		}
		
		private void detach_Item(PItem entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_Item_CostOfSalesAccount(PItem entity)
		{
			this.SendPropertyChanging();
			// Sets the item's CostOfSalesAccount only.
			entity.CostOfSalesAccount = this;
		}
		
		private void detach_Item_CostOfSalesAccount(PItem entity)
		{
			this.SendPropertyChanging();
			entity.CostOfSalesAccount = null;
		}
		
		private void attach_Item_ExpenseAccount(PItem entity)
		{
			this.SendPropertyChanging();
			// Sets the item's ExpenseAccount only.
			entity.ExpenseAccount = this;
		}
		
		private void detach_Item_ExpenseAccount(PItem entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = null;
		}
		
		private void attach_Item_IncomeAccount(PItem entity)
		{
			this.SendPropertyChanging();
			// Sets the item's IncomeAccount only.
			entity.IncomeAccount = this;
		}
		
		private void detach_Item_IncomeAccount(PItem entity)
		{
			this.SendPropertyChanging();
			entity.IncomeAccount = null;
		}
		
		private void attach_JobBalance(PJobBalance entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_JobBalance(PJobBalance entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_JobBudget(PJobBudget entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_JobBudget(PJobBudget entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_JobRegister(PJobRegister entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_JobRegister(PJobRegister entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_JournalLine(PJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_JournalLine(PJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_NZGSTReturnOptions(PNZGSTReturnOptions entity)
		{
			this.SendPropertyChanging();
			// The input tax adjustment set assigns the options row's Account property.
			entity.Account = this;
		}
		
		private void detach_NZGSTReturnOptions(PNZGSTReturnOptions entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_NZGSTReturnOptions_OutputTaxAccount(PNZGSTReturnOptions entity)
		{
			this.SendPropertyChanging();
			// The output tax adjustment set assigns GSTOutputTaxAdjustmentAccount instead.
			entity.GSTOutputTaxAdjustmentAccount = this;
		}
		
		private void detach_NZGSTReturnOptions_OutputTaxAccount(PNZGSTReturnOptions entity)
		{
			this.SendPropertyChanging();
			entity.GSTOutputTaxAdjustmentAccount = null;
		}
		
		private void attach_PayrollCategory(PPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_PayrollCategory(PPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_ExpensePayrollCategoryExpenseAccount(PExpensePayrollCategory entity)
		{
			this.SendPropertyChanging();
			// Sets ExpenseAccount, matching the ExpenseAccountId key of this set.
			entity.ExpenseAccount = this;
		}
		
		private void detach_ExpensePayrollCategoryExpenseAccount(PExpensePayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = null;
		}
		
		private void attach_PurchaseOrderLine(PPurchaseOrderFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_PurchaseOrderLine(PPurchaseOrderFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_PurchaseOrderLineTemplate(PPurchaseOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_PurchaseOrderLineTemplate(PPurchaseOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_PurchaseQuoteLine(PPurchaseQuoteFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_PurchaseQuoteLine(PPurchaseQuoteFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_PurchaseQuoteLineTemplate(PPurchaseQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_PurchaseQuoteLineTemplate(PPurchaseQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_SaleOrderLine(PSaleOrderFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_SaleOrderLine(PSaleOrderFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_SaleOrderLineTemplate(PSaleOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_SaleOrderLineTemplate(PSaleOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_SaleQuoteLine(PSaleQuoteFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_SaleQuoteLine(PSaleQuoteFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_SaleQuoteLineTemplate(PSaleQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_SaleQuoteLineTemplate(PSaleQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			// The set is keyed by ExpenseAccountId, but the property set here is named Account.
			entity.Account = this;
		}
		
		private void detach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_TaxCodeCollectedAccount(PTaxCodeCollectedAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_TaxCodeCollectedAccount(PTaxCodeCollectedAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_TaxCodePaidAccount(PTaxCodePaidAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_TaxCodePaidAccount(PTaxCodePaidAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_ClaimableTaxTransactionComponent(PClaimableComponent entity)
		{
			this.SendPropertyChanging();
			// The three tax component sets each set Account on their own entity type.
			entity.Account = this;
		}
		
		private void detach_ClaimableTaxTransactionComponent(PClaimableComponent entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_WithheldTaxTransactionComponent(PWithheldComponent entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_WithheldTaxTransactionComponent(PWithheldComponent entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_PostEventTaxTransactionComponent(PPostEventComponent entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_PostEventTaxTransactionComponent(PPostEventComponent entity)
		{
			this.SendPropertyChanging();
			// Last detach callback; like the others it raises PropertyChanging on this account
			// before clearing the child's Account.
			entity.Account = null;
		}
	}
}
