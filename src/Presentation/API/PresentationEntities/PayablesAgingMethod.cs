namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// How the business insights age what is owed to suppliers.
    /// </summary>
    public enum PayablesAgingMethod
    {
        /// <summary>By the due date that the bill's own terms give.</summary>
        InvoiceBased,

        /// <summary>By the due date of each purchase.</summary>
        DueDate,

        /// <summary>By the date of the purchase, the order in which bills came to be settled, not by terms.</summary>
        GroupBySettlementPriority
    }
}
