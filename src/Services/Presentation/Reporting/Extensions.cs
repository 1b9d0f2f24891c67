/*
 * Copies general ledger detail rows from the report API's entity interface into presentation-layer
 * report objects, and reads amounts from a category register entry. GetAmount chooses which pair
 * of register columns (regular and 13th-period) matches the account type. It then passes that pair
 * to GetAccountTotal, which returns the regular amount, the 13th-period amount, or their sum,
 * depending on the 13-period option.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using System.Collections.Generic;

    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Categories;
    using VALNEVIK.Huxley.Presentation.Entities.EF;

    /// <summary>
    /// Provides extension methods used to manipulate reporting entities.
    /// </summary>
    internal static class Extensions
    {
        /// <summary>
        /// Converts the report entities to the ones required by the reports engine.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns>The list of reporting API objects.</returns>
        public static IEnumerable<IRptCategoriesGeneralLedgerDetail> ToReportEntities(this IEnumerable<global::VALNEVIK.Huxley.Report.API.Entities.IRptCategoriesGeneralLedgerDetail> source)
        {
            // The result is built into a list right away, so the source is enumerated exactly
            // once, when the method is called. An empty source gives an empty list, and a null
            // source throws as soon as the foreach starts.
            var result = new List<IRptCategoriesGeneralLedgerDetail>();

            // The full name tells the report API's interface apart from the presentation interface
            // of the same name, which the using directives import and which this method returns.
            foreach (global::VALNEVIK.Huxley.Report.API.Entities.IRptCategoriesGeneralLedgerDetail entity in source)
            {
                // Each property is copied one to one, with no conversion. A property added to both
                // interfaces is not carried across unless it is also assigned here.
                result.Add(new RptCategoriesGeneralLedgerDetail()
                    {
                        AccountId = entity.AccountId,
                        CategoryID = entity.CategoryID,
                        BeginningBalance = entity.BeginningBalance,
                        IsActive = entity.IsActive,
                        IsTrackingReimbursements = entity.IsTrackingReimbursements,
                        Is13Period = entity.Is13Period,
                        AccountName = entity.AccountName,
                        AccountType = entity.AccountType,
                        AccountIdentifier = entity.AccountIdentifier,
                        CategoryDescription = entity.CategoryDescription,
                        CategoryName = entity.CategoryName,
                        CategoryNumber = entity.CategoryNumber,
                        EventType = entity.EventType,
                        Identifier = entity.Identifier,
                        Source = entity.Source,
                        Date = entity.Date,
                        Memo = entity.Memo,
                        AllocationMemo = entity.AllocationMemo,
                        Debit = entity.Debit,
                        Credit = entity.Credit,
                        JobIdentifier = entity.JobIdentifier,
                        SubJobIdentifier = entity.SubJobIdentifier,
                        JobName = entity.JobName,
                        JobDescription = entity.JobDescription,
                        JobContact = entity.JobContact,
                        PercentageComplete = entity.PercentageComplete,
                        StartDate = entity.StartDate,
                        FinishDate = entity.FinishDate,
                        JobManager = entity.JobManager,
                        LinkedCustomer = entity.LinkedCustomer,
                        JobStatus = entity.JobStatus,
                        CardName = entity.CardName,
                        Currency = entity.Currency,
                        Description = entity.Description,
                        TaxCode = entity.TaxCode,
                        TaxAmount = entity.TaxAmount,
                        InvoicesOrPO = entity.InvoicesOrPO,
                        Terms = entity.Terms,
                        Comments = entity.Comments,
                        Salesman = entity.Salesman,
                        DueDate = entity.DueDate,
                        PromisedDate = entity.PromisedDate,
                        ReconciledDate = entity.ReconciledDate,
                        ForeignCurrencyId = entity.ForeignCurrencyId,
                        CurrencyType = entity.CurrencyType,
                        IsActiveState = entity.IsActiveState,
                        SessionDate = entity.SessionDate,
                        JournalType = entity.JournalType,
                        CardId = entity.CardId,
                        JobId = entity.JobId,
                        BusinessEventID = entity.BusinessEventID,
                        UserId = entity.UserId
                    });
            }

            // The returned list holds one new object per source row, in source order.
            return result;
        }

        /// <summary>
        /// Get Amount in PCategoryRegister Entity
        /// </summary>
        /// <param name="categoryRegisterEntry">PCategoryRegister entity</param>
        /// <param name="accountType">The account type</param>
        /// <param name="period13Option">The 13 period option e.g. All, This year, Next year</param>
        /// <returns>The amount for the account type and period option</returns>
        public static decimal GetAmount(this PCategoryRegister categoryRegisterEntry, AccountType accountType, Period13Options period13Option)
        {
            // Each account type maps to one pair of register columns, and only the total of that
            // pair is returned.
            switch (accountType)
            {
                case AccountType.Asset:
                    return GetAccountTotal(categoryRegisterEntry.Asset, categoryRegisterEntry.Asset13Period, period13Option);
                case AccountType.Liability:
                    return GetAccountTotal(categoryRegisterEntry.Liability, categoryRegisterEntry.Liability13Period, period13Option); 
                case AccountType.Equity:
                    return GetAccountTotal(categoryRegisterEntry.Equity, categoryRegisterEntry.Equity13Period, period13Option); 
                // Income and OtherIncome share the Income columns, so both types return the same
                // total for a given entry.
                case AccountType.Income:
                case AccountType.OtherIncome:
                    return GetAccountTotal(categoryRegisterEntry.Income, categoryRegisterEntry.Income13Period, period13Option);
                // Expense and OtherExpense share the Expense columns in the same way.
                case AccountType.Expense:
                case AccountType.OtherExpense:
                    return GetAccountTotal(categoryRegisterEntry.Expense, categoryRegisterEntry.Expense13Period, period13Option);
                case AccountType.CostOfSales:
                    return GetAccountTotal(categoryRegisterEntry.Cost, categoryRegisterEntry.Cost13Period, period13Option);
                // Any account type not listed above, such as an unmapped enum value, returns zero
                // instead of throwing.
                default:
                    return decimal.Zero;
            }
        }

        /// <summary>
        /// Combines a regular amount with its 13th-period amount according to the option. For
        /// example, with amount 100 and amount13Period 20, AllPeriods gives 100, This13Year gives
        /// 20, This12And13Year gives 120, and any other option gives 100.
        /// </summary>
        private static decimal GetAccountTotal(decimal amount, decimal amount13Period, Period13Options period13Option)
        {
            switch (period13Option)
            {
                case Period13Options.AllPeriods: return amount;
                case Period13Options.This13Year: return amount13Period;
                // This is the only case that adds both values, so it is the only one whose result
                // depends on both columns.
                case Period13Options.This12And13Year: return amount + amount13Period;
                // Unrecognised options fall back to the regular amount, which is the same result
                // as AllPeriods.
                default: return amount;
            }
        }
    }

}
