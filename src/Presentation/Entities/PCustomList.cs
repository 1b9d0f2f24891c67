/*
 * Maps one row of the CustomList table to a LINQ to SQL entity and exposes its child
 * CustomListValue rows as an EntitySet. Scalar properties follow the same compare, notify, write,
 * notify pattern, with ChangeCtr as the only concurrency-checked column. The constructor builds
 * the set with attach and detach callbacks, so adding or removing a child sets or clears that
 * child's CustomList reference and raises PropertyChanging on this list, keeping both ends of the
 * relation in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable()]
	[Table(Name="CustomList")]
	public class PCustomList : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared empty-name args reused for every PropertyChanging event, including those raised
		/// when children are attached or detached.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _ListType;
		
		private int _ListIndex;
		
		private string _ListName;
		
		private bool _IsSystem;
		
		/// <summary>
		/// Children whose CustomListRecordId matches this list's RecordID; LINQ to SQL can fill it
		/// from the database when it is read.
		/// </summary>
		private EntitySet<PCustomListValue> _CustomListValue;
		
		public PCustomList()
		{
			// The callbacks must be wired here, before any child is added, or additions would not
			// set the child's back reference.
			this._CustomListValue = new EntitySet<PCustomListValue>(new Action<PCustomListValue>(this.attach_CustomListValue), new Action<PCustomListValue>(this.detach_CustomListValue));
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
		/// Database-generated rowversion, refreshed after every insert and update and used as the
		/// concurrency token.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_ListType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_ListIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Nullable in the mapping, so ListName may be null.
		/// </summary>
		[Column(Storage="_ListName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		/// CASCADE is schema metadata for this relation; the code here does nothing on delete to
		/// remove the children.
		/// </summary>
		[Association(Name="FK_CustomListValue_CustomList", Storage="_CustomListValue", ThisKey="RecordID", OtherKey="CustomListRecordId", DeleteRule="CASCADE")]
		public EntitySet<PCustomListValue> CustomListValue
		{
			get
			{
				return this._CustomListValue;
			}
			set
			{
				// Assign replaces the set's contents with the given items, so items added or
				// removed this way also go through the attach and detach callbacks.
				this._CustomListValue.Assign(value);
			}
		}
		
		/// <summary>
		/// Excluded from serialization, so a deserialized copy starts with no subscribers and the
		/// null checks below apply.
		/// </summary>
		[field: global::System.NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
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
		/// Called by the EntitySet when a child is added; notifying first lets the tracker record
		/// this list before the child points to it.
		/// </summary>
		private void attach_CustomListValue(PCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomList = this;
		}
		
		/// <summary>
		/// Called when a child is removed; it clears the child's reference to this list and leaves
		/// the child itself alone.
		/// </summary>
		private void detach_CustomListValue(PCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomList = null;
		}
	}
}
