/*
 * A serializable bag of card values for time-billing reports, covering name, rates, cost per hour,
 * pay-period hours, card type and three custom fields and lists. The values are plain settable
 * properties.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling
{
    [Serializable]
    public class RptCardDetails : IRptCardDetails
    {
        #region IRptCardDetails Implementation
        public string Name { get; set; }
        public decimal BillingRate { get; set; }
        public string CardID { get; set; }
        public decimal CostPerHour { get; set; }
        public string CustomFieldNo1 { get; set; }
        public string CustomFieldNo2 { get; set; }
        public string CustomFieldNo3 { get; set; }
        public string CustomListNo1 { get; set; }
        public string CustomListNo2 { get; set; }
        public string CustomListNo3 { get; set; }
        public string Identifier { get; set; }
        /// <summary>
        /// A short code whose meaning is set by the code that fills the row.
        /// </summary>
        public short CardType { get; set; }
        public decimal HourlyRate { get; set; }
        public decimal HoursInWeeklyPayPeriod { get; set; }
        public int Id { get; set; }

        #endregion
    }
}
