namespace VALNEVIK.Huxley.Services.Presentation.DynamicQueries {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class DbQueries {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DbQueries() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VALNEVIK.Huxley.Services.Presentation.DynamicQueries.DbQueries", typeof(DbQueries).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AccountJobBudgetHistoryRepository_GetHistrory {
            get {
                return ResourceManager.GetString("AccountJobBudgetHistoryRepository_GetHistrory", resourceCulture);
            }
        }

        internal static string AccountJobBudgetHistoryRepository_GetJobRegisters {
            get {
                return ResourceManager.GetString("AccountJobBudgetHistoryRepository_GetJobRegisters", resourceCulture);
            }
        }

        internal static string CustomerDateDueQuery {
            get {
                return ResourceManager.GetString("CustomerDateDueQuery", resourceCulture);
            }
        }

        internal static string EmployeeSuperFundSummary {
            get {
                return ResourceManager.GetString("EmployeeSuperFundSummary", resourceCulture);
            }
        }

        internal static string InventoryRepository_ItemSummary_All {
            get {
                return ResourceManager.GetString("InventoryRepository_ItemSummary_All", resourceCulture);
            }
        }

        internal static string InventoryRepository_ItemSummary_FilterBy_ItemDescription_Supplier {
            get {
                return ResourceManager.GetString("InventoryRepository_ItemSummary_FilterBy_ItemDescription_Supplier", resourceCulture);
            }
        }

        internal static string InventoryRepository_ItemSummary_FilterBy_ItemDescription_Supplier_SupplierItemNumber {
            get {
                return ResourceManager.GetString("InventoryRepository_ItemSummary_FilterBy_ItemDescription_Supplier_SupplierItemNumber" +
                        "", resourceCulture);
            }
        }

        internal static string InventoryRepository_ItemSummary_FilterBy_ItemDescriptionOnly {
            get {
                return ResourceManager.GetString("InventoryRepository_ItemSummary_FilterBy_ItemDescriptionOnly", resourceCulture);
            }
        }

        internal static string InventoryRepository_ItemSummary_FilterBy_Supplier_SupplierItemNumber {
            get {
                return ResourceManager.GetString("InventoryRepository_ItemSummary_FilterBy_Supplier_SupplierItemNumber", resourceCulture);
            }
        }

        internal static string InventoryRepository_ItemSummary_FilterBy_SupplierItemNumberOnly {
            get {
                return ResourceManager.GetString("InventoryRepository_ItemSummary_FilterBy_SupplierItemNumberOnly", resourceCulture);
            }
        }

        internal static string InventoryRepository_ItemSummary_FilterBy_SupplierOnly {
            get {
                return ResourceManager.GetString("InventoryRepository_ItemSummary_FilterBy_SupplierOnly", resourceCulture);
            }
        }

        internal static string InventoryRepository_ItemSummary_Inventoried {
            get {
                return ResourceManager.GetString("InventoryRepository_ItemSummary_Inventoried", resourceCulture);
            }
        }

        internal static string InventoryRepository_ItemSummary_Purchased {
            get {
                return ResourceManager.GetString("InventoryRepository_ItemSummary_Purchased", resourceCulture);
            }
        }

        internal static string InventoryRepository_ItemSummary_PurchasedAndInventoried {
            get {
                return ResourceManager.GetString("InventoryRepository_ItemSummary_PurchasedAndInventoried", resourceCulture);
            }
        }

        internal static string InventoryRepository_ItemSummary_Sold {
            get {
                return ResourceManager.GetString("InventoryRepository_ItemSummary_Sold", resourceCulture);
            }
        }

        internal static string LookupRepository_Account_All {
            get {
                return ResourceManager.GetString("LookupRepository_Account_All", resourceCulture);
            }
        }

        internal static string LookupRepository_AllCustomerPaymentDetailsLookups {
            get {
                return ResourceManager.GetString("LookupRepository_AllCustomerPaymentDetailsLookups", resourceCulture);
            }
        }

        internal static string LookupRepository_AllCustomerSellingDetailsLookups {
            get {
                return ResourceManager.GetString("LookupRepository_AllCustomerSellingDetailsLookups", resourceCulture);
            }
        }

        internal static string LookupRepository_AllCustomerTermsLookups {
            get {
                return ResourceManager.GetString("LookupRepository_AllCustomerTermsLookups", resourceCulture);
            }
        }

