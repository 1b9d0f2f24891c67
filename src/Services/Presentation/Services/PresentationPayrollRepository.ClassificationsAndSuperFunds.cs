/*
 * Reads payroll lookup data for the open company file. It returns employment classification and
 * superannuation fund summaries projected from EF tables, employee super fund summaries from a raw
 * SQL query, and the distinct employee ids that match a set of payroll filters. Each public method
 * opens its own context from CreateEFDataContext and materialises results with ToList before the
 * using block disposes it. The id lookup composes one query and adds a Where or join only for
 * filters that are set, so an unset filter leaves the result wider rather than narrower.
 */
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.Utilities.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	public partial class PresentationPayrollRepository
    {
        public IEnumerable<IEmploymentClassificationSummary> GetEmploymentClassificationSummary()
        {
            using (var context = this.CreateEFDataContext())
            {
                // ToList runs the query while the context is still open; a deferred query returned
                // from here would be enumerated after disposal.
                return (from ec in context.GetTable<VALNEVIK.Huxley.Presentation.Entities.EF.PEmploymentClassification>()
                        select new EmploymentClassificationSummary(ec.RecordID, ec.Description)).ToList();
            }
        }

        public IEnumerable<ISuperannuationFundSummary> GetSuperannuationFundSummary()
        {
            using (var context = this.CreateEFDataContext())
            {
                // Each fund row keeps its employer membership number and super product id and name
                // alongside the description.
                return (from ec in context.GetTable<VALNEVIK.Huxley.Presentation.Entities.EF.PSuperannuationFund>()
                        select new SuperannuationFundSummary(ec.RecordID, ec.Description, ec.EmployerMembershipNumber, ec.SuperProductId, ec.SuperProductName)).ToList();
            }
        }

        public IEnumerable<IEmployeeSuperFundSummary> GetEmployeeSuperFundSummary(int? cardId, int? customListValue1, int? customListValue2, int? customListValue3, string identifiers, bool includeInactiveEmployees)
        {
            using (var context = this.CreateEFDataContext())
            {
                // The company's ABN and name come from the open company file and are sent with the
                // filters as query parameters.
                string abn = this.CompanyFile.Company.ABN;
                string companyName = this.CompanyFile.Company.CompanyName;
                // Blank identifiers become null; otherwise they are reduced to their distinct
                // characters in sorted order.
                string sortedIdentifiers = GetSortedIdentifiers(identifiers);
                // identifiersCount is null when inactive employees are included and 1 otherwise,
                // and it travels to the SQL as a parameter.
                int? identifiersCount = includeInactiveEmployees ? default(int?) : 1;

                // The SQL text is taken from SqlQueries for this company file's connection, and
                // rows are typed as EmployeeSuperFundSummary, then returned as the interface list.
                return context.ExecuteQuery<EmployeeSuperFundSummary>(
                    SqlQueries.Init(this.CompanyFile.Connection).EmployeeSuperFundSummary,
                    new { companyName, abn, sortedIdentifiers, customListValue1, customListValue2, customListValue3, cardId, identifiersCount }).ToList<IEmployeeSuperFundSummary>();
            }
        }

        /// <summary>
        /// Duplicates are dropped and characters are ordered by code value, so "CBAAC" becomes
        /// "ABC" and "cBA" becomes "ABc".
        /// </summary>
        private static string GetSortedIdentifiers(string identifiers)
        {
            if (string.IsNullOrWhiteSpace(identifiers))
            {
                return null;
            }

            return
                new string(
                    identifiers.ToCharArray().Distinct()
                        .OrderBy(_ => _)
                        .ToArray());
        }

        /// <summary>
        /// Returns distinct employee ids. An Unknown enum value, or a null or empty filter list,
        /// applies no restriction for that criterion.
        /// </summary>
        public IList<int> GetEmployeeIdsByPaymentFrequency(
            EmployeePaymentFrequency paymentFrequency,
            PayrollEmploymentType employmentType,
            PayrollEmploymentStatus employmentStatus,
            IEnumerable<int> employmentClassificationFilter,
            IEnumerable<int> customList1Filter,
            IEnumerable<int> customList2Filter,
            IEnumerable<int> customList3Filter,
            string identifiers,
            bool ignoreInActiveAndTerminated)
        {
            using (var context = this.CreateEFDataContext())
            {
                var payrollDetails = context.GetTable<PEmployeePayrollDetails>().AsQueryable();

                // Both Unknown and Other leave pay frequency unfiltered.
                if (paymentFrequency != EmployeePaymentFrequency.Unknown && paymentFrequency != EmployeePaymentFrequency.Other)
                {
                    // The enum is cast to int in a local so the expression compares the stored
                    // integer column against a plain value.
                    var storedPayFrequency = (int)paymentFrequency;
                    payrollDetails = payrollDetails.Where(_ => _.PayFrequency == storedPayFrequency);
                }

                if (employmentType != PayrollEmploymentType.Unknown)
                {
                    var storedEmploymentType = (int)employmentType;
                    payrollDetails = payrollDetails.Where(_ => _.EmploymentBasis == storedEmploymentType);
                }

                if (employmentStatus != PayrollEmploymentStatus.Unknown)
                {
                    var storedEmploymentStatus = (int)employmentStatus;
                    payrollDetails = payrollDetails.Where(_ => _.EmploymentStatus == storedEmploymentStatus);
                }

                // A null or empty list skips this filter; otherwise the classification record id
                // must be in the list.
                if (employmentClassificationFilter?.Any() == true)
                {
                    payrollDetails = payrollDetails.Where(_ => employmentClassificationFilter.Contains(_.EmploymentClassification.RecordID));
                }

                // The three custom lists are ORed: a card passes if any supplied list contains one
                // of its values at list index 0, 1 or 2. A null list switches off its branch. A
                // card with several matching values yields repeated rows, which the final Distinct
                // removes.
                if (customList1Filter?.Any() == true || customList2Filter?.Any() == true || customList3Filter?.Any() == true)
                {
                    var cardCustomListValues = context.GetTable<PCardCustomListValue>();

                    payrollDetails = (from q in payrollDetails
                                      join l in cardCustomListValues on q.Card.RecordID equals l.CardRecordId
                                      where
                                          (
                                              (customList1Filter != null
                                              && l.CustomListValue.CustomList.ListIndex == 0
                                              && customList1Filter.Contains(l.CustomListValueId))
                                          )
                                          ||
                                          (
                                              (customList2Filter != null
                                              && l.CustomListValue.CustomList.ListIndex == 1
                                              && customList2Filter.Contains(l.CustomListValueId))
                                          )
                                          ||
                                          (
                                              (customList3Filter != null
                                              && l.CustomListValue.CustomList.ListIndex == 2
                                              && customList3Filter.Contains(l.CustomListValueId))
                                          )
                                      select q);
                }

                if (!string.IsNullOrWhiteSpace(identifiers))
                {
                    // For "AB", each character becomes a CharIndex test and the tests are ORed,
                    // giving "A" in tag OR "B" in tag. The null seed is replaced by the first
                    // test, so a tag passes if its text contains any one of the characters.
                    var predicate =
                        identifiers.ToCharArray()
                            .Select(a => a.ToString())
                            .Select(_ => (Expression<Func<PTag, bool>>)(tag => DbFunctions.CharIndex(_, tag.Tag1) > 0))
                            .Aggregate((Expression<Func<PTag, bool>>)null,
                                (expr, next) => expr == null ? next : PredicateBuilder.Or(expr, next));

                    // Each card's tag mappings are flattened and joined to the tags that pass the
                    // predicate, so an employee with several matching tags appears once per tag
                    // until Distinct.
                    payrollDetails =
                        payrollDetails.SelectMany(
                            q => q.Card.CardTagMapping,
                            (q, m) => new { q, m })
                            .Join(
                                context.GetTable<PTag>().Where(predicate),
                                _ => _.m.TagId,
                                t => t.RecordID,
                                (_, t) => _.q
                                );
                }

                // True keeps visible cards with no termination details; false keeps every
                // employee.
                payrollDetails = ignoreInActiveAndTerminated
                    ? payrollDetails.Where(_ => _.Card.IsVisible && _.TerminationDetailsId == null)
                    : payrollDetails;

                // Distinct collapses the duplicates produced by the custom list and tag joins, and
                // ToList runs the query before the context is disposed.
                return payrollDetails.Select(_ => _.EmployeeId).Distinct().ToList();
            }
        }
    }
}
