/*
 * Adds three mapped sub-period columns to the periodic schedule entity it derives from. Its
 * constructor marks instances with schedule type 3. Each setter skips unchanged values and
 * otherwise uses the base class's notification and ForceDetectChanges. The next-due date is
 * rejected before any event fires when it lies outside the range SQL Server's datetime type can
 * hold.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    #region PSubPeriodicSchedule
    [Serializable()]
    public class PSubPeriodicSchedule: PPeriodicSchedule
    {
        #region Extensibility Method Definitions
        #endregion
        public PSubPeriodicSchedule()
        {
            // Writes the inherited type field with 3, the same number held in
            // PSubPeriodicSchedule_TypeId. The constructor uses the literal, so changing the
            // static does not change new instances.
            _Type = 3;
        }

        public PSubPeriodicSchedule(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // These are the inherited service fields; the base's SetServices will keep them rather
            // than replace them.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        [NonSerialized()]
        public static int PSubPeriodicSchedule_TypeId = 3;

        [Mapped()]
        [Column("SubPeriodFrequency")]
        public int SubPeriodFrequency
        {
            get { return _SubPeriodFrequency; }
            set
            {
                // Frequency and period are plain ints with no range check; any value, including 0
                // or negatives, is stored.
                if (_SubPeriodFrequency != value)
                {
                    SendPropertyChanging();
                    _SubPeriodFrequency = value;
                    SendPropertyChanged("SubPeriodFrequency");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("SubPeriod")]
        public int SubPeriod
        {
            get { return _SubPeriod; }
            set
            {
                if (_SubPeriod != value)
                {
                    SendPropertyChanging();
                    _SubPeriod = value;
                    SendPropertyChanged("SubPeriod");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("SubPeriodNextDue", TypeName="datetime")]
        public Nullable<DateTime> SubPeriodNextDue
        {
            get { return _SubPeriodNextDue; }
            set
            {
                if (_SubPeriodNextDue != value)
                {
                    // A value outside the SqlDateTime range throws HuxleyDataException before
                    // SendPropertyChanging, so the old date stays and no listener is told.
                    if (value!=null)
                    {
                        // allow null dates through
                        // limit dates because of queries, checking that can't ask for dates out of range.
                        if(value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(ExceptionCodes.HxCoreValueTooLarge, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _SubPeriodNextDue = value;
                    SendPropertyChanged("SubPeriodNextDue");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        private int _SubPeriodFrequency;
        private int _SubPeriod;
        private Nullable<DateTime> _SubPeriodNextDue;
    }
    #endregion
}
