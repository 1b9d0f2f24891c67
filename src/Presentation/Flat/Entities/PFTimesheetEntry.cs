/*
 * Maps a row of the TimesheetEntry table for LINQ to SQL: two decimal hour amounts, a date and
 * notes, with required links to an employee card and a payroll category and optional links to a
 * customer card and a job. Each link is held as a key column plus an EntityRef; association
 * setters write both and keep the other side's collection in step, while key setters throw once
 * the reference is loaded or assigned. Three EntitySets hold rows pointing back at this entry, and
 * their callbacks set or clear each row's TimesheetEntry reference. Changing setters validate
 * first, then raise PropertyChanging, write, and raise PropertyChanged.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TimesheetEntry")]
	[global::System.Serializable()]
	public class PFTimesheetEntry : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty property name is reused for every
		/// PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private decimal _Hours;
		private System.DateTime _Date;
		private decimal _HoursPaid;
		private string _Notes;
		private string _StartStopDescription;
		private System.Nullable<System.Guid> _UID;
		private System.DateTime _LastModified;
		private int _EmployeeId;
		private int _HourlyWagesPayrollCategoryId;
		private System.Nullable<int> _CustomerId;
		private System.Nullable<int> _JobId;
		private EntityRef<PFCard> _Employee;
		private EntityRef<PFPayrollCategory> _PayrollCategory;
		private EntityRef<PFCard> _Card;
		private EntityRef<PFJob> _Job;
		/// <summary>
		/// The three sets hold rows whose key column refers to this entry's RecordID.
		/// </summary>
		private EntitySet<PFEmployeePaymentEventTimeAllocation> _EmployeePaymentEventTimeAllocation;
		private EntitySet<PFEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;
		private EntitySet<PFTimeSheetEntryTransactionLine> _TimeSheetEntryTransactionLine;
		public PFTimesheetEntry()
		{
			// Default EntityRefs start with nothing loaded or assigned, so the key setters are
			// usable until an association property is touched.
			this._Employee = default(EntityRef<PFCard>);
			this._PayrollCategory = default(EntityRef<PFPayrollCategory>);
			this._Card = default(EntityRef<PFCard>);
			this._Job = default(EntityRef<PFJob>);
			// The set calls the attach callback when an item is added and the detach callback when
			// one is removed, so adding an allocation here also points its TimesheetEntry at this
			// entry.
			this._EmployeePaymentEventTimeAllocation = new EntitySet<PFEmployeePaymentEventTimeAllocation>(new Action<PFEmployeePaymentEventTimeAllocation>(this.attach_EmployeePaymentEventTimeAllocation), new Action<PFEmployeePaymentEventTimeAllocation>(this.detach_EmployeePaymentEventTimeAllocation));
			this._EmployeePaymentTemplateTimeAllocation = new EntitySet<PFEmployeePaymentTemplateTimeAllocation>(new Action<PFEmployeePaymentTemplateTimeAllocation>(this.attach_EmployeePaymentTemplateTimeAllocation), new Action<PFEmployeePaymentTemplateTimeAllocation>(this.detach_EmployeePaymentTemplateTimeAllocation));
			this._TimeSheetEntryTransactionLine = new EntitySet<PFTimeSheetEntryTransactionLine>(new Action<PFTimeSheetEntryTransactionLine>(this.attach_TimeSheetEntryTransactionLine), new Action<PFTimeSheetEntryTransactionLine>(this.detach_TimeSheetEntryTransactionLine));
		}
		/// <summary>
		/// The database assigns this identity on insert and AutoSync reads it back, so a new entry
		/// reports 0 until it has been submitted.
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
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		/// <summary>
		/// The rowversion is the version member for optimistic concurrency: it is regenerated on
		/// every write and reloaded after each insert and update, which is why the other columns
		/// use UpdateCheck.Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hours", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Hours
		{
			get
			{
				return this._Hours;
			}
			set
			{
				if ((this._Hours != value))
				{
					// The conversion serves only as a range test: it throws when the value needs
					// more than 13 digits before the decimal point to fit Decimal(19,6). For
					// example, 12345678901234 (14 digits) fails, while 1234567890123.5 passes. The
					// converted result is discarded, so digits past the sixth decimal stay in the
					// field as given.
					try
					{
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (global::System.Exception ex)
					{
						// Any failure of the check is rethrown as a data exception carrying the
						// invalid-hours code, with the original exception as the inner cause.
						throw new HuxleyDataException(ExceptionCodes.PayHourlyWage_InvalidHoursValue, ex);
					}
					this.SendPropertyChanging();
					this._Hours = value;
					this.SendPropertyChanged("Hours");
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
				// The range check runs only when the value differs. A new entry whose field still
				// holds default(DateTime) can therefore be set to that same value without
				// rejection, even though it lies below SqlDateTime.MinValue.
				if ((this._Date != value))
				{
					// Values outside the SQL Server datetime range given by SqlDateTime.MinValue
					// and MaxValue are refused before they reach the entity; the exception carries
					// the rejected value.
					if ((value < (DateTime)SqlDateTime.MinValue) 
								|| (value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.PayHourlyWage_InvalidHoursValue, "Invalid Date", new object[] {
								value});
					}
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoursPaid", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal HoursPaid
		{
			get
			{
				return this._HoursPaid;
			}
			set
			{
				if ((this._HoursPaid != value))
				{
					// Same range test and rethrow as Hours, so the same 13-digit limit before the
					// decimal point applies.
					try
					{
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch (global::System.Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.PayHourlyWage_InvalidHoursValue, ex);
					}
					this.SendPropertyChanging();
					this._HoursPaid = value;
					this.SendPropertyChanged("HoursPaid");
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
					// Same datetime range check, exception code and message as Date.
					if ((value < (DateTime)SqlDateTime.MinValue) 
								|| (value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.PayHourlyWage_InvalidHoursValue, "Invalid Date", new object[] {
								value});
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeeId
		{
			get
			{
				return this._EmployeeId;
			}
			set
			{
				if ((this._EmployeeId != value))
				{
					// Once the employee card is loaded or assigned, the key may only change
					// through Employee, so the key and the reference cannot disagree.
					if (this._Employee.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeeId = value;
					this.SendPropertyChanged("EmployeeId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HourlyWagesPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int HourlyWagesPayrollCategoryId
		{
			get
			{
				return this._HourlyWagesPayrollCategoryId;
			}
			set
			{
				if ((this._HourlyWagesPayrollCategoryId != value))
				{
					// The guard uses the PayrollCategory reference because that association is
					// keyed by HourlyWagesPayrollCategoryId.
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._HourlyWagesPayrollCategoryId = value;
					this.SendPropertyChanged("HourlyWagesPayrollCategoryId");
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
					// CustomerId is guarded by the Card reference, since Card is the association
					// whose key is CustomerId.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustomerId = value;
					this.SendPropertyChanged("CustomerId");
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
					// The guard uses the Job reference because that association is keyed by JobId.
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
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Employee", Storage="_Employee", ThisKey="EmployeeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Employee
		{
			get
			{
				return this._Employee.Entity;
			}
			set
			{
				PFCard previousValue = this._Employee.Entity;
				// The body also runs when the same card is set while nothing is loaded or assigned
				// yet, so a first assignment marks the reference as assigned and syncs the key.
				if (((previousValue != value) 
							|| (this._Employee.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before this entry leaves the old card's
						// collection, so the link is already gone while that collection changes.
						this._Employee.Entity = null;
						previousValue.TimesheetEntry_Employee.Remove(this);
					}
					this._Employee.Entity = value;
					if ((value != null))
					{
						value.TimesheetEntry_Employee.Add(this);
						// The key field is written directly, bypassing the EmployeeId setter and
						// its guard.
						this._EmployeeId = value.RecordID;
					}
					else
					{
						// EmployeeId is not nullable, so clearing Employee writes 0 rather than
						// null; for example, a card with RecordID 12 gives EmployeeId 12, and null
						// gives 0.
						this._EmployeeId = default(int);
					}
					this.SendPropertyChanged("Employee");
				}
			}
		}
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_PayrollCategory", Storage="_PayrollCategory", ThisKey="HourlyWagesPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				// Same steps as Employee; the category's TimesheetEntry collection is used, and a
				// null category leaves HourlyWagesPayrollCategoryId at 0.
				PFPayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						previousValue.TimesheetEntry.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.TimesheetEntry.Add(this);
						this._HourlyWagesPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._HourlyWagesPayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		/// <summary>
		/// Card also links to a PFCard, like Employee, but through CustomerId and the card's
		/// TimesheetEntry collection instead of TimesheetEntry_Employee, so the two roles are
		/// tracked in separate collections on the card.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Customer", Storage="_Card", ThisKey="CustomerId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.TimesheetEntry.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.TimesheetEntry.Add(this);
						this._CustomerId = value.RecordID;
					}
					else
					{
						// CustomerId is nullable, so clearing Card leaves a null key rather than
						// 0.
						this._CustomerId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				// Same steps as Card; the job's TimesheetEntry collection is updated, and a null
				// job gives a null JobId.
				PFJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.TimesheetEntry.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.TimesheetEntry.Add(this);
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
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventTimeAllocation_TimesheetEntry", Storage="_EmployeePaymentEventTimeAllocation", ThisKey="RecordID", OtherKey="TimeSheetId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation
		{
			get
			{
				return this._EmployeePaymentEventTimeAllocation;
			}
			set
			{
				// Assign replaces the set's contents while the field keeps the same set object, so
				// the attach and detach callbacks still run for the items that change.
				this._EmployeePaymentEventTimeAllocation.Assign(value);
			}
		}
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_TimesheetEntry", Storage="_EmployeePaymentTemplateTimeAllocation", ThisKey="RecordID", OtherKey="TimeSheetId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation
		{
			get
			{
				return this._EmployeePaymentTemplateTimeAllocation;
			}
			set
			{
				// Assign keeps the same set object, so the template-allocation callbacks still
				// fire for added and removed items.
				this._EmployeePaymentTemplateTimeAllocation.Assign(value);
			}
		}
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeSheetEntryTransactionLine_TimesheetEntry", Storage="_TimeSheetEntryTransactionLine", ThisKey="RecordID", OtherKey="TimeSheetEntryId", DeleteRule="NO ACTION")]
		public EntitySet<PFTimeSheetEntryTransactionLine> TimeSheetEntryTransactionLine
		{
			get
			{
				return this._TimeSheetEntryTransactionLine;
			}
			set
			{
				// Assign keeps the same set object, so the transaction-line callbacks still fire
				// for added and removed items.
				this._TimeSheetEntryTransactionLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Marking the backing field NonSerialized keeps subscribers out of the serialized entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object carrying the property name is created on each raise, unlike
				// the shared changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_EmployeePaymentEventTimeAllocation(PFEmployeePaymentEventTimeAllocation entity)
		{
			// PropertyChanging is raised first, so this entry is reported as changing before the
			// added row's back-reference is pointed here.
			this.SendPropertyChanging();
			entity.TimesheetEntry = this;
		}
		
		private void detach_EmployeePaymentEventTimeAllocation(PFEmployeePaymentEventTimeAllocation entity)
		{
			this.SendPropertyChanging();
			// A row removed from the set has its back-reference cleared, after this entry has
			// raised PropertyChanging.
			entity.TimesheetEntry = null;
		}
		
		private void attach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity)
		{
			// Same as the event-allocation attach, for rows added to the template-allocation set.
			this.SendPropertyChanging();
			entity.TimesheetEntry = this;
		}
		
		private void detach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity)
		{
			// Same as the event-allocation detach, for rows removed from the template-allocation
			// set.
			this.SendPropertyChanging();
			entity.TimesheetEntry = null;
		}
		
		private void attach_TimeSheetEntryTransactionLine(PFTimeSheetEntryTransactionLine entity)
		{
			this.SendPropertyChanging();
			// Rows added to the transaction-line set get their TimesheetEntry pointed at this
			// entry.
			entity.TimesheetEntry = this;
		}
		
		private void detach_TimeSheetEntryTransactionLine(PFTimeSheetEntryTransactionLine entity)
		{
			this.SendPropertyChanging();
			// Rows removed from the transaction-line set have their TimesheetEntry cleared.
			entity.TimesheetEntry = null;
		}
	}
}
