/*
 * Carries a completed New Zealand GST return as read-only values: the company's details, the
 * accounting basis, the return period with its due date, and the amounts of boxes 5 to 16.
 * IsRefund and IsToPay are separate flags, so a reader should check each one rather than treat one
 * as the negation of the other.
 */
using System;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// The New Zealand GST return: the company, the period and the boxes of the return.
    /// </summary>
    public interface IRptNZGSTReturnForm
    {
        NZGSTAccountingBasis ReportingBasis { get; }

        string CompanyName { get; }

        string CompanyAddress { get; }

        string CompanyPhone { get; }

        string CompanyGSTRegistrationNumber { get; }

        DateTime FromDate { get; }

        DateTime ToDate { get; }

        DateTime DueDate { get; }

        decimal Box5 { get; }

        decimal Box6 { get; }

        decimal Box7 { get; }

        decimal Box8 { get; }

        decimal Box9 { get; }

        decimal Box10 { get; }

        decimal Box11 { get; }

        decimal Box12 { get; }

        decimal Box13 { get; }

        decimal Box14 { get; }

        decimal Box15 { get; }

        bool IsRefund { get; }

        bool IsToPay { get; }

        decimal Box16 { get; }

        int Id { get; }
    }
}
