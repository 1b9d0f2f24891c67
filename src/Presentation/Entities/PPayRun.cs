/*
 * Maps a PayRun row for LINQ to SQL: the pay date and pay period, the standard and
 * leave-in-advance periods, and links to a card and an employee filter. Each column setter does
 * nothing when the value is unchanged. Otherwise it validates where needed, calls the OnXChanging
 * partial hook, raises PropertyChanging, stores the field, raises PropertyChanged and calls the
 * OnXChanged hook. Date setters reject values outside the SQL Server datetime range, and decimal
 * setters reject values that do not fit Decimal(19,6); both failures are raised as
 * HuxleyDataException. Two parent references and three child collections are kept consistent on
 * both sides through the association setters and the attach and detach callbacks.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using VALNEVIK.Huxley.API;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;

    [Serializable]
    [Table(Name="PayRun")]
    public partial class PPayRun : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _RecordID;
        private System.Data.Linq.Binary _ChangeCtr;
        private System.DateTime _PayDate;
        private System.DateTime _PayPeriodStart;
        private System.DateTime _PayPeriodEnd;
        private decimal _StandardPayPeriod;
        private decimal _LeaveInAdvancePeriod;
        /// <summary>
        /// Foreign key behind the Card association; null means the run has no card.
        /// </summary>
        private System.Nullable<int> _EmployeeId;
        private bool _PayLeaveInAdvance;
        /// <summary>
        /// Foreign key behind the ProcessPayrollEmployeeFilter association; null means no filter is
        /// linked.
        /// </summary>
        private System.Nullable<int> _ProcessPayrollEmployeeFilterId;
        private EntityRef<PCard> _Card;
        private EntityRef<PProcessPayrollEmployeeFilter> _ProcessPayrollEmployeeFilter;
        private EntitySet<PEmployeePaymentTemplate> _EmployeePaymentTemplate;
        private EntitySet<PPayrollSettings> _PayrollSettings;
        private EntitySet<PPayRunTimesheetSelection> _PayRunTimesheetSelection;
        /// <summary>
        /// The handler fields are NonSerialized, so subscribers are not carried along when the
        /// entity is serialized. After deserialization both fields are null, and nothing is
        /// notified until a listener subscribes again.
        /// </summary>
        [NonSerialized()]
        private PropertyChangingEventHandler PropertyChangingEvent;
        [NonSerialized()]
        private PropertyChangedEventHandler PropertyChangedEvent;
        /// <summary>
        /// A single shared args instance with an empty property name. PropertyChanging listeners
        /// learn that something on this entity is about to change, but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        public PPayRun()
        {
            this._Card = default(EntityRef<PCard>);
            this._ProcessPayrollEmployeeFilter = default(EntityRef<PProcessPayrollEmployeeFilter>);
            // Each EntitySet is given attach and detach callbacks. Adding a child sets its PayRun
            // to this run, and removing one clears it, so both sides of the relation stay in step.
            this._EmployeePaymentTemplate = new EntitySet<PEmployeePaymentTemplate>(new Action<PEmployeePaymentTemplate>(this.attach_EmployeePaymentTemplate), new Action<PEmployeePaymentTemplate>(this.detach_EmployeePaymentTemplate));
            this._PayrollSettings = new EntitySet<PPayrollSettings>(new Action<PPayrollSettings>(this.attach_PayrollSettings), new Action<PPayrollSettings>(this.detach_PayrollSettings));
            this._PayRunTimesheetSelection = new EntitySet<PPayRunTimesheetSelection>(new Action<PPayRunTimesheetSelection>(this.attach_PayRunTimesheetSelection), new Action<PPayRunTimesheetSelection>(this.detach_PayRunTimesheetSelection));
        }

        /// <summary>
        /// Identity key generated by the database. AutoSync OnInsert reads the new value back after
        /// an insert, so a new instance holds 0 until then.
        /// </summary>
        [Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                if ((this._RecordID != value))
                {
                    // Order matters: PropertyChanging is raised before the field changes, so a
                    // listening change tracker can still capture the old value.
                    this.OnRecordIDChanging(value);
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    this.OnRecordIDChanged();
                }
            }
        }
        #region Partial Methods
        /// <summary>
        /// Optional partial hooks; without an implementation elsewhere, these calls do nothing.
        /// </summary>
        partial void OnRecordIDChanging(System.Int32 value);
        partial void OnRecordIDChanged();
        #endregion

        /// <summary>
        /// A rowversion column marked IsVersion, which LINQ to SQL uses for its optimistic
        /// concurrency check; the other columns therefore use UpdateCheck.Never. AutoSync Always
        /// refreshes the value after every insert and update.
        /// </summary>
        [Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
        public Binary ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Binary's inequality operator compares contents, so assigning equal version bytes
                // raises no events.
                if ((this._ChangeCtr != value))
                {
                    this.OnChangeCtrChanging(value);
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    this.OnChangeCtrChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnChangeCtrChanging(Binary value);
        partial void OnChangeCtrChanged();
        #endregion

        [Column(Storage="_PayDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime PayDate
        {
            get
            {
                return this._PayDate;
            }
            set
            {
                if ((this._PayDate != value))
                {
                    // Reached only when the value changes. SqlDateTime spans 1753-01-01 to
                    // 9999-12-31 23:59:59.997, so a default DateTime (0001-01-01) is rejected here
                    // with a HuxleyDataException carrying the input date.
                    if (value < ((DateTime)SqlDateTime.MinValue) || value > ((DateTime)SqlDateTime.MaxValue))
                    {
                        var inputDate = value;
                        var ex = new HuxleyDataException(ExceptionCodes.Uncategorised, "Invalid Date", inputDate);
                        throw ex;
                    }

                    this.OnPayDateChanging(value);
                    this.SendPropertyChanging();
                    this._PayDate = value;
                    this.SendPropertyChanged("PayDate");
                    this.OnPayDateChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnPayDateChanging(System.DateTime value);
        partial void OnPayDateChanged();
        #endregion

        [Column(Storage="_PayPeriodStart", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime PayPeriodStart
        {
            get
            {
                return this._PayPeriodStart;
            }
            set
            {
                if ((this._PayPeriodStart != value))
                {
                    // Same SQL datetime range check as PayDate.
                    if (value < ((DateTime)SqlDateTime.MinValue) || value > ((DateTime)SqlDateTime.MaxValue))
                    {
                        var inputDate = value;
                        var ex = new HuxleyDataException(ExceptionCodes.Uncategorised, "Invalid Date", inputDate);
                        throw ex;
                    }

                    this.OnPayPeriodStartChanging(value);
                    this.SendPropertyChanging();
                    this._PayPeriodStart = value;
                    this.SendPropertyChanged("PayPeriodStart");
                    this.OnPayPeriodStartChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnPayPeriodStartChanging(System.DateTime value);
        partial void OnPayPeriodStartChanged();
        #endregion

        [Column(Storage="_PayPeriodEnd", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime PayPeriodEnd
        {
            get
            {
                return this._PayPeriodEnd;
            }
            set
            {
                if ((this._PayPeriodEnd != value))
                {
                    // Same SQL datetime range check as PayDate.
                    if (value < ((DateTime)SqlDateTime.MinValue) || value > ((DateTime)SqlDateTime.MaxValue))
                    {
                        var inputDate = value;
                        var ex = new HuxleyDataException(ExceptionCodes.Uncategorised, "Invalid Date", inputDate);
                        throw ex;
                    }

                    this.OnPayPeriodEndChanging(value);
                    this.SendPropertyChanging();
                    this._PayPeriodEnd = value;
                    this.SendPropertyChanged("PayPeriodEnd");
                    this.OnPayPeriodEndChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnPayPeriodEndChanging(System.DateTime value);
        partial void OnPayPeriodEndChanged();
        #endregion

        [Column(Storage="_StandardPayPeriod", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal StandardPayPeriod
        {
            get
            {
                return this._StandardPayPeriod;
            }
            set
            {
                if ((this._StandardPayPeriod != value))
                {
                    try
                    {
                        // Checks that the value fits Decimal(19,6), which allows at most 13 digits
                        // before the point. For example, 12345678901234m needs precision 20, so
                        // the conversion throws. The converted result is discarded, so the field
                        // stores exactly the value passed in.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        // Any conversion failure is rewrapped as a HuxleyDataException with the
                        // Uncategorised code, passing the original exception along.
                        throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Uncategorised, exception);
                    }

                    this.OnStandardPayPeriodChanging(value);
                    this.SendPropertyChanging();
                    this._StandardPayPeriod = value;
                    this.SendPropertyChanged("StandardPayPeriod");
                    this.OnStandardPayPeriodChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnStandardPayPeriodChanging(System.Decimal value);
        partial void OnStandardPayPeriodChanged();
        #endregion

        [Column(Storage="_LeaveInAdvancePeriod", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal LeaveInAdvancePeriod
        {
            get
            {
                return this._LeaveInAdvancePeriod;
            }
            set
            {
                if ((this._LeaveInAdvancePeriod != value))
                {
                    try
                    {
                        // Same Decimal(19,6) fit check as StandardPayPeriod, with its failures
                        // rewrapped the same way.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Uncategorised, exception);
                    }

                    this.OnLeaveInAdvancePeriodChanging(value);
                    this.SendPropertyChanging();
                    this._LeaveInAdvancePeriod = value;
                    this.SendPropertyChanged("LeaveInAdvancePeriod");
                    this.OnLeaveInAdvancePeriodChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnLeaveInAdvancePeriodChanging(System.Decimal value);
        partial void OnLeaveInAdvancePeriodChanged();
        #endregion

        [Column(Storage="_EmployeeId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> EmployeeId
        {
            get
            {
                return this._EmployeeId;
            }
            set
            {
                if ((this._EmployeeId != value))
                {
					// Setting the key directly is refused once Card is loaded or assigned. Change
					// Card instead, so the key and the reference stay consistent.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

                    this.OnEmployeeIdChanging(value);
                    this.SendPropertyChanging();
                    this._EmployeeId = value;
                    this.SendPropertyChanged("EmployeeId");
                    this.OnEmployeeIdChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnEmployeeIdChanging(System.Nullable<int> value);
        partial void OnEmployeeIdChanged();
        #endregion

        [Column(Storage="_PayLeaveInAdvance", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool PayLeaveInAdvance
        {
            get
            {
                return this._PayLeaveInAdvance;
            }
            set
            {
                if ((this._PayLeaveInAdvance != value))
                {
                    this.OnPayLeaveInAdvanceChanging(value);
                    this.SendPropertyChanging();
                    this._PayLeaveInAdvance = value;
                    this.SendPropertyChanged("PayLeaveInAdvance");
                    this.OnPayLeaveInAdvanceChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnPayLeaveInAdvanceChanging(System.Boolean value);
        partial void OnPayLeaveInAdvanceChanged();
        #endregion

        [Column(Storage="_ProcessPayrollEmployeeFilterId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ProcessPayrollEmployeeFilterId
        {
            get
            {
                return this._ProcessPayrollEmployeeFilterId;
            }
            set
            {
                if ((this._ProcessPayrollEmployeeFilterId != value))
                {
					// Same rule for the filter key: once ProcessPayrollEmployeeFilter is loaded or
					// assigned, the link changes only through that property.
					if (this._ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

                    this.OnProcessPayrollEmployeeFilterIdChanging(value);
                    this.SendPropertyChanging();
                    this._ProcessPayrollEmployeeFilterId = value;
                    this.SendPropertyChanged("ProcessPayrollEmployeeFilterId");
                    this.OnProcessPayrollEmployeeFilterIdChanged();
                }
            }
        }
        #region Partial Methods
        partial void OnProcessPayrollEmployeeFilterIdChanging(System.Nullable<int> value);
        partial void OnProcessPayrollEmployeeFilterIdChanged();
        #endregion

        [Association(Name="FK_PayRun_Card", Storage="_Card", ThisKey="EmployeeId", OtherKey="RecordID", IsForeignKey=true)]
        public PCard Card
        {
            get
            {
                return this._Card.Entity;
            }
            set
            {
                PCard previousValue = this._Card.Entity;
                // Runs when the card differs, or when the reference is still untouched. Assigning
                // null to an untouched reference marks it assigned and sets EmployeeId to null.
                if (((previousValue != value) 
                            || (this._Card.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The field is cleared before Remove, so if the old card's collection
                        // calls back and sets this property to null, the setter finds no previous
                        // value and exits.
                        this._Card.Entity = null;
                        previousValue.PayRun.Remove(this);
                    }
                    this._Card.Entity = value;
                    if ((value != null))
                    {
                        value.PayRun.Add(this);
                        // The key is copied from the new card's RecordID by writing the field.
                        // This skips the EmployeeId setter's throw and its separate change events.
                        this._EmployeeId = value.RecordID;
                    }
                    else
                    {
                        this._EmployeeId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Card");
                }
            }
        }

        [Association(Name="FK_PayRun_ProcessPayrollEmployeeFilter", Storage="_ProcessPayrollEmployeeFilter", ThisKey="ProcessPayrollEmployeeFilterId", OtherKey="RecordID", IsForeignKey=true)]
        public PProcessPayrollEmployeeFilter ProcessPayrollEmployeeFilter
        {
            get
            {
                return this._ProcessPayrollEmployeeFilter.Entity;
            }
            set
            {
                PProcessPayrollEmployeeFilter previousValue = this._ProcessPayrollEmployeeFilter.Entity;
                // Same two-sided update as Card, applied to the employee filter and its PayRun
                // collection.
                if (((previousValue != value) 
                            || (this._ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ProcessPayrollEmployeeFilter.Entity = null;
                        // Detach from the old filter's collection before attaching to the new one,
                        // so the run is never listed under two filters.
                        previousValue.PayRun.Remove(this);
                    }
                    this._ProcessPayrollEmployeeFilter.Entity = value;
                    if ((value != null))
                    {
                        value.PayRun.Add(this);
                        this._ProcessPayrollEmployeeFilterId = value.RecordID;
                    }
                    else
                    {
                        this._ProcessPayrollEmployeeFilterId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ProcessPayrollEmployeeFilter");
                }
            }
        }

        /// <summary>
        /// Child templates link here through their PayRunId column. DeleteRule NO ACTION means no
        /// cascading delete is declared for them.
        /// </summary>
        [Association(Name="FK_EmployeePaymentTemplate_PayRun", Storage="_EmployeePaymentTemplate", ThisKey="RecordID", OtherKey="PayRunId", DeleteRule="NO ACTION")]
        public EntitySet<PEmployeePaymentTemplate> EmployeePaymentTemplate
        {
            get
            {
                return this._EmployeePaymentTemplate;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than swapping the
                // instance, so the callbacks wired in the constructor stay in place.
                this._EmployeePaymentTemplate.Assign(value);
            }
        }

        /// <summary>
        /// PayrollSettings rows point at this run through their ActivePayRunId column, not through
        /// a column named after the run.
        /// </summary>
        [Association(Name="FK_PayrollSettings_PayRun", Storage="_PayrollSettings", ThisKey="RecordID", OtherKey="ActivePayRunId", DeleteRule="NO ACTION")]
        public EntitySet<PPayrollSettings> PayrollSettings
        {
            get
            {
                return this._PayrollSettings;
            }
            set
            {
                this._PayrollSettings.Assign(value);
            }
        }

        [Association(Name="FK_PayRunTimesheetSelection_PayRun", Storage="_PayRunTimesheetSelection", ThisKey="RecordID", OtherKey="PayRunId", DeleteRule="NO ACTION")]
        public EntitySet<PPayRunTimesheetSelection> PayRunTimesheetSelection
        {
            get
            {
                return this._PayRunTimesheetSelection;
            }
            set
            {
                this._PayRunTimesheetSelection.Assign(value);
            }
        }
        
        /// <summary>
        /// Lock-free subscription: the handler read earlier is combined with the new one and
        /// published with CompareExchange only if the field still holds that handler. If another
        /// thread changed the field meanwhile, the loop retries with the newer value, so neither
        /// subscription is lost.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                PropertyChangingEventHandler h = this.PropertyChangingEvent;
                PropertyChangingEventHandler ee;
                do
                {
                    ee = h;
                    PropertyChangingEventHandler h2 = (PropertyChangingEventHandler)System.Delegate.Combine(ee, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h2, ee);
                }
                while ((h != ee));
            }
            // Unsubscription uses the same retry loop with Delegate.Remove; removing a handler
            // that is not subscribed leaves the list as it was.
            remove
            {
                PropertyChangingEventHandler h = this.PropertyChangingEvent;
                PropertyChangingEventHandler ee;
                do
                {
                    ee = h;
                    PropertyChangingEventHandler h2 = (PropertyChangingEventHandler)System.Delegate.Remove(ee, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h2, ee);
                }
                while ((h != ee));
            }
        }

        /// <summary>
        /// Same lock-free add and remove as PropertyChanging, applied to the PropertyChanged
        /// handler field.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler h = this.PropertyChangedEvent;
                PropertyChangedEventHandler ee;
                do
                {
                    ee = h;
                    PropertyChangedEventHandler h2 = (PropertyChangedEventHandler)System.Delegate.Combine(ee, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h2, ee);
                }
                while ((h != ee));
            }
            remove
            {
                PropertyChangedEventHandler h = this.PropertyChangedEvent;
                PropertyChangedEventHandler ee;
                do
                {
                    ee = h;
                    PropertyChangedEventHandler h2 = (PropertyChangedEventHandler)System.Delegate.Remove(ee, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h2, ee);
                }
                while ((h != ee));
            }
        }
        
        /// <summary>
        /// Raised before any field is written, including by the attach and detach callbacks; with
        /// no subscribers it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChangingEvent != null))
            {
                this.PropertyChangingEvent(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChangedEvent != null))
            {
                // A new args object is created for each call, carrying the name of the property
                // that changed.
                this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the EntitySet when a template is added. Setting the child's PayRun makes its
        /// own reference point at this run as well.
        /// </summary>
        private void attach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
        {
            this.SendPropertyChanging();
            entity.PayRun = this;
        }

        /// <summary>
        /// Called when a template leaves the set; clearing the child's PayRun removes its
        /// back-reference.
        /// </summary>
        private void detach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
        {
            this.SendPropertyChanging();
            entity.PayRun = null;
        }

        /// <summary>
        /// Same attach pairing for PayrollSettings, which keeps the child's PayRun in step with
        /// membership in this set.
        /// </summary>
        private void attach_PayrollSettings(PPayrollSettings entity)
        {
            this.SendPropertyChanging();
            entity.PayRun = this;
        }

        /// <summary>
        /// Clears the settings row's PayRun when it is removed from this set.
        /// </summary>
        private void detach_PayrollSettings(PPayrollSettings entity)
        {
            this.SendPropertyChanging();
            entity.PayRun = null;
        }

        /// <summary>
        /// Same attach pairing for timesheet selections.
        /// </summary>
        private void attach_PayRunTimesheetSelection(PPayRunTimesheetSelection entity)
        {
            this.SendPropertyChanging();
            entity.PayRun = this;
        }

        /// <summary>
        /// Clears the selection's PayRun when it is removed from this set.
        /// </summary>
        private void detach_PayRunTimesheetSelection(PPayRunTimesheetSelection entity)
        {
            this.SendPropertyChanging();
            entity.PayRun = null;
        }
    }
}
