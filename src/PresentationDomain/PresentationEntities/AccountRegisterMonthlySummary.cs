/*
 * Holds one account's total for one month of one year. The account, year, month and balance-sheet
 * flag are read-only and fixed by the constructor, while Value stays writable so it can be filled
 * in afterwards.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// One account's figure for one month of the account register (or period 13).
    /// </summary>
    public class AccountRegisterMonthlySummary : IAccountRegisterMonthlySummary
    {
        public AccountRegisterMonthlySummary(int accountId, int year, PAccountRegisterMonthsOfYear month, bool isBalanceSheet)
        {
            AccountId = accountId;
            Year = year;
            Month = month;
            IsBalanceSheet = isBalanceSheet;
        }

        public int AccountId { get; }

        public int Year { get; }

        public PAccountRegisterMonthsOfYear Month { get; }

        public bool IsBalanceSheet { get; }

        /// <summary>
        /// Starts at zero until a caller sets it, so an unfilled summary reports 0 rather than no
        /// value.
        /// </summary>
        public decimal Value { get; set; }
    }
}
