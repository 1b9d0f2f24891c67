/*
 * Maps one TimeSheetEntryTransactionLine row for LINQ to SQL: a decimal HoursPaid value with
 * foreign keys to a PFTimeSheetEntryTransaction and a PFTimesheetEntry. Each setter does nothing
 * when the value is unchanged; otherwise it raises PropertyChanging before the write and
 * PropertyChanged after it. HoursPaid is checked against its Decimal(19,6) column before any event
 * fires, and a value that does not fit is rejected. The two association setters each move this row
 * between the parents' TimeSheetEntryTransactionLine collections and copy the parent's RecordID
 * into the matching id. Once a reference is loaded or assigned, the matching raw id setter refuses
 * changes.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TimeSheetEntryTransactionLine")]
	public class PFTimeSheetEntryTransactionLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// handlers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private decimal _HoursPaid;
		
		private int _TimeSheetEntryTransactionId;
		
		private int _TimeSheetEntryId;
		
		private EntityRef<PFTimeSheetEntryTransaction> _TimeSheetEntryTransaction;
		
		private EntityRef<PFTimesheetEntry> _TimesheetEntry;
		
		public PFTimeSheetEntryTransactionLine()
		{
			// Both references start neither loaded nor assigned, so the two id setters accept
			// writes until an association is set or loaded.
			this._TimeSheetEntryTransaction = default(EntityRef<PFTimeSheetEntryTransaction>);
			this._TimesheetEntry = default(EntityRef<PFTimesheetEntry>);
		}
		
		/// <summary>
		/// The database generates this identity key and AutoSync.OnInsert reads it back after
		/// insert; an unsaved object holds 0.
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
		/// All other columns are UpdateCheck.Never, so this rowversion is the concurrency token;
		/// AutoSync.Always refreshes it after each insert and update.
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
					try {
						// Decimal(19,6) allows at most 13 digits before the point, so a value such
						// as 12345678901234 makes the conversion throw; the converted result
						// itself is discarded.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception exc) {
						// Any conversion failure surfaces as HuxleyDataException with
						// OperationFailedInvalidData, and because this runs before
						// SendPropertyChanging, a rejected value raises no events and leaves the
						// field unchanged.
						throw new API.HuxleyDataException(API.ExceptionCodes.OperationFailedInvalidData, exc);
					}
					this.SendPropertyChanging();
					// The value is stored exactly as passed in, not the converted copy.
					this._HoursPaid = value;
					this.SendPropertyChanged("HoursPaid");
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
					// The id is owned by the TimeSheetEntryTransaction reference once that
					// reference is loaded or assigned, so a direct write throws.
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
					// The same rule as for TimeSheetEntryTransactionId applies here, keyed on the
					// TimesheetEntry reference.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeSheetEntryTransactionLine_TimeSheetEntryTransaction", Storage="_TimeSheetEntryTransaction", ThisKey="TimeSheetEntryTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTimeSheetEntryTransaction TimeSheetEntryTransaction
		{
			get
			{
				return this._TimeSheetEntryTransaction.Entity;
			}
			set
			{
				PFTimeSheetEntryTransaction previousValue = this._TimeSheetEntryTransaction.Entity;
				// The second test lets the first assignment through even when it equals the
				// current value, so the reference is marked assigned and the key is written.
				if (((previousValue != value) 
							|| (this._TimeSheetEntryTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so if the removal leads back
						// into this setter, there is no previous parent left to undo.
						this._TimeSheetEntryTransaction.Entity = null;
						previousValue.TimeSheetEntryTransactionLine.Remove(this);
					}
					this._TimeSheetEntryTransaction.Entity = value;
					if ((value != null))
					{
						value.TimeSheetEntryTransactionLine.Add(this);
						// The key is copied at assignment time: a transaction with RecordID 15
						// gives TimeSheetEntryTransactionId 15, and assigning null resets it to 0.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeSheetEntryTransactionLine_TimesheetEntry", Storage="_TimesheetEntry", ThisKey="TimeSheetEntryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTimesheetEntry TimesheetEntry
		{
			get
			{
				return this._TimesheetEntry.Entity;
			}
			set
			{
				PFTimesheetEntry previousValue = this._TimesheetEntry.Entity;
				if (((previousValue != value) 
							|| (this._TimesheetEntry.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TimesheetEntry.Entity = null;
						// On this parent type, the collection holding this row is also named
						// TimeSheetEntryTransactionLine.
						previousValue.TimeSheetEntryTransactionLine.Remove(this);
					}
					this._TimesheetEntry.Entity = value;
					if ((value != null))
					{
						value.TimeSheetEntryTransactionLine.Add(this);
						// The key is copied from the entry's RecordID at assignment time;
						// assigning null resets it to 0.
						this._TimeSheetEntryId = value.RecordID;
					}
					else
					{
						this._TimeSheetEntryId = default(int);
					}
					this.SendPropertyChanged("TimesheetEntry");
				}
			}
		}
		
		/// <summary>
		/// Handlers are excluded from serialization, so a deserialized copy starts with no
		/// subscribers.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
