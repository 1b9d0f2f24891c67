using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core
{
    /// <summary>
    /// The base of a service: it keeps the application that built it.
    /// </summary>
    public abstract class ServiceBase
    {
        protected ServiceBase(IApplication application)
        {
            Application = application;
        }

        public IApplication Application { get; private set; }
    }
}
