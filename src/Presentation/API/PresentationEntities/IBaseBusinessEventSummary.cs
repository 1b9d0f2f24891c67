using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The common part of a business event.
    /// </summary>
    public interface IBaseBusinessEventSummary
    {
        Type BusinessDomainType { get; }
    }
}
