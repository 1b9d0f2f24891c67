/*
 * Maps one row of the CardImage table, the image bytes of one card with a format string, for LINQ
 * to SQL. Setters ignore equal values and otherwise raise PropertyChanging before and
 * PropertyChanged after the write. CardId and the Card reference are kept in step: assigning Card
 * moves this image between the cards' CardImage collections and copies the card's RecordID, and
 * CardId throws once Card is in use.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[Table(Name="CardImage")]
	public class PFCardImage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;	
		private System.Data.Linq.Binary _ChangeCtr;	
		/// <summary>
		/// Nullable Image column; Binary inequality compares the bytes, so assigning an equal copy
		/// raises no events.
		/// </summary>
		private System.Data.Linq.Binary _ImageBinary;		
		private string _ImageFormat;		
		private int _CardId;		
		private EntityRef<PFCard> _Card;		

		public PFCardImage()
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
		/// The rowversion filled by the database is what LINQ to SQL checks for concurrent edits on
		/// update.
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
		
		[Column(Storage="_ImageBinary", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ImageBinary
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
		/// The column is NOT NULL and CanBeNull is false, but this setter itself accepts null
		/// without a check.
		/// </summary>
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
		
		[Column(Storage="_CardId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once Card has been loaded or assigned, this throws, so a direct id change
					// cannot leave Card pointing at another row.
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
		
		[Association(Name="FK_CardImage_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The assignment also runs when the value is unchanged but the reference was never
				// loaded or assigned, so null on a new image marks it assigned and sets CardId to
				// 0.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal, so if the old card's collection
						// calls back into this setter with null, nothing further happens.
						this._Card.Entity = null;
						previousValue.CardImage.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.CardImage.Add(this);
						// Written to the field, bypassing the CardId guard, after the image has
						// joined the new card's collection.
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
		
		/// <summary>
		/// Called after each write with the property's name, so listeners learn which member
		/// changed.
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
