using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An item whose details can be copied to another item.
    /// </summary>
    public class ItemCopyFromSummary : IItemCopyFromSummary
    {
        public int Id { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public bool IsSold { get; set; }

        public bool IsBought { get; set; }

        public bool IsInventoried { get; set; }
    }
}
