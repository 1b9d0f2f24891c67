namespace VALNEVIK.Huxley.PresentationDomain.Reporting
{
    /// <summary>
    /// A tag of a card: the card's id and the tag's text.
    /// </summary>
    public class CardTag<TCardId, TTag>
    {
        public TCardId CardId { get; set; }

        public TTag TagDesc { get; set; }
    }
}
