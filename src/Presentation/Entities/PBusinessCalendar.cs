/*
 * Maps one row of the BusinessCalendar table: a Year, a nullable ImpDatesAlphaFileRecordId and a
 * binary Holidays value, plus identity and row-version columns. Each setter ignores an equal
 * value. Otherwise it raises PropertyChanging, writes the field, then raises PropertyChanged with
 * the property name, so a listener can capture old state before the write and react after it.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BusinessCalendar")]
	public class PBusinessCalendar : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every changing notice, so
		/// handlers learn that something will change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private System.Nullable<int> _ImpDatesAlphaFileRecordId;
		private short _Year;
		private global::System.Data.Linq.Binary _Holidays;

		public PBusinessCalendar()
		{
		}

        /// <summary>
        /// The database generates this key and AutoSync.OnInsert copies it back after insert, so it
        /// reads 0 on a new unsaved object.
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
		/// IsVersion makes this rowversion the concurrency token: updates and deletes are checked
		/// against it, and AutoSync.Always refreshes it after every insert and update. The other
		/// columns use UpdateCheck.Never, so this column alone detects conflicting edits.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImpDatesAlphaFileRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ImpDatesAlphaFileRecordId
		{
			get
			{
				return this._ImpDatesAlphaFileRecordId;
			}
			set
			{
				if ((this._ImpDatesAlphaFileRecordId != value))
				{
					this.SendPropertyChanging();
					this._ImpDatesAlphaFileRecordId = value;
					this.SendPropertyChanged("ImpDatesAlphaFileRecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Year", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short Year
		{
			get
			{
				return this._Year;
			}
			set
			{
				if ((this._Year != value))
				{
					this.SendPropertyChanging();
					this._Year = value;
					this.SendPropertyChanged("Year");
				}
			}
		}

		/// <summary>
		/// The mapping declares a non-null column of at most 46 bytes; the setter stores any Binary
		/// as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Holidays", DbType="VarBinary(46) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary Holidays
		{
			get
			{
				return this._Holidays;
			}
			set
			{
				if ((this._Holidays != value))
				{
					this.SendPropertyChanging();
					this._Holidays = value;
					this.SendPropertyChanged("Holidays");
				}
			}
		}
		
		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized entity, so a deserialized copy
		/// starts with no handlers.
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
