/*
 * Plain data holder that pairs a card record id with a string value and a list index.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public class CardCustomListValueCache
    {
        public int CardRecordId { get; set; }
        public string Value { get; set; }
        public int ListIndex { get; set; }
    }
}
