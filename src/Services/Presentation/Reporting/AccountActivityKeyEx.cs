/*
 * Builds string keys that identify an account's activity in one period of a year. The constructor
 * stores the three parts and computes the full key and the year-period key once, so Key and
 * YPeriod match the properties for the object's life.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public class AccountActivityKeyEx
    {
        private readonly string _Key;
        private readonly string _YPeriod;

        public AccountActivityKeyEx(
            int accountRecordId,
            int yearIndex,
            int period)
        {
            AccountRecordId = accountRecordId;
            YearIndex = yearIndex;
            Period = period;

            _Key = MakeKey(accountRecordId, yearIndex, period);
            _YPeriod = MakeYPeriod(yearIndex, period);
        }

        public int AccountRecordId { get; private set; }

        public int YearIndex { get; private set; }

        public int Period { get; private set; }

        public bool IsP13 => Period == 13;

        public string Key => _Key;

        public string YPeriod => _YPeriod;

        public static string MakeKey(
            int accountRecordId,
            int yearIndex,
            int period)
        {
            // The account id is put in front of the year-period text, so MakeKey(42, 3, 7) gives
            // "42_3_07".
            return accountRecordId.ToString() + "_" + MakeYPeriod(yearIndex, period);
        }

        public static string MakeYPeriod(
            int yearIndex,
            int period)
        {
            // The period is zero-padded to at least two digits: 7 becomes "07", and 13 stays "13".
            return yearIndex.ToString() + "_" + period.ToString("00");
        }
    }
}
