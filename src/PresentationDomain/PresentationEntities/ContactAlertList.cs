using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A card whose contact log asks for it to be contacted again.
    /// </summary>
    public class ContactAlertList : IContactAlertList
    {
        public int CardId { get; set; }

        public string CardIdentifier { get; set; }

        public string Name { get; set; }

        public short CardType { get; set; }

        public DateTime? LastContactDate { get; set; }

        public DateTime RecontactDate { get; set; }

        public string Notes { get; set; }
    }
}
