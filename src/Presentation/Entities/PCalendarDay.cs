/*
 * Maps one CalendarDay row recording whether a date is a working day, with identity and rowversion
 * columns. Setters skip equal values and notify before and after each write. CalendarDate also
 * rejects dates that SQL Server's datetime type cannot hold.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CalendarDay")]
	public class PCalendarDay : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private System.DateTime _CalendarDate;
		private bool _IsWorkingDay;

		public PCalendarDay()
		{
		}

		/// <summary>
		/// Zero until the database assigns the identity on insert and AutoSync copies it back.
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
		/// Row version used for optimistic concurrency and refreshed after every insert and update;
		/// the other columns opt out of update checks.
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
					// The range is SqlDateTime's, which is narrower than DateTime's, so anything
					// below SqlDateTime.MinValue, such as default(DateTime), throws
					// HuxleyDataException carrying the value. The equality test runs first, so on
					// a new object, whose field already holds default(DateTime), assigning
					// default(DateTime) returns without reaching this check.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PDALCode_FieldDataTruncated, "Invalid Date", value);
					}
					// PropertyChanging fires only after validation passes, so a rejected date
					// raises no notices.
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

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes the shared empty-name args, so listeners are told a change is coming but not
        /// which property.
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
#pragma warning restore 1591
