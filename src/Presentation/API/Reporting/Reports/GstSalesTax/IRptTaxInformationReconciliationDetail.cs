using System;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A business event behind a line of the tax reconciliation.
    /// </summary>
    public interface IRptTaxInformationReconciliationDetail : IRptTaxInformationReconciliation
    {
        DateTime DateOccurred { get; }

        bool DateOccurredIs13Period { get; }

        string CardName { get; }

        string TransactionReferenceCode { get; }

        string Memo { get; }

        string ReferenceForCard { get; }

        BusinessEventType EventType { get; }
    }
}
