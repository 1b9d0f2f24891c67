/*
 * Serializable card record whose DisplayName is the person's two names for an individual and the
 * company name otherwise.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class TransactionsCard
    {
        public int CardId { get; set; }

        public string Name { get; set; }

        public string Name2 { get; set; }

        public string CompanyName { get; set; }

        public bool IsIndividual { get; set; }

        public string DisplayName
        {
            get
            {
                // Example: "Jo" and null give "Jo", because string concatenation treats null as
                // empty and Trim drops the trailing space.
                return this.IsIndividual ? (this.Name + " " + this.Name2).Trim() : this.CompanyName;
            }
        }
    }
}
