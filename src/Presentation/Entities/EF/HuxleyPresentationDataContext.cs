/*
 * Entity Framework Core context for the presentation data: a partial DbContext that declares the
 * entity sets, exposes two read-only summary queries and a generic query entry point, and opens
 * its database connection. There are two ways to open the connection. When a service connection is
 * attached, the work is handed to it. Otherwise a closed connection is opened under a retry
 * action. If opening fails and the service connection is not SQL Azure, the context disposes
 * itself and fires a shared static callback before the exception is rethrown. The model hook
 * passes the model builder to the shared database function registration.
 */
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Services.API.Core;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    internal partial class HuxleyPresentationDataContext : DbContext, IEFPresentationContext, IDynamicQueryContext, IDisposable, IContextDisposedState
    {
        /// <summary>
        /// Service connection, fixed at construction because it is readonly. When set, OnCreated
        /// hands it the job of opening the database connection, and its SQL Azure flag decides
        /// whether a failed open leads to disposal.
        /// </summary>
        private readonly ISAPIConnection _cxn;
        private IDbConnection _connection;
        private readonly bool _mustDisposeConnection;
        private bool _isDisposed;

        /// <summary>
        /// Static, so one callback is shared by every instance of this context in the process, and
        /// any code in the assembly can replace it. OnCreated invokes it, when set, only after a
        /// failed open has disposed the context.
        /// </summary>
        internal static Action AfterDisposed;

        /// <summary>
        /// Retry policy that OnCreated uses, through the RetryDbAction property, to open a closed
        /// connection. It is used only when no service connection is attached.
        /// </summary>
        private VersionIndependent.Utilities.SQL.IRetryAction _retryDbAction;
        /// <summary>
        /// Defaults for opening the database: a retry count of 3 and an interval of 10000
        /// milliseconds, which is 10 seconds between tries.
        /// </summary>
        private const int DefaultDatabaseOpenRetryCount = 3;
        private const int DefaultDatabaseOpenRetryIntervalMilliseconds = 10000;

        /// <summary>
        /// Query&lt;T&gt; returns a DbQuery, which is read-only: rows are read for the
        /// customers-owing summary, but none are inserted or updated through it.
        /// </summary>
        public DbQuery<BusinessInsightsCustomersOwingSummary> BusinessInsightsCustomersOwingSummary => Query<BusinessInsightsCustomersOwingSummary>();

        /// <summary>
        /// Read-only query over the suppliers-owed summary, built the same way as the
        /// customers-owing one above.
        /// </summary>
        public DbQuery<BusinessInsightsSuppliersOwedSummary> BusinessInsightsSuppliersOwedSummary => Query<BusinessInsightsSuppliersOwedSummary>();

        /// <summary>
        /// Generic entry point for callers that know only a type argument. It hands back
        /// Query&lt;TEntity&gt;() as a plain IQueryable, so callers can add LINQ operators, and
        /// nothing runs against the database until the result is enumerated.
        /// </summary>
        public IQueryable<TEntity> GetQuery<TEntity>() where TEntity : class
        {
            return this.Query<TEntity>();
        }

        /// <summary>
        /// Makes sure the context's connection is open, and picks the path by whether a service
        /// connection is attached. A context with no connection at all is left as it is, with no
        /// error.
        /// </summary>
        private void OnCreated()
        {
            // Both opening paths sit in one try, so a failure from the service connection and a
            // failure after the last retry go through the same cleanup.
            try
            {
                // Read once into a local, so the null check, the state check and the open all act
                // on the same connection object.
                var connection = Connection;
                if (connection == null) return;

                // With a service connection, opening is left entirely to it whatever the current
                // state, and the retry action is not used.
                if (_cxn != null)
                {
                    _cxn.OpenDbConnection(connection);
                    return;
                }

                // Only a Closed connection is opened; an Open, Connecting or Broken one is left
                // untouched. Calling Open on an ADO.NET connection that is not closed commonly
                // throws InvalidOperationException.
                if (connection.State != ConnectionState.Closed) return;
                // Open is passed as a delegate rather than called, so the retry action can invoke
                // it again after a failed attempt. The second argument is passed as null.
                this.RetryDbAction.Execute(connection.Open, null);
            }
            catch (Exception ex)
            {
                // cleanup before throw
                try 
                {
                    if (_cxn != null && _cxn.IsSqlAzureConnection) return;
                    // Disposes this context before the failure leaves OnCreated. The callback
                    // follows, and its null check avoids a NullReferenceException when nothing is
                    // registered.
                    Dispose();

                    if (AfterDisposed != null) { AfterDisposed(); }
                }
                catch { }

                // A bare throw keeps the original stack trace. The empty catch above means an
                // error raised by Dispose or by the callback cannot replace the exception that
                // started the cleanup.
                throw;
            }
        }

        /// <summary>
        /// Model-building hook: it passes the model builder to the shared DbFunctions registration,
        /// so whatever that registers becomes part of this context's model.
        /// </summary>
        private void OnModelCreatingExtension(ModelBuilder modelBuilder)
        {
            VALNEVIK.Huxley.Utilities.Context.DbFunctions.RegisterDbFunctions(modelBuilder);
        }

        /// <summary>
        /// Entity sets of the model. They are private, so code outside this class cannot reach
        /// these tables through the properties. The sets are listed in ordinal alphabetical order
        /// of property name, which tells where a new one belongs.
        /// </summary>
        private DbSet<PAccount> Account { get; set; }
        private DbSet<PAccountBalance> AccountBalance { get; set; }
        private DbSet<PAccountBalanceForeign> AccountBalanceForeign { get; set; }
        private DbSet<PAccountBankDetail> AccountBankDetail { get; set; }
        private DbSet<PAccountBudget> AccountBudget { get; set; }
        private DbSet<PAccountRegister> AccountRegister { get; set; }
        private DbSet<PAccountingProperties> AccountingProperties { get; set; }
        private DbSet<PAction> Action { get; set; }
        private DbSet<PActivity> Activity { get; set; }
        private DbSet<PActivitySlip> ActivitySlip { get; set; }
        private DbSet<PActivitySlipTransaction> ActivitySlipTransaction { get; set; }
        private DbSet<PActivitySlipTransactionLine> ActivitySlipTransactionLine { get; set; }
        private DbSet<PActivityTransaction> ActivityTransaction { get; set; }
        private DbSet<PActivityTransactionLine> ActivityTransactionLine { get; set; }
        private DbSet<PAddress> Address { get; set; }
        private DbSet<PAuditHistory> AuditHistory { get; set; }
        private DbSet<PBank> Bank { get; set; }
        private DbSet<PBankFeedAccount> BankFeedAccount { get; set; }
        private DbSet<PBankFeedCategorySuggestionDismissal> BankFeedCategorySuggestionDismissal { get; set; }
        private DbSet<PBankFeedEvent> BankFeedEvent { get; set; }
        private DbSet<PBankFeedImportInformation> BankFeedImportInformation { get; set; }
        private DbSet<PBankFeedJournalLine> BankFeedJournalLine { get; set; }
        private DbSet<PBankFeedRecordSuggestionDismissal> BankFeedRecordSuggestionDismissal { get; set; }
        private DbSet<PBankFeedRule> BankFeedRule { get; set; }
        private DbSet<PBankFeedRuleAccount> BankFeedRuleAccount { get; set; }
        private DbSet<PBankFeedRuleAllocation> BankFeedRuleAllocation { get; set; }
        private DbSet<PBankFeedRuleCondition> BankFeedRuleCondition { get; set; }
        private DbSet<PBankFeedTransaction> BankFeedTransaction { get; set; }
        private DbSet<PBankingDetails> BankingDetails { get; set; }
        private DbSet<PBaslinkOptions> BaslinkOptions { get; set; }
        private DbSet<PBusinessCalendar> BusinessCalendar { get; set; }
        private DbSet<PBusinessEvent> BusinessEvent { get; set; }
        private DbSet<PBusinessEventLifeTimeEvent> BusinessEventLifeTimeEvent { get; set; }
        private DbSet<PBusinessEventLine> BusinessEventLine { get; set; }
        private DbSet<PBusinessEventLineTemplate> BusinessEventLineTemplate { get; set; }
        private DbSet<PBusinessEventTemplate> BusinessEventTemplate { get; set; }
        private DbSet<PCalendarDay> CalendarDay { get; set; }
        private DbSet<PCalendarEvent> CalendarEvent { get; set; }
        private DbSet<PCard> Card { get; set; }
        private DbSet<PCardAddress> CardAddress { get; set; }
        private DbSet<PCardBalanceAndHistory> CardBalanceAndHistory { get; set; }
        private DbSet<PCardBalanceForeign> CardBalanceForeign { get; set; }
        private DbSet<PCardCustomFieldValue> CardCustomFieldValue { get; set; }
        private DbSet<PCardCustomListValue> CardCustomListValue { get; set; }
        private DbSet<PCardImage> CardImage { get; set; }
        private DbSet<PCardRegister> CardRegister { get; set; }
        private DbSet<PCardTagMapping> CardTagMapping { get; set; }
        private DbSet<PCategory> Category { get; set; }
        private DbSet<PCategoryBalance> CategoryBalance { get; set; }
        private DbSet<PCategoryCache> CategoryCache { get; set; }
        private DbSet<PCategoryRegister> CategoryRegister { get; set; }
        private DbSet<PChangeNotification> ChangeNotification { get; set; }
        private DbSet<PComment> Comment { get; set; }
        private DbSet<PCompanyDefaultAccount> CompanyDefaultAccount { get; set; }
        private DbSet<PCompanyDefaultForm> CompanyDefaultForm { get; set; }
        private DbSet<PCompanyImages> CompanyImages { get; set; }
        private DbSet<PCompanyInfo> CompanyInfo { get; set; }
        private DbSet<PCompanyPreferences> CompanyPreferences { get; set; }
        private DbSet<PCompanyProperty> CompanyProperty { get; set; }
        private DbSet<PCompanySendEmailProfile> CompanySendEmailProfile { get; set; }
        private DbSet<PCompanySettings> CompanySettings { get; set; }
        private DbSet<PConsolidatedTaxCode> ConsolidatedTaxCode { get; set; }
        private DbSet<PContactLog> ContactLog { get; set; }
        private DbSet<PCurrency> Currency { get; set; }
        private DbSet<PCustomField> CustomField { get; set; }
        private DbSet<PCustomForm> CustomForm { get; set; }
        private DbSet<PCustomList> CustomList { get; set; }
        private DbSet<PCustomListValue> CustomListValue { get; set; }
        private DbSet<PCustomReport> CustomReport { get; set; }
        private DbSet<PCustomerSellingDetails> CustomerSellingDetails { get; set; }
        private DbSet<PDataValidation> DataValidation { get; set; }
        private DbSet<PDbVersionInfo> DbVersionInfo { get; set; }
        private DbSet<PDraftEntity> DraftEntity { get; set; }
        private DbSet<PDraftEntityLine> DraftEntityLine { get; set; }
        private DbSet<PDraftEntityProperty> DraftEntityProperty { get; set; }
        private DbSet<PEInvoiceEvent> EInvoiceEvent { get; set; }
        private DbSet<PElectronicReportingSpecification> ElectronicReportingSpecification { get; set; }
        private DbSet<PElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate { get; set; }
        private DbSet<PEmployeePayAllocation> EmployeePayAllocation { get; set; }
        private DbSet<PEmployeePayEvent> EmployeePayEvent { get; set; }
        private DbSet<PEmployeePaymentEventAllocation> EmployeePaymentEventAllocation { get; set; }
        private DbSet<PEmployeePaymentEventFinancialLineJobAllocation> EmployeePaymentEventFinancialLineJobAllocation { get; set; }
        /// <summary>
        /// Typed on a base class, with the property name dropping the Base suffix. The same pattern
        /// repeats for the payroll, order, quote and template line sets further down.
        /// </summary>
        private DbSet<PEmployeePaymentEventLineBase> EmployeePaymentEventLine { get; set; }
        private DbSet<PEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation { get; set; }
        private DbSet<PEmployeePaymentSummary> EmployeePaymentSummary { get; set; }
        private DbSet<PEmployeePaymentTemplate> EmployeePaymentTemplate { get; set; }
        private DbSet<PEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation { get; set; }
        private DbSet<PEmployeePaymentTemplateLineBase> EmployeePaymentTemplateLine { get; set; }
        private DbSet<PEmployeePaymentTemplateLineJobAllocation> EmployeePaymentTemplateLineJobAllocation { get; set; }
        private DbSet<PEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation { get; set; }
        private DbSet<PEmployeePayrollCategoryRegister> EmployeePayrollCategoryRegister { get; set; }
        /// <summary>
        /// A separate entity type from the singular PEmployeePayrollCategoryRegister just above, so
        /// it gets its own set.
        /// </summary>
        private DbSet<PEmployeePayrollCategoryRegisters> EmployeePayrollCategoryRegisters { get; set; }
        private DbSet<PEmployeePayrollDetails> EmployeePayrollDetails { get; set; }
        private DbSet<PEmployeePayrollDetailsEntitlementAccrual> EmployeePayrollDetailsEntitlementAccrual { get; set; }
        private DbSet<PEmployeePayrollDetailsLineBase> EmployeePayrollDetailsLine { get; set; }
        private DbSet<PEmployeePayrollHistory> EmployeePayrollHistory { get; set; }
        private DbSet<PEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory { get; set; }
        private DbSet<PEmployeeTerminationDetails> EmployeeTerminationDetails { get; set; }
        private DbSet<PEmployerExpenseCategory> EmployerExpenseCategory { get; set; }
        private DbSet<PEmploymentClassification> EmploymentClassification { get; set; }
        private DbSet<PEtpDetails> EtpDetails { get; set; }
        private DbSet<PEventLog> EventLog { get; set; }
        private DbSet<PEventProperty> EventProperty { get; set; }
        private DbSet<PEventTemplateProperty> EventTemplateProperty { get; set; }
        private DbSet<PExemptPayrollCategoryMap> ExemptPayrollCategoryMap { get; set; }
        private DbSet<PFileData> FileData { get; set; }
        private DbSet<PFormPaymentSettings> FormPaymentSettings { get; set; }
        private DbSet<PFormTemplateSettings> FormTemplateSettings { get; set; }
        private DbSet<PGroupPayrollCategoryMap> GroupPayrollCategoryMap { get; set; }
        private DbSet<PIBoxSuperannuationFund> IBoxSuperannuationFund { get; set; }
        private DbSet<PIdentifier> Identifier { get; set; }
        private DbSet<PIdentifierSequence> IdentifierSequence { get; set; }
        private DbSet<PInventoriedItem> InventoriedItem { get; set; }
        private DbSet<PInventoryCustomListValue> InventoryCustomListValue { get; set; }
        private DbSet<PInventoryPool> InventoryPool { get; set; }
        private DbSet<PInventoryTransaction> InventoryTransaction { get; set; }
        private DbSet<PInvoicePaymentSchedule> InvoicePaymentSchedule { get; set; }
        private DbSet<PItem> Item { get; set; }
        private DbSet<PItemActivity> ItemActivity { get; set; }
        private DbSet<PItemAutoBuild> ItemAutoBuild { get; set; }
        private DbSet<PItemAutoBuildLine> ItemAutoBuildLine { get; set; }
        private DbSet<PItemCustomFieldValue> ItemCustomFieldValue { get; set; }
        private DbSet<PItemHistoryLine> ItemHistoryLine { get; set; }
        private DbSet<PItemImage> ItemImage { get; set; }
        private DbSet<PItemRegister> ItemRegister { get; set; }
        private DbSet<PJob> Job { get; set; }
        private DbSet<PJobBalance> JobBalance { get; set; }
        private DbSet<PJobBudget> JobBudget { get; set; }
        private DbSet<PJobCache> JobCache { get; set; }
        private DbSet<PJobRegister> JobRegister { get; set; }
        private DbSet<PJournalLine> JournalLine { get; set; }
        private DbSet<PJournalTransaction> JournalTransaction { get; set; }
        private DbSet<PLicence> Licence { get; set; }
        private DbSet<PLinkedDocument> LinkedDocument { get; set; }
        private DbSet<PLinkedPayrollCategoryMap> LinkedPayrollCategoryMap { get; set; }
        private DbSet<PLiveCardRegistration> LiveCardRegistration { get; set; }
        private DbSet<PLocation> Location { get; set; }
        private DbSet<PLoginSession> LoginSession { get; set; }
        private DbSet<PNZGSTReturnOptions> NZGSTReturnOptions { get; set; }
        private DbSet<PNonFinancialInventoryEvent> NonFinancialInventoryEvent { get; set; }
        private DbSet<PNonFinancialInventoryEventLine> NonFinancialInventoryEventLine { get; set; }
        private DbSet<POscBankAccount> OscBankAccount { get; set; }
        private DbSet<POscBankStatement> OscBankStatement { get; set; }
        private DbSet<POscBankStatementLine> OscBankStatementLine { get; set; }
        private DbSet<POscConfigSetting> OscConfigSetting { get; set; }
        private DbSet<POscConnectionLog> OscConnectionLog { get; set; }
        private DbSet<POscKeyStore> OscKeyStore { get; set; }
        private DbSet<POscMessage> OscMessage { get; set; }
        private DbSet<POscProperty> OscProperty { get; set; }
        private DbSet<POscSignatory> OscSignatory { get; set; }
        private DbSet<POscSingleUserControl> OscSingleUserControl { get; set; }
        private DbSet<PPayLiabilityDetails> PayLiabilityDetails { get; set; }
        private DbSet<PPayRun> PayRun { get; set; }
        private DbSet<PPayRunCustomListValue> PayRunCustomListValue { get; set; }
        private DbSet<PPayRunDocument> PayRunDocument { get; set; }
        private DbSet<PPayRunEmployeeClassification> PayRunEmployeeClassification { get; set; }
        private DbSet<PPayRunTimesheetSelection> PayRunTimesheetSelection { get; set; }
        private DbSet<PPaymentDetails> PaymentDetails { get; set; }
        private DbSet<PPaymentMethod> PaymentMethod { get; set; }
        private DbSet<PPaymentSummaryCompanyContactDetails> PaymentSummaryCompanyContactDetails { get; set; }
        private DbSet<PPaymentSummaryCompanyDetails> PaymentSummaryCompanyDetails { get; set; }
        private DbSet<PPaymentSummaryProviderContactDetails> PaymentSummaryProviderContactDetails { get; set; }
        private DbSet<PPaymentSummaryProviderDetails> PaymentSummaryProviderDetails { get; set; }
        private DbSet<PPaymentSummarySession> PaymentSummarySession { get; set; }
        /// <summary>
        /// Declared on PPayrollCategoryBase, so the set's element type is the base class rather
        /// than any one kind of payroll category.
        /// </summary>
        private DbSet<PPayrollCategoryBase> PayrollCategory { get; set; }
        private DbSet<PPayrollHistory> PayrollHistory { get; set; }
        private DbSet<PPayrollLeave> PayrollLeave { get; set; }
        private DbSet<PPayrollSettings> PayrollSettings { get; set; }
        private DbSet<PPayrollTax> PayrollTax { get; set; }
        private DbSet<PPeriodicActivityHistory> PeriodicActivityHistory { get; set; }
        private DbSet<PPriceLevel> PriceLevel { get; set; }
        private DbSet<PProcessPayrollEmployeeFilter> ProcessPayrollEmployeeFilter { get; set; }
        private DbSet<PProfitSplit> ProfitSplit { get; set; }
        private DbSet<PProfitSplitAllocation> ProfitSplitAllocation { get; set; }
        private DbSet<PPurchaseOrder> PurchaseOrder { get; set; }
        private DbSet<PPurchaseOrderLineBase> PurchaseOrderLine { get; set; }
        private DbSet<PPurchaseOrderLineTemplateBase> PurchaseOrderLineTemplate { get; set; }
        private DbSet<PPurchaseOrderProperty> PurchaseOrderProperty { get; set; }
        private DbSet<PPurchaseOrderTemplate> PurchaseOrderTemplate { get; set; }
        private DbSet<PPurchaseQuote> PurchaseQuote { get; set; }
        private DbSet<PPurchaseQuoteLineBase> PurchaseQuoteLine { get; set; }
        private DbSet<PPurchaseQuoteLineTemplateBase> PurchaseQuoteLineTemplate { get; set; }
        private DbSet<PPurchaseQuoteProperty> PurchaseQuoteProperty { get; set; }
        private DbSet<PPurchaseQuoteTemplate> PurchaseQuoteTemplate { get; set; }
        private DbSet<PPurchasedItem> PurchasedItem { get; set; }
        private DbSet<PReferralSource> ReferralSource { get; set; }
        private DbSet<PReportBatch> ReportBatch { get; set; }
        private DbSet<PReportBatchLine> ReportBatchLine { get; set; }
        private DbSet<PReportableEmployeePaymentSummaryField> ReportableEmployeePaymentSummaryField { get; set; }
        private DbSet<PReportablePaymentSummaryField> ReportablePaymentSummaryField { get; set; }
        private DbSet<PReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap { get; set; }
        private DbSet<PRole> Role { get; set; }
        private DbSet<PRoleEntitlement> RoleEntitlement { get; set; }
        private DbSet<PSaleOrder> SaleOrder { get; set; }
        private DbSet<PSaleOrderLineBase> SaleOrderLine { get; set; }
        private DbSet<PSaleOrderLineTemplateBase> SaleOrderLineTemplate { get; set; }
        private DbSet<PSaleOrderProperty> SaleOrderProperty { get; set; }
        private DbSet<PSaleOrderTemplate> SaleOrderTemplate { get; set; }
        private DbSet<PSaleQuote> SaleQuote { get; set; }
        private DbSet<PSaleQuoteLineBase> SaleQuoteLine { get; set; }
        private DbSet<PSaleQuoteLineTemplateBase> SaleQuoteLineTemplate { get; set; }
        private DbSet<PSaleQuoteProperty> SaleQuoteProperty { get; set; }
        private DbSet<PSaleQuoteTemplate> SaleQuoteTemplate { get; set; }
        private DbSet<PSavedSelectedItem> SavedSelectedItem { get; set; }
        private DbSet<PSchedule> Schedule { get; set; }
        private DbSet<PScheduleAction> ScheduleAction { get; set; }
        private DbSet<PSequenceNumber> SequenceNumber { get; set; }
        private DbSet<PSession> Session { get; set; }
        private DbSet<PShippingMethod> ShippingMethod { get; set; }
        private DbSet<PSoldItem> SoldItem { get; set; }
        private DbSet<PSoldItemPriceMatrixLine> SoldItemPriceMatrixLine { get; set; }
        private DbSet<PStatePayrollTax> StatePayrollTax { get; set; }
        private DbSet<PStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory { get; set; }
        private DbSet<PSuperPortalEventInfo> SuperPortalEventInfo { get; set; }
        private DbSet<PSuperPortalEventLineInfo> SuperPortalEventLineInfo { get; set; }
        /// <summary>
        /// Last set in the list. A new entity set should keep the ordinal order by property name,
        /// so it goes in the right place rather than at the end by default.
        /// </summary>
        private DbSet<PSuperannuationFund> SuperannuationFund { get; set; }
    }
}
