using System;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// An open transaction of a card: when its balance falls due, and the balance.
    /// </summary>
    public class OpenPurchaseList
    {
        public DateTime DueDate { get; set; }

        public decimal BalanceDue { get; set; }
    }
}
