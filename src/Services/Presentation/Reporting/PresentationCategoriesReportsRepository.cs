namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public class PresentationCategoriesReportsRepository
    {
    }
}
