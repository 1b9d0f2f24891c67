/*
 * Carries one account row for pick lists as plain settable properties, with balances in both home
 * and foreign amounts.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// An account as a pick list shows it.
    /// </summary>
    public class AccountLookup : IAccountLookup
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public string AccountName { get; set; }

        /// <summary>
        /// Kept as the raw stored short rather than an enum, so callers do their own conversion;
        /// SubTypeSQLValue is held the same way.
        /// </summary>
        public short AccountTypeSQLValue { get; set; }

        public short SubTypeSQLValue { get; set; }

        public bool IsHeader { get; set; }

        public bool IsPostable { get; set; }

        public bool IsSystem { get; set; }

        public bool IsImmutable { get; set; }

        public bool IsVisible { get; set; }

        public decimal CurrentBalance { get; set; }

        public decimal CurrentBalanceForeign { get; set; }

        public decimal OpeningBalance { get; set; }

        public int? ForeignCurrencyId { get; set; }

        /// <summary>
        /// The getter hands back the same array, so changing its bytes changes them for every
        /// holder of the reference.
        /// </summary>
        public byte[] ChangeCtr { get; set; }
    }
}
