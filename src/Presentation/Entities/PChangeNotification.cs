/*
 * Maps one row of the ChangeNotification table for LINQ to SQL. Each column property follows the
 * same pattern: it skips equal values, raises PropertyChanging, stores the value, and then raises
 * PropertyChanged with the property name. CID and ChgCtr are generated by the database and read
 * back into the object. The Timestamp setter additionally rejects dates that SQL Server's datetime
 * type cannot hold.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ChangeNotification")]
	[global::System.Serializable]
	public class PChangeNotification : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty name is reused for every PropertyChanging event,
		/// so that event never identifies which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CID;
		
		private System.DateTime _Timestamp;
		
		private string _ChangeType;
		
		private string _TableName;
		
		private int _RecID;
		
		private System.Data.Linq.Binary _ChgCtr;
		
		private string _ChangeSource;

		public PChangeNotification()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value on insert and it is synced back then.
		/// UpdateCheck.Never leaves it out of conflict checks on update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int CID
		{
			get
			{
				return this._CID;
			}
			set
			{
				if ((this._CID != value))
				{
					this.SendPropertyChanging();
					this._CID = value;
					this.SendPropertyChanged("CID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timestamp", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime Timestamp
		{
			get
			{
				return this._Timestamp;
			}
			set
			{
				if ((this._Timestamp != value))
				{
					// SqlDateTime covers 1753-01-01 through 9999-12-31. Assigning
					// DateTime.MinValue (year 1) throws here. However, assigning default(DateTime)
					// to a fresh instance does nothing, because it equals the initial field value
					// and the range check is skipped.
					if (value < (DateTime)(System.Data.SqlTypes.SqlDateTime.MinValue) || value > (DateTime)(System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DateIsOutOfRange, "Invalid Date", new Object[] {value});
					}
					this.SendPropertyChanging();
					this._Timestamp = value;
					this.SendPropertyChanged("Timestamp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeType", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string ChangeType
		{
			get
			{
				return this._ChangeType;
			}
			set
			{
				if ((this._ChangeType != value))
				{
					this.SendPropertyChanging();
					this._ChangeType = value;
					this.SendPropertyChanged("ChangeType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableName", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string TableName
		{
			get
			{
				return this._TableName;
			}
			set
			{
				if ((this._TableName != value))
				{
					this.SendPropertyChanging();
					this._TableName = value;
					this.SendPropertyChanged("TableName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecID", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int RecID
		{
			get
			{
				return this._RecID;
			}
			set
			{
				if ((this._RecID != value))
				{
					this.SendPropertyChanging();
					this._RecID = value;
					this.SendPropertyChanged("RecID");
				}
			}
		}
		
		/// <summary>
		/// Mapped as a rowversion with IsVersion, so LINQ to SQL uses it to detect concurrent
		/// changes. AutoSync.Always reloads it after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChgCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChgCtr
		{
			get
			{
				return this._ChgCtr;
			}
			set
			{
				if ((this._ChgCtr != value))
				{
					this.SendPropertyChanging();
					this._ChgCtr = value;
					this.SendPropertyChanged("ChgCtr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeSource", DbType="NVarChar(128)", UpdateCheck=UpdateCheck.Never)]
		public string ChangeSource
		{
			get
			{
				return this._ChangeSource;
			}
			set
			{
				if ((this._ChangeSource != value))
				{
					this.SendPropertyChanging();
					this._ChangeSource = value;
					this.SendPropertyChanged("ChangeSource");
				}
			}
		}
		
		/// <summary>
		/// Applying NonSerialized to the backing field keeps subscribers from being serialized
		/// along with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			// The null check covers the case where no handler is attached.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, each call allocates new event args that carry the
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
