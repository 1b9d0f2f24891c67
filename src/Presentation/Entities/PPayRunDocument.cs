/*
 * Maps one row of the PayRunDocument table for LINQ to SQL: two NText columns, a key the database
 * assigns and a row version. Each property setter runs the same steps in the same order. It does
 * nothing if the value is unchanged. Otherwise it raises PropertyChanging, stores the field, then
 * raises PropertyChanged with the property name, so a listener on PropertyChanging still sees the
 * old state.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PayRunDocument")]
	public class PPayRunDocument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance serves every object and every property of this type. The changing notice
		/// therefore carries an empty name: listeners learn only that some property is about to
		/// change, and no arguments are allocated per call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		private Binary _ChangeCtr;

		private string _ActivePayRun;

		private string _ReferenceData;

		public PPayRunDocument()
		{
		}

		/// <summary>
		/// The database fills this identity key. AutoSync.OnInsert reads the new value back into
		/// this field after an insert.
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
		/// Because this is marked IsVersion, LINQ to SQL uses the rowversion to detect conflicts on
		/// update and delete, and does not compare the other columns, which all use
		/// UpdateCheck.Never. AutoSync.Always refreshes the value after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never, IsDbGenerated=true, IsVersion=true)]
		public Binary ChangeCtr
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivePayRun", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string ActivePayRun
		{
			get
			{
				return this._ActivePayRun;
			}
			set
			{
				if ((this._ActivePayRun != value))
				{
					this.SendPropertyChanging();
					this._ActivePayRun = value;
					this.SendPropertyChanged("ActivePayRun");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenceData", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string ReferenceData
		{
			get
			{
				return this._ReferenceData;
			}
			set
			{
				if ((this._ReferenceData != value))
				{
					this.SendPropertyChanging();
					this._ReferenceData = value;
					this.SendPropertyChanged("ReferenceData");
				}
			}
		}

		#region INotifyPropertyChanging Members

		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized graph, so serializing the entity
		/// does not also try to serialize whatever object is listening.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		#endregion

		#region INotifyPropertyChanged Members

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
