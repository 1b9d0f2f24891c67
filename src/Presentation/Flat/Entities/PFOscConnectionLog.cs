/*
 * Maps one row of the OscConnectionLog table for LINQ to SQL: a generated key, a rowversion, a
 * timestamp, an integer duration, required details text and an optional status. The setters share
 * one pattern: skip equal values, raise PropertyChanging before the store and PropertyChanged
 * after it. LogTimestamp also refuses dates outside the SQL datetime range before anything
 * changes.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using VALNEVIK.Huxley.API;
	using System.Data.SqlTypes;

	[Table(Name="OscConnectionLog")]
	[Serializable]
	public class PFOscConnectionLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;

		private System.Data.Linq.Binary _ChangeCtr;

		private System.DateTime _LogTimestamp;

		private int _Duration;

		private string _Details;

		private string _Status;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PFOscConnectionLog()
		{
		}

		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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

		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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

		[Column(Storage="_LogTimestamp", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LogTimestamp
		{
			get
			{
				return this._LogTimestamp;
			}
			set
			{
				if ((this._LogTimestamp != value))
				{
					// SqlDateTime.MinValue and MaxValue bound the SQL datetime type, which is
					// narrower than DateTime. DateTime.MinValue, for example, is below the lower
					// bound, so it is refused here with a HuxleyDataException instead of failing
					// when the row is written.
					if (((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)))
					{
						throw new HuxleyDataException(ExceptionCodes.DataGeneric_DataConversionError, "Invalid Date", new object[] {
								value});
					}
					// Reached only after the range check passes, so a rejected date leaves the
					// field unchanged and raises no events.
					this.SendPropertyChanging();
					this._LogTimestamp = value;
					this.SendPropertyChanged("LogTimestamp");
				}
			}
		}

		[Column(Storage="_Duration", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Duration
		{
			get
			{
				return this._Duration;
			}
			set
			{
				if ((this._Duration != value))
				{
					this.SendPropertyChanging();
					this._Duration = value;
					this.SendPropertyChanged("Duration");
				}
			}
		}

		[Column(Storage="_Details", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Details
		{
			get
			{
				return this._Details;
			}
			set
			{
				if ((this._Details != value))
				{
					this.SendPropertyChanging();
					this._Details = value;
					this.SendPropertyChanged("Details");
				}
			}
		}

		/// <summary>
		/// This is the only column in the table without NOT NULL, so null is a storable Status.
		/// Details, by contrast, is NText NOT NULL and must be set before insert.
		/// </summary>
		[Column(Storage="_Status", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}

		/// <summary>
		/// NonSerialized on the backing fields keeps subscribers out of serialized copies. A
		/// deserialized instance has no handlers, which the null checks in the Send methods
		/// tolerate.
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
