/*
 * Maps one row of the ActivitySlipTransaction table to an object that LINQ to SQL can track:
 * scalar columns, one parent Card, and five child collections. Every scalar setter runs in the
 * same order: return if the value is unchanged, validate, call the partial Changing hook, raise
 * PropertyChanging, store the value, raise PropertyChanged, then call the partial Changed hook.
 * Each child collection is an EntitySet whose attach and detach callbacks set or clear the child's
 * back-reference. Adding or removing a child through either side therefore keeps both sides
 * consistent.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	using VALNEVIK.Huxley.API;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ActivitySlipTransaction")]
	[Serializable()]
	public partial class PActivitySlipTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// raise. The changing event therefore never names the property that is about to change,
		/// and no new object is created per call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private System.Nullable<int> _CustomerId;
		
		private System.Nullable<System.DateTime> _ActivitySlipTransactionDate;
		
		private string _Memo;
		
		/// <summary>
		/// Starts neither loaded nor assigned, so CustomerId can be set directly. Once Card is
		/// loaded or set, the raw key setter throws instead.
		/// </summary>
		private EntityRef<PCard> _Card;
		
		private EntitySet<PActivitySlipTransactionLine> _ActivitySlipTransactionLine;
		
		private EntitySet<PSaleEvent> _SaleEvent;
		
		private EntitySet<PEmployeePaymentEvent> _EmployeePaymentEvent;

		private EntitySet<PSaleOrder> _SaleOrder;
		
		private EntitySet<PSaleQuote> _SaleQuote;
								
		#region Extensibility Method Definitions
		/// <summary>
		/// A partial method call is dropped from the build when no other part of the class supplies
		/// a body, so these hooks cost nothing unless a companion partial class implements them.
		/// </summary>
		partial void OnCreated();
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(Binary value);
		partial void OnChangeCtrChanged();
		partial void OnCustomerIdChanging(System.Nullable<int> value);
		partial void OnCustomerIdChanged();
		partial void OnActivitySlipTransactionDateChanging(System.Nullable<System.DateTime> value);
		partial void OnActivitySlipTransactionDateChanged();
		partial void OnMemoChanging(string value);
		partial void OnMemoChanged();
		#endregion
    
		public PActivitySlipTransaction()
		{
			this._Card = default(EntityRef<PCard>);
			// Passing these callbacks is what makes Add and Remove on the collection update the
			// child's ActivitySlipTransaction reference.
			this._ActivitySlipTransactionLine = new EntitySet<PActivitySlipTransactionLine>(new Action<PActivitySlipTransactionLine>(this.attach_ActivitySlipTransactionLine), new Action<PActivitySlipTransactionLine>(this.detach_ActivitySlipTransactionLine));
			this._SaleEvent = new EntitySet<PSaleEvent>(new Action<PSaleEvent>(this.attach_SaleEvent), new Action<PSaleEvent>(this.detach_SaleEvent));
			this._EmployeePaymentEvent = new EntitySet<PEmployeePaymentEvent>(new Action<PEmployeePaymentEvent>(this.attach_EmployeePaymentEvent), new Action<PEmployeePaymentEvent>(this.detach_EmployeePaymentEvent));
			this._SaleOrder = new EntitySet<PSaleOrder>(new Action<PSaleOrder>(this.attach_SaleOrder), new Action<PSaleOrder>(this.detach_SaleOrder));
			this._SaleQuote = new EntitySet<PSaleQuote>(new Action<PSaleQuote>(this.attach_SaleQuote), new Action<PSaleQuote>(this.detach_SaleQuote));
			// Runs last so that a partial implementation sees every collection already
			// constructed.
			OnCreated();
		}


		/// <summary>
		/// Identity key generated by the database. AutoSync.OnInsert copies it back after insert,
		/// so it stays 0 on an object that has not been saved.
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
				// Equal values return early, so reassigning the current value raises no events and
				// calls no hooks.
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
		/// The database rewrites this row version on every insert and update, and AutoSync.Always
		/// re-reads it each time. As the IsVersion column, it is the value compared for optimistic
		/// concurrency, which is why the other columns use UpdateCheck.Never.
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
					// Keeps the raw key from drifting away from a Card object that is already
					// loaded or assigned. To change the customer after that point, assign Card
					// instead; its setter writes the backing field directly.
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
					// Rejects dates the SQL datetime type cannot hold before any hook or event
					// runs. For example, default(DateTime) lies below SqlDateTime.MinValue, so it
					// throws HuxleyDataException and the old date stays in place. Null skips the
					// check and clears the date.
					if (value != null && (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.DateTimeNotInSqlDataTimeRange, "Invalid Date", value);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransaction_Card", Storage="_Card", ThisKey="CustomerId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				// Also proceeds when the reference was never loaded. Assigning null to a fresh
				// object therefore still marks the reference as assigned and zeroes the key.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this transaction from the old
						// card's collection. Any nested set of Card during that removal then sees
						// no previous value and no change.
						this._Card.Entity = null;
						previousValue.ActivitySlipTransaction.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.ActivitySlipTransaction.Add(this);
						// Writes the backing field rather than CustomerId, because that setter
						// would throw now that _Card holds a value. A card that has not been saved
						// gives key 0 here.
						this._CustomerId = value.RecordID;
					}
					else
					{
						// A null card leaves the transaction with no customer key.
						this._CustomerId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransactionLine_ActivitySlipTransaction", Storage="_ActivitySlipTransactionLine", ThisKey="RecordID", OtherKey="ActivitySlipTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PActivitySlipTransactionLine> ActivitySlipTransactionLine
		{
			get
			{
				return this._ActivitySlipTransactionLine;
			}
			set
			{
				// Assign copies the given items into this existing set rather than swapping the
				// object, so the attach and detach callbacks stay wired for those items.
				this._ActivitySlipTransactionLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_ActivitySlipTransaction", Storage="_SaleEvent", ThisKey="RecordID", OtherKey="ActivitySlipTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleEvent> SaleEvent
		{
			get
			{
				return this._SaleEvent;
			}
			set
			{
				this._SaleEvent.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_ActivitySlipTransaction", Storage="_EmployeePaymentEvent", ThisKey="RecordID", OtherKey="ActivitySlipTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEvent> EmployeePaymentEvent
		{
			get
			{
				return this._EmployeePaymentEvent;
			}
			set
			{
				this._EmployeePaymentEvent.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_ActivitySlipTransaction", Storage="_SaleOrder", ThisKey="RecordID", OtherKey="ActivitySlipTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrder> SaleOrder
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
		public EntitySet<PSaleQuote> SaleQuote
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
		/// The handler delegates are excluded from serialization, so subscribers are not serialized
		/// along with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any field is written, which lets a change tracker subscribed to this event
		/// capture the original values first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built per call because, unlike the changing event, this one carries
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when a line is added. Setting the line's reference copies this
		/// transaction's RecordID into the line's ActivitySlipTransactionId and removes the line
		/// from any previous transaction.
		/// </summary>
		private void attach_ActivitySlipTransactionLine(PActivitySlipTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
		
		/// <summary>
		/// Clearing the line's reference also sets its ActivitySlipTransactionId to null, so the
		/// saved line no longer points here.
		/// </summary>
		private void detach_ActivitySlipTransactionLine(PActivitySlipTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}
		
		/// <summary>
		/// Does the same back-reference update as for lines, but for sale events.
		/// </summary>
		private void attach_SaleEvent(PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
		
		private void detach_SaleEvent(PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}
		
		/// <summary>
		/// Does the same back-reference update, for employee payment events.
		/// </summary>
		private void attach_EmployeePaymentEvent(PEmployeePaymentEvent entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
		
		private void detach_EmployeePaymentEvent(PEmployeePaymentEvent entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}

		/// <summary>
		/// Does the same back-reference update, for sale orders.
		/// </summary>
		private void attach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
		
		private void detach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}
		
		/// <summary>
		/// Does the same back-reference update, for sale quotes.
		/// </summary>
		private void attach_SaleQuote(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = this;
		}
		
		private void detach_SaleQuote(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.ActivitySlipTransaction = null;
		}
	}
}
#pragma warning restore 1591
