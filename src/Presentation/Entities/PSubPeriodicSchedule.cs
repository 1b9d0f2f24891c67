/*
 * Extends PPeriodicSchedule with three more mapped columns for a sub-period: a frequency, a period
 * number and a nullable next-due time. The setters reuse the base class's SendPropertyChanging and
 * SendPropertyChanged, so change tracking works as it does for the inherited columns.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    [global::System.Serializable()]
    public class PSubPeriodicSchedule : PPeriodicSchedule
    {
        private int _SubPeriodFrequency;
        private int _SubPeriod;
        private global::System.Nullable<System.DateTime> _SubPeriodNextDue;
        public PSubPeriodicSchedule()
        {
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubPeriodFrequency", DbType="Int")]
        public int SubPeriodFrequency
        {
            get
            {
                return this._SubPeriodFrequency;
            }
            set
            {
                if ((this._SubPeriodFrequency != value))
                {
                    this.SendPropertyChanging();
                    this._SubPeriodFrequency = value;
                    this.SendPropertyChanged("SubPeriodFrequency");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubPeriod", DbType="Int")]
        public int SubPeriod
        {
            get
            {
                return this._SubPeriod;
            }
            set
            {
                if ((this._SubPeriod != value))
                {
                    this.SendPropertyChanging();
                    this._SubPeriod = value;
                    this.SendPropertyChanged("SubPeriod");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubPeriodNextDue", DbType="DateTime")]
        public global::System.Nullable<System.DateTime> SubPeriodNextDue
        {
            get
            {
                return this._SubPeriodNextDue;
            }
            set
            {
                // This is a lifted comparison on nullable DateTime, so null against null counts as
                // equal and the setter does nothing.
                if ((this._SubPeriodNextDue != value))
                {
                    // Null skips the check and is stored as is. A value outside the range
                    // SqlDateTime can hold is refused before any event fires. DateTime.MinValue,
                    // for instance, lies below SqlDateTime.MinValue, so it throws
                    // HuxleyDataException with the value attached.
                    if (value.HasValue)
                    {
                        if (value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DIDataTypeOutOfRange, "Invalid Date", new object[] {value});
                        }
                    }
                    this.SendPropertyChanging();
                    this._SubPeriodNextDue = value;
                    this.SendPropertyChanged("SubPeriodNextDue");
                }
            }
        }
    }
}
