namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// The application that hosts the services: it builds a service for a contract over a
    /// company file.
    /// </summary>
    public interface IApplication
    {
        TService CreateService<TService>(ICompanyFile companyFile) where TService : class;
    }
}
