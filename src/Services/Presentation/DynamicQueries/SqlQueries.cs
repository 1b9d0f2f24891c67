/*
 * Supplies SQL text for presentation repositories and reports: each property hands a literal key
 * to BaseSqlQueries.GetSqlFromResourceFile and returns the text of the embedded resource it names.
 * Instances come from Init, which takes the DatabaseType from an IConnection or derives it from a
 * DbConnection's runtime class name, and passes the prefix "SqlQueries" to the base. The protected
 * constructor lets SqlEmbeddedQueries give its own prefix while reusing the two overrides here.
 * GetResourceFileBaseName places every key under the DynamicQueries namespace, and
 * GetDefaultDatabaseType answers SqlServer. The class keeps no fields of its own, only a constant.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.DataAccessLayer.Resources;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using System;
using System.Data.Common;

namespace VALNEVIK.Huxley.Services.Presentation.DynamicQueries
{
    /// <summary>
    /// The SqlQueries Class.
    ///</summary>
    internal class SqlQueries : BaseSqlQueries
    {
        #region Constants

        /// <summary>
        /// Short runtime type name that Npgsql's connection class reports through GetType().Name,
        /// the same form Init(DbConnection) passes on.
        /// </summary>
        private const string NpgsqlConnectionName = "NpgsqlConnection";

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so outside code builds this class only through Init; subclasses go through the
        /// protected overload below instead.
        /// </summary>
        private SqlQueries(DatabaseType databaseType) : base(databaseType, "SqlQueries")
        {
        }

        /// <summary>
        /// A resource name prefix is required because the base class may have the same resource name e.g. Sql.cs, SqlEmbeddedQueries.cs
        /// </summary>
        protected SqlQueries(DatabaseType databaseType, string resourceNamePrefix) : base(databaseType, resourceNamePrefix)
        {
        }

        public static SqlQueries Init(IConnection connection)
        {
            // Reads DatabaseType directly from the connection abstraction; no name lookup is
            // involved on this path.
            return new SqlQueries(connection.DatabaseType);
        }

        public static SqlQueries Init(DbConnection connection)
        {
            // Relies on the unqualified class name, for example "NpgsqlConnection". A wrapped or
            // proxied connection reports its wrapper's name, and GetTypeByConnectionName decides
            // what that maps to.
            return new SqlQueries(GetTypeByConnectionName(connection.GetType().Name));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the full embedded resource name. For example, "UNION_ALL" becomes
        /// "VALNEVIK.Huxley.Services.Presentation.DynamicQueries.UNION_ALL". A resource moved to
        /// another namespace will need this string changed.
        /// </summary>
        protected override string GetResourceFileBaseName(string resourceName)
        {
            // string.Format renders a null resourceName as empty, leaving just the namespace and a
            // trailing dot. The database type plays no part in this string.
            return string.Format("VALNEVIK.Huxley.Services.Presentation.DynamicQueries.{0}", resourceName);
        }

        /// <summary>
        /// Inherited unchanged by SqlEmbeddedQueries, so both classes share this default.
        /// </summary>
        protected override DatabaseType GetDefaultDatabaseType()
        {
            // Always SqlServer, whichever connection built the instance; this is what the base
            // gets whenever it asks for a default type.
            return DatabaseType.SqlServer;
        }
        #endregion

        #region Public Properties 
		
        /// <summary>
        /// Every getter from here on calls GetSqlFromResourceFile with a literal equal to the
        /// property name. Keep the two identical when adding or renaming, because only the literal
        /// reaches the resource lookup.
        /// </summary>
        public string InventoryRepository_ItemSummary_All
        {
			// No result is stored here, so each read goes back through the base.
			get { return GetSqlFromResourceFile("InventoryRepository_ItemSummary_All"); }
        }

        /// <summary>
        /// The FilterBy keys give each combination of item description, supplier and supplier item
        /// number its own resource, so an edit to one combination does not reach the others.
        /// </summary>
        public string InventoryRepository_ItemSummary_FilterBy_ItemDescriptionOnly
        {
			get { return GetSqlFromResourceFile("InventoryRepository_ItemSummary_FilterBy_ItemDescriptionOnly"); }
        }

        public string InventoryRepository_ItemSummary_FilterBy_ItemDescription_Supplier
        {
			get { return GetSqlFromResourceFile("InventoryRepository_ItemSummary_FilterBy_ItemDescription_Supplier"); }
        }

        public string InventoryRepository_ItemSummary_FilterBy_ItemDescription_Supplier_SupplierItemNumber
        {
			get { return GetSqlFromResourceFile("InventoryRepository_ItemSummary_FilterBy_ItemDescription_Supplier_SupplierItemNumber"); }
        }

        public string InventoryRepository_ItemSummary_FilterBy_SupplierItemNumberOnly
        {
			get { return GetSqlFromResourceFile("InventoryRepository_ItemSummary_FilterBy_SupplierItemNumberOnly"); }
        }

        public string InventoryRepository_ItemSummary_FilterBy_SupplierOnly
        {
			get { return GetSqlFromResourceFile("InventoryRepository_ItemSummary_FilterBy_SupplierOnly"); }
        }

        public string InventoryRepository_ItemSummary_FilterBy_Supplier_SupplierItemNumber
        {
			get { return GetSqlFromResourceFile("InventoryRepository_ItemSummary_FilterBy_Supplier_SupplierItemNumber"); }
        }

        /// <summary>
        /// Inventoried, Purchased, PurchasedAndInventoried and Sold are distinct resources despite
        /// their overlapping names.
        /// </summary>
        public string InventoryRepository_ItemSummary_Inventoried
        {
			get { return GetSqlFromResourceFile("InventoryRepository_ItemSummary_Inventoried"); }
        }

        public string InventoryRepository_ItemSummary_Purchased
        {
			get { return GetSqlFromResourceFile("InventoryRepository_ItemSummary_Purchased"); }
        }

        public string InventoryRepository_ItemSummary_PurchasedAndInventoried
        {
			get { return GetSqlFromResourceFile("InventoryRepository_ItemSummary_PurchasedAndInventoried"); }
        }

        public string InventoryRepository_ItemSummary_Sold
        {
			get { return GetSqlFromResourceFile("InventoryRepository_ItemSummary_Sold"); }
        }

        /// <summary>
        /// LookupRepository_ keys appear here and further down (Bills, Invoices, customer and
        /// supplier details) rather than in one block; search by prefix to find them all.
        /// </summary>
        public string LookupRepository_Card_All
        {
			get { return GetSqlFromResourceFile("LookupRepository_Card_All"); }
        }

        public string LookupRepository_CashPaymentCardExtras
        {
			get { return GetSqlFromResourceFile("LookupRepository_CashPaymentCardExtras"); }
        }

        public string LookupRepository_CardAddressLookup
        {
			get { return GetSqlFromResourceFile("LookupRepository_CardAddressLookup"); }
        }

        /// <summary>
        /// Accounts, items and cards each have an _All key; LookupRepository_Item_Sold is the one
        /// narrower item variant.
        /// </summary>
        public string LookupRepository_Account_All
        {
			get { return GetSqlFromResourceFile("LookupRepository_Account_All"); }
        }

        public string LookupRepository_Item_All
        {
			get { return GetSqlFromResourceFile("LookupRepository_Item_All"); }
        }

        public string LookupRepository_Item_Sold
        {
			get { return GetSqlFromResourceFile("LookupRepository_Item_Sold"); }
        }

        /// <summary>
        /// This is the unsuffixed key; suffixed Maximum_RowVersionInformation_ variants follow
        /// later, each read as its own resource.
        /// </summary>
        public string Maximum_RowVersionInformation
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation"); }
        }

        public string PresentationRepository_ItemFindTransactions
        {
			get { return GetSqlFromResourceFile("PresentationRepository_ItemFindTransactions"); }
        }

        /// <summary>
        /// Key prefixes mix singular and plural forms: PurchaseReportsRepository_ here and
        /// PurchasesReportsRepository_ below, and likewise Sale and Sales. Each literal keeps its
        /// own form, so search for both.
        /// </summary>
        public string PurchaseReportsRepository_AgeingDetail
        {
			get { return GetSqlFromResourceFile("PurchaseReportsRepository_AgeingDetail"); }
        }

        public string PurchaseReportsRepository_ReconciliationDetail
        {
			get { return GetSqlFromResourceFile("PurchaseReportsRepository_ReconciliationDetail"); }
        }

        public string PurchasesReportsRepository_ExceptionsPayablesReconciliationParentHeader
        {
			get { return GetSqlFromResourceFile("PurchasesReportsRepository_ExceptionsPayablesReconciliationParentHeader"); }
        }

        public string PurchasesReportsRepository_ExceptionsReceivableReconciliationParentHeader
        {
			get { return GetSqlFromResourceFile("PurchasesReportsRepository_ExceptionsReceivableReconciliationParentHeader"); }
        }

        /// <summary>
        /// The _LatestInfoDescs key just after this one is a separate resource; the same pairing
        /// appears for SalesReportsRepository_AgeingSummary.
        /// </summary>
        public string PurchasesReportsRepository_AgeingSummary
        {
			get { return GetSqlFromResourceFile("PurchasesReportsRepository_AgeingSummary"); }
        }

        public string PurchasesReportsRepository_AgeingSummary_LatestInfoDescs
        {
			get { return GetSqlFromResourceFile("PurchasesReportsRepository_AgeingSummary_LatestInfoDescs"); }
        }

        public string SaleReportsRepository_AgeingDetail
        {
			get { return GetSqlFromResourceFile("SaleReportsRepository_AgeingDetail"); }
        }

        public string SaleReportsRepository_ReconciliationDetail
        {
			get { return GetSqlFromResourceFile("SaleReportsRepository_ReconciliationDetail"); }
        }

        public string SaleReportsRepository_ReceivableReconciliationSummary
        {
			get { return GetSqlFromResourceFile("SaleReportsRepository_ReceivableReconciliationSummary"); }
        }

        public string SalesReportsRepository_AgeingSummary
        {
			get { return GetSqlFromResourceFile("SalesReportsRepository_AgeingSummary"); }
        }

	/// <summary>
	/// Sits between the sales ageing keys even though its prefix is TimeBillingRepository_;
	/// placement in the file has no effect on lookup.
	/// </summary>
	public string TimeBillingRepository_GetTimeBillingSummary
	{
		get { return GetSqlFromResourceFile("TimeBillingRepository_GetTimeBillingSummary"); }
	}

        public string SalesReportsRepository_AgeingSummary_LatestInfoDescs
        {
			get { return GetSqlFromResourceFile("SalesReportsRepository_AgeingSummary_LatestInfoDescs"); }
        }

        public string SaleReportsRepository_ReceivablesAgeingDetail
        {
			get { return GetSqlFromResourceFile("SaleReportsRepository_ReceivablesAgeingDetail"); }
        }

        /// <summary>
        /// The Bills and Invoices lookups each split into an _All key plus narrower keys named by
        /// what they select on, such as BySaleEventId.
        /// </summary>
        public string LookupRepository_Bills_All
        {
			get { return GetSqlFromResourceFile("LookupRepository_Bills_All"); }
        }

        public string LookupRepository_Bills_SupplierInvoice
        {
			get { return GetSqlFromResourceFile("LookupRepository_Bills_SupplierInvoice"); }
        }

        public string LookupRepository_Invoices_All
        {
			get { return GetSqlFromResourceFile("LookupRepository_Invoices_All"); }
        }

        public string LookupRepository_Invoices_BySaleEventId
        {
			get { return GetSqlFromResourceFile("LookupRepository_Invoices_BySaleEventId"); }
        }

        public string LookupRepository_Invoices_BySaleOrderId
        {
			get { return GetSqlFromResourceFile("LookupRepository_Invoices_BySaleOrderId"); }
        }

        public string LookupRepository_Invoices_PurchaseOrder
        {
			get { return GetSqlFromResourceFile("LookupRepository_Invoices_PurchaseOrder"); }
        }

        /// <summary>
        /// One of several suffixed Maximum_RowVersionInformation_ keys. The suffix is part of the
        /// literal, which makes this a different key from the unsuffixed one.
        /// </summary>
        public string Maximum_RowVersionInformation_Bills
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_Bills"); }
        }

        public string Maximum_RowVersionInformation_Invoices
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_Invoices"); }
        }

        public string Maximum_RowVersionInformation_ItemActivity
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_ItemActivity"); }
        }

        public string Maximum_RowVersionInformation_AccountLookup
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_AccountLookup"); }
        }

        public string Maximum_RowVersionInformation_ItemLookup
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_ItemLookup"); }
        }

        /// <summary>
        /// The customer and supplier date-due keys carry no repository prefix, unlike most keys in
        /// this class.
        /// </summary>
        public string CustomerDateDueQuery
        {
			get { return GetSqlFromResourceFile("CustomerDateDueQuery"); }
        }

        public string SupplierDateDueQuery
        {
			get { return GetSqlFromResourceFile("SupplierDateDueQuery"); }
        }

        public string EmployeeSuperFundSummary
        {
			get { return GetSqlFromResourceFile("EmployeeSuperFundSummary"); }
        }

        public string Maximum_RowVersionInformation_CardLookup
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_CardLookup"); }
        }

        public string Maximum_RowVersionInformation_CardAddressLookup
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_CardAddressLookup"); }
        }

        public string Maximum_RowVersionInformation_CashPaymentCardExtras
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_CashPaymentCardExtras"); }
        }

        public string PresentationRepository_GetBusinessEventApprovedReconciledStatus
        {
			get { return GetSqlFromResourceFile("PresentationRepository_GetBusinessEventApprovedReconciledStatus"); }
        }

        /// <summary>
        /// Uses the PresentationLookupRepository_ prefix, not LookupRepository_ or
        /// PresentationRepository_.
        /// </summary>
        public string PresentationLookupRepository_GetAddedRowCountQuery
        {
			get { return GetSqlFromResourceFile("PresentationLookupRepository_GetAddedRowCountQuery"); }
        }



		/// <summary>
		/// From here through the custom list value key, each LookupRepository_ key is followed by a
		/// Maximum_RowVersionInformation_ key. The exception is
		/// LookupRepository_AllCustomListValueLookups, which has no Maximum_ partner here.
		/// </summary>
		public string LookupRepository_CustomersWithQuotesAndOrdersLookup
		{
			get { return GetSqlFromResourceFile("LookupRepository_CustomersWithQuotesAndOrdersLookup"); }
        }

        public string Maximum_RowVersionInformation_CustomersWithQuotesAndOrdersLookup
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_CustomersWithQuotesAndOrdersLookup"); }
        }

        public string LookupRepository_AllCustomerSellingDetailsLookups
        {
			get { return GetSqlFromResourceFile("LookupRepository_AllCustomerSellingDetailsLookups"); }
        }

        public string Maximum_RowVersionInformation_CustomerSellingDetailsLookup
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_CustomerSellingDetailsLookup"); }
        }

        public string LookupRepository_AllCustomerPaymentDetailsLookups
        {
			get { return GetSqlFromResourceFile("LookupRepository_AllCustomerPaymentDetailsLookups"); }
        }

        public string Maximum_RowVersionInformation_CustomerPaymentDetailsLookup
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_CustomerPaymentDetailsLookup"); }
        }

        public string LookupRepository_AllCustomerTermsLookups
        {
			get { return GetSqlFromResourceFile("LookupRepository_AllCustomerTermsLookups"); }
        }

        public string Maximum_RowVersionInformation_CustomerTermsLookup
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_CustomerTermsLookup"); }
        }

        public string LookupRepository_AllSupplierBuyingDetailsLookups
        {
			get { return GetSqlFromResourceFile("LookupRepository_AllSupplierBuyingDetailsLookups"); }
        }

        public string Maximum_RowVersionInformation_SupplierBuyingDetailsLookup
        {
			get { return GetSqlFromResourceFile("Maximum_RowVersionInformation_SupplierBuyingDetailsLookup"); }
        }

        public string LookupRepository_AllCustomListValueLookups
        {
			get { return GetSqlFromResourceFile("LookupRepository_AllCustomListValueLookups"); }
        }

        /// <summary>
        /// The attribute makes each compile-time use raise a warning, but the getter still reads
        /// its resource like any other.
        /// </summary>
        [Obsolete]
        public string PresentationAccountsReportsRepository_ProfitAndLossBalanceSheetLastYearAnalysis
        {
			get { return GetSqlFromResourceFile("PresentationAccountsReportsRepository_ProfitAndLossBalanceSheetLastYearAnalysis"); }
        }

        /// <summary>
        /// This is the last key. Adding one means a property here and an embedded resource whose
        /// name matches the literal once GetResourceFileBaseName adds the namespace.
        /// </summary>
        public string BankingReportsRepository_UnProcessedElectronicPayment
        {
            get { return GetSqlFromResourceFile("BankingReportsRepository_UnProcessedElectronicPayment"); }
        }

		#endregion
	}
}
