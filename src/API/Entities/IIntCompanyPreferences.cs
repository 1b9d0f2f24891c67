namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The company preferences that the program reads internally.
    /// </summary>
    public interface IIntCompanyPreferences
    {
        /// <summary>Days back from the as-of date where the first ageing period ends.</summary>
        int DaysInFirstAgePeriod { get; }

        int DaysInSecondAgePeriod { get; }

        int DaysInThirdAgePeriod { get; }

        /// <summary>False ages by calendar month instead of by days.</summary>
        bool UseDailyAging { get; }
    }
}
