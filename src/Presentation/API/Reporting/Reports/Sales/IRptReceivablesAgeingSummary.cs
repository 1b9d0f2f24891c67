using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The receivables of a customer spread over the ageing periods.
    /// </summary>
    public interface IRptReceivablesAgeingSummary
    {
        int Id { get; }

        string CardName { get; }

        string Identifiers { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        /// <summary>Null for a customer in the local currency.</summary>
        int? ForeignCurrencyId { get; }

        IAmount TotalAmountDue { get; }

        /// <summary>Payments of the customer that no sale has taken up.</summary>
        IAmount ExtraPaymentAmount { get; }

        IAmount ExtraPaymentTaxAmount { get; }

        IAmount AccountBalance { get; }

        IEnumerable<IRptAgeingDetailInvoiceLines> AgeingDetailInvoiceLines { get; }
    }
}
