/*
 * Maps one row of the ActivitySlipTransaction table for LINQ to SQL and keeps it in step with its
 * related rows. Each scalar setter returns early when the value is unchanged. Otherwise it runs a
 * partial Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged and
 * then runs the Changed hook. The date setter first rejects values outside the SQL datetime range.
 * The nullable CustomerId foreign key and the Card reference describe one link: the reference
 * setter writes the key, and the key setter refuses to run once a reference is present. Four child
 * collections are EntitySets whose attach and detach callbacks point each added or removed child
 * at this entity or at null.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.ComponentModel;
using VALNEVIK.Huxley.API;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ActivitySlipTransaction")]
	public partial class PFActivitySlipTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed with every PropertyChanging
		/// event, so listeners learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Row version that LINQ to SQL compares on update and delete; it is the only column
		/// checked for conflicts, because every other column is marked UpdateCheck.Never.
		/// </summary>
		private Binary _ChangeCtr;
		
		private System.Nullable<System.DateTime> _ActivitySlipTransactionDate;
		
		private string _Memo;
		
		private System.Nullable<int> _CustomerId;
		
		/// <summary>
		/// Lazily loaded reference to the card whose RecordID is held in _CustomerId.
		/// </summary>
		private EntityRef<PFCard> _Card;
		
		private EntitySet<PFActivitySlipTransactionLine> _ActivitySlipTransactionLine;
		
		private EntitySet<PFBusinessEvent> _BusinessEvent;
		
		private EntitySet<PFSaleOrder> _SaleOrder;
		
		private EntitySet<PFSaleQuote> _SaleQuote;

    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks: any that has no implementation elsewhere is removed by the compiler, so the
    /// calls below cost nothing in that case.
    /// </summary>
    partial void OnCreated();
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnChangeCtrChanging(Binary value);
    partial void OnChangeCtrChanged();
    partial void OnActivitySlipTransactionDateChanging(System.Nullable<System.DateTime> value);
    partial void OnActivitySlipTransactionDateChanged();
    partial void OnMemoChanging(string value);
    partial void OnMemoChanged();
    partial void OnCustomerIdChanging(System.Nullable<int> value);
    partial void OnCustomerIdChanged();
    #endregion
		
		public PFActivitySlipTransaction()
		{
			this._Card = default(EntityRef<PFCard>);
			// Each EntitySet is given this entity's attach and detach methods, so adding a child
			// to a collection also sets that child's back-reference, and removing it clears that
			// back-reference.
			this._ActivitySlipTransactionLine = new EntitySet<PFActivitySlipTransactionLine>(new Action<PFActivitySlipTransactionLine>(this.attach_ActivitySlipTransactionLine), new Action<PFActivitySlipTransactionLine>(this.detach_ActivitySlipTransactionLine));
			this._BusinessEvent = new EntitySet<PFBusinessEvent>(new Action<PFBusinessEvent>(this.attach_BusinessEvent), new Action<PFBusinessEvent>(this.detach_BusinessEvent));
			this._SaleOrder = new EntitySet<PFSaleOrder>(new Action<PFSaleOrder>(this.attach_SaleOrder), new Action<PFSaleOrder>(this.detach_SaleOrder));
			this._SaleQuote = new EntitySet<PFSaleQuote>(new Action<PFSaleQuote>(this.attach_SaleQuote), new Action<PFSaleQuote>(this.detach_SaleQuote));
			// Runs after every collection exists, so an OnCreated implementation can use them.
			OnCreated();
		}
		
		/// <summary>
		/// Identity key filled in by the database; AutoSync.OnInsert copies the generated value
		/// back into this property after the insert is submitted.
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
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// AutoSync.Always re-reads the new rowversion after every insert and update, so the next
		/// concurrency check compares against the current value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivitySlipTransactionDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> ActivitySlipTransactionDate
		{
			get
			{
				return this._ActivitySlipTransactionDate;
			}
			set
			{
				if ((this._ActivitySlipTransactionDate != value))
				{
          
          // A null date is stored as is; only a present value is range-checked.
          if ((value.HasValue ))
          {
            // SqlDateTime spans a narrower range than DateTime, so default(DateTime) falls below
            // SqlDateTime.MinValue and is rejected here instead of failing later when the row is
            // saved.
            if(value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
            {
              throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.E10012_Integration_Failure, "Invalid Date", value);
            }
          }
          this.OnActivitySlipTransactionDateChanging(value);
					this.SendPropertyChanging();
					this._ActivitySlipTransactionDate = value;
					this.SendPropertyChanged("ActivitySlipTransactionDate");
					this.OnActivitySlipTransactionDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.OnMemoChanging(value);
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
					this.OnMemoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CustomerId
		{
			get
			{
				return this._CustomerId;
			}
			set
			{
				if ((this._CustomerId != value))
				{
					// Once Card has been loaded or assigned, the key can only change through the
					// Card setter; otherwise the key and the reference could name different cards.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCustomerIdChanging(value);
					this.SendPropertyChanging();
					this._CustomerId = value;
					this.SendPropertyChanged("CustomerId");
					this.OnCustomerIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransaction_Card", Storage="_Card", ThisKey="CustomerId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The second test makes even a first assignment of null run the body, which marks
				// the reference as assigned and resets CustomerId to null.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before this entity is removed from the old card's
					// collection, so if that removal sets Card back to null on this entity, the
					// setter finds null already in place and returns without further work.
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.ActivitySlipTransaction.Remove(this);
					}
					this._Card.Entity = value;
					// Adding to the new card's collection comes after the reference is stored, so
					// a re-entrant set of Card to the same card is a no-op; the key is then copied
					// from that card, for example RecordID 42 gives CustomerId 42.
					if ((value != null))
					{
						value.ActivitySlipTransaction.Add(this);
						this._CustomerId = value.RecordID;
					}
					else
					{
						// Detaching from any card leaves a null key, which the nullable Int column
						// allows.
						this._CustomerId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransactionLine_ActivitySlipTransaction", Storage="_ActivitySlipTransactionLine", ThisKey="RecordID", OtherKey="ActivitySlipTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PFActivitySlipTransactionLine> ActivitySlipTransactionLine
		{
			get
			{
				return this._ActivitySlipTransactionLine;
			}
			set
			{
				// Assign replaces the whole collection contents, and the attach and detach
				// callbacks run for the children that are added and removed.
				this._ActivitySlipTransactionLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_ActivitySlipTransaction", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="ActivitySlipTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEvent> BusinessEvent
		{
			get
			{
				return this._BusinessEvent;
			}
			set
			{
				this._BusinessEvent.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_ActivitySlipTransaction", Storage="_SaleOrder", ThisKey="RecordID", OtherKey="ActivitySlipTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrder> SaleOrder
		{
			get
			{
				return this._SaleOrder;
			}
			set
			{
				this._SaleOrder.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuote_ActivitySlipTransaction", Storage="_SaleQuote", ThisKey="RecordID", OtherKey="ActivitySlipTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuote> SaleQuote
		{
			get
			{
				return this._SaleQuote;
			}
			set
			{
				this._SaleQuote.Assign(value);
			}
		}
		
		/// <summary>
		/// Handlers are not serialized with the entity, so a deserialized copy starts with no
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a value changes, which lets a change tracker that subscribes here record
		/// the original state first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built per call because each one carries the changed property's
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Callback for adding a line: it raises PropertyChanging on this parent, then sets the
		/// line's ActivitySlipTransaction, whose setter writes this RecordID into the line's
		/// foreign key.
		/// </summary>
		private void attach_ActivitySlipTransactionLine(PFActivitySlipTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
		
		/// <summary>
		/// Callback for removing a line: setting the back-reference to null also resets the line's
		/// ActivitySlipTransactionId to null.
		/// </summary>
		private void detach_ActivitySlipTransactionLine(PFActivitySlipTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}
		
		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
		
		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}
		
		private void attach_SaleOrder(PFSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
		
		private void detach_SaleOrder(PFSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}
		
		private void attach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
		
		private void detach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}
	}
}
