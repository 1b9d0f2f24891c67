/*
 * Maps the EmployeePaymentEventTimeAllocation table, where each row records HoursPaid against one
 * employee payment event and, optionally, a timesheet entry and an activity slip. Each of the
 * three foreign keys is an id column paired with an EntityRef. The reference setters copy the
 * target's RecordID into the id and move this row between the old and new target's
 * EmployeePaymentEventTimeAllocation collections, while the id setters throw once the reference
 * has a value. RecordID and ChangeCtr are database-generated, and ChangeCtr is the version column.
 * This class raises its own PropertyChanging and PropertyChanged events, and HoursPaid is checked
 * against Decimal(19,6) before it is stored.
 */
using VALNEVIK.Huxley.Presentation.Entities;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentEventTimeAllocation")]
	[Serializable]
	public partial class PEmployeePaymentEventTimeAllocation : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		/// <summary>
		/// One shared instance with an empty property name that every PropertyChanging notification
		/// from this class carries, so handlers learn that something is about to change but not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _EmployeePaymentEventId;
		
		private System.Nullable<int> _TimeSheetId;
		
		private System.Nullable<int> _ActivitySlipId;
		
		private decimal _HoursPaid;
		
		private EntityRef<PActivitySlip> _ActivitySlip;
		
		private EntityRef<PEmployeePaymentEvent> _BusinessEvent;
		
		private EntityRef<PTimesheetEntry> _TimesheetEntry;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnChangeCtrChanging(Binary value);
    partial void OnChangeCtrChanged();
    partial void OnEmployeePaymentEventIdChanging(int value);
    partial void OnEmployeePaymentEventIdChanged();
    partial void OnTimeSheetIdChanging(System.Nullable<int> value);
    partial void OnTimeSheetIdChanged();
    partial void OnActivitySlipIdChanging(System.Nullable<int> value);
    partial void OnActivitySlipIdChanged();
    partial void OnHoursPaidChanging(decimal value);
    partial void OnHoursPaidChanged();
    partial void OnActivitySlipChanging(PActivitySlip value);
    partial void OnActivitySlipChanged();
    partial void OnBusinessEventChanging(PEmployeePaymentEvent value);
    partial void OnBusinessEventChanged();
    partial void OnTimesheetEntryChanging(PTimesheetEntry value);
    partial void OnTimesheetEntryChanged();
    #endregion

    public PEmployeePaymentEventTimeAllocation()
		{
			// All three references start with no entity and HasLoadedOrAssignedValue false, so the
			// id setters accept values until a reference is loaded or assigned.
			this._ActivitySlip = default(EntityRef<PActivitySlip>);
			this._BusinessEvent = default(EntityRef<PEmployeePaymentEvent>);
			this._TimesheetEntry = default(EntityRef<PTimesheetEntry>);
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns RecordID; AutoSync.OnInsert reads the generated value back into
		/// this property after an insert.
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
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// ChangeCtr is the rowversion column. IsVersion makes LINQ to SQL compare it on update and
		/// delete to detect concurrent edits, and AutoSync.Always refreshes it after every insert
		/// and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of conflict detection; the ChangeCtr version
		/// column covers that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentEventId
		{
			get
			{
				return this._EmployeePaymentEventId;
			}
			set
			{
				if ((this._EmployeePaymentEventId != value))
				{
					// After BusinessEvent is loaded or assigned, the event id changes only through
					// that reference, and a different value here throws.
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					this.OnEmployeePaymentEventIdChanging(value);
					this.SendPropertyChanging();
					this._EmployeePaymentEventId = value;
					this.SendPropertyChanged("EmployeePaymentEventId");
					this.OnEmployeePaymentEventIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeSheetId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TimeSheetId
		{
			get
			{
				return this._TimeSheetId;
			}
			set
			{
				// Lifted != treats null to 5 as a change and null to null as none; ActivitySlipId
				// below works the same.
				if ((this._TimeSheetId != value))
				{
					if (this._TimesheetEntry.HasLoadedOrAssignedValue)
					{
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					this.OnTimeSheetIdChanging(value);
					this.SendPropertyChanging();
					this._TimeSheetId = value;
					this.SendPropertyChanged("TimeSheetId");
					this.OnTimeSheetIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivitySlipId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ActivitySlipId
		{
			get
			{
				return this._ActivitySlipId;
			}
			set
			{
				if ((this._ActivitySlipId != value))
				{
					if (this._ActivitySlip.HasLoadedOrAssignedValue)
					{
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
					this.OnActivitySlipIdChanging(value);
					this.SendPropertyChanging();
					this._ActivitySlipId = value;
					this.SendPropertyChanged("ActivitySlipId");
					this.OnActivitySlipIdChanged();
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
                    try
                    {
                        // Only a range check: the converted result is discarded and the original
                        // value is what gets stored. Decimal(19,6) leaves 13 digits before the
                        // point, so 9999999999999.5 passes while 10000000000000 makes the
                        // conversion throw.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception e)
                    {

                        // Whatever the check throws is rethrown as HuxleyDataException with code
                        // UnableToSaveTheRecordToTheDatabase and the caught exception. Because
                        // this comes before the hooks and notifications, a rejected value leaves
                        // HoursPaid unchanged.
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.UnableToSaveTheRecordToTheDatabase, e);
                    }
                    
					this.OnHoursPaidChanging(value);
					this.SendPropertyChanging();
					this._HoursPaid = value;
					this.SendPropertyChanged("HoursPaid");
					this.OnHoursPaidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventTimeAllocation_ActivitySlip", Storage="_ActivitySlip", ThisKey="ActivitySlipId", OtherKey="RecordID", IsForeignKey=true)]
		public PActivitySlip ActivitySlip
		{
			get
			{
				return this._ActivitySlip.Entity;
			}
			set
			{
				PActivitySlip previousValue = this._ActivitySlip.Entity;
				// The second test lets a reference that was never loaded or assigned run the body
				// even when both sides are null, clearing ActivitySlipId.
				if (((previousValue != value) 
							|| (this._ActivitySlip.HasLoadedOrAssignedValue == false)))
				{
					// Unlike the payment lines, these setters also call per-association hooks: the
					// Changing one before any state moves, the Changed one after the final
					// notification.
					this.OnActivitySlipChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so if Remove leads back into this setter with
						// null it finds no change and returns.
						this._ActivitySlip.Entity = null;
						previousValue.EmployeePaymentEventTimeAllocation.Remove(this);
					}
					this._ActivitySlip.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventTimeAllocation.Add(this);
						// Example: a slip with RecordID 4 gives ActivitySlipId 4; assigning null
						// gives null.
						this._ActivitySlipId = value.RecordID;
					}
					else
					{
						this._ActivitySlipId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ActivitySlip");
					this.OnActivitySlipChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventTimeAllocation_BusinessEvent", Storage="_BusinessEvent", ThisKey="EmployeePaymentEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmployeePaymentEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PEmployeePaymentEvent previousValue = this._BusinessEvent.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.OnBusinessEventChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEvent.Entity = null;
						previousValue.EmployeePaymentEventTimeAllocation.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventTimeAllocation.Add(this);
						this._EmployeePaymentEventId = value.RecordID;
					}
					else
					{
						// EmployeePaymentEventId is an int, so clearing BusinessEvent stores 0
						// rather than null; an event with RecordID 9 would give 9.
						this._EmployeePaymentEventId = default(int);
					}
					this.SendPropertyChanged("BusinessEvent");
					this.OnBusinessEventChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventTimeAllocation_TimesheetEntry", Storage="_TimesheetEntry", ThisKey="TimeSheetId", OtherKey="RecordID", IsForeignKey=true)]
		public PTimesheetEntry TimesheetEntry
		{
			get
			{
				return this._TimesheetEntry.Entity;
			}
			set
			{
				PTimesheetEntry previousValue = this._TimesheetEntry.Entity;
				if (((previousValue != value) 
							|| (this._TimesheetEntry.HasLoadedOrAssignedValue == false)))
				{
					this.OnTimesheetEntryChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TimesheetEntry.Entity = null;
						previousValue.EmployeePaymentEventTimeAllocation.Remove(this);
					}
					this._TimesheetEntry.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventTimeAllocation.Add(this);
						this._TimeSheetId = value.RecordID;
					}
					else
					{
						this._TimeSheetId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TimesheetEntry");
					this.OnTimesheetEntryChanged();
				}
			}
		}
		
		/// <summary>
		/// NonSerialized keeps subscribers out of serialized copies of this object; on a
		/// deserialized copy both events start with no handlers, which the null checks below allow
		/// for.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() 
        {
			if ((this.PropertyChanging != null))
            {
				// Sends the shared empty-name args rather than the property name, so no allocation
				// is made per change.
				this.PropertyChanging(this, PEmployeePaymentEventTimeAllocation.emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) 
        {
			if ((this.PropertyChanged != null))
            {
				// A new PropertyChangedEventArgs carrying the property name is created for each
				// notification, unlike the changing event.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
