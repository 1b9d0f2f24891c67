/*
 * Plain data holder that pairs a card record id with a string value and a field index.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public class CardCustomFieldValueCache
    {
        public int CardRecordId { get; set; }
        public string Value { get; set; }
        public int FieldIndex { get; set; }
    }
}
