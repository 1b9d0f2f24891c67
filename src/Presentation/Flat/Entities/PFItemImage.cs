/*
 * Maps one row of the ItemImage table to a LINQ to SQL entity with an item's image bytes and a
 * format string, linked to its owning PFItem. Setters skip unchanged values and otherwise raise
 * PropertyChanging, store the field and raise PropertyChanged. No value is range-checked here.
 * ItemId and Item are kept in step as in the history-line and register entities.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Table(Name="ItemImage")]
	[global::System.Serializable]
	public class PFItemImage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private Binary _ChangeCtr;
		private Binary _ImageBinary;
		private string _ImageFormat;
		private int _ItemId;
		private EntityRef<PFItem> _Item;
		
		public PFItemImage()
		{
			this._Item = default(EntityRef<PFItem>);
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
		/// The row version is used for conflict detection and is reloaded after each insert and
		/// update.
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
		
		[Column(Storage="_ImageBinary", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public Binary ImageBinary
		{
			get
			{
				return this._ImageBinary;
			}
			set
			{
				if ((this._ImageBinary != value))
				{
					this.SendPropertyChanging();
					this._ImageBinary = value;
					this.SendPropertyChanged("ImageBinary");
				}
			}
		}
		
		[Column(Storage="_ImageFormat", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ImageFormat
		{
			get
			{
				return this._ImageFormat;
			}
			set
			{
				if ((this._ImageFormat != value))
				{
					this.SendPropertyChanging();
					this._ImageFormat = value;
					this.SendPropertyChanged("ImageFormat");
				}
			}
		}
		
		[Column(Storage="_ItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if ((this._ItemId != value))
				{
					// Changing the key directly is refused once Item has been loaded or assigned,
					// because key and reference would then disagree.
					if (this._Item.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
				}
			}
		}
		
		[Association(Name="FK_ItemImage_ItemImage", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PFItem previousValue = this._Item.Entity;
				// An untouched reference is processed even when the value looks unchanged, so
				// assigning null marks it assigned and sets ItemId to 0.
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old link is cleared before the image leaves the previous item's
						// ItemImage collection.
						this._Item.Entity = null;
						previousValue.ItemImage.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.ItemImage.Add(this);
						// This bypasses the ItemId setter, which would throw now that the
						// reference is assigned.
						this._ItemId = value.RecordID;
					}
					else
					{
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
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
