/*
 * Builds and runs the SQL that reports, for one SetType, the highest change counter and the row
 * count of its data, and optionally how many rows lie past a given record id. GetLatestRowVersion
 * and GetLatestRowVersionSummary both call GetRowVersionQuery. That method returns a dedicated
 * query for some set types and otherwise fills a generic template with the table name and filter
 * from SingleTableMappings. The result is read through ExecuteScalar into MaximumRowInformation,
 * and its byte-array counter is converted to a ulong. GetLatestRowVersionSummary may then run
 * GetAddedRowCountQuery, which also depends on SingleTableMappings, and every query path casts the
 * context to HuxleyPresentationDataContext to get the connection that the query sets are
 * initialised from.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data.Common;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Utilities.General;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public static class ChangeCounterLookupExtensions
    {
        #region Internal structures

        /// <summary>
        /// Pairs each lookup interface with the lookup class listed for it. Each key can appear
        /// only once, so a new lookup type needs its own line here.
        /// </summary>
        internal static readonly Dictionary<Type, Type> InterfaceToImplementationMapping = new Dictionary<Type, Type>()
            {
                {typeof (IAccountLookup), typeof (AccountLookup)},
                {typeof (IActivityLookup), typeof (ActivityLookup)},
                {typeof (ICardLookup), typeof (CardLookup)},
                {typeof (IEmployeePayrollDetailsLookup), typeof (EmployeePayrollDetailsLookup)},
                {typeof (ICategoryLookup), typeof (CategoryLookup)},
                {typeof (ICommentLookup), typeof (CommentLookup)},
                {typeof (ICurrencyLookup), typeof (CurrencyLookup)},
                {typeof (ICustomListValueLookup), typeof (CustomListValueLookup)},
                {typeof (IEmploymentClassificationLookup), typeof (EmploymentClassificationLookup)},
                {typeof (IItemActivityLookup), typeof (ItemActivityLookup)},
                {typeof (IJobLookup), typeof (JobLookup)},
                {typeof (ILocationLookup), typeof (LocationLookup)},
                {typeof (IPaymentMethodLookup), typeof (PaymentMethodLookup)},
                {typeof (IPayrollCategoriesLookup), typeof (PayrollCategoriesLookup)},
                {typeof (IPriceLevelLookup), typeof (PriceLevelLookup) },
                {typeof (IReferralSourceLookup), typeof (ReferralSourceLookup)},
                {typeof (IShippingMethodLookup), typeof (ShippingMethodLookup)},
                {typeof (ISuperannuationFundLookup), typeof (SuperannuationFundLookup)},
                {typeof (ITaxCodeLookup), typeof (TaxCodeLookup)},
                {typeof (IUserLookup),typeof (UserLookup) },
                {typeof (ITaxTableLookup), typeof (TaxTableLookup)},
                {typeof (IInventoriedItemLookup), typeof(InventoriedItemLookup)}
            };

        /// <summary>
        /// Gives each SetType the quoted table name its queries read, plus an optional WHERE
        /// clause. Several set types share a table and differ only by filter; for example, Customer
        /// and Supplier both read "Card" but filter on CardType 15 and 16. Table names carry their
        /// own double quotes because they are pasted straight into SQL text. Any SetType that
        /// reaches the default branch of GetRowVersionQuery, or that reaches GetAddedRowCountQuery,
        /// must have an entry here, or the dictionary indexer throws KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<SetType, MapInfo> SingleTableMappings = new Dictionary<SetType, MapInfo>()
            {
                {SetType.UserPreferences,           new MapInfo("\"UserPreferences\"")},
                {SetType.AccountingProperties,      new MapInfo("\"AccountingProperties\"")},
                {SetType.CompanyPreferences,        new MapInfo("\"CompanyPreferences\"")},
                {SetType.CompanyInfo,               new MapInfo("\"CompanyInfo\"")},
                {SetType.CompanyInfoDetails,        new MapInfo("\"CompanySettings\"")},
                {SetType.CompanyDefaultAccount,     new MapInfo("\"CompanyDefaultAccount\"")},
                {SetType.Category,                  new MapInfo("\"Category\"")},
                {SetType.Comment,                   new MapInfo("\"Comment\"")},
                {SetType.TaxCode,                   new MapInfo("\"TaxCode\"")},
                {SetType.TaxCodeWithPresenterField, new MapInfo("\"TaxCode\"")},
                {SetType.Account,                   new MapInfo("\"Account\"")},
                {SetType.AccountWithPresenterField, new MapInfo("\"Account\"")},
                {SetType.Card,                      new MapInfo("\"Card\"")},
                {SetType.CardAddress,               new MapInfo("\"Card\"")},
                {SetType.Customer,                  new MapInfo("\"Card\"", "*", "WHERE \"CardType\"=15")},
                {SetType.CustomerPayments,          new MapInfo("\"Card\"", "*", "WHERE \"CardType\"=15")},
                {SetType.CustomerTerms,             new MapInfo("\"Card\"", "*", "WHERE \"CardType\"=15")},
                {SetType.Supplier,                  new MapInfo("\"Card\"", "*", "WHERE \"CardType\"=16")},
                {SetType.CashPaymentCardLine,       new MapInfo("\"Card\"")},
                {SetType.CustomersWithQuotesAndOrders, new MapInfo("\"Card\"")},
                {SetType.CustomListValue,           new MapInfo("\"CustomListValue\"")},
                {SetType.CustomList,                new MapInfo("\"CustomList\"")},
                {SetType.CustomField,               new MapInfo("\"CustomField\"")},
                {SetType.Job,                       new MapInfo("\"Job\"")},
                {SetType.PaymentMethod,             new MapInfo("\"PaymentMethod\"")},
                {SetType.SuperannuationFund,        new MapInfo("\"PaymentMethod\"")},
                {SetType.ReferralSource,            new MapInfo("\"ReferralSource\"")},
                {SetType.ShippingMethod,            new MapInfo("\"ShippingMethod\"")},
                {SetType.User,                      new MapInfo("\"User\"")},
                {SetType.Activity,                  new MapInfo("\"Activity\"")},
                {SetType.ItemActivity,              new MapInfo("\"ItemActivity\"")},
                {SetType.Location,                  new MapInfo("\"Location\"")},
                {SetType.PayrollCategory,           new MapInfo("\"PayrollCategory\"")},
                {SetType.PriceLevel,                new MapInfo("\"PriceLevel\"")},
                {SetType.Item,                      new MapInfo("\"Item\"")},
                {SetType.EmployeePayrollDetails,    new MapInfo("\"EmployeePayrollDetails\"")},
                {SetType.InventoriedItem,           new MapInfo("\"InventoriedItem\"")},
                {SetType.PurchasedItem,             new MapInfo("\"PurchasedItem\"")},
                {SetType.SoldItem,                  new MapInfo("\"SoldItem\"")},
                {SetType.SoldItemPrice,             new MapInfo("\"SoldItemPriceMatrixLine\"")},
                {SetType.EmploymentClassification,  new MapInfo("\"EmploymentClassification\"")},
                {SetType.PayrollEmployeeTimeOffAccrualTerms,new MapInfo("\"PayrollCategory\"", "*", "WHERE \"Type\"=2")},
                {SetType.PayrollEmployeeWageAndSalaryTerms,new MapInfo("\"PayrollCategory\"", "*", "WHERE \"Type\"=3")},
                {SetType.PayrollEmployeeDeductionTerms,new MapInfo("\"PayrollCategory\"", "*", "WHERE \"Type\"=4")},
                {SetType.PayrollEmployeePaycheckTerms,new MapInfo("\"PayrollCategory\"", "*", "WHERE \"Type\"=5")},
                {SetType.PayrollEmployeeGrossUpTerms,new MapInfo("\"PayrollCategory\"", "*", "WHERE \"Type\"=7")},
                {SetType.PayrollEmployeeTaxTerms,new MapInfo("\"PayrollCategory\"", "*", "WHERE \"Type\"=8")},
                {SetType.PayrollEmployeeSuperannuationTerms,new MapInfo("\"PayrollCategory\"", "*", "WHERE \"Type\"=9")},
                {SetType.PayrollEmployeeExpenseTerms,new MapInfo("\"PayrollCategory\"", "*", "WHERE \"Type\"=10")},
                {SetType.Currency,                  new MapInfo("\"Currency\"")},
                {SetType.HomeCurrency,              new MapInfo("\"Currency\"")}
            };


        /// <summary>
        /// Shape that ExecuteScalar fills from the row version query: the highest change counter as
        /// raw bytes and the number of rows counted.
        /// </summary>
        private class MaximumRowInformation
        {
            /// <summary>
            /// Raw change counter bytes; they are converted with ToUlong before leaving this class.
            /// </summary>
            public byte[] MaxChangeCtr { get; set; }
            public int TableRowCount { get; set; }
        }

        /// <summary>
        /// Table name, column list and filter for one set type; the values cannot be changed after
        /// construction because the setters are private.
        /// </summary>
        public class MapInfo
        {
            /// <summary>
            /// Fields defaults to DefaultFields ("*") and filter defaults to an empty string, which
            /// GetRowVersionQuery and GetAddedRowCountQuery both treat as no filter.
            /// </summary>
            public MapInfo(string tableName, string fields = DefaultFields, string filter = "")
            {
                TableName = tableName;
                Fields = fields;
                Filter = filter;
            }

            public string TableName { get; private set; }
            public string Fields { get; private set; }
            /// <summary>
            /// Either empty or a whole clause beginning with WHERE; GetAddedRowCountQuery relies on
            /// that keyword to turn the clause into an AND condition.
            /// </summary>
            public string Filter { get; private set; }
        }

        /// <summary>
        /// Must stay a compile-time constant because MapInfo uses it as a default parameter value.
        /// </summary>
        public const string DefaultFields = "*";
        #endregion

        

        /// <summary>
        /// Returns the highest change counter as the key and the row count as the value; for
        /// example, a counter of 5120 over 37 rows gives (5120, 37). Unlike
        /// GetLatestRowVersionSummary, it never runs the added-row query.
        /// </summary>
        public static KeyValuePair<ulong, int> GetLatestRowVersion(this SetType setType, IEFPresentationContext dataContext)
        {
            var commandText = GetRowVersionQuery(setType, dataContext);

            var rowVersionInformation = dataContext.ExecuteScalar<MaximumRowInformation>(commandText, null);
            return new KeyValuePair<UInt64, Int32>(rowVersionInformation.MaxChangeCtr.ToUlong(), rowVersionInformation.TableRowCount);
        }

        /// <summary>
        /// Fills an IRowVersionSummary from the same row version query as GetLatestRowVersion, then
        /// refines the added count. The rows the second query counts past maxRecordId become
        /// AddedRowCount.
        /// </summary>
        public static IRowVersionSummary GetLatestRowVersionSummary(this SetType setType, IEFPresentationContext dataContext, int maxRecordId)
        {
            var rowVersionSummary = new RowVersionSummary();
            var commandText = ChangeCounterLookupExtensions.GetRowVersionQuery(setType, dataContext);
            var rowVersionInformation = dataContext.ExecuteScalar<MaximumRowInformation>(commandText, null);

            rowVersionSummary.MaxRowVersion = rowVersionInformation.MaxChangeCtr.ToUlong();
            rowVersionSummary.TotalRowCount = rowVersionInformation.TableRowCount;
            // Every row starts out counted as added, so when maxRecordId is 0 or less the whole
            // set is reported as new.
            rowVersionSummary.AddedRowCount = rowVersionInformation.TableRowCount;

            // A second query runs only when maxRecordId is positive and the set type has a table
            // mapping. Otherwise the total is kept as the added count.
            if (maxRecordId > 0 && SingleTableMappings.ContainsKey(setType))
            {
                // This path goes through SingleTableMappings even for set types that have a
                // dedicated query above. Bill and Invoice have no entry there, so they keep the
                // total as the added count.
                commandText = ChangeCounterLookupExtensions.GetAddedRowCountQuery(setType, maxRecordId, dataContext);
                // Replaces the provisional count with the number of rows the filtered query
                // reports beyond maxRecordId.
                var addedRowCount = dataContext.ExecuteScalar<Int32>(commandText, null);

                rowVersionSummary.AddedRowCount = addedRowCount;
            }
            

            return rowVersionSummary;
        }

        /// <summary>
        /// Picks the SQL text. Thirteen set types have dedicated queries from SqlQueries, and every
        /// other set type is built from the Maximum_RowVersionInformation template.
        /// </summary>
        private static string GetRowVersionQuery(SetType setType, IEFPresentationContext dataContext)
        {
            // The query set is initialised from the context's connection, so the context passed in
            // must be a HuxleyPresentationDataContext; with any other type the cast yields null
            // and reading Connection throws.
            var sqlQueries = SqlQueries.Init((dataContext as HuxleyPresentationDataContext).Connection);

            switch (setType)
            {
                case SetType.Bill:
                    // Bill and Invoice have no SingleTableMappings entry, so these two cases are
                    // the only source of a query for them.
                    return sqlQueries.Maximum_RowVersionInformation_Bills;

                case SetType.Invoice:
                    return sqlQueries.Maximum_RowVersionInformation_Invoices;

                case SetType.ItemActivity:
                    return sqlQueries.Maximum_RowVersionInformation_ItemActivity;

                case SetType.Card:
                    return sqlQueries.Maximum_RowVersionInformation_CardLookup;

                case SetType.CardAddress:
                    return sqlQueries.Maximum_RowVersionInformation_CardAddressLookup;

                case SetType.Customer:
                    return sqlQueries.Maximum_RowVersionInformation_CustomerSellingDetailsLookup;

                case SetType.CustomerPayments:
                    return sqlQueries.Maximum_RowVersionInformation_CustomerPaymentDetailsLookup;

                case SetType.CustomerTerms:
                    return sqlQueries.Maximum_RowVersionInformation_CustomerTermsLookup;

                case SetType.Supplier:
                    return sqlQueries.Maximum_RowVersionInformation_SupplierBuyingDetailsLookup;

                case SetType.CashPaymentCardLine:
                    return sqlQueries.Maximum_RowVersionInformation_CashPaymentCardExtras;

                case SetType.CustomersWithQuotesAndOrders:
                    return sqlQueries.Maximum_RowVersionInformation_CustomersWithQuotesAndOrdersLookup;

                case SetType.Account:
                    return sqlQueries.Maximum_RowVersionInformation_AccountLookup;

                case SetType.Item:
                    return sqlQueries.Maximum_RowVersionInformation_ItemLookup;

                // Builds the text for the template's {0} slot from the map: either the table name
                // alone, or the table name, a space and the filter. For example,
                // PayrollEmployeeTaxTerms gives "PayrollCategory" WHERE "Type"=8.
                default:
                    var filter = SingleTableMappings[setType].TableName;
                    if (SingleTableMappings[setType].Filter != string.Empty)
                    {
                        filter = filter + " " + SingleTableMappings[setType].Filter;
                    }
                    return string.Format(sqlQueries.Maximum_RowVersionInformation, filter);
            }
        }

        /// <summary>
        /// Counts the rows of the set's table beyond maxRecordId. It formats the
        /// PresentationLookupRepository_GetAddedRowCountQuery template with the table name as {0}
        /// and maxRecordId as {1}, then appends the set's filter.
        /// </summary>
        private static string GetAddedRowCountQuery(SetType setType, int maxRecordId, IEFPresentationContext dataContext)
        {
            var tableName = SingleTableMappings[setType].TableName;
            // A set type missing from the map throws KeyNotFoundException at the indexer above.
            // This check covers an entry whose table name is empty and names the set type in the
            // message.
            if (string.IsNullOrEmpty(tableName))
            {
                throw new Exception(string.Format("SetType {0} is not added into SingleTableMappings.", setType));
            }

            var connection = (dataContext as HuxleyPresentationDataContext).Connection;
            var sqlQueries = SqlQueries.Init(connection);

            var commandText = string.Format(sqlQueries.PresentationLookupRepository_GetAddedRowCountQuery, tableName, maxRecordId);

            var filter = SingleTableMappings[setType].Filter;

            if (!string.IsNullOrEmpty(filter))
            {
                var sqlEmbeddedQueries = SqlEmbeddedQueries.Init(connection);
                // Replaces the whole word WHERE, in any letter case, with " AND ", so the filter
                // is appended to the formatted template as an extra condition. For example, WHERE
                // "Type"=8 becomes " AND  "Type"=8". The \b anchors stop matches inside longer
                // identifiers.
                var replacementRegEx = new Regex(@"\b(WHERE)\b", RegexOptions.IgnoreCase);
                commandText += replacementRegEx.Replace(filter, " AND ");
            
            };
            

            return commandText;
        }
    }
}
