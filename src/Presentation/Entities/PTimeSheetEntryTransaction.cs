/*
 * Maps one TimeSheetEntryTransaction row for LINQ to SQL: a dated entry with an optional memo that
 * owns two child collections, PEmployeePaymentEvent and PTimeSheetEntryTransactionLine items, each
 * linked by a TimeSheetEntryTransactionId key. Scalar setters raise PropertyChanging and
 * PropertyChanged only when the value differs from the stored one. Both EntitySets are built with
 * attach and detach callbacks. Adding or removing an item therefore sets that item's
 * TimeSheetEntryTransaction to this instance or to null, keeping both sides of each link in step.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using Huxley.Entities;
	using Huxley.Utilities;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TimeSheetEntryTransaction")]
	[global::System.Serializable()]
	public class PTimeSheetEntryTransaction : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// One empty-named args object is reused for every changing event, since none of them names
		/// a property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private string _Memo;
		
		private System.DateTime _Date;
		
		private EntitySet<PEmployeePaymentEvent> _EmployeePaymentEvent;
		
		private EntitySet<PTimeSheetEntryTransactionLine> _TimeSheetEntryTransactionLine;
        
		public PTimeSheetEntryTransaction()
		{
			// Binding the callbacks here means each set reports adds and removes back to this
			// instance from the moment it exists.
			this._EmployeePaymentEvent = new EntitySet<PEmployeePaymentEvent>(new Action<PEmployeePaymentEvent>(this.attach_EmployeePaymentEvent), new Action<PEmployeePaymentEvent>(this.detach_EmployeePaymentEvent));
			this._TimeSheetEntryTransactionLine = new EntitySet<PTimeSheetEntryTransactionLine>(new Action<PTimeSheetEntryTransactionLine>(this.attach_TimeSheetEntryTransactionLine), new Action<PTimeSheetEntryTransactionLine>(this.detach_TimeSheetEntryTransactionLine));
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
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
        
		/// <summary>
		/// Database-set row version, refreshed after every insert and update; it is the concurrency
		/// token because every other column uses UpdateCheck.Never.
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
		
		/// <summary>
		/// Nullable column, so a null memo is stored as a database null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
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
				// Because equality is tested first, assigning default(DateTime) to a new instance,
				// whose field already holds it, returns without reaching the range check.
				if ((this._Date != value))
				{
					// SQL Server datetime spans a narrower range than DateTime, so values outside
					// SqlDateTime.MinValue to MaxValue, such as DateTime.MinValue, are rejected
					// before any event fires.
					if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						// The exception carries the rejected value along with the message text.
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.NumberTooLargeAgainstPrecisionAndScale, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		/// <summary>
		/// One transaction to many payment events; NO ACTION means no cascade is declared for
		/// deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_TimeSheetEntryTransaction", Storage="_EmployeePaymentEvent", ThisKey="RecordID", OtherKey="TimeSheetEntryTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEvent> EmployeePaymentEvent
		{
			get
			{
				return this._EmployeePaymentEvent;
			}
			set
			{
				// Assign replaces the set's contents, and every item removed or added runs the
				// detach or attach callback below.
				this._EmployeePaymentEvent.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeSheetEntryTransactionLine_TimeSheetEntryTransaction", Storage="_TimeSheetEntryTransactionLine", ThisKey="RecordID", OtherKey="TimeSheetEntryTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PTimeSheetEntryTransactionLine> TimeSheetEntryTransactionLine
		{
			get
			{
				return this._TimeSheetEntryTransactionLine;
			}
			set
			{
				// Same as for payment events: the old lines are detached and the new ones attached
				// through the callbacks.
				this._TimeSheetEntryTransactionLine.Assign(value);
			}
		}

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
		
		/// <summary>
		/// Runs when a payment event is added to the set: changing is raised on this transaction,
		/// then the event's reference is pointed here.
		/// </summary>
		private void attach_EmployeePaymentEvent(PEmployeePaymentEvent entity)
		{
			this.SendPropertyChanging();
			entity.TimeSheetEntryTransaction = this;
		}
		
		/// <summary>
		/// Runs when a payment event is removed: changing is raised here, then the event's
		/// reference is cleared.
		/// </summary>
		private void detach_EmployeePaymentEvent(PEmployeePaymentEvent entity)
		{
			this.SendPropertyChanging();
			entity.TimeSheetEntryTransaction = null;
		}
		
		/// <summary>
		/// Runs when a line is added: changing is raised on this transaction, then the line's
		/// reference is pointed here.
		/// </summary>
		private void attach_TimeSheetEntryTransactionLine(PTimeSheetEntryTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.TimeSheetEntryTransaction = this;
		}
		
		/// <summary>
		/// Runs when a line is removed: changing is raised here, then the line's reference is
		/// cleared.
		/// </summary>
		private void detach_TimeSheetEntryTransactionLine(PTimeSheetEntryTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.TimeSheetEntryTransaction = null;
		}
	}
}
