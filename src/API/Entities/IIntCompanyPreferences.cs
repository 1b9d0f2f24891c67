namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The company preferences that the ageing of open transactions reads.
    /// </summary>
    public interface IIntCompanyPreferences : ICompanyPreferences
    {
        int DaysInFirstAgePeriod { get; }

        int DaysInSecondAgePeriod { get; }

        int DaysInThirdAgePeriod { get; }

        bool UseDailyAging { get; }
    }
}
