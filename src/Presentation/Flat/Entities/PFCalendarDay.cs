/*
 * Maps one row of the CalendarDay table for LINQ to SQL: a date and whether it is a working day.
 * Each setter ignores an unchanged value; otherwise it raises PropertyChanging, stores the value,
 * then raises PropertyChanged with the property name. A change tracker subscribed to these events
 * learns from them that the entity is dirty. The date setter first rejects values outside SQL
 * Server's datetime range.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	using System;
	using System.Data;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using VALNEVIK.Huxley.API;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CalendarDay")]
	[Serializable()]
	public class PFCalendarDay : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// One static instance is reused for every PropertyChanging raise, so no allocation happens
		/// per set; its empty name reports a change without naming the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private System.DateTime _CalendarDate;
		
		private bool _IsWorkingDay;

		/// <summary>
		/// Handler lists are left out of serialized copies, so subscribers are not carried along
		/// when the entity is serialized.
		/// </summary>
		[NonSerialized()]
		private PropertyChangingEventHandler PropertyChangingEvent;

		[NonSerialized()]
		private PropertyChangedEventHandler PropertyChangedEvent;

		public PFCalendarDay()
		{
			return;
		}

		/// <summary>
		/// The database assigns the identity on insert and AutoSync.OnInsert copies it back, so a
		/// new entity reads 0 until it is submitted.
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
		/// This is the row version used for the optimistic concurrency check. The database rewrites
		/// it on every insert and update, and AutoSync.Always reads it back; the other columns use
		/// UpdateCheck.Never and take no part in the check.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalendarDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime CalendarDate
		{
			get
			{
				return this._CalendarDate;
			}
			set
			{

				if ((this._CalendarDate != value))
				{
                    // SqlDateTime covers a narrower span than DateTime, so DateTime.MinValue
                    // throws HuxleyDataException with DateValueOutOfRange and the value. The throw
                    // comes before any event or field change. A fresh entity already holds
                    // DateTime.MinValue, so assigning that value fails the inequality test above
                    // and is never range-checked.
                    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DateValueOutOfRange, "Invalid Date", new object[] { value });
                    }				
					this.SendPropertyChanging();
					this._CalendarDate = value;
					this.SendPropertyChanged("CalendarDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsWorkingDay", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsWorkingDay
		{
			get
			{
				return this._IsWorkingDay;
			}
			set
			{
				if ((this._IsWorkingDay != value))
				{
					this.SendPropertyChanging();
					this._IsWorkingDay = value;
					this.SendPropertyChanged("IsWorkingDay");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				this.PropertyChangingEvent += value;
			}
			remove
			{
				this.PropertyChangingEvent -= value;
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				this.PropertyChangedEvent += value;
			}
			remove
			{
				this.PropertyChangedEvent -= value;
			}
		}
		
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
				this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
