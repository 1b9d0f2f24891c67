/*
 * Maps one row of the TimeSheetEntryTransactionLine table for LINQ to SQL, recording hours paid
 * that link one timesheet entry to one timesheet entry transaction. Each setter raises
 * PropertyChanging before a real change and PropertyChanged after it, which lets a tracking
 * DataContext notice edits. Each foreign-key id shares state with its entity reference. Once a
 * reference is loaded or assigned, the id can only change through the reference setter. That
 * setter also keeps the parent's TimeSheetEntryTransactionLine collection and the id in step.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TimeSheetEntryTransactionLine")]
	public class PTimeSheetEntryTransactionLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		private System.Data.Linq.Binary _ChangeCtr;
		private int _TimeSheetEntryTransactionId;
		private int _TimeSheetEntryId;
		private decimal _HoursPaid;
		/// <summary>
		/// Lazily loadable link to the parent entry. Its HasLoadedOrAssignedValue flag decides
		/// whether TimeSheetEntryId may still be set directly.
		/// </summary>
		private EntityRef<PTimesheetEntry> _TimesheetEntry;
		private EntityRef<PTimeSheetEntryTransaction> _TimeSheetEntryTransaction;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		public PTimeSheetEntryTransactionLine()
		{
			// Both references start unloaded and unassigned, so the id setters accept values until
			// a reference is loaded or assigned.
			this._TimesheetEntry = default(EntityRef<PTimesheetEntry>);
			this._TimeSheetEntryTransaction = default(EntityRef<PTimeSheetEntryTransaction>);
		}
		/// <summary>
		/// Identity key filled by the database; AutoSync.OnInsert reads it back into this object
		/// after an insert.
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
		/// Database rowversion used as the concurrency token. With IsVersion set and every other
		/// column marked UpdateCheck.Never, update conflicts are detected by this value alone, and
		/// AutoSync.Always refreshes it after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeSheetEntryTransactionId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TimeSheetEntryTransactionId
		{
			get
			{
				return this._TimeSheetEntryTransactionId;
			}
			set
			{
				if ((this._TimeSheetEntryTransactionId != value))
				{
					// Once the transaction reference is loaded or assigned, changing the id alone
					// would point it at a different row than the reference holds, so the change is
					// refused; set TimeSheetEntryTransaction instead.
					if (this._TimeSheetEntryTransaction.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TimeSheetEntryTransactionId = value;
					this.SendPropertyChanged("TimeSheetEntryTransactionId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeSheetEntryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TimeSheetEntryId
		{
			get
			{
				return this._TimeSheetEntryId;
			}
			set
			{
				if ((this._TimeSheetEntryId != value))
				{
					// Same rule as TimeSheetEntryTransactionId, checked against the TimesheetEntry
					// reference.
					if (this._TimesheetEntry.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TimeSheetEntryId = value;
					this.SendPropertyChanged("TimeSheetEntryId");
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
                    // Checks that the value fits the column's Decimal(19,6), which allows 13
                    // digits before the point. A value such as 12345678901234m fails here, and the
                    // error is rethrown as HuxleyDataException with IncorrectDecimalParameter. The
                    // converted result is discarded and the original value is stored.
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new API.HuxleyDataException(API.ExceptionCodes.IncorrectDecimalParameter, ex);
                    }

					this.SendPropertyChanging();
					this._HoursPaid = value;
					this.SendPropertyChanged("HoursPaid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeSheetEntryTransactionLine_TimesheetEntry", Storage="_TimesheetEntry", ThisKey="TimeSheetEntryId", OtherKey="RecordID", IsForeignKey=true)]
		public PTimesheetEntry TimesheetEntry
		{
			get
			{
				return this._TimesheetEntry.Entity;
			}
			set
			{
				PTimesheetEntry previousValue = this._TimesheetEntry.Entity;
				// Runs when the parent differs or the reference has never been loaded or assigned.
				// Assigning null to a fresh line therefore still marks the reference as assigned
				// and locks TimeSheetEntryId.
				if (((previousValue != value) 
							|| (this._TimesheetEntry.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection drops this
						// line, so a call back into this setter with null during Remove finds
						// nothing left to change.
						this._TimesheetEntry.Entity = null;
						previousValue.TimeSheetEntryTransactionLine.Remove(this);
					}
					this._TimesheetEntry.Entity = value;
					if ((value != null))
					{
						value.TimeSheetEntryTransactionLine.Add(this);
						// Writes the field directly because the id setter would now throw, since
						// the reference holds a value. No separate change event is raised for the
						// id.
						this._TimeSheetEntryId = value.RecordID;
					}
					else
					{
						// Detaching leaves the non-nullable key at 0.
						this._TimeSheetEntryId = default(int);
					}
					this.SendPropertyChanged("TimesheetEntry");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeSheetEntryTransactionLine_TimeSheetEntryTransaction", Storage="_TimeSheetEntryTransaction", ThisKey="TimeSheetEntryTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PTimeSheetEntryTransaction TimeSheetEntryTransaction
		{
			get
			{
				return this._TimeSheetEntryTransaction.Entity;
			}
			set
			{
				PTimeSheetEntryTransaction previousValue = this._TimeSheetEntryTransaction.Entity;
				// Mirrors the TimesheetEntry setter for the transaction parent, keeping its
				// TimeSheetEntryTransactionLine collection and TimeSheetEntryTransactionId in
				// step.
				if (((previousValue != value) 
							|| (this._TimeSheetEntryTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TimeSheetEntryTransaction.Entity = null;
						previousValue.TimeSheetEntryTransactionLine.Remove(this);
					}
					this._TimeSheetEntryTransaction.Entity = value;
					if ((value != null))
					{
						value.TimeSheetEntryTransactionLine.Add(this);
						this._TimeSheetEntryTransactionId = value.RecordID;
					}
					else
					{
						this._TimeSheetEntryTransactionId = default(int);
					}
					this.SendPropertyChanged("TimeSheetEntryTransaction");
				}
			}
		}

		/// <summary>
		/// Handlers are not serialized with the entity, so a deserialized copy starts with no
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before a field is written, always with the shared empty-name arguments.
		/// </summary>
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
