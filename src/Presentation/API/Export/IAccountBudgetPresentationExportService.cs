using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of account budgets.
    /// </summary>
    public interface IAccountBudgetPresentationExportService : IPresentationExportService<IAccountBudgetDetails>
    {
    }
}
