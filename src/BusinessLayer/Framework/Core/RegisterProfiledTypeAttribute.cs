using System;
using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Core
{
    /// <summary>
    /// Registers a class as the implementation of a contract, for the given product and region
    /// (every product and region when left out); the application finds services by it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class RegisterProfiledTypeAttribute : Attribute
    {
        public RegisterProfiledTypeAttribute(Type contract, ProductCode product = ProductCode.All, ComplianceRegion region = ComplianceRegion.All)
        {
            Contract = contract;
            Product = product;
            Region = region;
        }

        public Type Contract { get; private set; }

        public ProductCode Product { get; private set; }

        public ComplianceRegion Region { get; private set; }
    }
}
