/*
 * Maps a Timesheet row for LINQ to SQL, with two optional links to card rows: one through
 * CustCardRecordId and one through EmpCardRecordId. Both links point at PCard but are separate
 * associations, and each is kept in step with its own collection on the card, Timesheet or
 * Timesheet_EmpCard. Setters raise PropertyChanging before a real change and PropertyChanged after
 * it, so a tracking DataContext sees edits. Once a card reference is loaded or assigned, its id
 * can only change by setting the reference.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Timesheet")]
	public class PTimesheet : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		private System.Data.Linq.Binary _ChangeCtr;
		/// <summary>
		/// Maps to a nullable Int column, so a timesheet may have no employee card; null here goes
		/// with an empty EmpCardRecord.
		/// </summary>
		private System.Nullable<int> _EmpCardRecordId;
		private System.Nullable<int> _CustCardRecordId;
		private EntityRef<PCard> _Card;
		private EntityRef<PCard> _EmpCardRecord;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		public PTimesheet()
		{
			// Both card references start unloaded and unassigned, which leaves both id setters
			// open.
			this._Card = default(EntityRef<PCard>);
			this._EmpCardRecord = default(EntityRef<PCard>);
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
		/// Rowversion concurrency token, refreshed from the database after every insert and update.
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
					// Refused after EmpCardRecord is loaded or assigned, to keep the id and the
					// reference on the same card; set EmpCardRecord instead.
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
					// Guarded by the Card reference, because Card is the association whose ThisKey
					// is CustCardRecordId.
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Timesheet_CustCard", Storage="_Card", ThisKey="CustCardRecordId", OtherKey="RecordID", IsForeignKey=true)]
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
						// Clearing before Remove means a call back into this setter with null from
						// the card's collection finds nothing left to change.
						this._Card.Entity = null;
						previousValue.Timesheet.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.Timesheet.Add(this);
						// Direct field write, since the CustCardRecordId setter would throw now
						// that Card holds a value.
						this._CustCardRecordId = value.RecordID;
					}
					else
					{
						// Detaching sets the key to null, so the column is saved as NULL rather
						// than 0.
						this._CustCardRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Timesheet_EmpCard", Storage="_EmpCardRecord", ThisKey="EmpCardRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard EmpCardRecord
		{
			get
			{
				return this._EmpCardRecord.Entity;
			}
			set
			{
				PCard previousValue = this._EmpCardRecord.Entity;
				if (((previousValue != value) 
							|| (this._EmpCardRecord.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmpCardRecord.Entity = null;
						// Uses the card's Timesheet_EmpCard collection, distinct from the
						// Timesheet collection used by Card. A card that is both customer and
						// employee card of one timesheet appears in both.
						previousValue.Timesheet_EmpCard.Remove(this);
					}
					this._EmpCardRecord.Entity = value;
					if ((value != null))
					{
						value.Timesheet_EmpCard.Add(this);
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
		/// Each call allocates new arguments that carry the property name, unlike PropertyChanging.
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