        internal static string LookupRepository_AllCustomListValueLookups {
            get {
                return ResourceManager.GetString("LookupRepository_AllCustomListValueLookups", resourceCulture);
            }
        }

        internal static string LookupRepository_AllSupplierBuyingDetailsLookups {
            get {
                return ResourceManager.GetString("LookupRepository_AllSupplierBuyingDetailsLookups", resourceCulture);
            }
        }

        internal static string LookupRepository_Bills_All {
            get {
                return ResourceManager.GetString("LookupRepository_Bills_All", resourceCulture);
            }
        }

        internal static string LookupRepository_Bills_SupplierInvoice {
            get {
                return ResourceManager.GetString("LookupRepository_Bills_SupplierInvoice", resourceCulture);
            }
        }

        internal static string LookupRepository_Card_All {
            get {
                return ResourceManager.GetString("LookupRepository_Card_All", resourceCulture);
            }
        }

        internal static string LookupRepository_CardAddressLookup {
            get {
                return ResourceManager.GetString("LookupRepository_CardAddressLookup", resourceCulture);
            }
        }

        internal static string LookupRepository_CashPaymentCardExtras {
            get {
                return ResourceManager.GetString("LookupRepository_CashPaymentCardExtras", resourceCulture);
            }
        }

        internal static string LookupRepository_CustomersWithQuotesAndOrdersLookup {
            get {
                return ResourceManager.GetString("LookupRepository_CustomersWithQuotesAndOrdersLookup", resourceCulture);
            }
        }

        internal static string LookupRepository_Invoices_All {
            get {
                return ResourceManager.GetString("LookupRepository_Invoices_All", resourceCulture);
            }
        }

        internal static string LookupRepository_Invoices_BySaleEventId {
            get {
                return ResourceManager.GetString("LookupRepository_Invoices_BySaleEventId", resourceCulture);
            }
        }

        internal static string LookupRepository_Invoices_BySaleOrderId {
            get {
                return ResourceManager.GetString("LookupRepository_Invoices_BySaleOrderId", resourceCulture);
            }
        }

        internal static string LookupRepository_Invoices_PurchaseOrder {
            get {
                return ResourceManager.GetString("LookupRepository_Invoices_PurchaseOrder", resourceCulture);
            }
        }

        internal static string LookupRepository_Item_All {
            get {
                return ResourceManager.GetString("LookupRepository_Item_All", resourceCulture);
            }
        }

