using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.MPS.ImportAssist;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.MPS.ImportAssist
{
    /// <summary>
    /// A sale that an import created. Two summaries are equal when they are the same kind of
    /// sale with the same record id.
    /// </summary>
    public class ImportAssistSaleSummary : IImportAssistSaleSummary
    {
        public int Id { get; set; }

        public string EventId { get; set; }

        public DateTime DateOccurred { get; set; }

        /// <summary>The total with tax.</summary>
        public decimal Amount { get; set; }

        public decimal BalanceDue { get; set; }

        public int? CardId { get; set; }

        public string CustomerName { get; set; }

        public int? CategoryId { get; set; }

        public string Memo { get; set; }

        public SaleRegisterType SaleType { get; set; }

        public SaleRegisterStatus Status { get; set; }

        /// <summary>
        /// Compares the total with what has been applied: more owing is PartiallyPaid, equal is
        /// FullyPaid and more applied is MemoAmountExceeded.
        /// </summary>
        public static SaleRegisterStatus GetInvoiceStatus(decimal amount, decimal appliedAmount)
        {
            if (amount > appliedAmount)
            {
                return SaleRegisterStatus.PartiallyPaid;
            }

            return amount == appliedAmount ? SaleRegisterStatus.FullyPaid : SaleRegisterStatus.MemoAmountExceeded;
        }

        public override bool Equals(object obj)
        {
            return obj is ImportAssistSaleSummary other && other.SaleType == SaleType && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(SaleType, Id);
        }
    }
}
