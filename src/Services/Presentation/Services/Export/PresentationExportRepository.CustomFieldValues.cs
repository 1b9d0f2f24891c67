/*
 * Builds export values for invoices, sales and sale quotes: tax amounts keyed by tax transaction,
 * and custom field values keyed by export column template. Each tax helper runs one query over
 * sale lines joined to tax, inventory, sale and tax code rows, and a second that keeps only sales
 * with no matching invoice row, then merges both into one dictionary. Each custom field method
 * calls the spGetCustomFieldViewsReports procedure for one document and groups the rows by
 * business event. It fills TextArea columns in a first pass, then fills most remaining selected
 * columns by column type through GetUnknownValue. The rest read an item cost through
 * DataBaseFunctions, build an account identifier with an optional job number, and compute stock
 * cost through auto-build components.
 */
using Huxley.Core;  // for StringHelper
using Huxley.Domain.LLBLGen;
using Huxley.Presentation.EF.Enumerable;
using Huxley.Presentation.Entities.EF;
using Huxley.PresentationDomain;
using Huxley.PresentationDomain.BusinessEntities.Report;
using Huxley.PresentationDomain.PresentationEntities.Export;
using Huxley.Services.Search.Entities;
using DBC = Huxley.Services.Presentation.DataBaseFunctions;
using Huxley.Utilities.Entity;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Extensions;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.API.Entity;
using VALNEVIK.Huxley.Presentation.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.API.Service;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{

    /// <summary>
    /// Export queries read through the inherited dataContext and _readContext, CompanyAccount,
    /// NullInteger and NullString members.
    /// </summary>
    public class PresentationExportRepository : BasePresentationRepository
    {

        #region MultiFunction Methods
        /// <summary>
        /// Returns tax amounts keyed by TaxTransactionId for the sale lines whose sale's InvoiceId
        /// is in recIDs; columnPrefix and listTableName are not read here.
        /// </summary>
        private Dictionary<int, decimal> GetTaxByTransId(string columnPrefix, string listTableName, ICollection<int> recIDs)
        {
            // The inner joins to inventory, sale and tax code drop any tax row whose line lacks a
            // matching row in those tables. The jobs join is a left join, so lines without a job
            // are kept.
            var results = (
                from st in this.dataContext.PSaleTransactionLines
                join t in this.dataContext.PTaxTransactions on st.SaleTransactionId equals t.SaleTransactionId
                join iv in this.dataContext.PInventories on st.InventoryId equals iv.InventoryId
                join si in this.dataContext.PSales on st.SaleId equals si.SaleId
                join tc in this.dataContext.PTaxCodes on t.TaxCodeId equals tc.TaxCodeId
                join j in this.dataContext.PJobs on st.JobId equals j.JobId into jj
                from j in jj.DefaultIfEmpty()
                where recIDs.Contains(si.InvoiceId)
                select new
                {
                    // Only the id and amount are projected, so Union below compares rows on these
                    // two values alone.
                    TaxTransactionId = t.TaxTransactionId,
                    Amount = t.TaxAmount
                });

            // Same joins, plus a left join to invoices on the composite InvoiceId, IsQuote and
            // IsOrder key; p == null keeps only sales with no invoice row matching all three
            // values.
            var results2 = (
                from st in this.dataContext.PSaleTransactionLines
                join t in this.dataContext.PTaxTransactions on st.SaleTransactionId equals t.SaleTransactionId
                join iv in this.dataContext.PInventories on st.InventoryId equals iv.InventoryId
                join si in this.dataContext.PSales on st.SaleId equals si.SaleId
                join tc in this.dataContext.PTaxCodes on t.TaxCodeId equals tc.TaxCodeId
                join j in this.dataContext.PJobs on st.JobId equals j.JobId into jj
                from j in jj.DefaultIfEmpty()
                join p in this.dataContext.PInvoices on new
                {
                    // All three members must match for the composite join to succeed, so a sale
                    // whose IsQuote or IsOrder differs from the invoice counts as unmatched.
                    si.InvoiceId,
                    si.IsQuote,
                    si.IsOrder

                }
                equals new { p.InvoiceId, p.IsQuote, p.IsOrder } into pp
                from p in pp.DefaultIfEmpty() 
                where recIDs.Contains(si.InvoiceId) && p == null
                select new
                {
                    // Same shape as the first query, which Union needs to combine the two
                    // sequences.
                    TaxTransactionId = t.TaxTransactionId,
                    Amount = t.TaxAmount
                });

            // Union removes pairs equal in both id and amount; ToDictionary then throws if one
            // TaxTransactionId still appears with two different amounts.
            return results.Union(results2).ToDictionary(x => x.TaxTransactionId, x => x.Amount);
        }

        /// <summary>
        /// Maps each selected export column to the custom field value for one invoice; each id in
        /// customFieldIds must index a ColumnTemplate in Export.SortedTemplates.
        /// </summary>
        public Dictionary<ColumnTemplate, object> GetCustomFieldValues(int invoiceId, IEnumerable<int> customFieldIds)
        {
            //printing purchase to get columns based on what fields are selected
            var selectColumns = customFieldIds.ToList();
            // Only the invoice id filter is passed; the custom field and account filters are sent
            // as empty strings. An empty ValueId becomes NullInteger, and any other non-numeric
            // ValueId makes int.Parse throw a FormatException.
            var rows =
                this.dataContext
                    .PCustomFieldViews
                    .FromSql("EXEC spGetCustomFieldViewsReports @invoiceIDs={0}, @customFieldIDs={1}, @accountIDs={2}",
                        invoiceId,
                        "",
                        "")
                    .Select(y =>
                        new
                        {
                            BusinessEventId = y.BusinessEventId,
                            Name = y.Name,
                            Type = y.Type,
                            ValueBool = y.BoolValue.HasValue ? (bool?)y.BoolValue : null,
                            ValueInt = StringHelper.IsNullOrEmpty(y.ValueId) ? (int?)NullInteger : int.Parse(y.ValueId)
                        })
                    .ToList();

            // Tuple order is Item1 BusinessEventId, Item2 Name, Item3 Type, Item4 ValueBool, Item5
            // ValueInt; the loops below refer to these positions.
            Dictionary<int, List<(int, string, int, bool?, int?)>> combineLists = rows
                .GroupBy(x => x.BusinessEventId)
                .ToDictionary(x => x.Key, x => x.Select(y => (y.BusinessEventId, y.Name, y.Type, y.ValueBool, y.ValueInt)).ToList());

            // Each template is added at most once; the ContainsKey checks before each Add keep
            // Dictionary.Add from throwing on a duplicate key.
            Dictionary<ColumnTemplate, object> ret = new Dictionary<ColumnTemplate, object>();

            //TextArea fields do not use this logic
            if (combineLists
                    .Values
                    .SelectMany(x => x)
                    .Where(y => y.Item5 == (int)CustomFieldDataType.TextArea).Count() > 0)
            {
                // First pass: rows whose ValueInt equals the TextArea value fill base custom field
                // columns before the general loop runs.
                foreach (var row in combineLists.Values.SelectMany(x => x).Where(y => y.Item5 == (int)CustomFieldDataType.TextArea))
                {
                    if (row.Item5 == (int)CustomFieldDataType.TextArea)
                    {
                        // Every selected column is tested against every TextArea row, so the cost
                        // grows with rows times columns.
                        foreach (var i in selectColumns)
                        {
                            // The as cast yields null for an entry that is not a ColumnTemplate,
                            // and the next property read would then throw.
                            ColumnTemplate template = Huxley.Services.Core.Export.SortedTemplates[i] as ColumnTemplate;

                            // Only columns whose ColumnType is exactly the CustomFieldBase type
                            // name take part in this pass.
                            if (template.ColumnType == nameof(CustomFieldBase))
                            {
                                // The row matches when its BusinessEventId equals the column's
                                // CustomFieldType. When several rows match, the first one wins.
                                if (row.Item1 == (int)template.CustomFieldType && !ret.ContainsKey(template))
                                {
                                    // The text is taken from the Name column and trimmed; a null
                                    // Name would throw here.
                                    string notes = row.Item2.Trim();

                                    // Blank or whitespace-only text is written as NullString
                                    // rather than as an empty string.
                                    object result = !string.IsNullOrWhiteSpace(notes) ? notes : NullString;

                                    // The chosen value goes through
                                    // StringHelper.TryPrepareForOutput before it is stored.
                                    result = StringHelper.TryPrepareForOutput(result);

                                    ret.Add(template, result);
                                }
                            }
                        }
                    }
                }
            }

            // Second pass, in the order of customFieldIds, over every selected column that the
            // TextArea pass did not fill.
            foreach (ColumnTemplate template in selectColumns.Select(x => Huxley.Services.Core.Export.SortedTemplates[x] as ColumnTemplate))
            {
                // Skipping filled columns keeps Add from throwing and keeps the TextArea value in
                // place.
                if (ret.ContainsKey(template))
                    continue;

                // Find the combined list it belongs to

                var items = combineLists.FirstOrDefault(x => x.Value.Exists(y => y.Item1 == (int)template.CustomFieldType)).Value;

                // Check if this custom field has been set to null

                bool fieldIsNull = items == null || items.Count == 0;

                // String columns join the values of every matching row with "|". For example, rows
                // resolving to "Red" and "Blue" give "Red|Blue".
                if (template.ColumnType == nameof(CustomFieldString))
                {
                    // With no group for this field, the column gets an empty string, not
                    // NullString.
                    if (fieldIsNull)
                    {
                        ret.Add(template, string.Empty);
                        continue;
                    }

                    //Use string builder to get multiple selection exports working

                    var results = new StringBuilder();

                    // A group of two or more rows that holds any TCorporate-typed row leaves the
                    // column out of the result entirely, because continue skips the Add.
                    if (items.Count > 1 && items.Exists(x => x.Item3 == (int)CustomFieldDataType.TCorporate))
                        continue;

                    // Only rows of this field type are joined, even though the group can also hold
                    // rows of other fields for the same business event.
                    foreach (var item in items.Where(x => x.Item1 == (int)template.CustomFieldType))
                    {


                        // The row's boolean is passed on so GetUnknownValue can resolve checkbox
                        // fields.
                        var booleanResult = item.Item4;

                        //If this field was supposed to be a checkbox, it is possible the boolean has been stored as a string
                        var unknownValue = (string)GetUnknownValue(item.Item2, item.Item3, dataContext, items.Select(x => x.Item5.ToString()).ToList(), CompanyAccount.DataFileId, booleanResult);

                        // A separator is written only before the second and later values, so a
                        // single value has no "|".
                        results.Append(results.Length == 0 ? unknownValue : "|" + unknownValue);

                        // Given the check above, a TCorporate group reaching this loop has exactly
                        // one row, so at most one value is written.
                        if (items.Exists(x => x.Item3 == (int)CustomFieldDataType.TCorporate))
                            break;
                    }

                    results.Append(string.Empty);

                    // The StringBuilder text is stored as-is; zero matching rows give an empty
                    // string.
                    ret.Add(template, results.ToString());
                }
                else if (template.ColumnType == nameof(CustomFieldInt))
                {
                    // The nested conditional reads fieldIsNull ? NullInteger : (exists ? 1 : 0).
                    // The result is 1 only when a TCorporate row in the group has ValueInt 1, and
                    // 0 otherwise.
                    ret.Add(template, fieldIsNull ? NullInteger : items.Exists(x => x.Item3 == (int)CustomFieldDataType.TCorporate && x.Item5 == 1) ? 1 : 0);
                }
                else
                {
                    // Only the first row is used. With no rows, NullString is written.
                    ret.Add(template, fieldIsNull ? NullString : GetUnknownValue(items[0].Item2, items[0].Item3, dataContext, null, CompanyAccount.DataFileId));
                }
            }

            // Columns skipped by the TCorporate check have no key in the result.
            return ret;
        }
        #endregion

        /// <summary>
        /// Returns tax amounts keyed by TaxTransactionId for lines whose SaleId is in recIDs. It
        /// matches GetTaxByTransId except that it has no jobs join and filters on SaleId instead of
        /// InvoiceId.
        /// </summary>
        private Dictionary<int, decimal> GetSaleDetailTaxBySaleId(string columnPrefix, string listTableName, ICollection<int> recIDs)
        {
            // The inner joins to inventory and tax code only filter; their columns are not
            // projected.
            var results = (
                from st in this.dataContext.PSaleTransactionLines
                join t in this.dataContext.PTaxTransactions on st.SaleTransactionId equals t.SaleTransactionId
                join iv in this.dataContext.PInventories on st.InventoryId equals iv.InventoryId
                join si in this.dataContext.PSales on st.SaleId equals si.SaleId
                join tc in this.dataContext.PTaxCodes on t.TaxCodeId equals tc.TaxCodeId
                where recIDs.Contains(si.SaleId)
                select new
                {
                    TaxTransactionId = t.TaxTransactionId,
                    Amount = t.TaxAmount
                });

            // The left join on the composite invoice key with p == null keeps lines whose sale has
            // no invoice row matching InvoiceId, IsQuote and IsOrder.
            var results2 = (
                from st in this.dataContext.PSaleTransactionLines
                join t in this.dataContext.PTaxTransactions on st.SaleTransactionId equals t.SaleTransactionId
                join iv in this.dataContext.PInventories on st.InventoryId equals iv.InventoryId
                join si in this.dataContext.PSales on st.SaleId equals si.SaleId
                join tc in this.dataContext.PTaxCodes on t.TaxCodeId equals tc.TaxCodeId
                join p in this.dataContext.PInvoices on new
                {
                    si.InvoiceId,
                    si.IsQuote,
                    si.IsOrder
                }
                equals new { p.InvoiceId, p.IsQuote, p.IsOrder } into pp
                from p in pp.DefaultIfEmpty() where recIDs.Contains(si.SaleId) && p == null
                select new
                {
                    TaxTransactionId = t.TaxTransactionId,
                    Amount = t.TaxAmount
                });

            // Identical id and amount pairs collapse in Union; a repeated id with different
            // amounts makes ToDictionary throw.
            return results.Union(results2).ToDictionary(x => x.TaxTransactionId, x => x.Amount);
        }

        public Dictionary<ColumnTemplate, object> GetCustomFieldValuesBySaleId(int saleId, IEnumerable<int> customFieldIds)
        {
            //printing sale to get columns based on what fields are selected

            var selectColumns = customFieldIds.ToList();

            // As with the invoice variant, the custom field and account filters are empty strings,
            // and a non-numeric ValueId makes int.Parse throw.
            var rows = dataContext
                .PCustomFieldViews
                .FromSql("EXEC spGetCustomFieldViewsReports @saleIDs={0}, @customFieldIDs={1}, @accountIDs={2}",
                    saleId,
                    "",
                    "")
                .Select(y =>
                    new
                    {
                        SaleOrderId = y.BusinessEventId,
                        Name = y.Name,
                        Type = y.Type,
                        ValueBool = y.BoolValue.HasValue ? (bool?)y.BoolValue : null,
                        ValueInt = StringHelper.IsNullOrEmpty(y.ValueId) ? (int?)NullInteger : int.Parse(y.ValueId)
                    })
                .ToList();

            // Rows are grouped by the business event id, here named SaleOrderId, and tuple
            // positions match the invoice variant.
            Dictionary<int, List<(int, string, int, bool?, int?)>> combineLists =
                rows
                    .GroupBy(x => x.SaleOrderId)
                    .ToDictionary(x => x.Key, x => x.Select(y => (y.SaleOrderId, y.Name, y.Type, y.ValueBool, y.ValueInt)).ToList());

            // Keys are column templates; the TextArea pass and the general loop both guard Add
            // with ContainsKey.
            Dictionary<ColumnTemplate, object> ret = new Dictionary<ColumnTemplate, object>();

            //TextArea fields do not use this logic
            if (combineLists.Values.SelectMany(x => x).Where(y => y.Item5 == (int)CustomFieldDataType.TextArea).Count() > 0)
            {
                // TextArea pass: a row qualifies when its ValueInt equals the TextArea value, and
                // it fills matching CustomFieldBase columns.
                foreach (var row in combineLists.Values.SelectMany(x => x).Where(y => y.Item5 == (int)CustomFieldDataType.TextArea))
                {
                    if (row.Item5 == (int)CustomFieldDataType.TextArea)
                    {

                        foreach (int i in selectColumns)
                        {
                            ColumnTemplate template = Huxley.Services.Core.Export.SortedTemplates[i] as ColumnTemplate;

                            if (template.ColumnType == nameof(CustomFieldBase))
                            {
                                if (row.Item1 == (int)template.CustomFieldType && !ret.ContainsKey(template))
                                {
                                    string notes = row.Item2.Trim();

                                    object result = !string.IsNullOrWhiteSpace(notes) ? notes : NullString;

                                    result = StringHelper.TryPrepareForOutput(result);

                                    ret.Add(template, result);
                                }
                            }
                        }
                    }
                }

            }

            // Columns already filled by the TextArea pass are skipped. The rest are resolved from
            // the first group holding a row of their field type.
            foreach (ColumnTemplate template in selectColumns.Select(x => Huxley.Services.Core.Export.SortedTemplates[x] as ColumnTemplate))
            {
                if (ret.ContainsKey(template))
                    continue;

                // Find the combined list it belongs to

                var items = combineLists.FirstOrDefault(x => x.Value.Exists(y => y.Item1 == (int)template.CustomFieldType)).Value;

                // Check if this custom field has been set to null

                bool fieldIsNull = items == null || items.Count == 0;

                if (template.ColumnType == nameof(CustomFieldString))
                {
                    if (fieldIsNull)
                    {
                        ret.Add(template, string.Empty);
                        continue;
                    }

                    //Use string builder to get multiple selection exports working

                    var results = new StringBuilder();

                    // A multi-row group containing a TCorporate row leaves this column without an
                    // entry.
                    if (items.Count > 1 && items.Exists(x => x.Item3 == (int)CustomFieldDataType.TCorporate))
                        continue;

                    foreach (var item in items.Where(x => x.Item1 == (int)template.CustomFieldType))
                    {


                        var booleanResult = item.Item4;

                        //If this field was supposed to be a checkbox, it is possible the boolean has been stored as a string
                        var unknownValue = (string)GetUnknownValue(item.Item2, item.Item3, dataContext, items.Select(x => x.Item5.ToString()).ToList(), CompanyAccount.DataFileId, booleanResult);

                        // Values are joined with "|", and no separator is written before the first
                        // one.
                        results.Append(results.Length == 0 ? unknownValue : "|" + unknownValue);

                        if (items.Exists(x => x.Item3 == (int)CustomFieldDataType.TCorporate))
                            break;
                    }

                    results.Append(string.Empty);

                    ret.Add(template, results.ToString());
                }
                else if (template.ColumnType == nameof(CustomFieldInt))
                {
                    // Integer columns get NullInteger with no group; otherwise they get 1 only for
                    // a TCorporate row whose ValueInt is 1, and 0 otherwise.
                    ret.Add(template, fieldIsNull ? NullInteger : items.Exists(x => x.Item3 == (int)CustomFieldDataType.TCorporate && x.Item5 == 1) ? 1 : 0);
                }
                else
                {
                    // Uses the first row, or NullString when no rows match.
                    ret.Add(template, fieldIsNull ? NullString : GetUnknownValue(items[0].Item2, items[0].Item3, dataContext, null, CompanyAccount.DataFileId));
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns tax amounts keyed by TaxTransactionId for lines whose SaleQuoteId is in recIDs,
        /// using the same two-query merge as the sale variant.
        /// </summary>
        private Dictionary<int, decimal> GetSaleDetailTaxBySaleQuoteId(string columnPrefix, string listTableName, ICollection<int> recIDs)
        {
            // The result covers every tax row joined to inventory, sale and tax code for the
            // chosen quotes.
            var results = (
                from st in this.dataContext.PSaleTransactionLines
                join t in this.dataContext.PTaxTransactions on st.SaleTransactionId equals t.SaleTransactionId
                join iv in this.dataContext.PInventories on st.InventoryId equals iv.InventoryId
                join si in this.dataContext.PSales on st.SaleId equals si.SaleId
                join tc in this.dataContext.PTaxCodes on t.TaxCodeId equals tc.TaxCodeId
                where recIDs.Contains(si.SaleQuoteId)
                select new
                {
                    TaxTransactionId = t.TaxTransactionId,
                    Amount = t.TaxAmount
                });

            // Adds back only lines whose sale has no invoice row matching all three composite key
            // values.
            var results2 = (
                from st in this.dataContext.PSaleTransactionLines
                join t in this.dataContext.PTaxTransactions on st.SaleTransactionId equals t.SaleTransactionId
                join iv in this.dataContext.PInventories on st.InventoryId equals iv.InventoryId
                join si in this.dataContext.PSales on st.SaleId equals si.SaleId
                join tc in this.dataContext.PTaxCodes on t.TaxCodeId equals tc.TaxCodeId
                join p in this.dataContext.PInvoices on new
                {
                    si.InvoiceId,
                    si.IsQuote,
                    si.IsOrder
                } 
                equals new { p.InvoiceId, p.IsQuote, p.IsOrder } into pp
                from p in pp.DefaultIfEmpty()
                where recIDs.Contains(si.SaleQuoteId) && p == null
                select new
                {
                    TaxTransactionId = t.TaxTransactionId,
                    Amount = t.TaxAmount
                });

            // Union drops identical pairs before ToDictionary builds the map; an id with two
            // amounts would throw.
            return results.Union(results2).ToDictionary(x => x.TaxTransactionId, x => x.Amount);
        }

        /// <summary>
        /// Sale quote version of the custom field mapping. Its tuples are named, so the field names
        /// stand in for Item1 to Item5.
        /// </summary>
        public Dictionary<ColumnTemplate, object> GetCustomFieldValuesBySaleQuoteId(int saleQuoteId, IEnumerable<int> customFieldIds)
        {
            //printing sale to get columns based on what fields are selected
            var selectColumns = customFieldIds.ToList();
            // The quote id goes to @saleQuoteIDs, and the other two filters are empty strings.
            var rows = dataContext.PCustomFieldViews.FromSql(
                    "EXEC spGetCustomFieldViewsReports @saleQuoteIDs={0}, @customFieldIDs={1}, @accountIDs={2}",
                    saleQuoteId, "", "")
                .Select(y =>
                    new
                    {
                        SaleQuoteId = y.BusinessEventId,
                        Name = y.Name,
                        Type = y.Type,
                        ValueBool = y.BoolValue.HasValue ? (bool?)y.BoolValue : null,
                        ValueInt = StringHelper.IsNullOrEmpty(y.ValueId) ? (int?)NullInteger : int.Parse(y.ValueId)
                    })
                .ToList();

            // The named tuple elements are BusinessEventId, Name, Type, ValueBool and ValueInt, in
            // the same order as the other two variants.
            Dictionary<int, List<(int BusinessEventId, string Name, int Type, bool? ValueBool, int? ValueInt)>> combineLists =
                rows
                    .GroupBy(x => x.SaleQuoteId)
                    .ToDictionary(x => x.Key, x => x.Select(y => (y.SaleQuoteId, y.Name, y.Type, y.ValueBool, y.ValueInt)).ToList());

            Dictionary<ColumnTemplate, object> ret = new Dictionary<ColumnTemplate, object>();

            //TextArea fields do not use this logic
            if (combineLists.Values.SelectMany(x => x).Where(y => y.ValueInt == (int)CustomFieldDataType.TextArea).Count() > 0)
            {
                // Rows whose ValueInt equals the TextArea value fill CustomFieldBase columns whose
                // CustomFieldType equals the row's BusinessEventId.
                foreach (var row in combineLists.Values.SelectMany(x => x).Where(y => y.ValueInt == (int)CustomFieldDataType.TextArea))
                {
                    if (row.ValueInt == (int)CustomFieldDataType.TextArea)
                    {

                        foreach (int i in selectColumns)
                        {
                            ColumnTemplate template = Huxley.Services.Core.Export.SortedTemplates[i] as ColumnTemplate;

                            if (template.ColumnType == nameof(CustomFieldBase))
                            {
                                if (row.BusinessEventId == (int)template.CustomFieldType && !ret.ContainsKey(template))
                                {
                                    string notes = row.Name.Trim();

                                    object result = !string.IsNullOrWhiteSpace(notes) ? notes : NullString;

                                    result = StringHelper.TryPrepareForOutput(result);

                                    ret.Add(template, result);
                                }
                            }
                        }
                    }
                }

            }

            // General pass over unfilled columns in selection order; items is the whole group of
            // the first business event with a matching row.
            foreach (ColumnTemplate template in selectColumns.Select(x => Huxley.Services.Core.Export.SortedTemplates[x] as ColumnTemplate))
            {
                if (ret.ContainsKey(template))
                    continue;

                // Find the combined list it belongs to

                var items = combineLists.FirstOrDefault(x => x.Value.Exists(y => y.BusinessEventId == (int)template.CustomFieldType)).Value;

                // Check if this custom field has been set to null

                bool fieldIsNull = items == null || items.Count == 0;

                if (template.ColumnType == nameof(CustomFieldString))
                {
                    if (fieldIsNull)
                    {
                        ret.Add(template, string.Empty);
                        continue;
                    }

                    //Use string builder to get multiple selection exports working

                    var results = new StringBuilder();

                    // Leaves the column out when the group has several rows and one of them is
                    // TCorporate-typed.
                    if (items.Count > 1 && items.Exists(x => x.Type == (int)CustomFieldDataType.TCorporate))
                        continue;

                    // Each matching row is resolved through GetUnknownValue with the group's
                    // ValueInt strings and the company data file id.
                    foreach (var item in items.Where(x => x.BusinessEventId == (int)template.CustomFieldType))
                    {


                        var booleanResult = item.ValueBool;

                        //If this field was supposed to be a checkbox, it is possible the boolean has been stored as a string
                        var unknownValue = (string)GetUnknownValue(item.Name, item.Type, dataContext, items.Select(x => x.ValueInt.ToString()).ToList(), CompanyAccount.DataFileId, booleanResult);

                        results.Append(results.Length == 0 ? unknownValue : "|" + unknownValue);

                        // Stops after the first value when the group holds a TCorporate row.
                        if (items.Exists(x => x.Type == (int)CustomFieldDataType.TCorporate))
                            break;
                    }

                    results.Append(string.Empty);
                    ret.Add(template, results.ToString());
                }
                else if (template.ColumnType == nameof(CustomFieldInt))
                {
                    // Gives 1 only when a TCorporate row has ValueInt 1, 0 otherwise, and
                    // NullInteger when no group matched.
                    ret.Add(template, fieldIsNull ? NullInteger : items.Exists(x => x.Type == (int)CustomFieldDataType.TCorporate && x.ValueInt == 1) ? 1 : 0);
                }
                else
                {
                    // Uses the first row, or NullString when there are no rows.
                    ret.Add(template, fieldIsNull ? NullString : GetUnknownValue(items[0].Name, items[0].Type, dataContext, null, CompanyAccount.DataFileId));
                }
            }

            // The result holds one entry per selected column, apart from columns skipped by the
            // TCorporate check.
            return ret;
        }


        // Supplies the report with the item cost, which is the same as the average cost for this purpose
        public static string mGetInventoryItemCost(int inventoryId)
        {
            // Static, so it opens its own DataBaseFunctions instance, and the using block disposes
            // it after the single call.
            using (var iDbc = new DBC.DataBaseFunctions())
            {
                // The cost is returned as text from the value's default ToString, so its
                // formatting is fixed here.
                return iDbc.fGetInventoryItemCost(inventoryId).ToString();
            }
        }


        /// <summary>
        /// Returns the account's trimmed display id, with the number of its lowest-id job appended
        /// when jobs are enabled.
        /// </summary>
        public string GetAccountIdentifier(ICompanyFile companyFile, PAccount acct, bool stripHyphen)
        {
            string accountNumber = acct.DisplayId.Trim();

            // Units count as enabled when the company file reports units for the "Unit" item code.
            bool unitsEnabled = companyFile.DoesItemSelectedHaveUnits(new CustomItemSelected() { ItemCode = "Unit" });

            // Closing and opening accounts, and Units-type accounts when units are enabled, return
            // the bare number with no job suffix. The closing and opening checks use the untrimmed
            // DisplayId, while AccountType gets the trimmed one.
            if (companyFile.IsClosingAccount(acct.DisplayId) || companyFile.IsOpeningAccount(acct.DisplayId) || (unitsEnabled && companyFile.AccountType(accountNumber) == (int)VALNEVIKAccountType.Units))
                return accountNumber;

            bool JobsEnabled = companyFile.IsJobEnabled;

            // stripHyphen joins the job number directly; otherwise the company file's separator
            // sits between account and job.
            string hyphen = stripHyphen ? "" : companyFile.GetSeperator;

            if (JobsEnabled && acct.Jobs.Count > 0)
            {
                // Sorting by JobId makes the choice of job stable when the account has several
                // jobs.
                List<int> jobs = acct.Jobs.OrderBy(x => x.JobId).Select(x => x.JobId).ToList();

                // First throws InvalidOperationException if the job is not found in _readContext.
                int firstJobNumber = _readContext.PJobs.First(x => x.JobId.Equals(jobs[0])).Number;

                // For example, with a separator of "-", account "4-1000" and job number 12 give
                // "4-1000-12".
                accountNumber += hyphen + firstJobNumber;
            }

            return accountNumber;
        }


        /// <summary>
        /// Returns a stock item's unit cost, which is either its stored Cost or a cost rolled up
        /// from the components of its auto-build item.
        /// </summary>
        private decimal GetInventoryCost(IHuxleyEntities huxleyEntities, int inventoryId)
        {
            // First throws when the inventory id is missing.
            PInventory inventory = huxleyEntities.PInventories.First(x => x.InventoryId.Equals(inventoryId));

            // Non-stock items cost 0, and the same is true when they appear as components below.
            if (inventory.Type != (short)InventoryType.Stock)
                return 0;

            // Without auto-build component costing, the stored Cost is returned unchanged.
            if (!inventory.AutoBuildComponentCost)
                return inventory.Cost;

            PInventory autoBuildInventory = huxleyEntities.PInventories.First(x => x.InventoryId.Equals(inventory.AutoBuildInventoryId));

            decimal amount = 0;

            // Each component line adds quantity times that component's own cost, found
            // recursively, so the component chain must not loop back on itself.
            foreach (PSaleTransactionLine line in autoBuildInventory.SaleTransactionLines)
            {
                amount += (decimal)line.SaleQuantity * this.GetInventoryCost(huxleyEntities, line.InventoryId);
            }

            // Example: components 2 × 5 + 1 × 3 = 13; with auto-build BuildQuantity 1 and item
            // BuildQuantity 2 the result is 6.5. A zero BuildQuantity throws
            // DivideByZeroException.
            decimal unitAmount = amount / (decimal)autoBuildInventory.BuildQuantity / (decimal)inventory.BuildQuantity;

            return unitAmount;
        }
    }
}