        internal static string LookupRepository_Item_Sold {
            get {
                return ResourceManager.GetString("LookupRepository_Item_Sold", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_AccountLookup {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_AccountLookup", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_Bills {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_Bills", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_CardAddressLookup {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_CardAddressLookup", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_CardLookup {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_CardLookup", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_CashPaymentCardExtras {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_CashPaymentCardExtras", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_CustomerPaymentDetailsLookup {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_CustomerPaymentDetailsLookup", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_CustomerSellingDetailsLookup {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_CustomerSellingDetailsLookup", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_CustomersWithQuotesAndOrdersLookup {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_CustomersWithQuotesAndOrdersLookup", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_CustomerTermsLookup {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_CustomerTermsLookup", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_Invoices {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_Invoices", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_ItemActivity {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_ItemActivity", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_ItemLookup {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_ItemLookup", resourceCulture);
            }
        }

        internal static string Maximum_RowVersionInformation_SupplierBuyingDetailsLookup {
            get {
                return ResourceManager.GetString("Maximum_RowVersionInformation_SupplierBuyingDetailsLookup", resourceCulture);
            }
        }

        internal static string PresentationInventoryReportsRepository_GetStockAlertSummary {
            get {
                return ResourceManager.GetString("PresentationInventoryReportsRepository_GetStockAlertSummary", resourceCulture);
            }
        }

        internal static string PresentationLookupRepository_GetAddedRowCountQuery {
            get {
                return ResourceManager.GetString("PresentationLookupRepository_GetAddedRowCountQuery", resourceCulture);
            }
        }

        internal static string PresentationLookupRepository_GetAddedRowCountQuery_Simple {
            get {
                return ResourceManager.GetString("PresentationLookupRepository_GetAddedRowCountQuery_Simple", resourceCulture);
            }
        }

        internal static string PresentationRepository_GetBusinessEventApprovedReconciledStatus {
            get {
                return ResourceManager.GetString("PresentationRepository_GetBusinessEventApprovedReconciledStatus", resourceCulture);
            }
        }

        internal static string PresentationRepository_Item_StockAlert {
            get {
                return ResourceManager.GetString("PresentationRepository_Item_StockAlert", resourceCulture);
            }
        }

        internal static string PresentationRepository_ItemFindTransactions {
            get {
                return ResourceManager.GetString("PresentationRepository_ItemFindTransactions", resourceCulture);
            }
        }

        internal static string PurchaseReportsRepository_AgeingDetail {
            get {
                return ResourceManager.GetString("PurchaseReportsRepository_AgeingDetail", resourceCulture);
            }
        }

        internal static string PurchaseReportsRepository_ReconciliationDetail {
            get {
                return ResourceManager.GetString("PurchaseReportsRepository_ReconciliationDetail", resourceCulture);
            }
        }

        internal static string PurchaseReportsRepository_ReconciliationDetailWithoutTotalAmount {
            get {
                return ResourceManager.GetString("PurchaseReportsRepository_ReconciliationDetailWithoutTotalAmount", resourceCulture);
            }
        }

        internal static string PurchasesReportsRepository_AgeingSummary {
            get {
                return ResourceManager.GetString("PurchasesReportsRepository_AgeingSummary", resourceCulture);
            }
        }

        internal static string PurchasesReportsRepository_AgeingSummary_LatestInfoDescs {
            get {
                return ResourceManager.GetString("PurchasesReportsRepository_AgeingSummary_LatestInfoDescs", resourceCulture);
            }
        }

        internal static string PurchasesReportsRepository_AgeingSummary_PayDescs {
            get {
                return ResourceManager.GetString("PurchasesReportsRepository_AgeingSummary_PayDescs", resourceCulture);
            }
        }

        internal static string PurchasesReportsRepository_AgeingSummary_PurchaseDescs {
            get {
                return ResourceManager.GetString("PurchasesReportsRepository_AgeingSummary_PurchaseDescs", resourceCulture);
            }
        }

        internal static string PurchasesReportsRepository_ExceptionsPayablesReconciliationParentHeader {
            get {
                return ResourceManager.GetString("PurchasesReportsRepository_ExceptionsPayablesReconciliationParentHeader", resourceCulture);
            }
        }

        internal static string PurchasesReportsRepository_ExceptionsReceivableReconciliationParentHeader {
            get {
                return ResourceManager.GetString("PurchasesReportsRepository_ExceptionsReceivableReconciliationParentHeader", resourceCulture);
            }
        }

        internal static string SaleReportsRepository_AgeingDetail {
            get {
                return ResourceManager.GetString("SaleReportsRepository_AgeingDetail", resourceCulture);
            }
        }

        internal static string SaleReportsRepository_ReceivableReconciliationSummary {
            get {
                return ResourceManager.GetString("SaleReportsRepository_ReceivableReconciliationSummary", resourceCulture);
            }
        }

        internal static string SaleReportsRepository_ReceivablesAgeingDetail {
            get {
                return ResourceManager.GetString("SaleReportsRepository_ReceivablesAgeingDetail", resourceCulture);
            }
        }

        internal static string SaleReportsRepository_ReconciliationDetail {
            get {
                return ResourceManager.GetString("SaleReportsRepository_ReconciliationDetail", resourceCulture);
            }
        }

        internal static string SalesReportsRepository_AgeingSummary {
            get {
                return ResourceManager.GetString("SalesReportsRepository_AgeingSummary", resourceCulture);
            }
        }

        internal static string SalesReportsRepository_AgeingSummary_LatestInfoDescs {
            get {
                return ResourceManager.GetString("SalesReportsRepository_AgeingSummary_LatestInfoDescs", resourceCulture);
            }
        }

        internal static string SalesReportsRepository_AgeingSummary_PayDescs {
            get {
                return ResourceManager.GetString("SalesReportsRepository_AgeingSummary_PayDescs", resourceCulture);
            }
        }

        internal static string SalesReportsRepository_AgeingSummary_SaleDescs {
            get {
                return ResourceManager.GetString("SalesReportsRepository_AgeingSummary_SaleDescs", resourceCulture);
            }
        }

        internal static string SupplierDateDueQuery {
            get {
                return ResourceManager.GetString("SupplierDateDueQuery", resourceCulture);
            }
        }

        internal static string TimeBillingRepository_GetTimeBillingSummary {
            get {
                return ResourceManager.GetString("TimeBillingRepository_GetTimeBillingSummary", resourceCulture);
            }
        }
    }
}
