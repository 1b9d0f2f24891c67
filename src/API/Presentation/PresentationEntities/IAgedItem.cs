using System;

namespace VALNEVIK.Huxley.API.Presentation.PresentationEntities
{
    /// <summary>
    /// An outstanding transaction whose balance is placed in one of four ageing periods.
    /// </summary>
    public interface IAgedItem
    {
        DateTime DateOccurred { get; }

        DateTime? DueDate { get; }

        decimal BalanceDue { get; }

        decimal? BalanceDueForeign { get; }

        decimal Period1 { get; set; }

        decimal Period2 { get; set; }

        decimal Period3 { get; set; }

        /// <summary>The oldest period.</summary>
        decimal Period4 { get; set; }

        decimal? Period1Foreign { get; set; }

        decimal? Period2Foreign { get; set; }

        decimal? Period3Foreign { get; set; }

        decimal? Period4Foreign { get; set; }
    }
}
