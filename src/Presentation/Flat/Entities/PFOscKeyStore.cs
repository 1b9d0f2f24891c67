/*
 * Maps one row of the OscKeyStore table for LINQ to SQL: a generated key, a rowversion and a
 * single required binary column. Setters skip equal values and otherwise raise PropertyChanging,
 * store the field and raise PropertyChanged, in that order, so the change tracker can capture the
 * old value first.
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

	[Table(Name="OscKeyStore")]
	[Serializable]
	public class PFOscKeyStore : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;

		private System.Data.Linq.Binary _ChangeCtr;

		private System.Data.Linq.Binary _Buffer;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PFOscKeyStore()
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

		/// <summary>
		/// Reloaded after every insert and update by AutoSync.Always. It is the only column used
		/// for conflict checks, since all others use UpdateCheck.Never.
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

		/// <summary>
		/// Image NOT NULL with CanBeNull=false, so Buffer must be a non-null Binary when the row is
		/// inserted. A new instance starts with null here.
		/// </summary>
		[Column(Storage="_Buffer", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Buffer
		{
			get
			{
				return this._Buffer;
			}
			set
			{
				if ((this._Buffer != value))
				{
					this.SendPropertyChanging();
					this._Buffer = value;
					this.SendPropertyChanged("Buffer");
				}
			}
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Protected and virtual so a subclass can change or extend notification; with no
		/// subscribers both methods do nothing.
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
