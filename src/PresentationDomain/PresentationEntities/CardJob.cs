/*
 * Links a job to the customer card given by CardId, carrying the job's id, identifier, name and
 * its header and active flags as plain settable values.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A job linked to a customer card.
    /// </summary>
    public class CardJob : ICardJob
    {
        public int JobId { get; set; }

        public string Identifier { get; set; }

        public string Name { get; set; }

        public bool IsHeader { get; set; }

        public bool IsActive { get; set; }

        public int CardId { get; set; }
    }
}
