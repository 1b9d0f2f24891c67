using System;

namespace VALNEVIK.Huxley.API.Presentation.PresentationEntities
{
    /// <summary>
    /// An open transaction of a card, with its balance put into the age period it falls in.
    /// </summary>
    public interface IAgedItem
    {
        int Id { get; }

        int CardId { get; }

        DateTime DateOccurred { get; }

        DateTime DueDate { get; }

        decimal BalanceDue { get; }

        decimal BalanceDueForeign { get; }

        decimal Period1 { get; set; }

        decimal Period2 { get; set; }

        decimal Period3 { get; set; }

        decimal Period4 { get; set; }

        decimal Period1Foreign { get; set; }

        decimal Period2Foreign { get; set; }

        decimal Period3Foreign { get; set; }

        decimal Period4Foreign { get; set; }
    }
}
