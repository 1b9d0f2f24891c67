namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// A card (customer, employee or supplier) of an activity slip, with its rates and custom values.
    /// </summary>
    public interface IRptCardDetails
    {
        string Name { get; }

        decimal BillingRate { get; }

        string CardID { get; }

        decimal CostPerHour { get; }

        string CustomFieldNo1 { get; }

        string CustomFieldNo2 { get; }

        string CustomFieldNo3 { get; }

        string CustomListNo1 { get; }

        string CustomListNo2 { get; }

        string CustomListNo3 { get; }

        string Identifier { get; }

        short CardType { get; }

        decimal HourlyRate { get; }

        decimal HoursInWeeklyPayPeriod { get; }

        int Id { get; }
    }
}
