/*
 * Maps one row of CardCustomListValue, which links one card to one custom list value, for LINQ to
 * SQL. It holds the two key ints and a deferred reference for each. Each reference setter follows
 * the same steps: raise PropertyChanging, detach from the old owner's CardCustomListValue
 * collection, attach to the new owner's collection, copy the owner's RecordID into the matching id
 * field, then raise PropertyChanged. Both owners therefore list this row. An id setter throws once
 * its reference has been loaded or assigned, so an id and its reference cannot disagree.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[Table(Name="CardCustomListValue")]
	public class PFCardCustomListValue : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;	
		private System.Data.Linq.Binary _ChangeCtr;	
		private int _CardRecordId;		
		private int _CustomListValueId;		
		private EntityRef<PFCard> _Card;		
		/// <summary>
		/// Deferred reference whose HasLoadedOrAssignedValue decides whether CustomListValueId may
		/// still be set directly.
		/// </summary>
		private EntityRef<PFCustomListValue> _CustomListValue;		

		public PFCardCustomListValue()
		{
			_Card = default(EntityRef<PFCard>);
			_CustomListValue = default(EntityRef<PFCustomListValue>);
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
		/// The database fills this rowversion, and LINQ to SQL compares it on update to detect a
		/// concurrent change.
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
					// This throws once Card is in use, so the id then changes only through the
					// Card setter.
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
		
		[Column(Storage="_CustomListValueId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CustomListValueId
		{
			get
			{
				return this._CustomListValueId;
			}
			set
			{
				if ((this._CustomListValueId != value))
				{
					// Same rule for the list value: after the reference is loaded or assigned,
					// CustomListValueId is fixed except through CustomListValue.
					if (this._CustomListValue.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustomListValueId = value;
					this.SendPropertyChanged("CustomListValueId");
				}
			}
		}
		
		[Association(Name="FK_CardCustomListValue_Card", Storage="_Card", ThisKey="CardRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// An unchanged value still goes through while the reference was never loaded or
				// assigned; for example, assigning null then marks it assigned and sets
				// CardRecordId to 0.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.CardCustomListValue.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.CardCustomListValue.Add(this);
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
		
		[Association(Name="FK_CardCustomListValue_CustomListValue", Storage="_CustomListValue", ThisKey="CustomListValueId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCustomListValue CustomListValue
		{
			get
			{
				return this._CustomListValue.Entity;
			}
			set
			{
				PFCustomListValue previousValue = this._CustomListValue.Entity;
				// Works like the Card setter but on the list-value side; the row leaves the old
				// value's CardCustomListValue collection and joins the new one's.
				if (((previousValue != value) 
							|| (this._CustomListValue.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row is removed, so a callback from
						// the old owner's collection into this setter sees no change.
						this._CustomListValue.Entity = null;
						previousValue.CardCustomListValue.Remove(this);
					}
					this._CustomListValue.Entity = value;
					if ((value != null))
					{
						value.CardCustomListValue.Add(this);
						// Writing the field directly skips the id guard and announces only
						// CustomListValue, not CustomListValueId.
						this._CustomListValueId = value.RecordID;
					}
					else
					{
						this._CustomListValueId = default(int);
					}
					this.SendPropertyChanged("CustomListValue");
				}
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter calls this before writing and passes no property name, so a listener can
		/// record the state before the change.
		/// </summary>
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
