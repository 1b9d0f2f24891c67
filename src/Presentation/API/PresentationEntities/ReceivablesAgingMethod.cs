namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// How the business insights age what customers owe.
    /// </summary>
    public enum ReceivablesAgingMethod
    {
        /// <summary>By the due date that the invoice's own terms give.</summary>
        InvoiceBased,

        /// <summary>By the due date of each sale.</summary>
        DueDate,

        /// <summary>By the date of the sale (the customer's order date), not by terms.</summary>
        CustomerPO
    }
}
