namespace VALNEVIK.Huxley.API.Entities.TimeBilling
{
    /// <summary>
    /// The unit that an activity is charged in, as stored in Activity.UnitType.
    /// </summary>
    public enum ActivityUnit
    {
        Hours = 0
    }
}
