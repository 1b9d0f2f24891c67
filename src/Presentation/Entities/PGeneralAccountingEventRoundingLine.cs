/*
 * A general accounting event line subtype that adds no members of its own.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    [global::System.Serializable]
    public class PGeneralAccountingEventRoundingLine : PGeneralAccountingEventLine
    {
    }
}
