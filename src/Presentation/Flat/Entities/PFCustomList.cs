/*
 * Maps a CustomList row for LINQ to SQL with a type, index, name and system flag. It also holds
 * the set of PFCustomListValue rows whose CustomListRecordId equals this list's RecordID. Scalar
 * setters raise PropertyChanging, write, and raise PropertyChanged only on a real change. The
 * value set is built with two callbacks, so adding a value to it or removing one also sets or
 * clears that value's CustomList reference, keeping both sides of the link in step.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CustomList")]
	[Serializable()]
	public class PFCustomList : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _ListType;
		
		private int _ListIndex;
		
		private string _ListName;
		
		private bool _IsSystem;
		
		/// <summary>
		/// This set is created in the constructor and never replaced. The property setter copies
		/// entities into it rather than swapping the instance, so the callbacks stay attached.
		/// </summary>
		private EntitySet<PFCustomListValue> _CustomListValue;

		public PFCustomList()
		{
			this._CustomListValue = new EntitySet<PFCustomListValue>(new Action<PFCustomListValue>(this.attach_CustomListValue), new Action<PFCustomListValue>(this.detach_CustomListValue));
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ListType
		{
			get
			{
				return this._ListType;
			}
			set
			{
				if ((this._ListType != value))
				{
					this.SendPropertyChanging();
					this._ListType = value;
					this.SendPropertyChanged("ListType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ListIndex
		{
			get
			{
				return this._ListIndex;
			}
			set
			{
				if ((this._ListIndex != value))
				{
					this.SendPropertyChanging();
					this._ListIndex = value;
					this.SendPropertyChanged("ListIndex");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ListName
		{
			get
			{
				return this._ListName;
			}
			set
			{
				if ((this._ListName != value))
				{
					this.SendPropertyChanging();
					this._ListName = value;
					this.SendPropertyChanged("ListName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsSystem
		{
			get
			{
				return this._IsSystem;
			}
			set
			{
				if ((this._IsSystem != value))
				{
					this.SendPropertyChanging();
					this._IsSystem = value;
					this.SendPropertyChanged("IsSystem");
				}
			}
		}
		
		/// <summary>
		/// DeleteRule records the CASCADE rule on the foreign key, under which deleting a list row
		/// in the database also deletes its value rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomListValue_CustomList", Storage="_CustomListValue", ThisKey="RecordID", OtherKey="CustomListRecordId", DeleteRule="CASCADE")]
		public EntitySet<PFCustomListValue> CustomListValue
		{
			get
			{
				return this._CustomListValue;
			}
			set
			{
				// Assign replaces the set's contents with the given entities. Entities leaving the
				// set pass through detach_CustomListValue, and entities entering it pass through
				// attach_CustomListValue.
				this._CustomListValue.Assign(value);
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
		
		/// <summary>
		/// The set calls this on each add. Raising PropertyChanging first tells the change tracker
		/// this list is changing, and setting the value's CustomList points its back-reference
		/// here.
		/// </summary>
		private void attach_CustomListValue(PFCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomList = this;
		}
		
		/// <summary>
		/// The set calls this on each removal. Clearing CustomList unlinks the value from this
		/// list, so the set and the value's reference agree after Remove.
		/// </summary>
		private void detach_CustomListValue(PFCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomList = null;
		}
	}
}
