namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The company preferences that the program reads internally.
    /// </summary>
    public interface IIntCompanyPreferences : ICompanyPreferences
    {
        /// <summary>Days back from the as-of date where the first ageing period ends.</summary>
        int DaysInFirstAgePeriod { get; }

        int DaysInSecondAgePeriod { get; }

        int DaysInThirdAgePeriod { get; }

        /// <summary>False ages by calendar month instead of by days.</summary>
        bool UseDailyAging { get; }

        /// <summary>0 names monthly ageing periods by month name, otherwise by month count.</summary>
        int IdentifyAgeByMonthNumber { get; }

        /// <summary>True where account identifiers are alphanumeric (kept as typed, hyphens included).</summary>
        bool UseAlphaAccountIdentifier { get; }

        /// <summary>True when reports show a payment's payee instead of its memo.</summary>
        bool DisplayPayee { get; }
    }
}
