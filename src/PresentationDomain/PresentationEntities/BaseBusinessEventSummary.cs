using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The common part of a business event; BusinessDomainType is the event interface that its type stands for.
    /// </summary>
    public class BaseBusinessEventSummary : IBaseBusinessEventSummary
    {
        public int Id { get; set; }

        public int Type { get; set; }

        public Type BusinessDomainType { get; set; }

        public DateTime DateOccurred { get; set; }

        public string Description { get; set; }

        public string Memo { get; set; }

        public bool IsEditable { get; set; }

        public bool IsDeletable { get; set; }

        public int? ReversalBusinessEventId { get; set; }
    }
}
