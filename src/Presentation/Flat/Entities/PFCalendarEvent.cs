/*
 * Maps one row of the CalendarEvent table for LINQ to SQL: a date, a description and a
 * day-of-month flag. Each setter skips an unchanged value; otherwise it raises PropertyChanging,
 * stores the value, then raises PropertyChanged with the property name. A subscribed change
 * tracker follows edits through these events. The date setter rejects values SQL Server's datetime
 * cannot hold, and the rowversion column carries the concurrency check.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	using System;
	using System.Data;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using VALNEVIK.Huxley.API;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CalendarEvent")]
	[Serializable()]
	public class PFCalendarEvent : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{		
		/// <summary>
		/// One static instance is reused for every PropertyChanging raise; its empty name signals a
		/// change without naming which property changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private System.DateTime _CalendarDate;
		
		private string _Description;
		
		private bool _IsDayOfMonthSpecific;

		/// <summary>
		/// Marked NonSerialized so that attached handlers are not written out with a serialized
		/// entity.
		/// </summary>
		[NonSerialized()]
		private PropertyChangingEventHandler PropertyChangingEvent;

		[NonSerialized()]
		private PropertyChangedEventHandler PropertyChangedEvent;

		public PFCalendarEvent()
		{
			return;
		}

		/// <summary>
		/// This is the database-generated identity; it stays 0 on a new entity until an insert
		/// syncs it back.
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
		/// The database rewrites this version on every insert and update, and it alone is checked
		/// on update, because every other column is marked UpdateCheck.Never.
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
                    // Range check against SqlDateTime: DateTime.MinValue throws
                    // HuxleyDataException with DateValueOutOfRange and the value. This happens
                    // before any event is raised, so listeners never see a rejected date. An unset
                    // entity already holds DateTime.MinValue, so assigning it passes silently
                    // through the equality test.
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
		
		/// <summary>
		/// Mapped as a non-null column of up to 255 characters. The != test compares string
		/// contents, so assigning an equal string raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDayOfMonthSpecific", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsDayOfMonthSpecific
		{
			get
			{
				return this._IsDayOfMonthSpecific;
			}
			set
			{
				if ((this._IsDayOfMonthSpecific != value))
				{
					this.SendPropertyChanging();
					this._IsDayOfMonthSpecific = value;
					this.SendPropertyChanged("IsDayOfMonthSpecific");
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
		
		/// <summary>
		/// Virtual so a subclass can extend each notification; it does nothing while no handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChangingEvent != null))
			{
				this.PropertyChangingEvent(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new event args on each call, carrying the name the setter passes, which is the
		/// property's own name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
