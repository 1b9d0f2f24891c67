/*
 * Maps one CalendarEvent row: a described date with an IsDayOfMonthSpecific flag, plus identity
 * and rowversion columns. Every setter ignores an equal value; otherwise it raises
 * PropertyChanging, stores the value and raises PropertyChanged naming the property. CalendarDate
 * is the only setter that validates, rejecting dates outside SqlDateTime's range.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CalendarEvent")]
	public class PCalendarEvent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every changing notice; its empty property name means listeners cannot tell
		/// which field is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private System.DateTime _CalendarDate;
		private string _Description;
		private bool _IsDayOfMonthSpecific;

		public PCalendarEvent()
		{
		}

		/// <summary>
		/// Database-generated key, copied back on insert; it stays 0 until then.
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
		/// The only column used for concurrency checks, since all others are UpdateCheck.Never;
		/// AutoSync.Always reloads it after each insert and update.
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
					// The equality test above runs first, so a value equal to the current one is
					// never range-checked. A changed value below SqlDateTime.MinValue, such as
					// default(DateTime) on a row already holding a real date, throws
					// HuxleyDataException with that value before any notice fires.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PDALCode_FieldDataTruncated, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._CalendarDate = value;
					this.SendPropertyChanged("CalendarDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				// The string is stored as given; the 255-character and non-null limits appear only
				// in the column mapping.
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
		
		/// <summary>
		/// NonSerialized keeps handlers out of serialized copies.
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

		/// <summary>
		/// Allocates new args on each call because, unlike the changing notice, this one carries
		/// the property's name.
		/// </summary>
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
