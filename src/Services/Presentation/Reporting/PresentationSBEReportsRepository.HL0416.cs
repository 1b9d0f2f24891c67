/*
 * Fetches report rows for one entity and PIN, then reduces them to one net tax amount per group of
 * tax transaction, tax code and code type. GetHL0416Data first builds a query from the request's
 * EntityId and PinId, runs it once through the shared Context and logs its debug information. It
 * then groups the returned rows and stores the results on the same request object, which serves as
 * both input and output.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Core.Reporting.DomainModel;
using Huxley.DataAccessLayer.EntityClasses;
using VALNEVIK.Huxley.Utilities.Logger;
using Huxley.Services.Reporting;
using Huxley.ServiceModel.Reporting;
using TaxCalculationResult = Huxley.Core.Entitlement.TaxCalculation.TaxCalculationResult;
using Task = System.Threading.Tasks.Task;
using Huxley.Core.Entitlement;
using System.Threading.Tasks;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSBEReportsRepository
    {
        /// <summary>
        ///     This function is used to fetch the HL0416 report.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public HL0416Request GetHL0416Data(HL0416Request request)
        {
            // The fetch must finish before filling, because the fill step only reads the rows it
            // is handed.
            List<HL0416> hL0416CollectionData = ExecuteGetHL0416ReportQuery(request);

            return FillDataForHL0416Report(request, hL0416CollectionData);
        }

        /// <summary>
        ///     Execute query and fetch details for HL0416
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private List<HL0416> ExecuteGetHL0416ReportQuery(HL0416Request request)
        {
            // The query carries the entity and PIN filters, so the returned rows are already
            // limited to this request.
            IHuxQuery<HL0416> query = GetHL0416ReportQuery(request);

            // Dispatch the query only once.
            ConversationalSbe<List<HL0416>> incConcern = this.Context.ExecuteQuery<HL0416>(query.Query);

            // The logged debug information comes from the executed query, so it reflects the call
            // that actually ran.
            this.LogMessage("SBE - SNMAT : HL0416 Report Data fetch query - " + incConcern.DebugInformation);

            return incConcern.EntityCollection;
        }

        /// <summary>
        ///     Fill data for HL0416
        /// </summary>
        /// <param name="request"></param>
        /// <param name="HL0416Data"></param>
        /// <returns></returns>
        private HL0416Request FillDataForHL0416Report(HL0416Request request, object HL0416Data)
        {
            IEnumerable<XAggregateResult<int, int, int?, decimal>> source;

            // Process SBE result
            if (HL0416Data == null)
            {
                // If no SBE data found for the current payment run, return empty result
                source = new XAggregateResult<int, int, int?, decimal>[0];
                // On null input, an empty array is stored rather than null, so callers can still
                // enumerate the result set.
                request.HL0416ResultSet = source;
                return request;
            }

            // This cast succeeds for the list passed by ExecuteGetHL0416ReportQuery; any other
            // non-null type would throw here.
            List<HL0416> HL0416Meta = (List<HL0416>)HL0416Data;

            source = HL0416Meta
                .GroupBy(g => new
                {
                    g.TaxTransactionId,
                    g.TaxCodeId,
                    g.TaxTransactionTaxCodeType
                })
                .Select(g => new
                {
                    Items = g,
                    OriginalTaxAmount = (g.Sum(s => s.TaxTransactionRate)
                            - g.Where(s => s.TaxTransactionTaxCodeType == 6
                                && s.TaxTransactionTaxCodeThreshold > s.LineAmount)
                            .Sum(s => s.TaxTransactionRate)) ?? 0m
                })
                .Select(g => new
                {
                    g.OriginalTaxAmount,
                    TaxAmount = g.Items.Where(s => s.TaxCodePayedBehavior == 4).Sum(s => s.TaxTransactionCalculatedTaxAmount),
                    
                    CachedTaxAmount = g.Items.Select(s => s.CachedTaxAmount).First(),
                    CachedAmount = g.Items.Select(s => s.CachedAmount).First(),
                    LineAmount = g.Items.Select(s => s.LineAmount).First(),
                    PinId = g.Items.Select(s => s.TaxTransactionId).First()
                })
                .Select(g => new XAggregateResult<int, int, int?, decimal>()
                {
                    Group = g.PinId,
                    Value = g.OriginalTaxAmount - g.TaxAmount.GetValueOrDefault(),
                });

            // The LINQ chain is deferred, so the grouping runs each time HL0416ResultSet is
            // enumerated, not at this assignment.
            request.HL0416ResultSet = source;

            return request;
        }

        /// <summary>
        ///     GetHL0416ReportQuery
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private IHuxQuery<HL0416> GetHL0416ReportQuery(HL0416Request request)
        {
            HL0416Entities usp_HL0416Entities = new HL0416Entities(1, request);

            // Create a new Huxley query
            IHuxQuery<HL0416> query = this.Context.CreateQuery<HL0416>();
            HuxClauseBlock block = new HuxClauseBlock();

            // Specify the entities we will be querying
            query.From.Add((IHuxFrom)usp_HL0416Entities);
            // Both filter values are cast to int and bound by parameter name, so these names must
            // match those that usp_HL0416Entities expects.
            block.Add(new HuxEqualOperator(usp_HL0416Entities.InputParameter("@EntityId"), (int)request.EntityId));
            block.Add(new HuxEqualOperator(usp_HL0416Entities.InputParameter("@PinId"), (int)request.PinId));
            query.Where(block);
            // The query is logged before it is returned, so this record exists even if execution
            // later fails.
            this.LogMessage("SBE - GetHL0416ReportQuery:" + query);

            return query;
        }
    }
}
