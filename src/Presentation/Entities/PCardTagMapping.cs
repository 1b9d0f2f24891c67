/*
 * Maps the CardTagMapping table, whose rows pair one card with one tag by their record IDs, for
 * LINQ to SQL change tracking. Each foreign key appears twice: as an int column (CardId, TagId)
 * and as an EntityRef reference (Card, Tag). The reference setters keep the key and both sides'
 * CardTagMapping collections in step. The key setters refuse changes once the reference is loaded
 * or assigned. Every setter raises PropertyChanging before writing and PropertyChanged after, and
 * only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;



namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CardTagMapping")]
	[global::System.Serializable()]
	public class PCardTagMapping : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty name is reused for every PropertyChanging call,
		/// so listeners learn that something is changing but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _CardId;
		
		private int _TagId;
		
		private EntityRef<PCard> _Card;
		
		private EntityRef<PTag> _Tag;

		public PCardTagMapping()
		{
			this._Card = default(EntityRef<PCard>);
			this._Tag = default(EntityRef<PTag>);
		}

		/// <summary>
		/// The database assigns this identity on insert and AutoSync reads it back;
		/// UpdateCheck.Never keeps it out of concurrency checks.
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
		/// Rowversion column used as the version for optimistic concurrency; it is refreshed from
		/// the database after every insert and update.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					// A loaded or assigned Card owns this key, so change the card through Card
					// rather than here.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TagId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TagId
		{
			get
			{
				return this._TagId;
			}
			set
			{
				if ((this._TagId != value))
				{
					if (this._Tag.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TagId = value;
					this.SendPropertyChanged("TagId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardTagMapping_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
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
						// Nulling the reference before Remove keeps a callback from the card's
						// collection from finding this mapping still attached.
						this._Card.Entity = null;
						previousValue.CardTagMapping.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.CardTagMapping.Add(this);
						this._CardId = value.RecordID;
					}
					else
					{
						// The column is NOT NULL, so clearing Card leaves CardId at 0 rather than
						// null.
						this._CardId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardTagMapping_Tag", Storage="_Tag", ThisKey="TagId", OtherKey="RecordID", IsForeignKey=true)]
		public PTag Tag
		{
			get
			{
				return this._Tag.Entity;
			}
			set
			{
				PTag previousValue = this._Tag.Entity;
				if (((previousValue != value) 
							|| (this._Tag.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Tag.Entity = null;
						previousValue.CardTagMapping.Remove(this);
					}
					this._Tag.Entity = value;
					if ((value != null))
					{
						value.CardTagMapping.Add(this);
						this._TagId = value.RecordID;
					}
					else
					{
						// As with CardId, clearing Tag leaves TagId at 0 because the column cannot
						// hold null.
						this._TagId = default(int);
					}
					this.SendPropertyChanged("Tag");
				}
			}
		}
		
		/// <summary>
		/// Subscribers are not serialized with the entity, so after deserialization both events
		/// start with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check covers the case of no subscribers, including a freshly deserialized
		/// instance.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object carries each property name, unlike the shared changing args.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
