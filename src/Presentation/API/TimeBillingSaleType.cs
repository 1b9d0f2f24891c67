namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// What a line of a time billing sale charges for: an item or an activity.
    /// </summary>
    public enum TimeBillingSaleType
    {
        Items,
        TimeBilling
    }
}
