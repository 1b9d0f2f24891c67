/*
 * Extends the PSchedule entity with the columns of a periodic schedule: frequency, recurrence,
 * repeat counts and several dates. Each setter returns early on an equal value; otherwise it
 * validates, raises PropertyChanging, stores, raises PropertyChanged with the name and calls
 * ForceDetectChanges. The date setters reject values outside the SqlDateTime range before anything
 * changes, and those columns are mapped to the SQL datetime type. Services, the type code and the
 * event helpers are inherited from PSchedule.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System.ComponentModel.DataAnnotations.Schema;

    [Serializable]
    public class PPeriodicSchedule : PSchedule
    {
        private short _Frequency;

        private DateTime? _LastDue;

        private DateTime _StartDate;

        private DateTime? _EndDate;

        private int _Recurrence;

        private int? _Times;

        private int? _RemainingTimes;

        private DateTime? _StartDate2;

        /// <summary>
        /// Lists the _Type values 2 and 3; the constructor gives new instances 2.
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PPeriodicSchedule_TypeIds = new List<int>{ 2, 3 };

        /// <summary>
        /// Sets the inherited _Type field directly, so no change events fire during construction.
        /// </summary>
        public PPeriodicSchedule()
        {
            _Type = 2;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so _Type is already 2 when the inherited
        /// loader fields are set.
        /// </summary>
        public PPeriodicSchedule(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
: this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Column("Frequency")]
        public short Frequency
        {
            // Stored as any short, with no range check beyond the type itself.
            get { return _Frequency; }
            set {
                if (_Frequency != value)
                {
                    this.SendPropertyChanging();
                    this._Frequency = value;
                    this.SendPropertyChanged("Frequency");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LastDue", TypeName = "datetime")]
        public DateTime? LastDue
        {
            get { return _LastDue; }
            set {
                // Null skips the range check and can be stored. A non-null value below
                // SqlDateTime.MinValue or above SqlDateTime.MaxValue, for example
                // DateTime.MinValue, throws a HuxleyDataException carrying the rejected value. In
                // that case the field and listeners stay untouched.
                if ((_LastDue != value))
                {
                    if (value != null)
                    {
                        if (value.Value < (DateTime)SqlDateTime.MinValue ||
                            value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(
                                ExceptionCodes.DALInvalidCastException,
                                "Invalid Date",
                                value);
                        }
                    }

                    this.SendPropertyChanging();
                    this._LastDue = value;
                    this.SendPropertyChanged("LastDue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("StartDate", TypeName = "datetime")]
        public DateTime StartDate
        {
            get { return _StartDate; }
            set {
                // StartDate is not nullable and starts at default(DateTime), which lies below
                // SqlDateTime.MinValue. The check runs only when a different value is assigned, so
                // any assigned value must fall inside the SQL range.
                if (_StartDate != value)
                {
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(
                            ExceptionCodes.DALInvalidCastException, "Invalid Date", value);
                    }

                    this.SendPropertyChanging();
                    this._StartDate = value;
                    this.SendPropertyChanged("StartDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("EndDate", TypeName = "datetime")]
        public DateTime? EndDate
        {
            get { return _EndDate; }
            set {
                // Same nullable range rule as LastDue.
                if ((_EndDate != value))
                {
                    if (value != null)
                    {
                        if (value.Value < (DateTime)SqlDateTime.MinValue ||
                            value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(
                                ExceptionCodes.DALInvalidCastException,
                                "Invalid Date",
                                value);
                        }
                    }

                    this.SendPropertyChanging();
                    this._EndDate = value;
                    this.SendPropertyChanged("EndDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Recurrence")]
        public int Recurrence
        {
            get { return _Recurrence; }
            set {
                if (_Recurrence != value)
                {
                    this.SendPropertyChanging();
                    this._Recurrence = value;
                    this.SendPropertyChanged("Recurrence");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Times")]
        public int? Times
        {
            get { return _Times; }
            set {
                // Nullable ints use lifted !=, so null to null is no change, while null to 0 is a
                // change and raises both events.
                if (_Times != value)
                {
                    this.SendPropertyChanging();
                    this._Times = value;
                    this.SendPropertyChanged("Times");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("RemainingTimes")]
        public int? RemainingTimes
        {
            get { return _RemainingTimes; }
            set {
                // Same lifted comparison as Times; the value is stored without any check.
                if (_RemainingTimes != value)
                {
                    this.SendPropertyChanging();
                    this._RemainingTimes = value;
                    this.SendPropertyChanged("RemainingTimes");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("StartDate2", TypeName = "datetime")]
        public DateTime? StartDate2
        {
            get { return _StartDate2; }
            set {
                // Same nullable range check as LastDue and EndDate.
                if ((_StartDate2 != value))
                {
                    if (value != null)
                    {
                        if (value.Value < (DateTime)SqlDateTime.MinValue ||
                            value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(
                                ExceptionCodes.DALInvalidCastException,
                                "Invalid Date",
                                value);
                        }
                    }

                    this.SendPropertyChanging();
                    this._StartDate2 = value;
                    this.SendPropertyChanged("StartDate2");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
}
