using System;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory
{
    /// <summary>
    /// One movement of an item in the items register report: the transaction, item, job and location it belongs to.
    /// </summary>
    [Serializable]
    public class RptItemsRegisterDetail
    {
        public int BusinessEventId { get; set; }

        public int ItemId { get; set; }

        public int? JobId { get; set; }

        public int? LocationId { get; set; }
    }
}
