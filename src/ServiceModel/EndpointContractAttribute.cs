using System;

namespace VALNEVIK.Huxley.ServiceModel
{
    /// <summary>
    /// Names the contract under which a service class is offered as an endpoint.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class EndpointContractAttribute : Attribute
    {
        public EndpointContractAttribute(Type contract)
        {
            Contract = contract;
        }

        public Type Contract { get; private set; }
    }
}
