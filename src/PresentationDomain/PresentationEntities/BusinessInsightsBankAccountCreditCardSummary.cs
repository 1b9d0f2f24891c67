/*
 * Carries one bank or credit card account's name, number, sub-type and current balance as plain
 * settable properties with no logic.
 */
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A bank or credit card account with its balance.
    /// </summary>
    public class BusinessInsightsBankAccountCreditCardSummary : IBusinessInsightsBankAccountCreditCardSummary
    {
        /// <summary>
        /// Unlike the accounts-by-type summary, this one also carries the numeric AccountId.
        /// </summary>
        public int AccountId { get; set; }

        public string AccountNumber { get; set; }

        public string AccountName { get; set; }

        public SubAccountType Type { get; set; }

        public decimal CurrentBalance { get; set; }
    }
}
