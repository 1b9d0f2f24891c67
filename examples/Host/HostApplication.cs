using System;
using System.Linq;
using System.Reflection;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;

namespace Host
{
    /// <summary>
    /// Builds services of the Brivodex.Services.Presentation assembly: the class registered for a
    /// contract by its RegisterProfiledType attribute, made with the company file.
    /// </summary>
    public class HostApplication : IApplication
    {
        private static readonly Assembly ServicesAssembly = typeof(RegisterProfiledTypeAttribute).Assembly;

        public TService CreateService<TService>(ICompanyFile companyFile) where TService : class
        {
            return (TService)CreateService(typeof(TService), companyFile);
        }

        public object CreateService(Type contract, ICompanyFile companyFile)
        {
            var type = ServicesAssembly.GetTypes().FirstOrDefault(t => t.IsClass && !t.IsAbstract
                && t.GetCustomAttributes<RegisterProfiledTypeAttribute>().Any(a => a.Contract == contract));
            if (type == null)
            {
                throw new InvalidOperationException($"No service is registered for {contract.FullName}.");
            }

            return Activator.CreateInstance(type, companyFile);
        }

        /// <summary>The contract interface of the services assembly with the given simple name, or null.</summary>
        public Type FindContract(string name)
        {
            return ServicesAssembly.GetTypes().FirstOrDefault(t => t.IsInterface && t.Name == name);
        }
    }
}
