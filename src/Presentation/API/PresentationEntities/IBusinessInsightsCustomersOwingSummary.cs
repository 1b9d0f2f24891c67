using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// One open sale as the business insights show it: what the customer still owes and when it
    /// falls due.
    /// </summary>
    public interface IBusinessInsightsCustomersOwingSummary
    {
        /// <summary>The customer's card record key.</summary>
        int CustomerDataRecordId { get; }

        string CustomerName { get; }

        /// <summary>Null for a sale in the local currency.</summary>
        int? ForeignCurrencyId { get; }

        /// <summary>The sale's number.</summary>
        string InvoiceNumber { get; }

        /// <summary>The sale's amount before tax; below zero for a credit.</summary>
        decimal CachedAmount { get; }

        DateTime DateOccurred { get; }

        DateTime DueDate { get; }

        /// <summary>The amount still owed on the sale.</summary>
        decimal Balance { get; }

        /// <summary>Days past the due date.</summary>
        int OverdueDays { get; }
    }
}
