using System;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An open transaction of a card, with its balance put into the age period it falls in.
    /// </summary>
    public class AgedItem : IAgedItem
    {
        public int Id { get; set; }

        public int CardId { get; set; }

        public DateTime DateOccurred { get; set; }

        public DateTime? DueDate { get; set; }

        public decimal BalanceDue { get; set; }

        public decimal? BalanceDueForeign { get; set; }

        public decimal Period1 { get; set; }

        public decimal Period2 { get; set; }

        public decimal Period3 { get; set; }

        public decimal Period4 { get; set; }

        public decimal? Period1Foreign { get; set; }

        public decimal? Period2Foreign { get; set; }

        public decimal? Period3Foreign { get; set; }

        public decimal? Period4Foreign { get; set; }
    }
}
