/*
 * Maps one row of the CardCustomFieldValue table, a string value at a numbered field position
 * belonging to one card, for LINQ to SQL. Each setter ignores equal values and otherwise raises
 * PropertyChanging before and PropertyChanged after the write. CardRecordId and the Card reference
 * are kept consistent: assigning Card updates the id and moves this row between the cards'
 * CardCustomFieldValue collections, and the id becomes read-only once the reference is in use.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[Table(Name="CardCustomFieldValue")]
	public class PFCardCustomFieldValue : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;	
		private System.Data.Linq.Binary _ChangeCtr;	
		private int _FieldIndex;		
		private string _Value;		
		private int _CardRecordId;		
		private EntityRef<PFCard> _Card;		

		public PFCardCustomFieldValue()
		{
			_Card = default(EntityRef<PFCard>);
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
		/// The database fills this rowversion, and LINQ to SQL uses it alone for optimistic
		/// concurrency checks on update.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_FieldIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int FieldIndex
		{
			get
			{
				return this._FieldIndex;
			}
			set
			{
				if ((this._FieldIndex != value))
				{
					this.SendPropertyChanging();
					this._FieldIndex = value;
					this.SendPropertyChanged("FieldIndex");
				}
			}
		}
		
		[Column(Storage="_Value", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string, or null over
				// null, raises no events.
				if ((this._Value != value))
				{
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
				}
			}
		}
		
		[Column(Storage="_CardRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// After Card has been loaded or assigned, a direct id change throws; the id
					// must then change through Card.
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
		
		[Association(Name="FK_CardCustomFieldValue_Card", Storage="_Card", ThisKey="CardRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The assignment runs on a changed value, or on any value while the reference was
				// never loaded or assigned, so even null then marks it assigned and sets
				// CardRecordId to 0.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulling the reference first means a callback from the old card's Remove
						// into this setter finds no change and returns.
						this._Card.Entity = null;
						previousValue.CardCustomFieldValue.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.CardCustomFieldValue.Add(this);
						// Copies whatever RecordID the card holds at this moment, writing the
						// field directly so the id guard does not fire.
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
		
		/// <summary>
		/// Not serialized, so handlers such as change trackers or views do not travel with a
		/// serialized copy.
		/// </summary>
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
