using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The total balance of the accounts of one sub-type.
    /// </summary>
    public interface IBusinessInsightsAccountGraphByTypeSummary
    {
        SubAccountType Type { get; }

        decimal Value { get; }
    }
}
