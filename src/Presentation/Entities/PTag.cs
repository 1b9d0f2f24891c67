/*
 * Maps one row of the Tag table for LINQ to SQL and owns the one-to-many link to PCardTagMapping
 * rows, whose TagId matches this tag's RecordID. The constructor wires the child set to two
 * callbacks. When a mapping is added to or removed from CardTagMapping, the callback points that
 * mapping's Tag at this tag or at null. Column setters raise PropertyChanging and PropertyChanged
 * only on a real change.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Tag")]
	[global::System.Serializable()]
	public class PTag : INotifyPropertyChanging, INotifyPropertyChanged
	{	
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private string _Tag1;
		
		private string _Label;
		
		private bool _IsSystem;
		
		private EntitySet<PCardTagMapping> _CardTagMapping;
		/// <summary>
		/// A single shared args object with an empty name is used for every PropertyChanging raise,
		/// including those from the attach and detach callbacks.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
    public PTag()
		{
			// The set must exist before any use and carry these callbacks; without them, adding a
			// mapping here would leave that mapping's Tag reference untouched.
			this._CardTagMapping = new EntitySet<PCardTagMapping>(new Action<PCardTagMapping>(this.attach_CardTagMapping), new Action<PCardTagMapping>(this.detach_CardTagMapping));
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
		
		/// <summary>
		/// The database column is named Tag, but the property is Tag1, so queries on Tag1 read and
		/// write the Tag column; it cannot be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Tag", Storage="_Tag1", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Tag1
		{
			get
			{
				return this._Tag1;
			}
			set
			{
				if ((this._Tag1 != value))
				{
					this.SendPropertyChanging();
					this._Tag1 = value;
					this.SendPropertyChanged("Tag1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Label", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Label
		{
			get
			{
				return this._Label;
			}
			set
			{
				if ((this._Label != value))
				{
					this.SendPropertyChanging();
					this._Label = value;
					this.SendPropertyChanged("Label");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardTagMapping_Tag", Storage="_CardTagMapping", ThisKey="RecordID", OtherKey="TagId", DeleteRule="NO ACTION")]
		public EntitySet<PCardTagMapping> CardTagMapping
		{
			get
			{
				return this._CardTagMapping;
			}
			set
			{
				// Assign loads the given items into the existing set instead of swapping the
				// field, so the callbacks wired in the constructor stay attached.
				this._CardTagMapping.Assign(value);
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
		/// Runs when a mapping joins the set: this tag announces a change, then the mapping's Tag
		/// reference is set to this tag.
		/// </summary>
		private void attach_CardTagMapping(PCardTagMapping entity)
		{
			this.SendPropertyChanging();
			entity.Tag = this;
		}
		
		/// <summary>
		/// Runs when a mapping leaves the set; its Tag reference is set to null, which drops its
		/// link to this tag.
		/// </summary>
		private void detach_CardTagMapping(PCardTagMapping entity)
		{
			this.SendPropertyChanging();
			entity.Tag = null;
		}
	}
}
