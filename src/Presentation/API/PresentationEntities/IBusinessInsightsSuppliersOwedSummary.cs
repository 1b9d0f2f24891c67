using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// One open purchase as the business insights show it: what is still owed to the supplier and
    /// when it falls due.
    /// </summary>
    public interface IBusinessInsightsSuppliersOwedSummary
    {
        /// <summary>The supplier's card record key.</summary>
        int SupplierDataRecordId { get; }

        string SupplierName { get; }

        /// <summary>The purchase's number.</summary>
        string InvoiceNumber { get; }

        /// <summary>The purchase's amount before tax; below zero for a credit.</summary>
        decimal CachedAmount { get; }

        DateTime DateOccurred { get; }

        DateTime DueDate { get; }

        /// <summary>The amount still owed on the purchase.</summary>
        decimal Balance { get; }

        /// <summary>Days past the due date.</summary>
        int OverdueDays { get; }
    }
}
