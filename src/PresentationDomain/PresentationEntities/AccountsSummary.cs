/*
 * Carries one account's display data through two interfaces, so a single instance serves both
 * views. Every member is a settable auto-property with no checks, so whoever builds it must keep
 * the fields consistent.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An account as the account lists and the account setup wizard show it.
    /// </summary>
    public class AccountsSummary : IAccountsSummary, IAccountWizardSummary
    {
        public int Id { get; set; }

        /// <summary>
        /// Nullable, so an account can carry no parent id at all; unset it stays null.
        /// </summary>
        public int? ParentId { get; set; }

        public string Identifier { get; set; }

        public string AccountName { get; set; }

        /// <summary>
        /// SubType and AcctType are typed enums here, not raw numbers, so callers compare against
        /// named values.
        /// </summary>
        public SubAccountType SubType { get; set; }

        public AccountType AcctType { get; set; }

        public bool IsForeignCurrency { get; set; }

        public bool IsHeaderAccount { get; set; }

        public string TaxCode { get; set; }

        public bool IsInactiveAccount { get; set; }

        public int Level { get; set; }

        public bool IsLinked { get; set; }

        /// <summary>
        /// Stays null unless a date is assigned, which tells a never-set date apart from any real
        /// one.
        /// </summary>
        public DateTime? LastReconcileDate { get; set; }

        public decimal CurrentYearOpeningBalance { get; set; }

        /// <summary>
        /// CurrentBalance and CurrentYearOpeningBalance are independent values; neither is derived
        /// from the other here.
        /// </summary>
        public decimal CurrentBalance { get; set; }
    }
}
