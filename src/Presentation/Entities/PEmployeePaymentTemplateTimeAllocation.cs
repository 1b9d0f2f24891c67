/*
 * Maps one row of the EmployeePaymentTemplateTimeAllocation table as a LINQ to SQL entity with
 * change notification. It links a payment template to an optional timesheet entry and an optional
 * activity slip, and records the hours paid. Each property setter that changes a value raises
 * PropertyChanging before writing the field and PropertyChanged after. Each association setter
 * keeps three things in step: the EntityRef, the matching foreign-key field, and the collection on
 * the related entity. The raw key setters refuse a change once their association has been loaded
 * or assigned, so keys must then be changed through the association properties.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>Represents the entity class which is mapped to the database table "EmployeePaymentTemplateTimeAllocation"<br/>
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentTemplateTimeAllocation")]
	[global::System.Serializable()]
	public class PEmployeePaymentTemplateTimeAllocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Identity primary key. The database generates it, and it is read back into this field
		/// after an insert.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Rowversion column marked IsVersion and refreshed after every insert and update. Every
		/// other column uses UpdateCheck.Never, so conflict detection rests on this column alone.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _EmployeePaymentTemplateId;
		private global::System.Nullable<int> _TimeSheetId;
		private global::System.Nullable<int> _ActivitySlipId;
		private decimal _HoursPaid;
		/// <summary>
		/// These EntityRef holders store the related entities. Each one reports
		/// HasLoadedOrAssignedValue once it has been loaded from the database or set through its
		/// property.
		/// </summary>
		private EntityRef<PActivitySlip> _ActivitySlip;
		private EntityRef<PEmployeePaymentTemplate> _EmployeePaymentTemplate;
		private EntityRef<PTimesheetEntry> _TimesheetEntry;

		public PEmployeePaymentTemplateTimeAllocation()
		{
			// Default EntityRef values start with nothing loaded or assigned, so the key setters
			// accept changes until an association is touched.
			this._ActivitySlip = default(EntityRef<PActivitySlip>);
			this._EmployeePaymentTemplate = default(EntityRef<PEmployeePaymentTemplate>);
			this._TimesheetEntry = default(EntityRef<PTimesheetEntry>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Writing the same value again raises no events and marks nothing as changed.
				if ((this._RecordID != value))
				{
					// The changing notice goes out before the field is written, so a listener can
					// still see the old value.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentTemplateId
		{
			get
			{
				return this._EmployeePaymentTemplateId;
			}
			set
			{
				if ((this._EmployeePaymentTemplateId != value))
				{
					// Once the template reference is loaded or assigned, only the
					// EmployeePaymentTemplate property may change this key. For example, after
					// assigning a template whose RecordID is 7, setting this id to 8 throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._EmployeePaymentTemplate.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentTemplateId = value;
					this.SendPropertyChanged("EmployeePaymentTemplateId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeSheetId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> TimeSheetId
		{
			get
			{
				return this._TimeSheetId;
			}
			set
			{
				if ((this._TimeSheetId != value))
				{
					// The same rule applies here: once TimesheetEntry is loaded or assigned,
					// setting this id directly throws.
					if (this._TimesheetEntry.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TimeSheetId = value;
					this.SendPropertyChanged("TimeSheetId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivitySlipId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> ActivitySlipId
		{
			get
			{
				return this._ActivitySlipId;
			}
			set
			{
				if ((this._ActivitySlipId != value))
				{
					// Once ActivitySlip is loaded or assigned, change this key through that
					// property instead.
					if (this._ActivitySlip.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ActivitySlipId = value;
					this.SendPropertyChanged("ActivitySlipId");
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
						// The converted result is thrown away, so the stored value is not changed
						// by this call. It only tests that the value fits Decimal(19,6), which
						// allows at most 13 digits before the point.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (global::System.Exception ex)
					{
						// Any conversion failure is wrapped with the DecimalOutOfRange code, and
						// the field keeps its old value.
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DecimalOutOfRange, ex);
					}
					this.SendPropertyChanging();
					this._HoursPaid = value;
					this.SendPropertyChanged("HoursPaid");
				}
			}
		}
		
		/// <summary>Represents the 1:n relation between the toplevel entity 'VALNEVIK.Huxley.Presentation.Entities.PEmployeePaymentTemplateTimeAllocation' and sublevel entity 'VALNEVIK.Huxley.Presentation.Entities.PActivitySlip'.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_ActivitySlip", Storage="_ActivitySlip", ThisKey="ActivitySlipId", OtherKey="RecordID", IsForeignKey=true)]
		public PActivitySlip ActivitySlip
		{
			get
			{
				return this._ActivitySlip.Entity;
			}
			set
			{
				// The second test lets the setter run on a reference that was never loaded.
				// Assigning null to a new entity therefore still marks it assigned and clears the
				// key.
				if (((_ActivitySlip.Entity != value) 
							|| (_ActivitySlip.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((_ActivitySlip.Entity != null))
					{
						PActivitySlip previousActivitySlip = this._ActivitySlip.Entity;
						// The reference is cleared before Remove runs. If Remove calls back into
						// this property with null, the guard above sees no change and the call
						// does not recurse.
						this._ActivitySlip.Entity = null;
						previousActivitySlip.EmployeePaymentTemplateTimeAllocation.Remove(this);
					}
					this._ActivitySlip.Entity = value;
					if ((value != null))
					{
						// The entity is added to the slip's collection so both sides agree. Its
						// key is then copied from the slip's RecordID.
						value.EmployeePaymentTemplateTimeAllocation.Add(this);
						_ActivitySlipId = value.RecordID;
					}
					else
					{
						// Clearing the association also clears the nullable key, which becomes a
						// null column.
						_ActivitySlipId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ActivitySlip");
				}
			}
		}
		
		/// <summary>Represents the 1:n relation between the toplevel entity 'VALNEVIK.Huxley.Presentation.Entities.PEmployeePaymentTemplateTimeAllocation' and sublevel entity 'VALNEVIK.Huxley.Presentation.Entities.PEmployeePaymentTemplate'.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_EmployeePaymentTemplate", Storage="_EmployeePaymentTemplate", ThisKey="EmployeePaymentTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmployeePaymentTemplate EmployeePaymentTemplate
		{
			get
			{
				return this._EmployeePaymentTemplate.Entity;
			}
			set
			{
				if (((_EmployeePaymentTemplate.Entity != value) 
							|| (_EmployeePaymentTemplate.HasLoadedOrAssignedValue == false)))
				{
					// Listeners are told about the change before the old template is unlinked.
					this.SendPropertyChanging();
					if ((_EmployeePaymentTemplate.Entity != null))
					{
						PEmployeePaymentTemplate previousEmployeePaymentTemplate = this._EmployeePaymentTemplate.Entity;
						this._EmployeePaymentTemplate.Entity = null;
						// The entity leaves the old template's collection before it joins the new
						// one, so it never sits in both.
						previousEmployeePaymentTemplate.EmployeePaymentTemplateTimeAllocation.Remove(this);
					}
					this._EmployeePaymentTemplate.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateTimeAllocation.Add(this);
						// The key follows the template's RecordID at the moment of assignment.
						_EmployeePaymentTemplateId = value.RecordID;
					}
					else
					{
						// This key is NOT NULL, so clearing the template leaves it at 0 rather
						// than null.
						_EmployeePaymentTemplateId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentTemplate");
				}
			}
		}
		
		/// <summary>Represents the 1:n relation between the toplevel entity 'VALNEVIK.Huxley.Presentation.Entities.PEmployeePaymentTemplateTimeAllocation' and sublevel entity 'VALNEVIK.Huxley.Presentation.Entities.PTimesheetEntry'.</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_TimesheetEntry", Storage="_TimesheetEntry", ThisKey="TimeSheetId", OtherKey="RecordID", IsForeignKey=true)]
		public PTimesheetEntry TimesheetEntry
		{
			get
			{
				return this._TimesheetEntry.Entity;
			}
			set
			{
				if (((_TimesheetEntry.Entity != value) 
							|| (_TimesheetEntry.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((_TimesheetEntry.Entity != null))
					{
						PTimesheetEntry previousTimesheetEntry = this._TimesheetEntry.Entity;
						// As with the other associations, the reference is nulled first so a
						// callback from Remove finds nothing left to undo.
						this._TimesheetEntry.Entity = null;
						previousTimesheetEntry.EmployeePaymentTemplateTimeAllocation.Remove(this);
					}
					this._TimesheetEntry.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateTimeAllocation.Add(this);
						// The TimeSheetId column takes the timesheet entry's RecordID, matching
						// ThisKey and OtherKey in the association.
						_TimeSheetId = value.RecordID;
					}
					else
					{
						// With no timesheet entry, TimeSheetId becomes null.
						_TimeSheetId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TimesheetEntry");
				}
			}
		}
		
		/// <summary>Occurs when a property value is changing.
		///	<br/>	This event is raised before the value of a property is changed.
		///</summary>
		[field: global::System.NonSerialized()]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		/// <summary>Occurs when a property value has changed
		///	<br/>	This event is raised after the value of a property is changed.
		///</summary>
		[field: global::System.NonSerialized()]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>Raises the <see cref="PropertyChanging"/> event.</summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Every change reuses one shared args object whose property name is empty.
				// Listeners to PropertyChanging therefore cannot tell which property is about to
				// change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
				
		/// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
		/// <param name="propertyName">Name of the property.</param>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, this one carries the actual property name, and a new
				// args object is built on each call.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>Empty changing event args to use when raising the 'PropertyChanging' event.</summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
