/*
 * Maps one PayRun table row to an object for LINQ to SQL. The row holds the pay date, the period
 * start and end, two period amounts, a leave-in-advance flag and two optional foreign keys. Each
 * column setter does the same steps: it skips a value equal to the current one, checks the value
 * where the SQL type is narrower than the .NET type, raises PropertyChanging, stores the value and
 * raises PropertyChanged. The Card and ProcessPayrollEmployeeFilter setters keep their key fields
 * in step and register this run in the parent's PayRun collection. The three child collections use
 * attach and detach callbacks, so adding or removing a child sets or clears that child's PayRun
 * reference.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Table(Name="PayRun")]
	[Serializable]
	public class PFPayRun : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// event. Listeners learn that the object is about to change but not which property, and no
		/// new args are allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		private Binary _ChangeCtr;

		private DateTime _PayDate;

		private DateTime _PayPeriodStart;

		private DateTime _PayPeriodEnd;

		private decimal _StandardPayPeriod;
		
		private decimal _LeaveInAdvancePeriod;

		private bool _PayLeaveInAdvance;

		/// <summary>
		/// Nullable key behind Card; null means no PFCard row is linked.
		/// </summary>
		private Nullable<int> _EmployeeId;
		
		private Nullable<int> _ProcessPayrollEmployeeFilterId;

		/// <summary>
		/// Reference to the PFCard whose RecordID equals EmployeeId; the default EntityRef starts
		/// with nothing loaded or assigned.
		/// </summary>
		private EntityRef<PFCard> _Card;

		private EntityRef<PFProcessPayrollEmployeeFilter> _ProcessPayrollEmployeeFilter;

		private EntitySet<PFEmployeePaymentTemplate> _EmployeePaymentTemplate;

		private EntitySet<PFPayrollSettings> _PayrollSettings;

		private EntitySet<PFPayRunTimesheetSelection> _PayRunTimesheetSelection;

		/// <summary>
		/// Each EntitySet gets attach and detach callbacks. Adding a child to the set points the
		/// child's PayRun back at this run, and removing it clears that link.
		/// </summary>
		public PFPayRun()
		{
			this._Card = default(EntityRef<PFCard>);
			this._ProcessPayrollEmployeeFilter = default(EntityRef<PFProcessPayrollEmployeeFilter>);
			this._EmployeePaymentTemplate = new EntitySet<PFEmployeePaymentTemplate>(new Action<PFEmployeePaymentTemplate>(this.attach_EmployeePaymentTemplate), new Action<PFEmployeePaymentTemplate>(this.detach_EmployeePaymentTemplate));
			this._PayrollSettings = new EntitySet<PFPayrollSettings>(new Action<PFPayrollSettings>(this.attach_PayrollSettings), new Action<PFPayrollSettings>(this.detach_PayrollSettings));
			this._PayRunTimesheetSelection = new EntitySet<PFPayRunTimesheetSelection>(new Action<PFPayRunTimesheetSelection>(this.attach_PayRunTimesheetSelection), new Action<PFPayRunTimesheetSelection>(this.detach_PayRunTimesheetSelection));
		}

		/// <summary>
		/// Identity primary key generated by the database. AutoSync.OnInsert copies it back after
		/// the insert, so a new run holds 0 until it is submitted.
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
				// Assigning the value already held raises no events, so the change tracker never
				// records a no-op as a change.
				if ((this._RecordID != value))
				{
					// PropertyChanging goes out before the field is written so that a listener can
					// still read the old value.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// IsVersion makes this rowversion the concurrency token: updates and deletes compare it
		/// with the stored value. AutoSync.Always reloads it after every insert and update, which
		/// is why the other columns can use UpdateCheck.Never.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		[Column(Storage="_PayDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime PayDate
		{
			get
			{
				return this._PayDate;
			}
			set
			{
				if ((this._PayDate != value))
				{
                    // SQL datetime only spans 1753-01-01 to 9999-12-31, so a value such as
                    // DateTime.MinValue (0001-01-01) is rejected here, with the value attached,
                    // instead of failing at submit. The check runs only on assignment; a new
                    // object's unset date fields still hold 0001-01-01.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.ErrValueTooLargeForMemberType, "Invalid Date", value);
                    }
					this.SendPropertyChanging();
					this._PayDate = value;
					this.SendPropertyChanged("PayDate");
				}
			}
		}
		
		[Column(Storage="_PayPeriodStart", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime PayPeriodStart
		{
			get
			{
				return this._PayPeriodStart;
			}
			set
			{
				if ((this._PayPeriodStart != value))
				{
                    // Same datetime range check as PayDate.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.ErrValueTooLargeForMemberType, "Invalid Date", value);
                    }
					this.SendPropertyChanging();
					this._PayPeriodStart = value;
					this.SendPropertyChanged("PayPeriodStart");
				}
			}
		}
		
		[Column(Storage="_PayPeriodEnd", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime PayPeriodEnd
		{
			get
			{
				return this._PayPeriodEnd;
			}
			set
			{
				if ((this._PayPeriodEnd != value))
				{
                    // Only the range is checked; nothing here compares PayPeriodEnd with
                    // PayPeriodStart.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.ErrValueTooLargeForMemberType, "Invalid Date", value);
                    }
					this.SendPropertyChanging();
					this._PayPeriodEnd = value;
					this.SendPropertyChanged("PayPeriodEnd");
				}
			}
		}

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
                        // The conversion result is discarded, so the call only tests whether the
                        // value fits Decimal(19,6). That type leaves 13 digits before the point,
                        // so 10,000,000,000,000m fails, and the value stored is the unconverted
                        // one.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
				    }
				    catch (Exception ex)
				    {
				        // Any failure from the check is rethrown as HuxleyDataException carrying
				        // the original exception, and the property keeps its old value.
				        throw new HuxleyDataException(ExceptionCodes.ErrValueTooLargeForMemberType, ex);
				    }
					this.SendPropertyChanging();
					this._StandardPayPeriod = value;
					this.SendPropertyChanged("StandardPayPeriod");
				}
			}
		}

        [Column(Storage = "_LeaveInAdvancePeriod", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
                        // Same Decimal(19,6) fit test as StandardPayPeriod.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.ErrValueTooLargeForMemberType, ex);
                    }
                    this.SendPropertyChanging();
                    this._LeaveInAdvancePeriod = value;
                    this.SendPropertyChanged("LeaveInAdvancePeriod");
                }
            }
	    }

        [Column(Storage = "_PayLeaveInAdvance", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._PayLeaveInAdvance = value;
					this.SendPropertyChanged("PayLeaveInAdvance");
				}
			}
		}
		
		[Column(Storage="_EmployeeId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> EmployeeId
		{
			get
			{
				return this._EmployeeId;
			}
			set
			{
				if ((this._EmployeeId != value))
				{
					// Once the Card reference is loaded or assigned, the key can't be set
					// directly, because it would disagree with the reference; change it through
					// Card, which writes the field itself.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeeId = value;
					this.SendPropertyChanged("EmployeeId");
				}
			}
		}

		[Column(Storage="_ProcessPayrollEmployeeFilterId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> ProcessPayrollEmployeeFilterId
		{
			get
			{
				return this._ProcessPayrollEmployeeFilterId;
			}
			set
			{
				if ((this._ProcessPayrollEmployeeFilterId != value))
				{
					if (this._ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProcessPayrollEmployeeFilterId = value;
					this.SendPropertyChanged("ProcessPayrollEmployeeFilterId");
				}
			}
		}

		[Association(Name="FK_PayRun_Card", Storage="_Card", ThisKey="EmployeeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The second test lets the first assignment through even when the new value equals
				// the current null, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this run is removed from the old card's
						// PayRun collection. If that removal calls back into this setter with
						// null, it finds nothing to change.
						this._Card.Entity = null;
						previousValue.PayRun.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.PayRun.Add(this);
						// The key goes into the field, not the EmployeeId property, because the
						// property throws once the reference is assigned. For an unsaved card,
						// RecordID is still 0 at this point.
						this._EmployeeId = value.RecordID;
					}
					else
					{
						// Clearing the card also sets the key to null.
						this._EmployeeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		[Association(Name="FK_PayRun_ProcessPayrollEmployeeFilter", Storage="_ProcessPayrollEmployeeFilter", ThisKey="ProcessPayrollEmployeeFilterId", OtherKey="RecordID", IsForeignKey=true)]
		public PFProcessPayrollEmployeeFilter ProcessPayrollEmployeeFilter
		{
			get
			{
				return this._ProcessPayrollEmployeeFilter.Entity;
			}
			set
			{
				// Same steps as the Card setter, applied to ProcessPayrollEmployeeFilterId.
				PFProcessPayrollEmployeeFilter previousValue = this._ProcessPayrollEmployeeFilter.Entity;
				if (((previousValue != value) 
							|| (this._ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ProcessPayrollEmployeeFilter.Entity = null;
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
		/// Children whose PayRunId equals this RecordID. The setter calls Assign on the existing
		/// EntitySet rather than swapping the instance, so the attach and detach callbacks still
		/// see items moving in and out.
		/// </summary>
		[Association(Name="FK_EmployeePaymentTemplate_PayRun", Storage="_EmployeePaymentTemplate", ThisKey="RecordID", OtherKey="PayRunId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplate> EmployeePaymentTemplate
		{
			get
			{
				return this._EmployeePaymentTemplate;
			}
			set
			{
				this._EmployeePaymentTemplate.Assign(value);
			}
		}

		/// <summary>
		/// PayrollSettings rows point at this run through ActivePayRunId rather than PayRunId.
		/// </summary>
		[Association(Name="FK_PayrollSettings_PayRun", Storage="_PayrollSettings", ThisKey="RecordID", OtherKey="ActivePayRunId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayrollSettings> PayrollSettings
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
		public EntitySet<PFPayRunTimesheetSelection> PayRunTimesheetSelection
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
		/// Kept out of serialization so that subscribers are not serialized along with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called by every setter and by each attach and detach callback, always with the shared
		/// empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds new args on each call to carry the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when a template is added to EmployeePaymentTemplate: raises this run's
		/// PropertyChanging, then sets the child's PayRun to this run so both sides agree.
		/// </summary>
		private void attach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.PayRun = this;
		}

		/// <summary>
		/// Runs when a template is removed from the set and clears the child's PayRun.
		/// </summary>
		private void detach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.PayRun = null;
		}
		
		/// <summary>
		/// Same attach step for PayrollSettings children.
		/// </summary>
		private void attach_PayrollSettings(PFPayrollSettings entity)
		{
			this.SendPropertyChanging();
			entity.PayRun = this;
		}

		private void detach_PayrollSettings(PFPayrollSettings entity)
		{
			this.SendPropertyChanging();
			entity.PayRun = null;
		}
		
		/// <summary>
		/// Same attach step for PayRunTimesheetSelection children.
		/// </summary>
		private void attach_PayRunTimesheetSelection(PFPayRunTimesheetSelection entity)
		{
			this.SendPropertyChanging();
			entity.PayRun = this;
		}

		private void detach_PayRunTimesheetSelection(PFPayRunTimesheetSelection entity)
		{
			this.SendPropertyChanging();
			entity.PayRun = null;
		}
	}
}
