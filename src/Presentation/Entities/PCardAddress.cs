/*
 * Maps one row of the CardAddress table to an object that links a PCard to a PAddress through two
 * integer keys plus an AddressIndex column, for LINQ to SQL change tracking. Each column setter
 * acts only when the value differs: it raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property's name. The Address and Card setters keep both ends in step.
 * They move this object between the parents' CardAddress collections and copy the parent's
 * RecordID into the matching key. Once a parent is loaded or assigned, its key can no longer be
 * set directly.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using VALNEVIK.Huxley.API;
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CardAddress")]
	[Serializable]
	public class PCardAddress : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _CardRecordId;
		
		private int _AddressIndex;
		
		private int _AddressRecordId;
		
		private EntityRef<PAddress> _Address;
		
		private EntityRef<PCard> _Card;

		public PCardAddress()
		{
			this._Address = default(EntityRef<PAddress>);
			this._Card = default(EntityRef<PCard>);
		}
		
		/// <summary>
		/// Database-generated identity key. AutoSync.OnInsert writes the assigned value back after
		/// an insert, so an object not yet inserted keeps whatever it was given, 0 by default.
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
		/// Rowversion column marked IsVersion. Every other column uses UpdateCheck.Never, so this
		/// is the only value compared to detect a conflicting update. AutoSync.Always refreshes it
		/// after each insert and update.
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
					// After Card has been loaded or assigned, the key may change only through
					// Card, which sets key and reference together; a direct write here throws
					// instead.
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
					// Same rule as CardRecordId, tied to the Address reference.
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

        [System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardAddress_Address", Storage="_Address", ThisKey="AddressRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PAddress Address
		{
			get
			{
				return this._Address.Entity;
			}
			set
			{
				PAddress previousValue = this._Address.Entity;
				// The second test lets the first assignment through even when it equals the
				// current value. On a new object, Address = null runs the block, marks the
				// reference assigned and sets AddressRecordId to 0.
				if (((previousValue != value) 
							|| (this._Address.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If Remove calls back into this
						// setter with null, that call sees an unchanged, already assigned
						// reference and returns without work.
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
						// Detaching writes 0 straight to the key field, so the key setter's guard
						// is bypassed and no separate AddressRecordId notification is raised.
						this._AddressRecordId = default(int);
					}
					this.SendPropertyChanged("Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardAddress_Card", Storage="_Card", ThisKey="CardRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.CardAddress.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.CardAddress.Add(this);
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

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every changing notification reuses one static args object with an empty property name,
		/// so listeners learn only that something on this object is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
				this.PropertyChanging(this, emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
