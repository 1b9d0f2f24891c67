/*
 * Maps one row of the ActivitySlip table for LINQ to SQL and reports each change to its observers.
 * Every column setter checks its value first, then raises PropertyChanging, stores the value and
 * raises PropertyChanged with the property's name, so a failed check leaves the object and its
 * listeners untouched. Each foreign-key id property has a matching entity reference, and the
 * reference setters write the id field directly. Three child collections run attach and detach
 * handlers that point each child's ActivitySlip back at this slip or clear it. Once a reference is
 * loaded or assigned, the id setter refuses changes, so the reference setter becomes the only
 * route.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;

	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// Every column below is mapped with UpdateCheck.Never, so no column's old value is compared on
	/// update. Optimistic concurrency rests on the ChangeCtr version column alone.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ActivitySlip")]
	[Serializable()]
	public class PActivitySlip
		: INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is passed by every SendPropertyChanging call, so no arguments object
		/// is allocated per change; it names no particular property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key filled in by the database identity column; it stays at its default until the
		/// row is inserted and synced back.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row version written by the database and used as the concurrency token for updates and
		/// deletes.
		/// </summary>
		private Binary _ChangeCtr;
		
		private int _ProviderCardId;
		
		private string _Identifier;
		
		private System.DateTime _Date;
		
		private System.Nullable<int> _CustomerId;
		
		private int _ActivityId;
		
		private decimal _UnitCount;
		
		private string _Notes;
		
		private decimal _AdjustmentCount;
		
		private decimal _AlreadyBilledCount;
		
		private decimal _Rate;
		
		private decimal _AdjustmentAmount;
		
		private decimal _AlreadyBilledAmount;
		
		private System.Nullable<System.DateTime> _StartTime;
		
		private System.Nullable<System.DateTime> _EndTime;
		
		private System.Nullable<int> _JobId;
		
		private System.Nullable<int> _HourlySalaryPayrollCategoryId;
		
		private string _StartStopDescription;
		
		private decimal _HoursPaidAmount;
		
		private decimal _PaidToEmployeeAmount;
		
		private System.Nullable<int> _ElapsedTime;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		/// <summary>
		/// The EntityRef fields hold the referenced entity, loaded or assigned.
		/// HasLoadedOrAssignedValue on each one governs whether its id property may still be set.
		/// </summary>
		private EntityRef<PActivity> _Activity;
		
		private EntityRef<PCard> _Card;
		
		private EntityRef<PCard> _Customer;
		
		private EntityRef<PJob> _Job;
		
		private EntityRef<PPayrollCategory> _PayrollCategory;
		
		/// <summary>
		/// The EntitySet fields hold child rows whose ActivitySlipId points at this slip's
		/// RecordID; they are built in the constructor with attach and detach handlers.
		/// </summary>
		private EntitySet<PActivitySlipTransactionLine> _ActivitySlipTransactionLine;
		
		private EntitySet<PEmployeePaymentEventTimeAllocation> _EmployeePaymentEventTimeAllocation;
		
		private EntitySet<PEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;

		public PActivitySlip()
		{
			// A default EntityRef is neither loaded nor assigned, so HasLoadedOrAssignedValue is
			// false and the id properties stay writable until a reference is set.
			_Activity = default(EntityRef<PActivity>);
			_Card = default(EntityRef<PCard>);
			_Customer = default(EntityRef<PCard>);
			_Job = default(EntityRef<PJob>);
			_PayrollCategory = default(EntityRef<PPayrollCategory>);
			// Passing the attach and detach methods here makes adding a child set its ActivitySlip
			// to this slip, and removing it set that property to null.
			_ActivitySlipTransactionLine = new EntitySet<PActivitySlipTransactionLine>(this.attach_ActivitySlipTransactionLine, this.detach_ActivitySlipTransactionLine);
			_EmployeePaymentEventTimeAllocation = new EntitySet<PEmployeePaymentEventTimeAllocation>(this.attach_EmployeePaymentEventTimeAllocation, this.detach_EmployeePaymentEventTimeAllocation);
			_EmployeePaymentTemplateTimeAllocation = new EntitySet<PEmployeePaymentTemplateTimeAllocation>(this.attach_EmployeePaymentTemplateTimeAllocation, this.detach_EmployeePaymentTemplateTimeAllocation);
		}
		
		/// <summary>
		/// AutoSync.OnInsert reads the generated identity back into this property after the insert
		/// is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// The inequality guard means assigning the current value raises no events and
				// marks nothing as changed; every setter in this class begins the same way.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// AutoSync.Always refreshes this value after both inserts and updates, because the
		/// database rewrites it on every change to the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProviderCardId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ProviderCardId
		{
			get
			{
				return this._ProviderCardId;
			}
			set
			{
				if ((this._ProviderCardId != value))
				{
					// After Card has been loaded or assigned, a direct id change would disagree
					// with the referenced entity, so it throws instead. For example, a slip whose
					// Card was loaded from the database cannot have ProviderCardId set to another
					// number; assign Card instead.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProviderCardId = value;
					this.SendPropertyChanged("ProviderCardId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Identifier", DbType="NVarChar(8)", UpdateCheck=UpdateCheck.Never)]
		public string Identifier
		{
			get
			{
				return this._Identifier;
			}
			set
			{
				if ((this._Identifier != value))
				{
					this.SendPropertyChanging();
					this._Identifier = value;
					this.SendPropertyChanged("Identifier");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					// A DateTime outside the SQL Server datetime range, DateTime.MinValue for
					// example, is rejected before any event fires, so the object keeps its old
					// date and observers see nothing.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CustomerId
		{
			get
			{
				return this._CustomerId;
			}
			set
			{
				if ((this._CustomerId != value))
				{
					// Same rule as ProviderCardId: once Customer is loaded or assigned, change the
					// customer through the Customer property.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustomerId = value;
					this.SendPropertyChanged("CustomerId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ActivityId
		{
			get
			{
				return this._ActivityId;
			}
			set
			{
				if ((this._ActivityId != value))
				{
					// Once Activity is loaded or assigned, ActivityId can only change through the
					// Activity setter.
					if (this._Activity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ActivityId = value;
					this.SendPropertyChanged("ActivityId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				if ((this._UnitCount != value))
				{
					
					// The SqlDecimal conversion to Decimal(19,6) is only a test that the value
					// fits the column, which allows 13 digits before the point. The converted
					// result is thrown away and the field keeps the value as given. For example,
					// 1234567890123.5 passes, while 12345678901234 has 14 integer digits and
					// fails.
					try
					{
						var foo = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(foo, 19, 6);
					}
					catch (Exception e)
					{
						// Whatever the conversion throws is wrapped in a HuxleyDataException with
						// the DataBinding code. The throw comes before SendPropertyChanging, so
						// the field and observers are left untouched.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, e);
					}
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				if ((this._Notes != value))
				{
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustmentCount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AdjustmentCount
		{
			get
			{
				return this._AdjustmentCount;
			}
			set
			{
				if ((this._AdjustmentCount != value))
				{
					
					// Same Decimal(19,6) fit test as UnitCount; only whether the conversion throws
					// matters.
					try
					{
						var foo = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(foo, 19, 6);
					}
					catch (Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, e);
					}
					this.SendPropertyChanging();
					this._AdjustmentCount = value;
					this.SendPropertyChanged("AdjustmentCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlreadyBilledCount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AlreadyBilledCount
		{
			get
			{
				return this._AlreadyBilledCount;
			}
			set
			{
				if ((this._AlreadyBilledCount != value))
				{
					
					// Same Decimal(19,6) fit test as UnitCount; a failure throws before any event
					// is raised.
					try
					{
						var foo = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(foo, 19, 6);
					}
					catch (Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, e);
					}
					this.SendPropertyChanging();
					this._AlreadyBilledCount = value;
					this.SendPropertyChanged("AlreadyBilledCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if ((this._Rate != value))
				{
					
					// Same Decimal(19,6) fit test as UnitCount, applied to the rate.
					try
					{
						var foo = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(foo, 19, 6);
					}
					catch (Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, e);
					}
					this.SendPropertyChanging();
					this._Rate = value;
					this.SendPropertyChanged("Rate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustmentAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AdjustmentAmount
		{
			get
			{
				return this._AdjustmentAmount;
			}
			set
			{
				if ((this._AdjustmentAmount != value))
				{
					
					// Same Decimal(19,6) fit test as UnitCount.
					try
					{
						var foo = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(foo, 19, 6);
					}
					catch (Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, e);
					}
					this.SendPropertyChanging();
					this._AdjustmentAmount = value;
					this.SendPropertyChanged("AdjustmentAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlreadyBilledAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AlreadyBilledAmount
		{
			get
			{
				return this._AlreadyBilledAmount;
			}
			set
			{
				if ((this._AlreadyBilledAmount != value))
				{
					
					// Same Decimal(19,6) fit test as UnitCount.
					try
					{
						var foo = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(foo, 19, 6);
					}
					catch (Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, e);
					}
					this.SendPropertyChanging();
					this._AlreadyBilledAmount = value;
					this.SendPropertyChanged("AlreadyBilledAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				if ((this._StartTime != value))
				{
					// Null skips the range check and clears the column; only a present value must
					// lie within the SQL Server datetime range.
					if (value.HasValue && (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._StartTime = value;
					this.SendPropertyChanged("StartTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> EndTime
		{
			get
			{
				return this._EndTime;
			}
			set
			{
				if ((this._EndTime != value))
				{
					// Same nullable range rule as StartTime. No check ties EndTime to StartTime.
					if (value.HasValue && (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._EndTime = value;
					this.SendPropertyChanged("EndTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					// Once Job is loaded or assigned, JobId can only change through the Job
					// setter.
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HourlySalaryPayrollCategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> HourlySalaryPayrollCategoryId
		{
			get
			{
				return this._HourlySalaryPayrollCategoryId;
			}
			set
			{
				if ((this._HourlySalaryPayrollCategoryId != value))
				{
					// Once PayrollCategory is loaded or assigned, this id can only change through
					// the PayrollCategory setter.
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._HourlySalaryPayrollCategoryId = value;
					this.SendPropertyChanged("HourlySalaryPayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartStopDescription", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string StartStopDescription
		{
			get
			{
				return this._StartStopDescription;
			}
			set
			{
				if ((this._StartStopDescription != value))
				{
					this.SendPropertyChanging();
					this._StartStopDescription = value;
					this.SendPropertyChanged("StartStopDescription");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoursPaidAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal HoursPaidAmount
		{
			get
			{
				return this._HoursPaidAmount;
			}
			set
			{
				if ((this._HoursPaidAmount != value))
				{
					
					try
					{
						// Same Decimal(19,6) fit test as UnitCount.
						var foo = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(foo, 19, 6);
					}
					catch (Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, e);
					}
					this.SendPropertyChanging();
					this._HoursPaidAmount = value;
					this.SendPropertyChanged("HoursPaidAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaidToEmployeeAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal PaidToEmployeeAmount
		{
			get
			{
				return this._PaidToEmployeeAmount;
			}
			set
			{
				if ((this._PaidToEmployeeAmount != value))
				{
					
					try
					{
						// Same Decimal(19,6) fit test as UnitCount.
						var foo = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(foo, 19, 6);
					}
					catch (Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, e);
					}
					this.SendPropertyChanging();
					this._PaidToEmployeeAmount = value;
					this.SendPropertyChanged("PaidToEmployeeAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElapsedTime", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ElapsedTime
		{
			get
			{
				return this._ElapsedTime;
			}
			set
			{
				if ((this._ElapsedTime != value))
				{
					this.SendPropertyChanging();
					this._ElapsedTime = value;
					this.SendPropertyChanged("ElapsedTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					// Same SQL Server datetime range check as Date; this setter does not fill the
					// value in itself.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataBinding, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
		public PActivity Activity
		{
			get
			{
				return this._Activity.Entity;
			}
			set
			{
				// The old entity is captured first so this slip can be taken out of its
				// ActivitySlip collection before the new one is recorded.
				PActivity previousValue = this._Activity.Entity;
				// The second test lets a first assignment go through even when both sides compare
				// equal. For example, setting null on a fresh slip still runs the body, because
				// the reference starts out neither loaded nor assigned.
				if (((previousValue != value) 
							|| (this._Activity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the removal. If the removal sets
						// Activity back to null, that nested call finds both sides null with the
						// reference already assigned, and returns without doing anything.
						this._Activity.Entity = null;
						previousValue.ActivitySlip.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null))
					{
						value.ActivitySlip.Add(this);
						// The id is written to the field, not through ActivityId, so the
						// already-assigned check in that setter does not throw.
						this._ActivityId = value.RecordID;
					}
					else
					{
						// Clearing the reference sets ActivityId to 0, because the column is a
						// non-nullable int.
						this._ActivityId = default(int);
					}
					this.SendPropertyChanged("Activity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Card", Storage="_Card", ThisKey="ProviderCardId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				// Same sequence as the Activity setter: leave the old card's ActivitySlip
				// collection, record the new card, join its collection, and copy its RecordID into
				// ProviderCardId.
				PCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.ActivitySlip.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.ActivitySlip.Add(this);
						this._ProviderCardId = value.RecordID;
					}
					else
					{
						// With no card, ProviderCardId falls back to 0 because the column is NOT
						// NULL.
						this._ProviderCardId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Card1", Storage="_Customer", ThisKey="CustomerId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				// Same sequence as Activity, but the collection kept in step on the customer card
				// is Record, not ActivitySlip.
				PCard previousValue = this._Customer.Entity;
				if (((previousValue != value) 
							|| (this._Customer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Customer.Entity = null;
						previousValue.Record.Remove(this);
					}
					this._Customer.Entity = value;
					if ((value != null))
					{
						value.Record.Add(this);
						this._CustomerId = value.RecordID;
					}
					else
					{
						// The customer column is nullable, so clearing the reference sets
						// CustomerId to null rather than 0.
						this._CustomerId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Customer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				// Same sequence as Activity, using the job's ActivitySlip collection; clearing the
				// job sets JobId to null.
				PJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.ActivitySlip.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.ActivitySlip.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_PayrollCategory", Storage="_PayrollCategory", ThisKey="HourlySalaryPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PPayrollCategory previousValue = this._PayrollCategory.Entity;
				// This setter swaps the referenced entity and keeps HourlySalaryPayrollCategoryId in
				// step. It updates no collection on the category.
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						this._HourlySalaryPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._HourlySalaryPayrollCategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransactionLine_ActivitySlip", Storage="_ActivitySlipTransactionLine", ThisKey="RecordID", OtherKey="ActivitySlipId", DeleteRule="NO ACTION")]
		public EntitySet<PActivitySlipTransactionLine> ActivitySlipTransactionLine
		{
			get
			{
				return this._ActivitySlipTransactionLine;
			}
			set
			{
				// Assign replaces the set's contents with the given items. Children that leave or
				// join go through the detach and attach handlers, which update their ActivitySlip.
				this._ActivitySlipTransactionLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventTimeAllocation_ActivitySlip", Storage="_EmployeePaymentEventTimeAllocation", ThisKey="RecordID", OtherKey="ActivitySlipId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation
		{
			get
			{
				return this._EmployeePaymentEventTimeAllocation;
			}
			set
			{
				// Replaces the allocation rows through Assign, so attach and detach run for each
				// one that changes.
				this._EmployeePaymentEventTimeAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_ActivitySlip", Storage="_EmployeePaymentTemplateTimeAllocation", ThisKey="RecordID", OtherKey="ActivitySlipId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation
		{
			get
			{
				return this._EmployeePaymentTemplateTimeAllocation;
			}
			set
			{
				// Replaces the template allocation rows through Assign, with the same attach and
				// detach behavior.
				this._EmployeePaymentTemplateTimeAllocation.Assign(value);
			}
		}

		/// <summary>
		/// The event fields are left out of serialization, so a serialized slip carries no
		/// subscribers, and after deserialization both events start with none.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any field changes. The LINQ to SQL change tracker relies on this to keep
		/// the original values before they are overwritten.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The shared arguments object is passed, so listeners cannot tell from it which
				// property is about to change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field is stored, with a new arguments object naming the property that
		/// changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_ActivitySlipTransactionLine(PActivitySlipTransactionLine entity)
		{
			// The slip reports a pending change before the child's back-reference is pointed here.
			this.SendPropertyChanging();
			// Setting the child's ActivitySlip links the child to this slip when it is added to
			// the collection.
			entity.ActivitySlip = this;
		}
		
		private void detach_ActivitySlipTransactionLine(PActivitySlipTransactionLine entity)
		{
			// A child removed from the collection has its ActivitySlip set to null, so it no
			// longer refers to this slip.
			this.SendPropertyChanging();
			entity.ActivitySlip = null;
		}
		
		private void attach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
		{
			// Same pattern as the transaction-line handler: report the pending change, then point
			// the allocation's ActivitySlip at this slip.
			this.SendPropertyChanging();
			entity.ActivitySlip = this;
		}
		
		private void detach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
		{
			// Removing an event allocation from the collection clears its ActivitySlip.
			this.SendPropertyChanging();
			entity.ActivitySlip = null;
		}
		
		private void attach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
		{
			// Same pattern for template allocations: report the pending change, then set the
			// back-reference.
			this.SendPropertyChanging();
			entity.ActivitySlip = this;
		}
		
		private void detach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
		{
			// Removing a template allocation clears its ActivitySlip.
			this.SendPropertyChanging();
			entity.ActivitySlip = null;
		}
	}
}
