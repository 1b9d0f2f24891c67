/*
 * Maps one row of the AccountingProperties table to an object for Entity Framework Core, holding
 * fiscal period, rollover and audit values. Every setter follows one pattern: it compares the new
 * value with the stored one and, only when they differ, raises PropertyChanging with an empty
 * name, stores the value, raises PropertyChanged with the property name, and then asks the
 * attached change-detection service to run. Date setters first check the SQL Server datetime range
 * and throw before any event fires. The lazy loader, load invoker and change detector come from
 * the two-argument constructor or SetServices and are dropped by ClearServices. While no detector
 * is attached, setters still raise both events but trigger no change detection.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.CompilerServices;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;

    ///<summary>Flat presentation table representing the Accounting Properties</summary>
    [Serializable]
    [Table("AccountingProperties")]
    public class PFAccountingProperties : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Fields

        /// <summary>
        /// Primary key value. RealId also reads it, and ResetEntityId zeroes it directly, so that
        /// path raises no events.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Marked with Timestamp, so Entity Framework treats it as the row's concurrency token.
        /// </summary>
        private byte[] _ChangeCtr;
        private DateTime _ConvertDate;
        private int _LastFiscalMonth;
        private int _CurrentFiscalYear;
        private int _NumberPeriods;
        private DateTime? _LastRolloverDate;
        private int? _PreviousLastFiscalMonth;
        private int? _PreviousFiscalYear;
        private DateTime? _RolloverReversalDate;
        private Guid? _UID;
        private DateTime _LastModified;

        #endregion

        #region Navigator Fields

        /// <summary>
        /// None of the three services survives binary serialization, so a deserialized instance has
        /// them all null until SetServices fills them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Constructors

        public PFAccountingProperties()
        {
        }

        /// <summary>
        /// Sets only the loader and invoker. _ForceDetectChanges stays null, so setters skip change
        /// detection until SetServices supplies a detector.
        /// </summary>
        public PFAccountingProperties(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #endregion

        #region Public Properties

        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }

            set
            {
                // Assigning the current value returns here, with no events and no change
                // detection.
                if (this._RecordID != value)
                {
                    // Changing fires before the field is written and Changed after it, so
                    // listeners see the old value first and then the new one.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }

            set
            {
                // For arrays, != compares references. A different array with identical bytes still
                // counts as a change and raises both events.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ConvertDate", TypeName = "datetime")]
        public DateTime ConvertDate
        {
            get
            {
                return this._ConvertDate;
            }

            set
            {
                if (this._ConvertDate != value)
                {
                    // The accepted range is SqlDateTime's, 1753-01-01 through 9999-12-31
                    // 23:59:59.997. A new instance holds DateTime.MinValue (0001-01-01). Assigning
                    // that same value is skipped by the equality guard, while assigning 1700-01-01
                    // throws here.
                    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        // Throwing before SendPropertyChanging leaves the field unchanged and
                        // listeners uninformed when a date is rejected.
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HDATE_CheckSQLDbDateRange, "Invalid Date", value);
                    }

                    this.SendPropertyChanging();
                    this._ConvertDate = value;
                    this.SendPropertyChanged("ConvertDate");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LastFiscalMonth")]
        public int LastFiscalMonth
        {
            get
            {
                return this._LastFiscalMonth;
            }

            set
            {
                if (this._LastFiscalMonth != value)
                {
                    this.SendPropertyChanging();
                    this._LastFiscalMonth = value;
                    this.SendPropertyChanged("LastFiscalMonth");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CurrentFiscalYear")]
        public int CurrentFiscalYear
        {
            get
            {
                return this._CurrentFiscalYear;
            }

            set
            {
                if (this._CurrentFiscalYear != value)
                {
                    this.SendPropertyChanging();
                    this._CurrentFiscalYear = value;
                    this.SendPropertyChanged("CurrentFiscalYear");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("NumberPeriods")]
        public int NumberPeriods
        {
            get
            {
                return this._NumberPeriods;
            }

            set
            {
                if (this._NumberPeriods != value)
                {
                    this.SendPropertyChanging();
                    this._NumberPeriods = value;
                    this.SendPropertyChanged("NumberPeriods");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LastRolloverDate", TypeName = "datetime")]
        public DateTime? LastRolloverDate
        {
            get
            {
                return this._LastRolloverDate;
            }

            set
            {
                if (this._LastRolloverDate != value)
                {
                    // A null value skips the range test, so the date can always be cleared. Only a
                    // non-null value outside the SqlDateTime range throws.
                    if (value != null && (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HDATE_CheckSQLDbDateRange, "Invalid Date", value);
                    }

                    this.SendPropertyChanging();
                    this._LastRolloverDate = value;
                    this.SendPropertyChanged("LastRolloverDate");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PreviousLastFiscalMonth")]
        public int? PreviousLastFiscalMonth
        {
            get
            {
                return this._PreviousLastFiscalMonth;
            }

            set
            {
                // Comparison of int? is lifted, so null and 0 count as different. Moving from null
                // to 0 raises both events.
                if (this._PreviousLastFiscalMonth != value)
                {
                    this.SendPropertyChanging();
                    this._PreviousLastFiscalMonth = value;
                    this.SendPropertyChanged("PreviousLastFiscalMonth");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PreviousFiscalYear")]
        public int? PreviousFiscalYear
        {
            get
            {
                return this._PreviousFiscalYear;
            }

            set
            {
                if (this._PreviousFiscalYear != value)
                {
                    this.SendPropertyChanging();
                    this._PreviousFiscalYear = value;
                    this.SendPropertyChanged("PreviousFiscalYear");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("RolloverReversalDate", TypeName = "datetime")]
        public DateTime? RolloverReversalDate
        {
            get
            {
                return this._RolloverReversalDate;
            }

            set
            {
                if (this._RolloverReversalDate != value)
                {
                    // Same rule as LastRolloverDate: null is accepted and only an out-of-range
                    // non-null date throws.
                    if (value != null && (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HDATE_CheckSQLDbDateRange, "Invalid Date", value);
                    }

                    this.SendPropertyChanging();
                    this._RolloverReversalDate = value;
                    this.SendPropertyChanged("RolloverReversalDate");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get
            {
                return this._UID;
            }

            set
            {
                // Guid? compares by value, so assigning an equal Guid, or null when the field is
                // already null, changes nothing.
                if (this._UID != value)
                {
                    this.SendPropertyChanging();
                    this._UID = value;
                    this.SendPropertyChanged("UID");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }

            set
            {
                if (this._LastModified != value)
                {
                    // Unlike the nullable dates, there is no null case here, so every assigned
                    // value that differs from the stored one must fall in the SqlDateTime range.
                    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HDATE_CheckSQLDbDateRange, "Invalid Date", value);
                    }

                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Public IEntityServices Properties

        /// <summary>
        /// Reads the field rather than the RecordID property. It returns 0 after ResetEntityId and
        /// for an instance whose key was never set.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }

        #endregion

        #region NotifyProperty Events

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// raised by every instance of this class. Handlers therefore cannot tell which property is
        /// about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        protected virtual void SendPropertyChanging()
        {
            // The event is read once for the null test and again for the call, with no local copy
            // in between.
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                // Unlike the changing event, a new args object carrying the specific property name
                // is built on each call.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IEntityServices Services

        /// <summary>
        /// Fills only the slots that are still null, and invokes a factory only for a missing
        /// service. A loader or invoker passed to the constructor is kept, and repeat calls never
        /// replace existing services. If a slot is empty and its factory is null, invoking it
        /// throws.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }

            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }

            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Afterwards setters keep raising both events, but ForceDetectChanges becomes a no-op
        /// until SetServices attaches new services.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Called by every setter after PropertyChanged. With no detector attached, it returns
        /// silently.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, bypassing the RecordID setter. No events fire and no change
        /// detection is requested.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }

        #endregion
    }
}
