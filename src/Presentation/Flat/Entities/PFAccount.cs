/*
 * Maps one row of the Account table to an object that LINQ to SQL can load, track and save. Scalar
 * setters ignore a value equal to the stored one, and a few first check the value against a SQL
 * Server column range. A stored change is bracketed by PropertyChanging and PropertyChanged. Three
 * EntityRef fields point at the parent account, the tax code and the currency, and the EntitySet
 * fields hold rows whose keys point back here. Private attach and detach callbacks given to each
 * set, together with the reference setters, keep both ends of a link in step.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.Data.Common;
    using VALNEVIK.Huxley.API;

    /// <summary>
    /// Besides the table mapping, the class is marked serializable. The two change events are
    /// excluded from serialization further down, so a deserialized instance starts with no
    /// subscribers.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="Account")]
    [global::System.Serializable()]
    public class PFAccount : INotifyPropertyChanging, INotifyPropertyChanged
    {
		/// <summary>
		/// One shared argument object is reused for every PropertyChanging notification, so raising
		/// that event allocates nothing, but handlers cannot learn from it which property is about
		/// to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key written by the database. A newly constructed account holds 0 here until an
		/// insert syncs the generated value back, as described on the RecordID mapping.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Kept within Decimal(19,3) by its setter, which throws before storing anything that would
		/// not fit.
		/// </summary>
		private decimal _ConversionOpeningBalance;
		
		/// <summary>
		/// Row version filled in by the database. Every column in this class is mapped with
		/// UpdateCheck.Never, so this version column is what the mapping compares for optimistic
		/// concurrency.
		/// </summary>
		private Binary _ChangeCtr;
		
		/// <summary>
		/// Same Decimal(19,3) limit and the same pre-store check as _ConversionOpeningBalance.
		/// </summary>
		private decimal _ConversionOpeningBalanceForeign;
		
		/// <summary>
		/// Plain int column; this class applies no uniqueness or range check to it.
		/// </summary>
		private int _AccountNumber;
		
		private int _LastCheckNumber;
		
		private short _ChartLevel;
		
		/// <summary>
		/// SmallInt columns map to short. This class stores, compares and announces these codes but
		/// gives no meaning to any value.
		/// </summary>
		private short _AcctType;
		
		private bool _IsHeader;
		
		private bool _ReportSubtotal;
		
		private short _ClassificationForStatementOfCashFlow;
		
		/// <summary>
		/// Nullable column, so null is a legal value and is what a new account holds until one is
		/// assigned.
		/// </summary>
		private string _AccountName;		
		
		private bool _IsVisible;
		
		private short _SubAcctType;
		
		private string _AccountDescription;
		
		private string _AccountantLinkCode;
		
		/// <summary>
		/// IsSystem, IsImmutable and PostingDisabled are stored and announced like any other flag;
		/// nothing in this class consults them before allowing a change.
		/// </summary>
		private bool _IsSystem;
		
		private bool _IsImmutable;
		
		private bool _PostingDisabled;
		
		/// <summary>
		/// The only nullable date in the class. Null means no value and bypasses the range check in
		/// the setter.
		/// </summary>
		private System.Nullable<System.DateTime> _LastReconcileDate;
		
		private bool _DisplayInLocalCurrency;
		
		private System.Nullable<System.Guid> _UID;
		
		/// <summary>
		/// Non-nullable, so a new account holds default(DateTime) here until something assigns a
		/// value.
		/// </summary>
		private System.DateTime _LastModified;
		
		/// <summary>
		/// Raw key behind _ParentPtrAccount; null means no parent. This id and the two below each
		/// pair with one EntityRef field, and the reference setters keep each id equal to the
		/// referenced entity's RecordID.
		/// </summary>
		private System.Nullable<int> _ParentPtr;
		
		private System.Nullable<int> _TaxCodeRecordId;
		
		private System.Nullable<int> _ForeignCurrencyId;
		
		/// <summary>
		/// Parent in the self-referencing account hierarchy. The parent's _Record set is the other
		/// side of the same FK_Account_Account link.
		/// </summary>
		private EntityRef<PFAccount> _ParentPtrAccount;

		/// <summary>
		/// The other side is PFTaxCode.Account, which the TaxCode setter adds this account to or
		/// removes it from.
		/// </summary>
		private EntityRef<PFTaxCode> _TaxCode;

		private EntityRef<PFCurrency> _Currency;

		/// <summary>
		/// Child accounts, meaning rows whose ParentPtr equals this RecordID. Adding to or removing
		/// from this set runs attach_Record or detach_Record, which sets or clears the child's
		/// ParentPtrAccount.
		/// </summary>
		private EntitySet<PFAccount> _Record;
		
		/// <summary>
		/// From here on, each EntitySet holds rows of another table whose key column points at this
		/// account's RecordID. The Association attribute on the matching property names that
		/// column.
		/// </summary>
		private EntitySet<PFAccountBalance> _AccountBalance;
		
		private EntitySet<PFAccountBalanceForeign> _AccountBalanceForeign;
		
		private EntitySet<PFAccountBankDetail> _AccountBankDetail;
		
		private EntitySet<PFAccountBudget> _AccountBudget;
		
		private EntitySet<PFAccountRegister> _AccountRegister;
		
		private EntitySet<PFActivity> _Activity;
		
		private EntitySet<PFBankFeedAccount> _BankFeedAccount;
		
		private EntitySet<PFBankFeedRuleAccount> _BankFeedRuleAccount;
		
		private EntitySet<PFBankFeedRuleAllocation> _BankFeedRuleAllocation;
		
		private EntitySet<PFBusinessEvent> _BusinessEvent;
		
		/// <summary>
		/// Two sets share the PFBusinessEventLine type. This one follows AccountId and the next
		/// follows GainLossAccountId, so a line whose two keys both name this account appears in
		/// both.
		/// </summary>
		private EntitySet<PFBusinessEventLine> _BusinessEventLine;
		
		private EntitySet<PFBusinessEventLine> _PayBillEventLine;
		
		private EntitySet<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
		
		private EntitySet<PFBusinessEventTemplate> _BusinessEventTemplate;
		
		private EntitySet<PFCompanyDefaultAccount> _CompanyDefaultAccount;
		
		/// <summary>
		/// Four sets of PFCompanySettings, one per key column. In order they follow
		/// ACHPaymentAccountRecordId, DefaultCustomerAccountRecordId,
		/// DefaultSupplierAccountRecordId and SuperPaymentAccountRecordId.
		/// </summary>
		private EntitySet<PFCompanySettings> _CompanySettings;
		
		private EntitySet<PFCompanySettings> _CompanySettings_DefCustomerAccount;
		
		private EntitySet<PFCompanySettings> _CompanySettings_DefSupplierAccount;
		
		private EntitySet<PFCompanySettings> _CompanySettings_SuperPayAccount;
		
		private EntitySet<PFCustomerSellingDetails> _CustomerSellingDetails;
		
		private EntitySet<PFIdentifierSequence> _IdentifierSequence;
		
		/// <summary>
		/// Two PFEmployeePaymentEventLine sets. This one follows AccountId and the _Account1 one
		/// follows ExpenseAccountId; the template-line pair below splits the same way.
		/// </summary>
		private EntitySet<PFEmployeePaymentEventLine> _EmployeePaymentEventLine;
		
		private EntitySet<PFEmployeePaymentEventLine> _EmployeePaymentEventLine_Account1;
		
		private EntitySet<PFEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine;
		
		private EntitySet<PFEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine_Account1;
		
		private EntitySet<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		
		/// <summary>
		/// This set follows AssetAccountId and the next follows CostOfSalesAccountId on the same
		/// transaction table.
		/// </summary>
		private EntitySet<PFInventoryTransaction> _InventoryTransaction;
		
		private EntitySet<PFInventoryTransaction> _InventoryTransaction_AccountCostOfSales;
		
		/// <summary>
		/// Four PFItem sets, keyed in order by AssetAccountId, CostOfSalesAccountId,
		/// ExpenseAccountId and IncomeAccountId.
		/// </summary>
		private EntitySet<PFItem> _Item;
		
		private EntitySet<PFItem> _Item_CostOfSalesAccount;
		
		private EntitySet<PFItem> _Item_ExpenseAccount;
		
		private EntitySet<PFItem> _Item_IncomeAccount;
		
		private EntitySet<PFJobBalance> _JobBalance;
		
		private EntitySet<PFJobBudget> _JobBudget;
		
		private EntitySet<PFJobRegister> _JobRegister;
		
		private EntitySet<PFJournalLine> _JournalLine;
		
		/// <summary>
		/// This set follows GSTInputTaxAdjustmentAccountId and the next follows
		/// GSTOutputTaxAdjustmentAccountId.
		/// </summary>
		private EntitySet<PFNZGSTReturnOptions> _NZGSTReturnOptions;
		
		private EntitySet<PFNZGSTReturnOptions> _NZGSTReturnOptions_OutputTaxAccount;
		
		/// <summary>
		/// This set follows AccountId and the _Account1 set follows ExpenseAccountId.
		/// </summary>
		private EntitySet<PFPayrollCategory> _PayrollCategory;
		
		private EntitySet<PFPayrollCategory> _PayrollCategory_Account1;
		
		private EntitySet<PFPurchaseOrderLine> _PurchaseOrderLine;
		
		private EntitySet<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
		
		private EntitySet<PFPurchaseQuoteLine> _PurchaseQuoteLine;
		
		private EntitySet<PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
		
		private EntitySet<PFSaleOrderLine> _SaleOrderLine;
		
		private EntitySet<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;
		
		private EntitySet<PFSaleQuoteLine> _SaleQuoteLine;
		
		private EntitySet<PFSaleQuoteLineTemplate> _SaleQuoteLineTemplate;
		
		private EntitySet<PFSupplierBuyingDetails> _SupplierBuyingDetails;
		
		/// <summary>
		/// The collected and paid tax-code link tables each point here through a column named
		/// AccountRecordId.
		/// </summary>
		private EntitySet<PFTaxCodeCollectedAccount> _TaxCodeCollectedAccount;
		
		private EntitySet<PFTaxCodePaidAccount> _TaxCodePaidAccount;
		
		private EntitySet<PFTaxTransactionComponent> _TaxTransactionComponent;
		
		/// <summary>
		/// Creates a detached account with every scalar at its type default: numbers 0, flags
		/// false, and strings, Binary and nullables null. All associations start empty.
		/// </summary>
		public PFAccount()
		{
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false.
			// That is what lets the raw id setters ParentPtr, TaxCodeRecordId and
			// ForeignCurrencyId run on a fresh object.
			this._ParentPtrAccount = default(EntityRef<PFAccount>);
			this._TaxCode = default(EntityRef<PFTaxCode>);
			this._Currency = default(EntityRef<PFCurrency>);
			// Each set gets two callbacks: one that EntitySet runs when an entity is added and one
			// it runs when an entity is removed. Here they point the child at this account or
			// clear that link, and every set below follows the same pattern with its own pair.
			this._Record = new EntitySet<PFAccount>(new Action<PFAccount>(this.attach_Record), new Action<PFAccount>(this.detach_Record));
			this._AccountBalance = new EntitySet<PFAccountBalance>(new Action<PFAccountBalance>(this.attach_AccountBalance), new Action<PFAccountBalance>(this.detach_AccountBalance));
			this._AccountBalanceForeign = new EntitySet<PFAccountBalanceForeign>(new Action<PFAccountBalanceForeign>(this.attach_AccountBalanceForeign), new Action<PFAccountBalanceForeign>(this.detach_AccountBalanceForeign));
			this._AccountBankDetail = new EntitySet<PFAccountBankDetail>(new Action<PFAccountBankDetail>(this.attach_AccountBankDetail), new Action<PFAccountBankDetail>(this.detach_AccountBankDetail));
			this._AccountBudget = new EntitySet<PFAccountBudget>(new Action<PFAccountBudget>(this.attach_AccountBudget), new Action<PFAccountBudget>(this.detach_AccountBudget));
			this._AccountRegister = new EntitySet<PFAccountRegister>(new Action<PFAccountRegister>(this.attach_AccountRegister), new Action<PFAccountRegister>(this.detach_AccountRegister));
			this._Activity = new EntitySet<PFActivity>(new Action<PFActivity>(this.attach_Activity), new Action<PFActivity>(this.detach_Activity));
			this._BankFeedAccount = new EntitySet<PFBankFeedAccount>(new Action<PFBankFeedAccount>(this.attach_BankFeedAccount), new Action<PFBankFeedAccount>(this.detach_BankFeedAccount));
			this._BankFeedRuleAccount = new EntitySet<PFBankFeedRuleAccount>(new Action<PFBankFeedRuleAccount>(this.attach_BankFeedRuleAccount), new Action<PFBankFeedRuleAccount>(this.detach_BankFeedRuleAccount));
			this._BankFeedRuleAllocation = new EntitySet<PFBankFeedRuleAllocation>(new Action<PFBankFeedRuleAllocation>(this.attach_BankFeedRuleAllocation), new Action<PFBankFeedRuleAllocation>(this.detach_BankFeedRuleAllocation));
			this._BusinessEvent = new EntitySet<PFBusinessEvent>(new Action<PFBusinessEvent>(this.attach_BusinessEvent), new Action<PFBusinessEvent>(this.detach_BusinessEvent));
			this._BusinessEventLine = new EntitySet<PFBusinessEventLine>(new Action<PFBusinessEventLine>(this.attach_BusinessEventLine), new Action<PFBusinessEventLine>(this.detach_BusinessEventLine));
			// Same element type as the set above but a different pair of callbacks, which work on
			// the line's GainLossAccount instead of its Account.
			this._PayBillEventLine = new EntitySet<PFBusinessEventLine>(new Action<PFBusinessEventLine>(this.attach_PayBillEventLine), new Action<PFBusinessEventLine>(this.detach_PayBillEventLine));
			this._BusinessEventLineTemplate = new EntitySet<PFBusinessEventLineTemplate>(new Action<PFBusinessEventLineTemplate>(this.attach_BusinessEventLineTemplate), new Action<PFBusinessEventLineTemplate>(this.detach_BusinessEventLineTemplate));
			this._BusinessEventTemplate = new EntitySet<PFBusinessEventTemplate>(new Action<PFBusinessEventTemplate>(this.attach_BusinessEventTemplate), new Action<PFBusinessEventTemplate>(this.detach_BusinessEventTemplate));
			this._CompanyDefaultAccount = new EntitySet<PFCompanyDefaultAccount>(new Action<PFCompanyDefaultAccount>(this.attach_CompanyDefaultAccount), new Action<PFCompanyDefaultAccount>(this.detach_CompanyDefaultAccount));
			// Each of these four PFCompanySettings sets needs its own callbacks because each one
			// sets a different reference on the settings row.
			this._CompanySettings = new EntitySet<PFCompanySettings>(new Action<PFCompanySettings>(this.attach_CompanySettings), new Action<PFCompanySettings>(this.detach_CompanySettings));
			this._CompanySettings_DefCustomerAccount = new EntitySet<PFCompanySettings>(new Action<PFCompanySettings>(this.attach_CompanySettings_DefCustomerAccount), new Action<PFCompanySettings>(this.detach_CompanySettings_DefCustomerAccount));
			this._CompanySettings_DefSupplierAccount = new EntitySet<PFCompanySettings>(new Action<PFCompanySettings>(this.attach_CompanySettings_DefSupplierAccount), new Action<PFCompanySettings>(this.detach_CompanySettings_DefSupplierAccount));
			this._CompanySettings_SuperPayAccount = new EntitySet<PFCompanySettings>(new Action<PFCompanySettings>(this.attach_CompanySettings_SuperPayAccount), new Action<PFCompanySettings>(this.detach_CompanySettings_SuperPayAccount));
			this._CustomerSellingDetails = new EntitySet<PFCustomerSellingDetails>(new Action<PFCustomerSellingDetails>(this.attach_CustomerSellingDetails), new Action<PFCustomerSellingDetails>(this.detach_CustomerSellingDetails));
			this._IdentifierSequence = new EntitySet<PFIdentifierSequence>(new Action<PFIdentifierSequence>(this.attach_IdentifierSequence), new Action<PFIdentifierSequence>(this.detach_IdentifierSequence));
			this._EmployeePaymentEventLine = new EntitySet<PFEmployeePaymentEventLine>(new Action<PFEmployeePaymentEventLine>(this.attach_EmployeePaymentEventLine), new Action<PFEmployeePaymentEventLine>(this.detach_EmployeePaymentEventLine));
			this._EmployeePaymentEventLine_Account1 = new EntitySet<PFEmployeePaymentEventLine>(new Action<PFEmployeePaymentEventLine>(this.attach_EmployeePaymentEventLine_Account1), new Action<PFEmployeePaymentEventLine>(this.detach_EmployeePaymentEventLine_Account1));
			this._EmployeePaymentTemplateLine = new EntitySet<PFEmployeePaymentTemplateLine>(new Action<PFEmployeePaymentTemplateLine>(this.attach_EmployeePaymentTemplateLine), new Action<PFEmployeePaymentTemplateLine>(this.detach_EmployeePaymentTemplateLine));
			this._EmployeePaymentTemplateLine_Account1 = new EntitySet<PFEmployeePaymentTemplateLine>(new Action<PFEmployeePaymentTemplateLine>(this.attach_EmployeePaymentTemplateLine_Account1), new Action<PFEmployeePaymentTemplateLine>(this.detach_EmployeePaymentTemplateLine_Account1));
			this._EmployeePayrollDetails = new EntitySet<PFEmployeePayrollDetails>(new Action<PFEmployeePayrollDetails>(this.attach_EmployeePayrollDetails), new Action<PFEmployeePayrollDetails>(this.detach_EmployeePayrollDetails));
			this._InventoryTransaction = new EntitySet<PFInventoryTransaction>(new Action<PFInventoryTransaction>(this.attach_InventoryTransaction), new Action<PFInventoryTransaction>(this.detach_InventoryTransaction));
			this._InventoryTransaction_AccountCostOfSales = new EntitySet<PFInventoryTransaction>(new Action<PFInventoryTransaction>(this.attach_InventoryTransaction_AccountCostOfSales), new Action<PFInventoryTransaction>(this.detach_InventoryTransaction_AccountCostOfSales));
			this._Item = new EntitySet<PFItem>(new Action<PFItem>(this.attach_Item), new Action<PFItem>(this.detach_Item));
			this._Item_CostOfSalesAccount = new EntitySet<PFItem>(new Action<PFItem>(this.attach_Item_CostOfSalesAccount), new Action<PFItem>(this.detach_Item_CostOfSalesAccount));
			this._Item_ExpenseAccount = new EntitySet<PFItem>(new Action<PFItem>(this.attach_Item_ExpenseAccount), new Action<PFItem>(this.detach_Item_ExpenseAccount));
			this._Item_IncomeAccount = new EntitySet<PFItem>(new Action<PFItem>(this.attach_Item_IncomeAccount), new Action<PFItem>(this.detach_Item_IncomeAccount));
			this._JobBalance = new EntitySet<PFJobBalance>(new Action<PFJobBalance>(this.attach_JobBalance), new Action<PFJobBalance>(this.detach_JobBalance));
			this._JobBudget = new EntitySet<PFJobBudget>(new Action<PFJobBudget>(this.attach_JobBudget), new Action<PFJobBudget>(this.detach_JobBudget));
			this._JobRegister = new EntitySet<PFJobRegister>(new Action<PFJobRegister>(this.attach_JobRegister), new Action<PFJobRegister>(this.detach_JobRegister));
			this._JournalLine = new EntitySet<PFJournalLine>(new Action<PFJournalLine>(this.attach_JournalLine), new Action<PFJournalLine>(this.detach_JournalLine));
			this._NZGSTReturnOptions = new EntitySet<PFNZGSTReturnOptions>(new Action<PFNZGSTReturnOptions>(this.attach_NZGSTReturnOptions), new Action<PFNZGSTReturnOptions>(this.detach_NZGSTReturnOptions));
			this._NZGSTReturnOptions_OutputTaxAccount = new EntitySet<PFNZGSTReturnOptions>(new Action<PFNZGSTReturnOptions>(this.attach_NZGSTReturnOptions_OutputTaxAccount), new Action<PFNZGSTReturnOptions>(this.detach_NZGSTReturnOptions_OutputTaxAccount));
			this._PayrollCategory = new EntitySet<PFPayrollCategory>(new Action<PFPayrollCategory>(this.attach_PayrollCategory), new Action<PFPayrollCategory>(this.detach_PayrollCategory));
			this._PayrollCategory_Account1 = new EntitySet<PFPayrollCategory>(new Action<PFPayrollCategory>(this.attach_PayrollCategory_Account1), new Action<PFPayrollCategory>(this.detach_PayrollCategory_Account1));
			this._PurchaseOrderLine = new EntitySet<PFPurchaseOrderLine>(new Action<PFPurchaseOrderLine>(this.attach_PurchaseOrderLine), new Action<PFPurchaseOrderLine>(this.detach_PurchaseOrderLine));
			this._PurchaseOrderLineTemplate = new EntitySet<PFPurchaseOrderLineTemplate>(new Action<PFPurchaseOrderLineTemplate>(this.attach_PurchaseOrderLineTemplate), new Action<PFPurchaseOrderLineTemplate>(this.detach_PurchaseOrderLineTemplate));
			this._PurchaseQuoteLine = new EntitySet<PFPurchaseQuoteLine>(new Action<PFPurchaseQuoteLine>(this.attach_PurchaseQuoteLine), new Action<PFPurchaseQuoteLine>(this.detach_PurchaseQuoteLine));
			this._PurchaseQuoteLineTemplate = new EntitySet<PFPurchaseQuoteLineTemplate>(new Action<PFPurchaseQuoteLineTemplate>(this.attach_PurchaseQuoteLineTemplate), new Action<PFPurchaseQuoteLineTemplate>(this.detach_PurchaseQuoteLineTemplate));
			this._SaleOrderLine = new EntitySet<PFSaleOrderLine>(new Action<PFSaleOrderLine>(this.attach_SaleOrderLine), new Action<PFSaleOrderLine>(this.detach_SaleOrderLine));
			this._SaleOrderLineTemplate = new EntitySet<PFSaleOrderLineTemplate>(new Action<PFSaleOrderLineTemplate>(this.attach_SaleOrderLineTemplate), new Action<PFSaleOrderLineTemplate>(this.detach_SaleOrderLineTemplate));
			this._SaleQuoteLine = new EntitySet<PFSaleQuoteLine>(new Action<PFSaleQuoteLine>(this.attach_SaleQuoteLine), new Action<PFSaleQuoteLine>(this.detach_SaleQuoteLine));
			this._SaleQuoteLineTemplate = new EntitySet<PFSaleQuoteLineTemplate>(new Action<PFSaleQuoteLineTemplate>(this.attach_SaleQuoteLineTemplate), new Action<PFSaleQuoteLineTemplate>(this.detach_SaleQuoteLineTemplate));
			this._SupplierBuyingDetails = new EntitySet<PFSupplierBuyingDetails>(new Action<PFSupplierBuyingDetails>(this.attach_SupplierBuyingDetails), new Action<PFSupplierBuyingDetails>(this.detach_SupplierBuyingDetails));
			this._TaxCodeCollectedAccount = new EntitySet<PFTaxCodeCollectedAccount>(new Action<PFTaxCodeCollectedAccount>(this.attach_TaxCodeCollectedAccount), new Action<PFTaxCodeCollectedAccount>(this.detach_TaxCodeCollectedAccount));
			this._TaxCodePaidAccount = new EntitySet<PFTaxCodePaidAccount>(new Action<PFTaxCodePaidAccount>(this.attach_TaxCodePaidAccount), new Action<PFTaxCodePaidAccount>(this.detach_TaxCodePaidAccount));
			this._TaxTransactionComponent = new EntitySet<PFTaxTransactionComponent>(new Action<PFTaxTransactionComponent>(this.attach_TaxTransactionComponent), new Action<PFTaxTransactionComponent>(this.detach_TaxTransactionComponent));
		}

		/// <summary>
		/// Primary key generated by the database as an IDENTITY. AutoSync.OnInsert reads the new
		/// value back into this property after the row is inserted, so a reference setter that
		/// copies RecordID from an unsaved account copies 0.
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
				// Because of this equality test, assigning the current value raises no events. The
				// same guard opens every scalar setter in the class.
				if ((this._RecordID != value))
				{
					// Changing is raised before the field is written and Changed after it. This
					// order lets a listener, such as a LINQ to SQL change tracker, capture the old
					// state first.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// The column is Decimal(19,3): at most 19 significant digits, 3 of them after the point,
		/// which leaves 16 before it.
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
					    // Converts a copy to precision 19 and scale 3 and discards the result, so
					    // the call matters only for its exception. For example, 1234567890123456.5
					    // has 16 digits before the point and passes, while 12345678901234567 has
					    // 17 and throws. The original value is what gets stored, not the converted
					    // copy.
					    System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch (Exception ex)
					{
					    // Any failure of the conversion is rethrown as HuxleyDataException with
					    // the DecimalConversion code, passing the caught exception along.
					    throw new HuxleyDataException(ExceptionCodes.DecimalConversion, ex);
					}
					// Reached only after the check passes, so a rejected value leaves the field
					// unchanged and raises neither event.
					this.SendPropertyChanging();
					this._ConversionOpeningBalance = value;
					this.SendPropertyChanged("ConversionOpeningBalance");
				}
			}
		}
		
		/// <summary>
		/// Row version. IsDbGenerated and AutoSync.Always mean the database supplies the value and
		/// it is read back after every insert and update. IsVersion makes it the concurrency token
		/// compared when the row is updated or deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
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
		/// Foreign counterpart of ConversionOpeningBalance, with the same column type and the same
		/// pre-store check.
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
					    // Same discard-the-result conversion as the other balance; only its
					    // exception matters.
					    System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch (Exception ex)
					{
					    throw new HuxleyDataException(ExceptionCodes.DecimalConversion, ex);
					}
					this.SendPropertyChanging();
					this._ConversionOpeningBalanceForeign = value;
					this.SendPropertyChanged("ConversionOpeningBalanceForeign");
				}
			}
		}
		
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
		/// NVarChar(255), nullable. The setter checks neither length nor null, so only the column
		/// limits the length of the name.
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
				// String inequality compares content, so assigning an equal string built elsewhere
				// raises no events.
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
		/// NVarChar(4000). As with AccountName, the length is left to the column.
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
				    // Null is allowed and skips the range test.
				    if (value.HasValue)
				    {
				        // SqlDateTime.MinValue and MaxValue bound what a SQL Server datetime
				        // column can hold. DateTime's own range is wider, so values such as
				        // default(DateTime) are rejected here before they are stored.
				        if (value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
				        {
				            // The exception carries the DecimalConversion code, the text Invalid
				            // Date and the rejected value in its argument array. Nothing is stored
				            // and no event is raised.
				            throw new HuxleyDataException(ExceptionCodes.DecimalConversion, "Invalid Date", new object[] { value });
				        }
				    }
					this.SendPropertyChanging();
					this._LastReconcileDate = value;
					this.SendPropertyChanged("LastReconcileDate");
				}
			}
		}
		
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
				    // Same datetime bounds as LastReconcileDate, applied unconditionally because
				    // this column cannot be null. Assigning default(DateTime) to an account whose
				    // stored value differs therefore throws.
				    if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
				    {
				        throw new HuxleyDataException(ExceptionCodes.DecimalConversion,"Invalid Date", new object[] { value });
				    }                    
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// Raw key for the parent link. FK_Account_Account uses it as ThisKey and matches it
		/// against the parent's RecordID.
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
					// Once the parent reference has been loaded or assigned, this id may no longer
					// be changed on its own, because it would then disagree with the reference.
					// Set ParentPtrAccount instead; it writes _ParentPtr directly.
					if (this._ParentPtrAccount.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentPtr = value;
					this.SendPropertyChanged("ParentPtr");
				}
			}
		}
		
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
					// Same rule as ParentPtr: after TaxCode has been loaded or assigned, change
					// the link through TaxCode.
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeRecordId = value;
					this.SendPropertyChanged("TaxCodeRecordId");
				}
			}
		}
		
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
					// A fresh account, or one whose Currency reference is neither loaded nor
					// assigned, still accepts a direct id here.
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
		
		/// <summary>
		/// Child side of the self-reference. ThisKey ParentPtr matches OtherKey RecordID on the
		/// parent, and the Name matches the Record collection's attribute, so the two properties
		/// describe one link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Account_Account", Storage="_ParentPtrAccount", ThisKey="ParentPtr", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount ParentPtrAccount
		{
			get
			{
				return this._ParentPtrAccount.Entity;
			}
			set
			{
				// The previous parent is captured first so it can be unlinked after the reference
				// is cleared.
				PFAccount previousValue = this._ParentPtrAccount.Entity;
				// Proceeds when the parent really changes, or when the reference has never been
				// loaded or assigned. For example, assigning null to a fresh account still runs
				// the body: it marks the reference as assigned and sets _ParentPtr to null, after
				// which the ParentPtr setter throws.
				if (((previousValue != value) 
							|| (this._ParentPtrAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before calling Remove because Remove runs the old parent's
						// detach_Record, which sets this account's ParentPtrAccount to null again.
						// With the reference already null and assigned, that nested call fails the
						// test above and does nothing.
						this._ParentPtrAccount.Entity = null;
						previousValue.Record.Remove(this);
					}
					// Stored before calling Add for the same reason. attach_Record on the new
					// parent assigns this same parent back, and the nested call finds nothing to
					// change.
					this._ParentPtrAccount.Entity = value;
					if ((value != null))
					{
						value.Record.Add(this);
						// The key is written to the field, not the ParentPtr property, whose guard
						// would throw now that the reference is assigned. For example, a parent
						// with RecordID 42 leaves _ParentPtr at 42, while an unsaved parent still
						// has RecordID 0.
						this._ParentPtr = value.RecordID;
					}
					else
					{
						// No parent, so the key becomes null.
						this._ParentPtr = default(Nullable<int>);
					}
					// Only ParentPtrAccount is announced as changed; no separate notification
					// names ParentPtr, even though its value moved too.
					this.SendPropertyChanged("ParentPtrAccount");
				}
			}
		}
		
		/// <summary>
		/// FK_Account_TaxCode matches TaxCodeRecordId against the tax code's RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Account_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				PFTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Same ordering as ParentPtrAccount. The reference is cleared before
						// previousValue.Account.Remove and set before value.Account.Add, so any
						// write-back into TaxCode from those collection calls finds the reference
						// already matching.
						this._TaxCode.Entity = null;
						previousValue.Account.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.Account.Add(this);
						// The key is copied from the tax code's current RecordID, or cleared below
						// when value is null. It is written to the field, bypassing the
						// TaxCodeRecordId guard.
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
		/// The currency side of FK_Account_ForeignCurrency. Like the other two references, this
		/// setter updates ForeignCurrencyId, but unlike them it does not touch any collection on
		/// PFCurrency. Once the reference has been assigned, though, the ForeignCurrencyId setter
		/// throws.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Account_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				// Compares references as objects. Unlike the other two reference setters, it has
				// no HasLoadedOrAssignedValue clause, so assigning null to a fresh account does
				// nothing: the reference stays unassigned and ForeignCurrencyId stays settable.
				if (((object)this._Currency.Entity != (object)value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					if ((value != null))
					{
						// The key follows the currency's RecordID and is written to the field, so
						// the ForeignCurrencyId guard is not hit.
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
		/// Parent side of FK_Account_Account, collecting accounts whose ParentPtr equals this
		/// RecordID. DeleteRule NO ACTION describes the database constraint; nothing in this class
		/// removes children when a parent is removed.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Account_Account", Storage="_Record", ThisKey="RecordID", OtherKey="ParentPtr", DeleteRule="NO ACTION")]
		public EntitySet<PFAccount> Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				// Assign replaces the set's contents rather than the set object, so the callbacks
				// given to it in the constructor stay wired. Every collection property below is
				// written the same way.
				this._Record.Assign(value);
			}
		}
		
		/// <summary>
		/// AccountId on PFAccountBalance points here. Adding a balance to this set runs
		/// attach_AccountBalance, which sets the balance's Account to this account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountBalance_Account", Storage="_AccountBalance", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFAccountBalance> AccountBalance
		{
			get
			{
				return this._AccountBalance;
			}
			set
			{
				this._AccountBalance.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountBalanceForeign_Account", Storage="_AccountBalanceForeign", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFAccountBalanceForeign> AccountBalanceForeign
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountBankDetail_Account", Storage="_AccountBankDetail", ThisKey="RecordID", OtherKey="AccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFAccountBankDetail> AccountBankDetail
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountBudget_Account1", Storage="_AccountBudget", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFAccountBudget> AccountBudget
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountRegister_Account", Storage="_AccountRegister", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFAccountRegister> AccountRegister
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
		/// Activity rows point here through IncomeAccountId, yet the callbacks set the activity's
		/// Account property. That property is PFActivity's side of this link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Activity_Account", Storage="_Activity", ThisKey="RecordID", OtherKey="IncomeAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFActivity> Activity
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedAccount_Account", Storage="_BankFeedAccount", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFBankFeedAccount> BankFeedAccount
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAccount_Account", Storage="_BankFeedRuleAccount", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFBankFeedRuleAccount> BankFeedRuleAccount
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_Account", Storage="_BankFeedRuleAllocation", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFBankFeedRuleAllocation> BankFeedRuleAllocation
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_Account", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEvent> BusinessEvent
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Account", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLine> BusinessEventLine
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
		/// Holds lines whose GainLossAccountId names this account. Its callbacks use
		/// GainLossAccount, which is separate from the AccountId link held in BusinessEventLine.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_GainLossAccount", Storage="_PayBillEventLine", ThisKey="RecordID", OtherKey="GainLossAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLine> PayBillEventLine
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Account", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLineTemplate> BusinessEventLineTemplate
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Account", Storage="_BusinessEventTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventTemplate> BusinessEventTemplate
		{
			get
			{
				return this._BusinessEventTemplate;
			}
			set
			{
				this._BusinessEventTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// On PFCompanyDefaultAccount, the key column is AccountRecordId rather than AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyDefaultAccount_Account", Storage="_CompanyDefaultAccount", ThisKey="RecordID", OtherKey="AccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFCompanyDefaultAccount> CompanyDefaultAccount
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
		/// This set follows ACHPaymentAccountRecordId, and its callbacks use the settings row's
		/// Account property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_ACHPayAccount", Storage="_CompanySettings", ThisKey="RecordID", OtherKey="ACHPaymentAccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFCompanySettings> CompanySettings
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefCustomerAccount", Storage="_CompanySettings_DefCustomerAccount", ThisKey="RecordID", OtherKey="DefaultCustomerAccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFCompanySettings> CompanySettings_DefCustomerAccount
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefSupplierAccount", Storage="_CompanySettings_DefSupplierAccount", ThisKey="RecordID", OtherKey="DefaultSupplierAccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFCompanySettings> CompanySettings_DefSupplierAccount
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_SuperPayAccount", Storage="_CompanySettings_SuperPayAccount", ThisKey="RecordID", OtherKey="SuperPaymentAccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFCompanySettings> CompanySettings_SuperPayAccount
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
		/// Follows IncomeAccountId on PFCustomerSellingDetails; the link property on that side is
		/// Account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Account", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="IncomeAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFCustomerSellingDetails> CustomerSellingDetails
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_IdentifierSequence_Account", Storage="_IdentifierSequence", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFIdentifierSequence> IdentifierSequence
		{
			get
			{
				return this._IdentifierSequence;
			}
			set
			{
				this._IdentifierSequence.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_Account", Storage="_EmployeePaymentEventLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentEventLine> EmployeePaymentEventLine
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
		/// Follows ExpenseAccountId, and its callbacks set ExpenseAccount. The set above uses
		/// AccountId and Account instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_Account1", Storage="_EmployeePaymentEventLine_Account1", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentEventLine> EmployeePaymentEventLine_Account1
		{
			get
			{
				return this._EmployeePaymentEventLine_Account1;
			}
			set
			{
				this._EmployeePaymentEventLine_Account1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_Account", Storage="_EmployeePaymentTemplateLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_Account1", Storage="_EmployeePaymentTemplateLine_Account1", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine_Account1
		{
			get
			{
				return this._EmployeePaymentTemplateLine_Account1;
			}
			set
			{
				this._EmployeePaymentTemplateLine_Account1.Assign(value);
			}
		}
		
		/// <summary>
		/// Follows WagesExpenseAccountId on PFEmployeePayrollDetails, handled through that row's
		/// Account property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Account", Storage="_EmployeePayrollDetails", ThisKey="RecordID", OtherKey="WagesExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollDetails> EmployeePayrollDetails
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
		/// Follows AssetAccountId, and its callbacks use the transaction's Account property. The
		/// next set uses CostOfSalesAccountId and CostOfSalesAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_AccountAsset", Storage="_InventoryTransaction", ThisKey="RecordID", OtherKey="AssetAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFInventoryTransaction> InventoryTransaction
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_AccountCostOfSales", Storage="_InventoryTransaction_AccountCostOfSales", ThisKey="RecordID", OtherKey="CostOfSalesAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFInventoryTransaction> InventoryTransaction_AccountCostOfSales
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
		/// Follows AssetAccountId on PFItem, reached through the item's Account property. The three
		/// sets after it cover the item's other account keys.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Item_AssetAccount", Storage="_Item", ThisKey="RecordID", OtherKey="AssetAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFItem> Item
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Item_CostOfSalesAccount", Storage="_Item_CostOfSalesAccount", ThisKey="RecordID", OtherKey="CostOfSalesAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFItem> Item_CostOfSalesAccount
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Item_ExpenseAccount", Storage="_Item_ExpenseAccount", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFItem> Item_ExpenseAccount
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Item_IncomeAccount", Storage="_Item_IncomeAccount", ThisKey="RecordID", OtherKey="IncomeAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFItem> Item_IncomeAccount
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobBalance_Account", Storage="_JobBalance", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFJobBalance> JobBalance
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobBudget_Account", Storage="_JobBudget", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFJobBudget> JobBudget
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobRegister_Account", Storage="_JobRegister", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFJobRegister> JobRegister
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
		/// Journal lines use AccountRecordId as their key column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalLine_Account", Storage="_JournalLine", ThisKey="RecordID", OtherKey="AccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFJournalLine> JournalLine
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
		/// Follows the input-tax adjustment key GSTInputTaxAdjustmentAccountId, and its callbacks
		/// use the options row's Account property. The output-tax set uses
		/// GSTOutputTaxAdjustmentAccount instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NZGSTReturnOptions_InputTaxAccount", Storage="_NZGSTReturnOptions", ThisKey="RecordID", OtherKey="GSTInputTaxAdjustmentAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFNZGSTReturnOptions> NZGSTReturnOptions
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NZGSTReturnOptions_OutputTaxAccount", Storage="_NZGSTReturnOptions_OutputTaxAccount", ThisKey="RecordID", OtherKey="GSTOutputTaxAdjustmentAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFNZGSTReturnOptions> NZGSTReturnOptions_OutputTaxAccount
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_Account", Storage="_PayrollCategory", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayrollCategory> PayrollCategory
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
		/// Follows ExpenseAccountId on PFPayrollCategory through its ExpenseAccount property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_Account1", Storage="_PayrollCategory_Account1", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayrollCategory> PayrollCategory_Account1
		{
			get
			{
				return this._PayrollCategory_Account1;
			}
			set
			{
				this._PayrollCategory_Account1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_Account", Storage="_PurchaseOrderLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrderLine> PurchaseOrderLine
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Account", Storage="_PurchaseOrderLineTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLine_Account", Storage="_PurchaseQuoteLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuoteLine> PurchaseQuoteLine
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLineTemplate_Account", Storage="_PurchaseQuoteLineTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_Account", Storage="_SaleOrderLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrderLine> SaleOrderLine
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Account", Storage="_SaleOrderLineTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrderLineTemplate> SaleOrderLineTemplate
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Account", Storage="_SaleQuoteLine", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuoteLine> SaleQuoteLine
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLineTemplate_Account", Storage="_SaleQuoteLineTemplate", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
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
		/// Follows ExpenseAccountId on PFSupplierBuyingDetails, reached through that row's Account
		/// property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_Account", Storage="_SupplierBuyingDetails", ThisKey="RecordID", OtherKey="ExpenseAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFSupplierBuyingDetails> SupplierBuyingDetails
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
		/// Follows AccountRecordId on PFTaxCodeCollectedAccount. TaxCodePaidAccount below uses the
		/// same key name on its own table.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodeCollectedAccount_Account", Storage="_TaxCodeCollectedAccount", ThisKey="RecordID", OtherKey="AccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFTaxCodeCollectedAccount> TaxCodeCollectedAccount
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodePaidAccount_Account", Storage="_TaxCodePaidAccount", ThisKey="RecordID", OtherKey="AccountRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFTaxCodePaidAccount> TaxCodePaidAccount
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
		/// Last of the child sets; it follows AccountId on PFTaxTransactionComponent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTransactionComponent_Account", Storage="_TaxTransactionComponent", ThisKey="RecordID", OtherKey="AccountId", DeleteRule="NO ACTION")]
		public EntitySet<PFTaxTransactionComponent> TaxTransactionComponent
		{
			get
			{
				return this._TaxTransactionComponent;
			}
			set
			{
				this._TaxTransactionComponent.Assign(value);
			}
		}

        /// <summary>
        /// Not serialized, so subscribers are not written out with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
		/// <summary>
		/// Raised before each setter stores a change and by every attach and detach callback,
		/// always with the shared emptyChangingEventArgs. It is virtual, so a subclass can replace
		/// or extend it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers nothing happens. This also covers a deserialized instance, whose
			// events start empty.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this creates a new argument object carrying the property name
		/// on each call. The names are string literals in each setter, so renaming a property means
		/// updating its literal as well.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Run by the Record set when a child account is added. It raises changing on this parent,
		/// then points the child at it through ParentPtrAccount, whose setter copies this RecordID
		/// into the child's key.
		/// </summary>
		private void attach_Record(PFAccount entity)
		{
			this.SendPropertyChanging();
			entity.ParentPtrAccount = this;
		}
		
		/// <summary>
		/// Run on removal. The child's setter then clears its ParentPtr to null.
		/// </summary>
		private void detach_Record(PFAccount entity)
		{
			this.SendPropertyChanging();
			entity.ParentPtrAccount = null;
		}
		
		/// <summary>
		/// Every remaining callback has the same shape: announce a change on this account, then set
		/// or clear one reference on the child. Only the child property used differs between sets.
		/// </summary>
		private void attach_AccountBalance(PFAccountBalance entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_AccountBalance(PFAccountBalance entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_AccountBalanceForeign(PFAccountBalanceForeign entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_AccountBalanceForeign(PFAccountBalanceForeign entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_AccountBankDetail(PFAccountBankDetail entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_AccountBankDetail(PFAccountBankDetail entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_AccountBudget(PFAccountBudget entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_AccountBudget(PFAccountBudget entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_AccountRegister(PFAccountRegister entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_AccountRegister(PFAccountRegister entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_Activity(PFActivity entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_Activity(PFActivity entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_BankFeedAccount(PFBankFeedAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_BankFeedAccount(PFBankFeedAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_BankFeedRuleAccount(PFBankFeedRuleAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_BankFeedRuleAccount(PFBankFeedRuleAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		/// <summary>
		/// Uses GainLossAccount, so removing a line from PayBillEventLine leaves its Account link,
		/// held through BusinessEventLine, untouched.
		/// </summary>
		private void attach_PayBillEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.GainLossAccount = this;
		}
		
		private void detach_PayBillEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.GainLossAccount = null;
		}
		
		private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_CompanyDefaultAccount(PFCompanyDefaultAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_CompanyDefaultAccount(PFCompanyDefaultAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		/// <summary>
		/// Sets Account on the settings row, which the CompanySettings attribute ties to
		/// ACHPaymentAccountRecordId.
		/// </summary>
		private void attach_CompanySettings(PFCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_CompanySettings(PFCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		/// <summary>
		/// Default customer account link, set through DefaultCustomerAccountRecord.
		/// </summary>
		private void attach_CompanySettings_DefCustomerAccount(PFCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.DefaultCustomerAccountRecord = this;
		}
		
		private void detach_CompanySettings_DefCustomerAccount(PFCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.DefaultCustomerAccountRecord = null;
		}
		
		/// <summary>
		/// Default supplier account link, set through DefaultSupplierAccountRecord.
		/// </summary>
		private void attach_CompanySettings_DefSupplierAccount(PFCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.DefaultSupplierAccountRecord = this;
		}
		
		private void detach_CompanySettings_DefSupplierAccount(PFCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.DefaultSupplierAccountRecord = null;
		}
		
		/// <summary>
		/// Superannuation payment link, set through SuperPaymentAccountRecord, which matches
		/// SuperPaymentAccountRecordId in the attribute.
		/// </summary>
		private void attach_CompanySettings_SuperPayAccount(PFCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.SuperPaymentAccountRecord = this;
		}
		
		private void detach_CompanySettings_SuperPayAccount(PFCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.SuperPaymentAccountRecord = null;
		}
		
		private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_IdentifierSequence(PFIdentifierSequence entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_IdentifierSequence(PFIdentifierSequence entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_EmployeePaymentEventLine(PFEmployeePaymentEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_EmployeePaymentEventLine(PFEmployeePaymentEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		/// <summary>
		/// ExpenseAccount is the second account link on an employee payment line; the first,
		/// Account, is handled by the callbacks above.
		/// </summary>
		private void attach_EmployeePaymentEventLine_Account1(PFEmployeePaymentEventLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = this;
		}
		
		private void detach_EmployeePaymentEventLine_Account1(PFEmployeePaymentEventLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = null;
		}
		
		private void attach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		/// <summary>
		/// Template-line counterpart of the expense link, again through ExpenseAccount.
		/// </summary>
		private void attach_EmployeePaymentTemplateLine_Account1(PFEmployeePaymentTemplateLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = this;
		}
		
		private void detach_EmployeePaymentTemplateLine_Account1(PFEmployeePaymentTemplateLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = null;
		}
		
		private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_InventoryTransaction(PFInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_InventoryTransaction(PFInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		/// <summary>
		/// CostOfSalesAccount on the transaction; the asset link above uses Account.
		/// </summary>
		private void attach_InventoryTransaction_AccountCostOfSales(PFInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.CostOfSalesAccount = this;
		}
		
		private void detach_InventoryTransaction_AccountCostOfSales(PFInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.CostOfSalesAccount = null;
		}
		
		private void attach_Item(PFItem entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_Item(PFItem entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		/// <summary>
		/// The cost-of-sales link on an item, through CostOfSalesAccount.
		/// </summary>
		private void attach_Item_CostOfSalesAccount(PFItem entity)
		{
			this.SendPropertyChanging();
			entity.CostOfSalesAccount = this;
		}
		
		private void detach_Item_CostOfSalesAccount(PFItem entity)
		{
			this.SendPropertyChanging();
			entity.CostOfSalesAccount = null;
		}
		
		/// <summary>
		/// The expense link on an item, through ExpenseAccount.
		/// </summary>
		private void attach_Item_ExpenseAccount(PFItem entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = this;
		}
		
		private void detach_Item_ExpenseAccount(PFItem entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = null;
		}
		
		/// <summary>
		/// The income link on an item, through IncomeAccount.
		/// </summary>
		private void attach_Item_IncomeAccount(PFItem entity)
		{
			this.SendPropertyChanging();
			entity.IncomeAccount = this;
		}
		
		private void detach_Item_IncomeAccount(PFItem entity)
		{
			this.SendPropertyChanging();
			entity.IncomeAccount = null;
		}
		
		private void attach_JobBalance(PFJobBalance entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_JobBalance(PFJobBalance entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_JobBudget(PFJobBudget entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_JobBudget(PFJobBudget entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_JobRegister(PFJobRegister entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_JobRegister(PFJobRegister entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_JournalLine(PFJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_JournalLine(PFJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		/// <summary>
		/// The input-tax adjustment set works through the options row's Account property.
		/// </summary>
		private void attach_NZGSTReturnOptions(PFNZGSTReturnOptions entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_NZGSTReturnOptions(PFNZGSTReturnOptions entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		/// <summary>
		/// The output-tax adjustment link, through GSTOutputTaxAdjustmentAccount.
		/// </summary>
		private void attach_NZGSTReturnOptions_OutputTaxAccount(PFNZGSTReturnOptions entity)
		{
			this.SendPropertyChanging();
			entity.GSTOutputTaxAdjustmentAccount = this;
		}
		
		private void detach_NZGSTReturnOptions_OutputTaxAccount(PFNZGSTReturnOptions entity)
		{
			this.SendPropertyChanging();
			entity.GSTOutputTaxAdjustmentAccount = null;
		}
		
		private void attach_PayrollCategory(PFPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_PayrollCategory(PFPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		/// <summary>
		/// The payroll category's expense link, through ExpenseAccount.
		/// </summary>
		private void attach_PayrollCategory_Account1(PFPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = this;
		}
		
		private void detach_PayrollCategory_Account1(PFPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseAccount = null;
		}
		
		private void attach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_SaleOrderLine(PFSaleOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_SaleOrderLine(PFSaleOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_SaleQuoteLine(PFSaleQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_SaleQuoteLine(PFSaleQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_TaxCodeCollectedAccount(PFTaxCodeCollectedAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_TaxCodeCollectedAccount(PFTaxCodeCollectedAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_TaxCodePaidAccount(PFTaxCodePaidAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		private void detach_TaxCodePaidAccount(PFTaxCodePaidAccount entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
		
		private void attach_TaxTransactionComponent(PFTaxTransactionComponent entity)
		{
			this.SendPropertyChanging();
			entity.Account = this;
		}
		
		/// <summary>
		/// Runs when a component leaves the TaxTransactionComponent set. Like every detach callback
		/// here, it deletes nothing itself; it only clears the child's reference.
		/// </summary>
		private void detach_TaxTransactionComponent(PFTaxTransactionComponent entity)
		{
			this.SendPropertyChanging();
			entity.Account = null;
		}
	}
}
