using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Purchases
{
    /// <summary>
    /// The payables of a supplier spread over the ageing periods, with the open bills that make
    /// them up.
    /// </summary>
    [Serializable]
    public class RptPayablesAgeingSummary : IRptPayablesAgeingSummary
    {
        /// <summary>The supplier's card record.</summary>
        public int Id { get; set; }

        public int CardId { get; set; }

        public string CardName { get; set; }

        /// <summary>The supplier's card number.</summary>
        public string CardIdentifier { get; set; }

        /// <summary>Null for a supplier in the local currency.</summary>
        public int? ForeignCurrencyId { get; set; }

        public decimal TotalAmountDue { get; set; }

        public decimal Period1 { get; set; }

        public decimal Period2 { get; set; }

        public decimal Period3 { get; set; }

        /// <summary>The oldest period.</summary>
        public decimal Period4 { get; set; }

        /// <summary>The open bills of the supplier, oldest first.</summary>
        public IList<RptPayablesAgeingDetail> AgeingDetailLines { get; set; } = new List<RptPayablesAgeingDetail>();
    }
}
