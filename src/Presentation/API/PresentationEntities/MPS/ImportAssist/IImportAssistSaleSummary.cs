namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.MPS.ImportAssist
{
    /// <summary>
    /// A sale that an import created.
    /// </summary>
    public interface IImportAssistSaleSummary
    {
    }
}
