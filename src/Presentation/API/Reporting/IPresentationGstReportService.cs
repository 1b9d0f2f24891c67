using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;

namespace VALNEVIK.Huxley.Presentation.API.Reporting
{
    /// <summary>
    /// Reads the GST reports of a company file: summaries and details on an accrual or a cash basis, adjustment notes and the adjustments of 12.5% tax.
    /// </summary>
    public interface IPresentationGstReportService
    {
        /// <summary>The GST of each tax code (of the list; all when it is empty) for the sales and purchases dated in the range.</summary>
        IEnumerable<IRptGSTSummary> GetGstSummaryAccrual(DateTime fromDate, DateTime toDate, Period13Options p13Option, IEnumerable<int> taxCodeList);

        /// <summary>The GST of each tax code for the payments made and received in the range.</summary>
        IEnumerable<IRptGSTSummary> GetGstSummaryCash(DateTime fromDate, DateTime toDate, Period13Options p13Option, IEnumerable<int> taxCodeList);

        IEnumerable<IRptGSTDetail> GetGstDetailAccrual(DateTime fromDate, DateTime toDate, Period13Options p13Option, IEnumerable<int> taxCodeList);

        IEnumerable<IRptGSTDetail> GetGstDetailCash(DateTime fromDate, DateTime toDate, Period13Options p13Option, IEnumerable<int> taxCodeList);

        /// <summary>The credit notes given to customers and the debit notes received from suppliers in the range.</summary>
        IEnumerable<IRptGstDetailDebitNotesAndCreditNotes> GetGstDetailDebitNotesAndCreditNotes(DateTime fromDate, DateTime toDate, Period13Options p13Option);

        /// <summary>The recorded and recalculated tax of the sales (isSale) or purchases paid in the range.</summary>
        IEnumerable<IRptGSTAdjustment> GetGstAdjustment(DateTime fromDate, DateTime toDate, Period13Options p13Option, bool isSale);
    }
}
