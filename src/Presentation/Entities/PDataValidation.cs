/*
 * Maps one row of the DataValidation table for LINQ to SQL. The database generates RecordID on
 * insert and the rowversion ChangeCtr on every write, and the caller supplies three 32-byte hashes
 * and an int table identifier. Each setter acts only when the new value differs from the stored
 * one. It raises PropertyChanging, writes the field, then raises PropertyChanged with the property
 * name, so a DataContext's change tracker can record the old state before the write.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System.ComponentModel;
	using VALNEVIK.Huxley.API;

	[Table(Name="DataValidation")]
	[Serializable]
	public class PDataValidation : INotifyPropertyChanging, INotifyPropertyChanged {
		private int _RecordID;
		private System.Data.Linq.Binary _ChangeCtr;
		private System.Data.Linq.Binary _Hash;
		private System.Data.Linq.Binary _FinalHash;
		private System.Data.Linq.Binary _SeedHash;
		private int _TableIdentifier;

		/// <summary>
		/// Created once and shared by every instance, so setters do not allocate on each change;
		/// the empty name means no single property is named.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		public PDataValidation()
		{
		}

		/// <summary>
		/// AutoSync.OnInsert reads the identity value back into this field after SubmitChanges
		/// inserts the row; because IsDbGenerated is set, a value assigned by hand is not sent on
		/// insert.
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
		/// IsVersion makes LINQ to SQL put this value in the WHERE clause of updates and deletes,
		/// so a row changed elsewhere since loading causes a change conflict; AutoSync.Always
		/// refreshes it after every insert and update.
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

		/// <summary>
		/// CanBeNull=false with a NOT NULL Binary(32) column means this must be set before
		/// submitting a new row; Binary's != compares contents, so an equal copy raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hash", DbType="Binary(32) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Hash
		{
			get
			{
				return this._Hash;
			}
			set
			{
				if ((this._Hash != value))
				{
					this.SendPropertyChanging();
					this._Hash = value;
					this.SendPropertyChanged("Hash");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalHash", DbType="Binary(32) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary FinalHash
		{
			get
			{
				return this._FinalHash;
			}
			set
			{
				if ((this._FinalHash != value))
				{
					this.SendPropertyChanging();
					this._FinalHash = value;
					this.SendPropertyChanged("FinalHash");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeedHash", DbType="Binary(32) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SeedHash
		{
			get
			{
				return this._SeedHash;
			}
			set
			{
				if ((this._SeedHash != value))
				{
					this.SendPropertyChanging();
					this._SeedHash = value;
					this.SendPropertyChanged("SeedHash");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableIdentifier", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TableIdentifier
		{
			get
			{
				return this._TableIdentifier;
			}
			set
			{
				if ((this._TableIdentifier != value))
				{
					this.SendPropertyChanging();
					this._TableIdentifier = value;
					this.SendPropertyChanged("TableIdentifier");
				}
			}
		}

		/// <summary>
		/// The attribute targets the backing delegate field, so subscribers are left out of
		/// serialization and a deserialized entity starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called before a field is written; the shared empty-name args are passed, so handlers
		/// learn that this entity changes but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called after the write, with a new args object that carries the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
