/*
 * Maps one row of the DataValidation table to an object that LINQ to SQL can track. Each column
 * property stores into its private field and raises PropertyChanging before and PropertyChanged
 * after a real change. The database fills RecordID and ChangeCtr and they are read back, with
 * ChangeCtr serving as the row version for optimistic concurrency. TableIdentifier and the three
 * Binary(32) hash columns are plain values that callers set.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="DataValidation")]
	[global::System.SerializableAttribute()]
	public class PFDataValidation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name goes out on every PropertyChanging, so
		/// listeners learn that the object is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _TableIdentifier;
		
		private Binary _SeedHash;
		
		private Binary _FinalHash;
		
		private Binary _Hash;
		
		public PFDataValidation()
		{
		}
		
		/// <summary>
		/// Identity key: the database assigns it and AutoSync.OnInsert copies it back after an
		/// insert, so the value is meaningful only once the row has been inserted.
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
				// An unchanged value returns at once and raises neither event.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Every column has UpdateCheck.Never, so this version column alone decides whether an
		/// update or delete meets a conflict, and AutoSync.Always refreshes it after each insert
		/// and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeedHash", DbType="Binary(32) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public Binary SeedHash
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalHash", DbType="Binary(32) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public Binary FinalHash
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hash", DbType="Binary(32) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public Binary Hash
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
		
		/// <summary>
		/// The handler fields are left out of serialization, so a serialized copy carries no
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before a field is written, so a change tracker can record the old values first.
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
