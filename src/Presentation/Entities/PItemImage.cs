/*
 * Maps a row of the ItemImage table: image bytes and a format string, linked to one item through
 * ItemId. Setters skip unchanged values and otherwise raise PropertyChanging, write the field,
 * then raise PropertyChanged. The Item association keeps the reference, the ItemId key and the
 * item's ItemImage collection in step.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;




	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ItemImage")]
	public class PItemImage : INotifyPropertyChanging, INotifyPropertyChanged
	{   
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private Binary _ImageBinary;
		
		private string _ImageFormat;
		
		private int _ItemId;

		private EntityRef<PItem> _Item;

        public PItemImage()
		{
			// Starting with no loaded or assigned item lets ItemId be set directly until Item is
			// loaded or assigned.
			this._Item = default(EntityRef<PItem>);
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
        
        /// <summary>
        /// Database rowversion used for conflict detection; AutoSync.Always reloads it after each
        /// insert and update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
        
        /// <summary>
        /// No size check is made here, and null is accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageBinary", DbType="Image", UpdateCheck=UpdateCheck.Never)]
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
        
        /// <summary>
        /// The setter accepts any string, null included; the 255-length and NOT NULL limits appear
        /// only in the mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageFormat", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Direct key changes are blocked once the reference is loaded or assigned, so
					// the key and the reference cannot disagree.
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

        #region Associations
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ItemImage_ItemImage", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PItem previousValue = this._Item.Entity;
				// This runs when the entity differs or the reference was never set, so the first
				// assignment always marks it as assigned.
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so a callback into this setter with null sees no
						// change.
						this._Item.Entity = null;
						previousValue.ItemImage.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.ItemImage.Add(this);
						// Written to the field directly because ItemId's setter would now throw; a
						// null item leaves the key at 0.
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
        #endregion
	
		#region INotifyPropertyChanging Members
        
        /// <summary>
        /// NonSerialized keeps subscribers out of the serialized form.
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
