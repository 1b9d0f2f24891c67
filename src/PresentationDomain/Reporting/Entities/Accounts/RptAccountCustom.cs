/*
 * Holds an account's identity, type, place in the account tree and two optional amounts as
 * settable properties on a serializable class for a journal line on a report.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Accounts
{
    /// <summary>
    /// An account as a journal line shows it.
    /// </summary>
    [Serializable]
    public class RptAccountCustom : IRptAccountCustom
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public string AccountName { get; set; }

        public string AccountDescription { get; set; }

        public AccountType AccountType { get; set; }

        public SubAccountType SubType { get; set; }

        public bool IsHeader { get; set; }

        public int Level { get; set; }

        /// <summary>
        /// Nullable, so an account can be stored without a parent id.
        /// </summary>
        public int? ParentId { get; set; }

        public bool IsCredit { get; set; }

        /// <summary>
        /// Both amounts are nullable, so a line can leave either one empty rather than holding
        /// zero.
        /// </summary>
        public decimal? Amount01 { get; set; }

        public decimal? Amount02 { get; set; }
    }
}
