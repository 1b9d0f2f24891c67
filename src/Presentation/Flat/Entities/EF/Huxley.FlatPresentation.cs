using System;
using System.Data;
using System.Linq.Expressions;
#if USE_EF_CORE_24
using Microsoft.EntityFrameworkCore.ChangeTracking;
#endif
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Microsoft.EntityFrameworkCore.Query.Internal;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.Services.API.Core;
using VALNEVIK.Huxley.VersionIndependent.Utilities.SQL;
using VALNEVIK.Huxley.Utilities.Context;
using System.Transactions;
using Microsoft.EntityFrameworkCore.Internal;

// ReSharper disable once CheckNamespace
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    internal partial class HuxleyFlatPresentationDataContext : DbContext, IEFFlatPresentationContext, IDynamicQueryContext, IDisposable, IContextDisposedState
    {
        private readonly ISAPIConnection _cxn;
        private IDbConnection _connection;
        private readonly bool _mustDisposeConnection;
        #region Constructors
        #region OnCreated
        private void OnCreated()
        {
            try
            {
                var connection = Connection;
                if (connection != null)
                {
                    if (_cxn != null)
                    {
                        _cxn.OpenDbConnection(connection);
                    }
                    else if (connection.State == ConnectionState.Closed)
                    {
                        RetryDbAction.Execute(connection.Open, null);
                    }
                }
            }
            catch (Exception)
            {
                try
                {
                    if ((_cxn != null) && _cxn.IsSqlAzureConnection)
                    {
                        //If Azure just return as the failover should be automatic
                        return;
                    }
                    Dispose();

                    var afterDisposed = AfterDisposed;
                    if (afterDisposed != null)
                        afterDisposed();
                }
                catch
                {
                    //Ignore failure to dispose
                }
                throw;
            }
        }
        #endregion

        #region OnModelCreatingExtension
        private void OnModelCreatingExtension(ModelBuilder modelBuilder)
        {
            VALNEVIK.Huxley.Utilities.Context.DbFunctions.RegisterDbFunctions(modelBuilder);
        }
        #endregion
        #endregion

        #region Properties
        #region Dependency properties

        internal static System.Action AfterDisposed;

        IRetryAction _retryDbAction;
        #endregion
        #endregion

        #region DB Sets
        DbSet<PFAccount> Account { get; set; }
        DbSet<PFAccountBalance> AccountBalance { get; set; }
        DbSet<PFAccountBalanceForeign> AccountBalanceForeign { get; set; }
        DbSet<PFAccountBankDetail> AccountBankDetail { get; set; }
        DbSet<PFAccountBudget> AccountBudget { get; set; }
        DbSet<PFAccountRegister> AccountRegister { get; set; }
        DbSet<PFAccountingProperties> AccountingProperties { get; set; }
        DbSet<PFActivity> Activity { get; set; }
        DbSet<PFActivitySlip> ActivitySlip { get; set; }
        DbSet<PFActivitySlipTransaction> ActivitySlipTransaction { get; set; }
        DbSet<PFActivitySlipTransactionLine> ActivitySlipTransactionLine { get; set; }
        DbSet<PFActivityTransaction> ActivityTransaction { get; set; }
        DbSet<PFActivityTransactionLine> ActivityTransactionLine { get; set; }
        DbSet<PFAddress> Address { get; set; }
        DbSet<PFAuditHistory> AuditHistory { get; set; }
        DbSet<PFBank> Bank { get; set; }
        DbSet<PFBankFeedAccount> BankFeedAccount { get; set; }
        DbSet<PFBankFeedCategorySuggestionDismissal> BankFeedCategorySuggestionDismissal { get; set; }
        DbSet<PFBankFeedEvent> BankFeedEvent { get; set; }
        DbSet<PFBankFeedImportInformation> BankFeedImportInformation { get; set; }
        DbSet<PFBankFeedJournalLine> BankFeedJournalLine { get; set; }
        DbSet<PFBankFeedRecordSuggestionDismissal> BankFeedRecordSuggestionDismissal { get; set; }
        DbSet<PFBankFeedRule> BankFeedRule { get; set; }
        DbSet<PFBankFeedRuleAccount> BankFeedRuleAccount { get; set; }
        DbSet<PFBankFeedRuleAllocation> BankFeedRuleAllocation { get; set; }
        DbSet<PFBankFeedRuleCondition> BankFeedRuleCondition { get; set; }
        DbSet<PFBankFeedTransaction> BankFeedTransaction { get; set; }
        DbSet<PFBankingDetails> BankingDetails { get; set; }
        DbSet<PFBaslinkOptions> BaslinkOptions { get; set; }
        DbSet<PFBusinessCalendar> BusinessCalendar { get; set; }
        DbSet<PFBusinessEvent> BusinessEvent { get; set; }
        DbSet<PFBusinessEventLifeTimeEvent> BusinessEventLifeTimeEvent { get; set; }
        DbSet<PFBusinessEventLine> BusinessEventLine { get; set; }
        DbSet<PFBusinessEventLineTemplate> BusinessEventLineTemplate { get; set; }
        DbSet<PFBusinessEventTemplate> BusinessEventTemplate { get; set; }
        DbSet<PFCalendarDay> CalendarDay { get; set; }
        DbSet<PFCalendarEvent> CalendarEvent { get; set; }
        DbSet<PFCard> Card { get; set; }
        DbSet<PFCardAddress> CardAddress { get; set; }
        DbSet<PFCardBalanceAndHistory> CardBalanceAndHistory { get; set; }
        DbSet<PFCardBalanceForeign> CardBalanceForeign { get; set; }
        DbSet<PFCardCustomFieldValue> CardCustomFieldValue { get; set; }
        DbSet<PFCardCustomListValue> CardCustomListValue { get; set; }
        DbSet<PFCardImage> CardImage { get; set; }
        DbSet<PFCardRegister> CardRegister { get; set; }
        DbSet<PFCardTagMapping> CardTagMapping { get; set; }
        DbSet<PFCategory> Category { get; set; }
        DbSet<PFCategoryBalance> CategoryBalance { get; set; }
        DbSet<PFCategoryCache> CategoryCache { get; set; }
        DbSet<PFCategoryRegister> CategoryRegister { get; set; }
        DbSet<PFChangeNotification> ChangeNotification { get; set; }
        DbSet<PFComment> Comment { get; set; }
        DbSet<PFCompanyDefaultAccount> CompanyDefaultAccount { get; set; }
        DbSet<PFCompanyDefaultForm> CompanyDefaultForm { get; set; }
        DbSet<PFCompanyImages> CompanyImages { get; set; }
        DbSet<PFCompanyInfo> CompanyInfo { get; set; }
        DbSet<PFCompanyPreferences> CompanyPreferences { get; set; }
        DbSet<PFCompanyProperty> CompanyProperty { get; set; }
        DbSet<PFCompanySendEmailProfile> CompanySendEmailProfile { get; set; }
        DbSet<PFCompanySettings> CompanySettings { get; set; }
        DbSet<PFConsolidatedTaxCode> ConsolidatedTaxCode { get; set; }
        DbSet<PFContactLog> ContactLog { get; set; }
        DbSet<PFCurrency> Currency { get; set; }
        DbSet<PFCustomField> CustomField { get; set; }
        DbSet<PFCustomForm> CustomForm { get; set; }
        DbSet<PFCustomList> CustomList { get; set; }
        DbSet<PFCustomListValue> CustomListValue { get; set; }
        DbSet<PFCustomReport> CustomReport { get; set; }
        DbSet<PFCustomerSellingDetails> CustomerSellingDetails { get; set; }
        DbSet<PFDataValidation> DataValidation { get; set; }
        DbSet<PFDbVersionInfo> DbVersionInfo { get; set; }
        DbSet<PFDraftEntity> DraftEntity { get; set; }
        DbSet<PFDraftEntityLine> DraftEntityLine { get; set; }
        DbSet<PFDraftEntityProperty> DraftEntityProperty { get; set; }
        DbSet<PFEInvoiceEvent> EInvoiceEvent { get; set; }
        DbSet<PFElectronicReportingSpecification> ElectronicReportingSpecification { get; set; }
        DbSet<PFElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate { get; set; }
        DbSet<PFEmployeePayAllocation> EmployeePayAllocation { get; set; }
        DbSet<PFEmployeePayEvent> EmployeePayEvent { get; set; }
        DbSet<PFEmployeePaymentEventAllocation> EmployeePaymentEventAllocation { get; set; }
        DbSet<PFEmployeePaymentEventFinancialLineJobAllocation> EmployeePaymentEventFinancialLineJobAllocation { get; set; }
        DbSet<PFEmployeePaymentEventLine> EmployeePaymentEventLine { get; set; }
        DbSet<PFEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation { get; set; }
        DbSet<PFEmployeePaymentSummary> EmployeePaymentSummary { get; set; }
        DbSet<PFEmployeePaymentTemplate> EmployeePaymentTemplate { get; set; }
        DbSet<PFEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation { get; set; }
        DbSet<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine { get; set; }
        DbSet<PFEmployeePaymentTemplateLineJobAllocation> EmployeePaymentTemplateLineJobAllocation { get; set; }
        DbSet<PFEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation { get; set; }
        DbSet<PFEmployeePayrollCategoryRegister> EmployeePayrollCategoryRegister { get; set; }
        DbSet<PFEmployeePayrollCategoryRegisters> EmployeePayrollCategoryRegisters { get; set; }
        DbSet<PFEmployeePayrollDetails> EmployeePayrollDetails { get; set; }
        DbSet<PFEmployeePayrollDetailsEntitlementAccrual> EmployeePayrollDetailsEntitlementAccrual { get; set; }
        DbSet<PFEmployeePayrollDetailsLine> EmployeePayrollDetailsLine { get; set; }
        DbSet<PFEmployeePayrollHistory> EmployeePayrollHistory { get; set; }
        DbSet<PFEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory { get; set; }
        DbSet<PFEmployeeTerminationDetails> EmployeeTerminationDetails { get; set; }
        DbSet<PFEmployerExpenseCategory> EmployerExpenseCategory { get; set; }
        DbSet<PFEmploymentClassification> EmploymentClassification { get; set; }
        DbSet<PFEtpDetails> EtpDetails { get; set; }
        DbSet<PFEventLog> EventLog { get; set; }
        DbSet<PFEventProperty> EventProperty { get; set; }
        DbSet<PFEventTemplateProperty> EventTemplateProperty { get; set; }
        DbSet<PFExemptPayrollCategoryMap> ExemptPayrollCategoryMap { get; set; }
        DbSet<PFFileData> FileData { get; set; }
        DbSet<PFFormPaymentSettings> FormPaymentSettings { get; set; }
        DbSet<PFFormTemplateSettings> FormTemplateSettings { get; set; }
        DbSet<PFGroupPayrollCategoryMap> GroupPayrollCategoryMap { get; set; }
        DbSet<PFIBoxSuperannuationFund> IBoxSuperannuationFund { get; set; }
        DbSet<PFIdentifier> Identifier { get; set; }
        DbSet<PFIdentifierSequence> IdentifierSequence { get; set; }
        DbSet<PFInventoriedItem> InventoriedItem { get; set; }
        DbSet<PFInventoryCustomListValue> InventoryCustomListValue { get; set; }
        DbSet<PFInventoryPool> InventoryPool { get; set; }
        DbSet<PFInventoryTransaction> InventoryTransaction { get; set; }
        DbSet<PFInvoicePaymentSchedule> InvoicePaymentSchedule { get; set; }
        DbSet<PFItem> Item { get; set; }
        DbSet<PFItemActivity> ItemActivity { get; set; }
        DbSet<PFItemAutoBuild> ItemAutoBuild { get; set; }
        DbSet<PFItemAutoBuildLine> ItemAutoBuildLine { get; set; }
        DbSet<PFItemCustomFieldValue> ItemCustomFieldValue { get; set; }
        DbSet<PFItemHistoryLine> ItemHistoryLine { get; set; }
        DbSet<PFItemImage> ItemImage { get; set; }
        DbSet<PFItemRegister> ItemRegister { get; set; }
        DbSet<PFJob> Job { get; set; }
        DbSet<PFJobBalance> JobBalance { get; set; }
        DbSet<PFJobBudget> JobBudget { get; set; }
        DbSet<PFJobCache> JobCache { get; set; }
        DbSet<PFJobRegister> JobRegister { get; set; }
        DbSet<PFJournalLine> JournalLine { get; set; }
        DbSet<PFJournalTransaction> JournalTransaction { get; set; }
        DbSet<PFLicence> Licence { get; set; }
        DbSet<PFLinkedDocument> LinkedDocument { get; set; }
        DbSet<PFLinkedPayrollCategoryMap> LinkedPayrollCategoryMap { get; set; }
        DbSet<PFLiveCardRegistration> LiveCardRegistration { get; set; }
        DbSet<PFLocation> Location { get; set; }
        DbSet<PFLoginSession> LoginSession { get; set; }
        DbSet<PFNZGSTReturnOptions> NZGSTReturnOptions { get; set; }
        DbSet<PFNonFinancialInventoryEvent> NonFinancialInventoryEvent { get; set; }
        DbSet<PFNonFinancialInventoryEventLine> NonFinancialInventoryEventLine { get; set; }
        DbSet<PFOscBankAccount> OscBankAccount { get; set; }
        DbSet<PFOscBankStatement> OscBankStatement { get; set; }
        DbSet<PFOscBankStatementLine> OscBankStatementLine { get; set; }
        DbSet<PFOscConfigSetting> OscConfigSetting { get; set; }
        DbSet<PFOscConnectionLog> OscConnectionLog { get; set; }
        DbSet<PFOscKeyStore> OscKeyStore { get; set; }
        DbSet<PFOscMessage> OscMessage { get; set; }
        DbSet<PFOscProperty> OscProperty { get; set; }
        DbSet<PFOscSignatory> OscSignatory { get; set; }
        DbSet<PFOscSingleUserControl> OscSingleUserControl { get; set; }
        DbSet<PFPayLiabilityDetails> PayLiabilityDetails { get; set; }
        DbSet<PFPayRun> PayRun { get; set; }
        DbSet<PFPayRunCustomListValue> PayRunCustomListValue { get; set; }
        DbSet<PFPayRunDocument> PayRunDocument { get; set; }
        DbSet<PFPayRunEmployeeClassification> PayRunEmployeeClassification { get; set; }
        DbSet<PFPayRunTimesheetSelection> PayRunTimesheetSelection { get; set; }
        DbSet<PFPaymentDetails> PaymentDetails { get; set; }
        DbSet<PFPaymentMethod> PaymentMethod { get; set; }
        DbSet<PFPaymentSummaryCompanyContactDetails> PaymentSummaryCompanyContactDetails { get; set; }
        DbSet<PFPaymentSummaryCompanyDetails> PaymentSummaryCompanyDetails { get; set; }
        DbSet<PFPaymentSummaryProviderContactDetails> PaymentSummaryProviderContactDetails { get; set; }
        DbSet<PFPaymentSummaryProviderDetails> PaymentSummaryProviderDetails { get; set; }
        DbSet<PFPaymentSummarySession> PaymentSummarySession { get; set; }
        DbSet<PFPayrollCategory> PayrollCategory { get; set; }
        DbSet<PFPayrollHistory> PayrollHistory { get; set; }
        DbSet<PFPayrollLeave> PayrollLeave { get; set; }
        DbSet<PFPayrollSettings> PayrollSettings { get; set; }
        DbSet<PFPayrollTax> PayrollTax { get; set; }
        DbSet<PFPeriodicActivityHistory> PeriodicActivityHistory { get; set; }
        DbSet<PFPriceLevel> PriceLevel { get; set; }
        DbSet<PFProcessPayrollEmployeeFilter> ProcessPayrollEmployeeFilter { get; set; }
        DbSet<PFProfitSplit> ProfitSplit { get; set; }
        DbSet<PFProfitSplitAllocation> ProfitSplitAllocation { get; set; }
        DbSet<PFPurchaseOrder> PurchaseOrder { get; set; }
        DbSet<PFPurchaseOrderLine> PurchaseOrderLine { get; set; }
        DbSet<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate { get; set; }
        DbSet<PFPurchaseOrderProperty> PurchaseOrderProperty { get; set; }
        DbSet<PFPurchaseOrderTemplate> PurchaseOrderTemplate { get; set; }
        DbSet<PFPurchaseQuote> PurchaseQuote { get; set; }
        DbSet<PFPurchaseQuoteLine> PurchaseQuoteLine { get; set; }
        DbSet<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate { get; set; }
        DbSet<PFPurchaseQuoteProperty> PurchaseQuoteProperty { get; set; }
        DbSet<PFPurchaseQuoteTemplate> PurchaseQuoteTemplate { get; set; }
        DbSet<PFPurchasedItem> PurchasedItem { get; set; }
        DbSet<PFReferralSource> ReferralSource { get; set; }
        DbSet<PFReportBatch> ReportBatch { get; set; }
        DbSet<PFReportBatchLine> ReportBatchLine { get; set; }
        DbSet<PFReportableEmployeePaymentSummaryField> ReportableEmployeePaymentSummaryField { get; set; }
        DbSet<PFReportablePaymentSummaryField> ReportablePaymentSummaryField { get; set; }
        DbSet<PFReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap { get; set; }
        DbSet<PFRole> Role { get; set; }
        DbSet<PFRoleEntitlement> RoleEntitlement { get; set; }
        DbSet<PFSaleOrder> SaleOrder { get; set; }
        DbSet<PFSaleOrderLine> SaleOrderLine { get; set; }
        DbSet<PFSaleOrderLineTemplate> SaleOrderLineTemplate { get; set; }
        DbSet<PFSaleOrderProperty> SaleOrderProperty { get; set; }
        DbSet<PFSaleOrderTemplate> SaleOrderTemplate { get; set; }
        DbSet<PFSaleQuote> SaleQuote { get; set; }
        DbSet<PFSaleQuoteLine> SaleQuoteLine { get; set; }
        DbSet<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate { get; set; }
        DbSet<PFSaleQuoteProperty> SaleQuoteProperty { get; set; }
        DbSet<PFSaleQuoteTemplate> SaleQuoteTemplate { get; set; }
        DbSet<PFSavedSelectedItem> SavedSelectedItem { get; set; }
        DbSet<PFSchedule> Schedule { get; set; }
        DbSet<PFScheduleAction> ScheduleAction { get; set; }
        DbSet<PFSequenceNumber> SequenceNumber { get; set; }
        DbSet<PFSession> Session { get; set; }
        DbSet<PFShippingMethod> ShippingMethod { get; set; }
        DbSet<PFSoldItem> SoldItem { get; set; }
        DbSet<PFSoldItemPriceMatrixLine> SoldItemPriceMatrixLine { get; set; }
        DbSet<PFStatePayrollTax> StatePayrollTax { get; set; }
        DbSet<PFStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory { get; set; }
        DbSet<PFSuperPortalEventInfo> SuperPortalEventInfo { get; set; }
        DbSet<PFSuperPortalEventLineInfo> SuperPortalEventLineInfo { get; set; }
        DbSet<PFSuperannuationFund> SuperannuationFund { get; set; }
        DbSet<PFSupplierBuyingDetails> SupplierBuyingDetails { get; set; }
        #endregion
        private bool _isDisposed;
        private const int DefaultDatabaseOpenRetryCount = 3;
        private const int DefaultDatabaseOpenRetryIntervalMilliseconds = 10000;
    }
}
