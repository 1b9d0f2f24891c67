/*
 * Supports the payroll presentation repository with two kinds of helpers. The first kind are
 * queries that open or receive a data context and call ToList, so their rows are fetched before
 * the context is disposed. The second kind are stateless static mappers that turn integer type,
 * basis and frequency codes into enum values or report labels. Card helpers format names and build
 * tag-based identifier strings for both the PCard and PFCard entity shapes. The remaining rules
 * cover address layout, the display sign of year-to-date amounts, register line filtering and
 * whether a payroll category appears on a pay advice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Services;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.PresentationDomain;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using FlatPayRun = VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPayRun;
using FlatEPEL = VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentEventLine;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Lists every tax payroll category with its id, description and STP category. ToList runs
        /// inside the using block, so the query executes before the context is disposed.
        /// </summary>
        public IEnumerable<ITaxesPayrollCategorySummary> GetTaxesPayrollCategorySummary()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // The STP phase is checked once per call, and the same column choice applies to
                // every returned row.
                var stpPhase2 = IsRegisterForSTP2(dataContext);

                // OfType narrows the base category table to tax categories. The category comes
                // from Stp2Category when the business is registered for phase 2 and from
                // StpCategory otherwise, then is cast to STPCategory.
                return dataContext.GetTable<PPayrollCategoryBase>().OfType<PTaxPayrollCategory>().Select(payrollCategory => new TaxesPayrollCategorySummary(
                                                                                                                                                               payrollCategory.RecordID,
                                                                                                                                                               payrollCategory.Description,
                                                                                                                                                               (STPCategory)(stpPhase2 ? payrollCategory.Stp2Category : payrollCategory.StpCategory)
                                                                                                                                                              )).ToList();
            }
        }

        /// <summary>
        /// Only the category type decides which basis values count. Examples: an expense category
        /// with basis 1 gives BasicLeaveLoading. An after-tax deduction with basis 0 gives
        /// NetWagesWithTax, and with any other basis gives NetWagesNoTax. A before-tax deduction
        /// gives Gross whatever the basis. Any other type falls through to NetWagesWithTax.
        /// </summary>
        private static SuperannuationContributionBasis MapContributionBasisToSuperCategoryBasis(int type, int contributionBasis)
        {
            if (type == PSuperannuationExpensePayrollCategory.PSuperannuationExpensePayrollCategory_TypeId)
            {
                switch (contributionBasis)
                {
                    case 0: return SuperannuationContributionBasis.OrdinaryTimeEarnings;
                    case 1: return SuperannuationContributionBasis.BasicLeaveLoading;
                    case 2: return SuperannuationContributionBasis.RepsApprenticeshipIncome;

                    // Expense basis codes other than 0, 1 and 2 map to None rather than throwing.
                    default: return SuperannuationContributionBasis.None;
                }
            }

            if (type == PSuperannuationDeductionAfterTaxPayrollCategory.PSuperannuationDeductionAfterTaxPayrollCategory_TypeId)
            {
                if (contributionBasis == 0) return SuperannuationContributionBasis.NetWagesWithTax;
                return SuperannuationContributionBasis.NetWagesNoTax;
            }

            if (type == PSuperannuationDeductionBeforeTaxPayrollCategory.PSuperannuationDeductionBeforeTaxPayrollCategory_TypeId)
                return SuperannuationContributionBasis.Gross;

            return SuperannuationContributionBasis.NetWagesWithTax;
        }

        /// <summary>
        /// Builds a key from the card's tag texts, sorted with the default string comparer and
        /// joined with no separator. Sorting makes the result independent of mapping order, and a
        /// card with no tags gives an empty string. Because nothing separates the tags, tags "A"
        /// and "BC" produce "ABC".
        /// </summary>
        private static string GetIdentifierStringByPFCard(PFCard card)
        {
            var tagList = new List<string>();

            foreach (var pfCardTagMapping in card.CardTagMapping)
            {
                tagList.Add(pfCardTagMapping.Tag.Tag1);
            }

            var identifierString = string.Empty;

            foreach (var tag in tagList.OrderBy(a => a))
            {
                identifierString = identifierString + tag;
            }

            return identifierString;
        }

        /// <summary>
        /// Repeats the PFCard version's logic for PCard. Keep the two in step so that identifiers
        /// built from either entity shape compare equal.
        /// </summary>
        private static string GetIdentifierStringByCard(PCard card)
        {
            var tagList = new List<string>();

            foreach (var tagMapping in card.CardTagMapping)
            {
                tagList.Add(tagMapping.Tag.Tag1);
            }

            var identifierString = string.Empty;

            foreach (var tag in tagList.OrderBy(a=>a))
            {
                identifierString = identifierString + tag;
            }

            return identifierString;
        }

        /// <summary>
        /// A null card yields an empty string, so callers can format optional cards without a null
        /// check. Otherwise the name fields are passed to the shared card-name formatter.
        /// </summary>
        private static string GetFormattedCardName(PCard card, bool withComma)
        {
            if (card == null)
                return string.Empty;

            return RptCardHelper.FormatCardName(card.IsIndividual, card.Name, card.Name2, card.CompanyName, withComma);
        }

        /// <summary>
        /// Same null handling and formatting as the PCard overload, for the flat card entity.
        /// </summary>
        private static string GetFormattedCardName(PFCard card, bool withComma)
        {
            if (card == null)
                return string.Empty;

            return RptCardHelper.FormatCardName(card.IsIndividual, card.Name, card.Name2, card.CompanyName, withComma);
        }

        /// <summary>
        /// Joins card custom list values to their list values, then to their lists, to attach each
        /// list's ListIndex. These are inner joins, so a row whose list value or list cannot be
        /// found is dropped rather than returned with blanks.
        /// </summary>
        private static IEnumerable<CardCustomListValueCache> GetCustomListValue(IEFFlatPresentationContext dataContext)
        {
            var cardCustomListValueQuery = dataContext.GetTable<PFCardCustomListValue>()
                                                      .Join(dataContext.GetTable<PFCustomListValue>(),
                    cardCustomListValue => cardCustomListValue.CustomListValueId,
                    customListValue => customListValue.RecordID,
                    (cardCustomListValue, customListValue) =>
                    new { cardCustomListValue, customListValue });

            // The second join follows the list value's CustomListRecordId to the list record,
            // which supplies ListIndex.
            var cardCustomListValueCacheQuery = cardCustomListValueQuery
                .Join(dataContext.GetTable<PFCustomList>(),
                    h => h.customListValue.CustomListRecordId,
                    customList => customList.RecordID,
                    (h, customList) => new CardCustomListValueCache
                        {
                            CardRecordId = h.cardCustomListValue.CardRecordId,
                            Value = h.customListValue.Value,
                            ListIndex = customList.ListIndex
                        });

            // Materialises the whole cache in one round trip, so callers can look values up in
            // memory by CardRecordId.
            return cardCustomListValueCacheQuery.ToList();
        }

        /// <summary>
        /// Pairs each card custom field value with a custom field whose RecordID equals its
        /// FieldIndex. The join only filters: values without a matching field are dropped, and
        /// FieldIndex is copied from the card value itself.
        /// </summary>
        private static IEnumerable<CardCustomFieldValueCache> GetCustomFieldValue(IEFFlatPresentationContext dataContext)
        {
            var cardCustomFieldValueQuery = dataContext.GetTable<PFCardCustomFieldValue>()
                .Join(dataContext.GetTable<PFCustomField>(),
                    cardCustomFieldValue => cardCustomFieldValue.FieldIndex,
                    customField => customField.RecordID,
                    (cardCustomFieldValue, customField) => new CardCustomFieldValueCache
                        {
                            CardRecordId = cardCustomFieldValue.CardRecordId,
                            Value = cardCustomFieldValue.Value,
                            FieldIndex = cardCustomFieldValue.FieldIndex
                        });

            return cardCustomFieldValueQuery.ToList();
        }

        /// <summary>
        /// Reads the first payroll settings row. When no settings exist the result is 0, so callers
        /// must treat 0 as "no current year" rather than as a real year.
        /// </summary>
        private int GetCurrentPayrollYear(IEFFlatPresentationContext dataContext)
        
        {
            var payrollSettings = dataContext.GetTable<PFPayrollSettings>().FirstOrDefault();
            if (payrollSettings == null) return 0;
            return payrollSettings.CurrentYear;
        }
        /// <summary>
        /// WagesExp and Wages both read "Wages", and both hourly group types read "Group". Every
        /// unlisted code, including the superannuation types and unknown values, falls to the
        /// default "Superannuation" instead of raising an error.
        /// </summary>
        internal static string GetPayrollTypeName(int type)
        {
            var typeName = "Wages";
            switch (type)
            {
                case (int) PayrollCategoryType.WagesExp:
                    typeName = "Wages";
                    break;
                case (int) PayrollCategoryType.Wages:
                    typeName = "Wages";
                    break;
                case (int) PayrollCategoryType.Deduction:
                    typeName = "Deduction";
                    break;
                case (int) PayrollCategoryType.Entitlements:
                    typeName = "Entitlements";
                    break;
                case (int) PayrollCategoryType.Expenses:
                    typeName = "Expenses";
                    break;                
                case (int) PayrollCategoryType.OrdinaryTimeWagesHourlyGroup:
                case (int) PayrollCategoryType.BasicLeaveLoadingHourlyGroup:
                    typeName = "Group";
                    break;
                case (int) PayrollCategoryType.Taxes:
                    typeName = "Taxes";
                    break;
                default:
                    typeName = "Superannuation";
                    break;
            }

            return typeName;
        }

        /// <summary>
        /// A non-null uiFrequency wins outright, even when it is an empty string. Only null falls
        /// back to the text derived from the numeric frequency.
        /// </summary>
        private static string GetPayFrequencyText(int frequency, string uiFrequency)
        {
            return uiFrequency ?? GetPayFrequencyText(frequency);
        }

        /// <summary>
        /// Codes not listed keep the initial "Weekly", so an unknown frequency shows as Weekly
        /// rather than failing.
        /// </summary>
        private static string GetPayFrequencyText(int frequency)
        {
            var payFreqText = "Weekly";
            switch (frequency)
            {
                case (int)PayFrequency.Weekly:
                    payFreqText = "Weekly";
                    break;
                case (int)PayFrequency.Fortnightly:
                    payFreqText = "Fortnightly";
                    break;
                case (int)PayFrequency.TwiceAMonth:
                    payFreqText = "Twice A Month";
                    break;
                case (int)PayFrequency.Monthly:
                    payFreqText = "Monthly";
                    break;
                case (int)PayFrequency.Quarterly:
                    payFreqText = "Quarterly";
                    break;
            }
            return payFreqText;
        }

        private static string GetEmployeePaymentEventLineTypeDescription(int epelType)
        {
            //   This translates internal Huxley constants into meaningful descriptions for reports, without having
            //   to link to/from the API layer just for this.
            string description;

            // The map is rebuilt on each call. GroupEarningsHourly shares the "Wages" label with
            // EarningsWages.
            var map = new Dictionary<int, string>
            {
                { (int)EmployeePaymentEventLineType.EarningsWages, "Wages"},
                { (int)EmployeePaymentEventLineType.Taxes, "Taxes"},
                { (int)EmployeePaymentEventLineType.Deductions, "Deductions"},
                { (int)EmployeePaymentEventLineType.Entitlements, "Entitlements"},
                { (int)EmployeePaymentEventLineType.Expenses, "Expenses"},
                { (int)EmployeePaymentEventLineType.GroupEarningsHourly, "Wages"},
                { (int)EmployeePaymentEventLineType.SuperannuationDeductionsBeforeTax, "Superannuation Deductions Before Tax"},
                { (int)EmployeePaymentEventLineType.SuperannuationDeductionsAfterTax, "Superannuation Deductions After Tax"},
                { (int)EmployeePaymentEventLineType.SuperannuationExpenses, "Superannuation Expenses"},
            };

            // Any line type missing from the map raises HuxleyDataException instead of returning a
            // default label.
            if (map.TryGetValue(epelType, out description) == false)
            {
                throw new HuxleyDataException((ExceptionCodes)EMPLOYEE_PAYMENT_EVENT, "Employee Payment Event Line has an invalid Type field");
            }


            return description;
        }

        /// <summary>
        /// Unlike GetPayrollTypeName, this throws for unknown codes and labels Expenses as
        /// "Employer Expenses". The two hourly group types also get different labels here: "Wages
        /// Group" and "Hourly Group".
        /// </summary>
        private static string GetPayrollCategoryTypeDescription(int pcType)
        {
            string description;

            var map = new Dictionary<int, string>
            {
                { (int)PayrollCategoryType.Wages, "Wages"},
                { (int)PayrollCategoryType.Taxes, "Taxes"},
                { (int)PayrollCategoryType.Deduction, "Deductions"},
                { (int)PayrollCategoryType.Entitlements, "Entitlements"},
                { (int)PayrollCategoryType.Expenses, "Employer Expenses"},
                { (int)PayrollCategoryType.OrdinaryTimeWagesHourlyGroup, "Wages Group"},
                { (int)PayrollCategoryType.SuperDeductionsPreTax, "Superannuation Deductions Before Tax"},
                { (int)PayrollCategoryType.SuperDeductionsAfterTax, "Superannuation Deductions After Tax"},
                { (int)PayrollCategoryType.SuperannuationExpenses, "Superannuation Expenses"},
                { (int)PayrollCategoryType.BasicLeaveLoadingHourlyGroup, "Hourly Group"},
                
            };

            if (map.TryGetValue(pcType, out description) == false)
            {
                throw new HuxleyDataException((ExceptionCodes)EMPLOYEE_PAYMENT_EVENT, "Payroll Category has an invalid Type field");
            }


            return description;
        }

        /// <summary>
        /// The map matches GetPayrollCategoryTypeDescription entry for entry, so both give the same
        /// label or the same exception for any code.
        /// </summary>
        private static string GetPayrollCategoryTypeDescriptionForRegisterDetailReport(int pcType)
        {
            string description;

            var map = new Dictionary<int, string>
            {
                { (int)PayrollCategoryType.Wages, "Wages"},
                { (int)PayrollCategoryType.Taxes, "Taxes"},
                { (int)PayrollCategoryType.Deduction, "Deductions"},
                { (int)PayrollCategoryType.Entitlements, "Entitlements"},
                { (int)PayrollCategoryType.Expenses, "Employer Expenses"},
                { (int)PayrollCategoryType.OrdinaryTimeWagesHourlyGroup, "Wages Group"},
                { (int)PayrollCategoryType.SuperDeductionsPreTax, "Superannuation Deductions Before Tax"},
                { (int)PayrollCategoryType.SuperDeductionsAfterTax, "Superannuation Deductions After Tax"},
                { (int)PayrollCategoryType.SuperannuationExpenses, "Superannuation Expenses"},
                { (int)PayrollCategoryType.BasicLeaveLoadingHourlyGroup, "Hourly Group"},
                
            };

            if (map.TryGetValue(pcType, out description) == false)
            {
                throw new HuxleyDataException((ExceptionCodes)EMPLOYEE_PAYMENT_EVENT, "Payroll Category has an invalid Type field");
            }


            return description;
        }

        /// <summary>
        /// Folds both superannuation deduction types onto the after-tax id, so anything keyed on
        /// the result treats pre-tax and after-tax deductions as one group. For example,
        /// SuperDeductionsPreTax returns the SuperDeductionsAfterTax value, while every other code
        /// is returned unchanged.
        /// </summary>
        private static int GetPayrollCategoryTypeIdMapper(int payrollCategoryType)
        {
            switch (payrollCategoryType)
            {
                case (int)PayrollCategoryType.SuperDeductionsAfterTax:
                case (int)PayrollCategoryType.SuperDeductionsPreTax:
                    return (int) PayrollCategoryType.SuperDeductionsAfterTax;
                default:
                    return payrollCategoryType;
            }
        }
        /// <summary>
        /// Returns an empty string only when all five parts are null or empty. Otherwise it always
        /// builds three CRLF-separated lines, and missing parts leave gaps. For example, street "1
        /// Main St" and city "Town" with the rest null give "1 Main St\r\nTown  \r\n".
        /// </summary>
        private static string GetAddress(string street, string city, string state, string postalCode, string country)
        {
            if (string.IsNullOrEmpty(street) && string.IsNullOrEmpty(city) && string.IsNullOrEmpty(state) &&
                string.IsNullOrEmpty(postalCode) && string.IsNullOrEmpty(country))
                return string.Empty;
            else
                return string.Format("{0}\r\n{1} {2} {3}\r\n{4}", street, city, state, postalCode, country);
        }

        //On itaxes, taxFreeThreshHold are -ve balance value, need to flip them up for display on register report
        private static decimal FlipYtd(PayrollCategoryType payrollCategoryType, decimal ytd)
        {
            // Wages, SuperannuationExpenses, Expenses and Entitlements keep their sign. Every
            // other type is negated; for example, a Taxes YTD of -500 is returned as 500.
            switch (payrollCategoryType)
            {
                case PayrollCategoryType.Wages:
                case PayrollCategoryType.SuperannuationExpenses:
                    break;
                default:
                    if (payrollCategoryType != PayrollCategoryType.Expenses && payrollCategoryType != PayrollCategoryType.Entitlements)
                    {
                        ytd = -ytd;
                    }
                    break;
            }

            return ytd;
        }

        // Filter out payroll category lines by type if required
        private static IQueryable<YtdRegisterLine> GetRegisterLinesForLineType(IQueryable<YtdRegisterLine> registerLines, EmployeePaymentEventLineType employeePaymentEventLineType)
        {
            // Only the two wage line types narrow the lines by wage type; any other line type gets
            // the input back unfiltered. Because the input is IQueryable, the Where is composed
            // into the database query rather than run in memory.
            if (employeePaymentEventLineType == EmployeePaymentEventLineType.EarningsWages)
            {
                return registerLines.Where(l => (PayrollCategoryWageType) l.WageType == PayrollCategoryWageType.Normal);
            }

            if (employeePaymentEventLineType == EmployeePaymentEventLineType.GroupEarningsHourly)
            {
                return registerLines.Where(l => (PayrollCategoryWageType) l.WageType == PayrollCategoryWageType.WagesHourly);
            }

            return registerLines;
        }

        /// <summary>
        /// Only the five listed category types consult PrintOnPayAdvice. Every other type is always
        /// shown.
        /// </summary>
        private static bool ShowOnPayAdvice(PFPayrollCategory pc)
        {
            var showOnPayAdvice = true;
            switch (pc.Type)
            {
                    // The following categories use the printOnPayAdvice flag.
                case (int) PayrollCategoryType.Entitlements:
                    // Comparing with true makes a null flag count as not shown.
                    showOnPayAdvice = pc.PrintOnPayAdvice == true;
                    break;
                case (int) PayrollCategoryType.Expenses:
                    showOnPayAdvice = pc.PrintOnPayAdvice == true;
                    break;
                case (int) PayrollCategoryType.SuperDeductionsAfterTax:
                    showOnPayAdvice = pc.PrintOnPayAdvice == true;
                    break;
                case (int) PayrollCategoryType.SuperDeductionsPreTax:
                    showOnPayAdvice = pc.PrintOnPayAdvice == true;
                    break;
                case (int)PayrollCategoryType.SuperannuationExpenses:
                    showOnPayAdvice = pc.PrintOnPayAdvice == true;
                    break;
            }
            return showOnPayAdvice == true;
        }

        /// <summary>
        /// Same rule as the flat overload, but the flag lives on the concrete subclass. Each cast
        /// assumes the Type code matches the runtime class; a mismatch throws InvalidCastException.
        /// </summary>
        private static bool ShowOnPayAdvice(PPayrollCategoryBase pc)
        {
            var showOnPayAdvice = true;
            switch (pc.Type)
            {
                // The following categories use the printOnPayAdvice flag.
                case (int)PayrollCategoryType.Entitlements:
                    showOnPayAdvice = ((PEntitlementPayrollCategory)pc).PrintOnPayAdvice;
                    break;
                case (int)PayrollCategoryType.Expenses:
                    showOnPayAdvice = ((PExpensePayrollCategory)pc).PrintOnPayAdvice;
                    break;
                case (int)PayrollCategoryType.SuperDeductionsAfterTax:
                    showOnPayAdvice = ((PSuperannuationDeductionAfterTaxPayrollCategory)pc).PrintOnPayAdvice;
                    break;
                case (int)PayrollCategoryType.SuperDeductionsPreTax:
                    showOnPayAdvice = ((PSuperannuationDeductionBeforeTaxPayrollCategory)pc).PrintOnPayAdvice;
                    break;
                case (int)PayrollCategoryType.SuperannuationExpenses:
                    showOnPayAdvice = ((PSuperannuationExpensePayrollCategory)pc).PrintOnPayAdvice;
                    break;
            }
            return showOnPayAdvice;
        }
    }
}
