namespace VALNEVIK.Huxley.API.Entities.TimeBilling
{
    /// <summary>
    /// The unit an activity is charged in (its UnitType column).
    /// </summary>
    public enum ActivityUnit
    {

    }
}
