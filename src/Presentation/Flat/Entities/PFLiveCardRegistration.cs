/*
 * Maps one row of the LiveCardRegistration table for LINQ to SQL, with each column as a property
 * that raises PropertyChanging before and PropertyChanged after a real change, so a DataContext
 * can track edits. CardId and the Card reference share one foreign key. Setting Card rewrites
 * CardId and moves this row between the cards' LiveCardRegistration collections. Setting CardId
 * directly is refused once Card has been loaded or assigned.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="LiveCardRegistration")]
	[Serializable]
	public class PFLiveCardRegistration : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging raise,
		/// so listeners cannot tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _CardInfoHash;
		
		private int _RegistrationId;
		
		private int _CardId;
		
		/// <summary>
		/// Reference to the owning card; its HasLoadedOrAssignedValue flag decides whether CardId
		/// may still be written directly.
		/// </summary>
		private EntityRef<PFCard> _Card;

		public PFLiveCardRegistration()
		{
			// Starts unloaded, so HasLoadedOrAssignedValue is false until the card is fetched or
			// Card is set.
			_Card = default(EntityRef<PFCard>);
		}

		/// <summary>
		/// Identity key assigned by the database; AutoSync.OnInsert copies it back after insert, so
		/// a new object reads 0 until then.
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
				// Equal values return early, so re-assigning the same id raises no events.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes this row version the concurrency token, which is why the other columns
		/// use UpdateCheck.Never; AutoSync.Always refreshes it after each write.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardInfoHash", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CardInfoHash
		{
			get
			{
				return this._CardInfoHash;
			}
			set
			{
				if ((this._CardInfoHash != value))
				{
					this.SendPropertyChanging();
					this._CardInfoHash = value;
					this.SendPropertyChanged("CardInfoHash");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegistrationId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int RegistrationId
		{
			get
			{
				return this._RegistrationId;
			}
			set
			{
				if ((this._RegistrationId != value))
				{
					this.SendPropertyChanging();
					this._RegistrationId = value;
					this.SendPropertyChanged("RegistrationId");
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
					// With the card already loaded or assigned, changing only the raw key would
					// disagree with the reference, so it throws; change Card instead.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_LiveCardRegistration_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// Also runs when the reference was never loaded, so assigning null to an unloaded
				// Card still marks it assigned and sets CardId to 0.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so if the old card's collection
						// calls back into this setter, the callback sees null against null and
						// stops.
						this._Card.Entity = null;
						previousValue.LiveCardRegistration.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.LiveCardRegistration.Add(this);
						// Keeps the key in step, e.g. a card with RecordID 42 makes CardId 42.
						this._CardId = value.RecordID;
					}
					else
					{
						this._CardId = default(int);
					}
					this.SendPropertyChanged("Card");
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
