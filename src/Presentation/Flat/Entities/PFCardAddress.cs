/*
 * Maps one row of the CardAddress table with LINQ to SQL, linking a PFCard to a PFAddress by their
 * RecordID values and carrying an AddressIndex. Every setter acts only when the value really
 * changes, raising PropertyChanging before the write and PropertyChanged after it. The two
 * association properties keep both sides consistent. They move this row between the related
 * objects' CardAddress collections and copy the related RecordID into the matching key field,
 * after which the key field setters refuse direct changes.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CardAddress")]
	public class PFCardAddress : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// listeners learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _AddressIndex;
		
		private int _CardRecordId;
		
		private EntityRef<PFCard> _Card;
		
		private int _AddressRecordId;
		
		private EntityRef<PFAddress> _Address;
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Both references start unloaded and unassigned, which leaves CardRecordId and
		/// AddressRecordId writable until Card or Address is set.
		/// </summary>
		public PFCardAddress()
		{
			this._Card = default(EntityRef<PFCard>);
			this._Address = default(EntityRef<PFAddress>);
		}
		
		/// <summary>
		/// Filled by the database identity and read back after insert, so a new object holds 0
		/// until it is submitted.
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
		/// Row version used for optimistic concurrency. Because every column here has
		/// UpdateCheck.Never, this value alone decides whether an update conflicts, and it is
		/// refreshed after each insert and update.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AddressIndex
		{
			get
			{
				return this._AddressIndex;
			}
			set
			{
				if ((this._AddressIndex != value))
				{
					this.SendPropertyChanging();
					this._AddressIndex = value;
					this.SendPropertyChanged("AddressIndex");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CardRecordId
		{
			get
			{
				return this._CardRecordId;
			}
			set
			{
				if ((this._CardRecordId != value))
				{
					// Once a Card object has been loaded or assigned, the key must change through
					// Card instead, so that the key and the object cannot disagree.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardRecordId = value;
					this.SendPropertyChanged("CardRecordId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AddressRecordId
		{
			get
			{
				return this._AddressRecordId;
			}
			set
			{
				if ((this._AddressRecordId != value))
				{
					if (this._Address.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AddressRecordId = value;
					this.SendPropertyChanged("AddressRecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardAddress_Card", Storage="_Card", ThisKey="CardRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The second test lets the first assignment through even when it repeats the
				// current null. For example, Card = null on a new object still sets the key to 0
				// and marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that a call back into this
						// setter from the old card's collection finds the values already equal and
						// does nothing.
						this._Card.Entity = null;
						previousValue.CardAddress.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.CardAddress.Add(this);
						// The key is written straight to the field, bypassing the CardRecordId
						// setter and its guard, so no CardRecordId change event is raised.
						this._CardRecordId = value.RecordID;
					}
					else
					{
						this._CardRecordId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardAddress_Address", Storage="_Address", ThisKey="AddressRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAddress Address
		{
			get
			{
				return this._Address.Entity;
			}
			set
			{
				PFAddress previousValue = this._Address.Entity;
				// Same pattern as Card: detach from the old address's CardAddress collection,
				// attach to the new one, then sync AddressRecordId, or reset it to 0 for null.
				if (((previousValue != value) 
							|| (this._Address.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Address.Entity = null;
						previousValue.CardAddress.Remove(this);
					}
					this._Address.Entity = value;
					if ((value != null))
					{
						value.CardAddress.Add(this);
						this._AddressRecordId = value.RecordID;
					}
					else
					{
						this._AddressRecordId = default(int);
					}
					this.SendPropertyChanged("Address");
				}
			}
		}
		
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
