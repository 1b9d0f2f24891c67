using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A transaction of a tax code on the tax information reconciliation report.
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
