/*
 * Maps a row of the Timesheet table for LINQ to SQL: an identity key, a rowversion counter and two
 * optional links to card rows. Each link is held twice, as a nullable key column and as an
 * EntityRef to the card entity. The association setters write both and mirror the change into the
 * card's matching collection. The key setters refuse to change once the reference is loaded or
 * assigned. Every setter that changes a value raises PropertyChanging before the write and
 * PropertyChanged after it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Timesheet")]
	[global::System.Serializable()]
	public class PFTimesheet : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty property name serves every PropertyChanging
		/// raise, so the setters allocate nothing for it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private System.Nullable<int> _EmpCardRecordId;
		private System.Nullable<int> _CustCardRecordId;
		private EntityRef<PFCard> _EmpCardRecord;
		private EntityRef<PFCard> _Card;
		public PFTimesheet()
		{
			// A default EntityRef has nothing loaded or assigned, so the key setters stay usable
			// until an association property is touched.
			this._EmpCardRecord = default(EntityRef<PFCard>);
			this._Card = default(EntityRef<PFCard>);
		}
		/// <summary>
		/// The database assigns this identity on insert and AutoSync reads it back, so a new entity
		/// reports 0 until it has been submitted.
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
		/// The rowversion is the version member for optimistic concurrency: the database
		/// regenerates it on every write and AutoSync reloads it after each insert and update,
		/// which is why the other columns can all use UpdateCheck.Never.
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmpCardRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> EmpCardRecordId
		{
			get
			{
				return this._EmpCardRecordId;
			}
			set
			{
				if ((this._EmpCardRecordId != value))
				{
					// Once the card entity is loaded or assigned, the key may only change through
					// EmpCardRecord, so the key and the reference cannot disagree.
					if (this._EmpCardRecord.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmpCardRecordId = value;
					this.SendPropertyChanged("EmpCardRecordId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustCardRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CustCardRecordId
		{
			get
			{
				return this._CustCardRecordId;
			}
			set
			{
				if ((this._CustCardRecordId != value))
				{
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustCardRecordId = value;
					this.SendPropertyChanged("CustCardRecordId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Timesheet_EmpCard", Storage="_EmpCardRecord", ThisKey="EmpCardRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard EmpCardRecord
		{
			get
			{
				return this._EmpCardRecord.Entity;
			}
			set
			{
				PFCard previousValue = this._EmpCardRecord.Entity;
				// The body also runs when the same card is set while nothing is loaded or assigned
				// yet, so a first assignment always marks the reference as assigned and syncs the
				// key.
				if (((previousValue != value) 
							|| (this._EmpCardRecord.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before this timesheet leaves the old card's
						// collection, so the link is already gone while that collection changes.
						this._EmpCardRecord.Entity = null;
						previousValue.Timesheet_EmpCard.Remove(this);
					}
					this._EmpCardRecord.Entity = value;
					if ((value != null))
					{
						value.Timesheet_EmpCard.Add(this);
						// The key field is written directly, bypassing the EmpCardRecordId setter
						// and its guard; for example, a card with RecordID 7 gives EmpCardRecordId
						// 7, and a null card gives a null key.
						this._EmpCardRecordId = value.RecordID;
					}
					else
					{
						this._EmpCardRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("EmpCardRecord");
				}
			}
		}
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Timesheet_CustCard", Storage="_Card", ThisKey="CustCardRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						// Same steps as EmpCardRecord, but the card's Timesheet collection is used
						// rather than Timesheet_EmpCard, and the key is CustCardRecordId.
						previousValue.Timesheet.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.Timesheet.Add(this);
						this._CustCardRecordId = value.RecordID;
					}
					else
					{
						this._CustCardRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary>
		/// Marking the backing field NonSerialized keeps subscribers out of the serialized entity.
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
