namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An item whose details can be copied to another item.
    /// </summary>
    public interface IItemCopyFromSummary
    {
        int Id { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        bool IsSold { get; }

        bool IsBought { get; }

        bool IsInventoried { get; }
    }
}
