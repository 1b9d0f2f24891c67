/*
 * Maps one row of the OscConfigSetting table for LINQ to SQL: a database-generated key, a
 * rowversion and three required text columns. Every setter ignores an equal value. Otherwise it
 * raises PropertyChanging, stores the field, then raises PropertyChanged, and the change tracker
 * relies on that order to record original values before they are overwritten.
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

	[Table(Name="OscConfigSetting")]
	[Serializable]
	public class PFOscConfigSetting : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;

		private System.Data.Linq.Binary _ChangeCtr;

		private string _Name;

		private string _Version;

		private string _ConfigData;

		/// <summary>
		/// A single shared instance with an empty property name serves every PropertyChanging call,
		/// so nothing is allocated per change, but listeners cannot tell which property is
		/// changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PFOscConfigSetting()
		{
		}

		/// <summary>
		/// IsDbGenerated keeps this column out of the INSERT, and AutoSync.OnInsert copies the new
		/// identity value back after the insert, so a new instance holds 0 until then.
		/// </summary>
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

		/// <summary>
		/// With IsVersion set and all other columns on UpdateCheck.Never, conflicts on update or
		/// delete are found only through this rowversion. AutoSync.Always reloads it after every
		/// insert and update so the next check compares the current value.
		/// </summary>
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

		[Column(Storage="_Name", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}

		[Column(Storage="_Version", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Version
		{
			get
			{
				return this._Version;
			}
			set
			{
				if ((this._Version != value))
				{
					this.SendPropertyChanging();
					this._Version = value;
					this.SendPropertyChanged("Version");
				}
			}
		}

		[Column(Storage="_ConfigData", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ConfigData
		{
			get
			{
				return this._ConfigData;
			}
			set
			{
				if ((this._ConfigData != value))
				{
					this.SendPropertyChanging();
					this._ConfigData = value;
					this.SendPropertyChanged("ConfigData");
				}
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
	}
}
#pragma warning restore 1591
