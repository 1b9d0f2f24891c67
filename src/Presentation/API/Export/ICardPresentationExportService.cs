using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of cards.
    /// </summary>
    public interface ICardPresentationExportService : IPresentationExportService<ICardDetail>
    {
    }
}
