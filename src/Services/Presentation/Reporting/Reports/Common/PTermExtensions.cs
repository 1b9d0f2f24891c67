/*
 * Maps a flat payment-terms record onto the report entity RptTerm, one field at a time.
 */
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Common;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
    internal static class PTermExtensions
    {
        internal static RptTerm ToRptTerm(this PFTerm term)
        {
            // A null term throws a NullReferenceException on the first member read. PaymentType is
            // cast through int, so it relies on the two enums sharing numeric values.
            return new RptTerm
            {
                Id = term.RecordID,
                PaymentType = (Huxley.API.ValueObjects.TermsPaymentType)(int)term.PaymentType,
                DiscountForEarlyPayment = term.DiscountForEarlyPayment,
                NumberOfDaysForDiscount = term.NumberOfDaysForDiscount,
                NumberOfDaysForBalanceDue = term.NumberOfDaysForBalanceDue,
                ChargeForLatePayment = term.ChargeForLatePayment
            };
        }
    }
}
