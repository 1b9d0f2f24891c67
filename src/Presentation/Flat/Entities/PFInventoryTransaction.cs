/*
 * Maps one row of the InventoryTransaction table for LINQ to SQL and reports every change through
 * INotifyPropertyChanging and INotifyPropertyChanged. Scalar column setters do nothing when the
 * value is unchanged. The date and decimal setters reject values the SQL column types cannot hold.
 * Each nullable or integer key property has a matching EntityRef association, and the key cannot
 * be edited directly once that reference is loaded or assigned. Association setters keep both ends
 * in step: they unlink this row from the old parent's collection, link it to the new one and copy
 * the parent's RecordID into the key. The Record set is the reverse end of the self-reference
 * through ReversedTransactionId, and its attach and detach callbacks drive the ReversedTransaction
 * setter.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	///		<para>Represents a Presentation Flat entity</para>
	///		<para>
	///			<b>Entity Name: </b>
	///			InventoryTransaction
	///		</para>
	///	</summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.Table(Name="InventoryTransaction")]
	public class PFInventoryTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Every SendPropertyChanging call reuses this one args object, so no allocation happens
		/// per change. Its empty property name tells listeners that the object is about to change,
		/// not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Row version value that the database generates; it is refreshed after every insert and
		/// update because of AutoSync.Always on its column mapping.
		/// </summary>
		private Binary _ChangeCtr;
		
		private string _TransactionIdentifier;
		
		private System.DateTime _TransactionDate;
		
		private string _Memo;
		
		private double _Quantity;
		
		private decimal _UnitAmount;
		
		private int _Type;
		
		private int _AdjustmentType;
		
		/// <summary>
		/// The nullable key fields below back columns declared plain Int, so null means no related
		/// row; the int keys back NOT NULL columns.
		/// </summary>
		private System.Nullable<int> _BusinessEventId;
		
		private int _InventoryPoolId;
		
		private int _ItemId;
		
		private System.Nullable<int> _NonFinancialInventoryEventId;
		
		private System.Nullable<int> _ReversedTransactionId;
		
		private System.Nullable<int> _AssetAccountId;
		
		private System.Nullable<int> _CostOfSalesAccountId;
		
		/// <summary>
		/// Each EntityRef holds the related object for one key field above; its
		/// HasLoadedOrAssignedValue flag decides whether that key may still be set directly.
		/// </summary>
		private EntityRef<PFBusinessEvent> _BusinessEvent;
		
		private EntityRef<PFInventoryPool> _InventoryPool;
		
		private EntityRef<PFItem> _Item;
		
		private EntityRef<PFNonFinancialInventoryEvent> _NonFinancialInventoryEvent;
		
		private EntityRef<PFInventoryTransaction> _ReversedTransaction;
		
		private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFAccount> _CostOfSalesAccount;
		
		/// <summary>
		/// Transactions whose ReversedTransactionId equals this row's RecordID, that is, the rows
		/// that name this one as the transaction they reverse.
		/// </summary>
		private EntitySet<PFInventoryTransaction> _Record;
		
    
    /// <summary>
    /// The EntityRef fields start empty, so a related object is only reached through its key until
    /// it is loaded or assigned.
    /// </summary>
    public PFInventoryTransaction()
    {
			this._BusinessEvent = default(EntityRef<PFBusinessEvent>);
			this._InventoryPool = default(EntityRef<PFInventoryPool>);
			this._Item = default(EntityRef<PFItem>);
			this._NonFinancialInventoryEvent = default(EntityRef<PFNonFinancialInventoryEvent>);
			this._ReversedTransaction = default(EntityRef<PFInventoryTransaction>);
			this._Account = default(EntityRef<PFAccount>);
			this._CostOfSalesAccount = default(EntityRef<PFAccount>);
			// Adding to or removing from Record calls attach_Record or detach_Record, which set
			// the child's ReversedTransaction so both ends agree.
			this._Record = new EntitySet<PFInventoryTransaction>(new Action<PFInventoryTransaction>(this.attach_Record), new Action<PFInventoryTransaction>(this.detach_Record));
    }
		
		/// <summary>
		/// Identity key that the database generates; AutoSync.OnInsert copies the new value back
		/// into the entity after the insert. UpdateCheck.Never leaves it out of the concurrency
		/// WHERE clause.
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
				// Setting an equal value is a no-op, so no change notification fires and nothing
				// is marked dirty.
				if ((this._RecordID != value))
				{
					// The changing notice goes out before the field is written, so a listener can
					// still read the old value; the changed notice follows the write.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion marks this column as the optimistic concurrency token, which is why the other
		/// columns use UpdateCheck.Never.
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
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionIdentifier", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TransactionIdentifier
		{
			get
			{
				return this._TransactionIdentifier;
			}
			set
			{
				if ((this._TransactionIdentifier != value))
				{
					this.SendPropertyChanging();
					this._TransactionIdentifier = value;
					this.SendPropertyChanged("TransactionIdentifier");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime TransactionDate
		{
			get
			{
				return this._TransactionDate;
			}
			set
			{
				if ((this._TransactionDate != value))
				{
					// A date outside the SqlDateTime range would fail when saved. For example,
					// default(DateTime), year 1, is below SqlDateTime.MinValue and throws here.
					System.DateTime tmp = (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
                    if (value < tmp || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        // The throw comes before SendPropertyChanging, so a rejected date leaves
                        // the field and the change tracking untouched.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataValidationFailure, "Invalid Date", value);
                    }
					this.SendPropertyChanging();
					this._TransactionDate = value;
					this.SendPropertyChanged("TransactionDate");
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
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal UnitAmount
		{
			get
			{
				return this._UnitAmount;
			}
			set
			{
				if ((this._UnitAmount != value))
				{
					try 
					{
						// This conversion only checks that the value fits Decimal(19,6), and its
						// result is thrown away. Precision 19 with scale 6 leaves 13 integer
						// digits, so a value such as 12345678901234m, which has 14, makes the
						// conversion throw.
						System.Data.SqlTypes.SqlDecimal valueWithoutPrecisionAndScale = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal valueWithPrecisionAndScale = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(valueWithoutPrecisionAndScale, 19, 6);
					} 
					catch (Exception ex) 
					{
						// The conversion failure is wrapped as a data validation error, and the
						// original exception is kept as the cause.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataValidationFailure, ex);
					}
					this.SendPropertyChanging();
					// The caller's value is stored as given, not the converted SqlDecimal.
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustmentType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AdjustmentType
		{
			get
			{
				return this._AdjustmentType;
			}
			set
			{
				if ((this._AdjustmentType != value))
				{
					this.SendPropertyChanging();
					this._AdjustmentType = value;
					this.SendPropertyChanged("AdjustmentType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> BusinessEventId
		{
			get
			{
				return this._BusinessEventId;
			}
			set
			{
				if ((this._BusinessEventId != value))
				{
					// Once the BusinessEvent reference has been loaded or assigned, the key must
					// change through that association property. Setting the id directly throws, so
					// the two cannot disagree.
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BusinessEventId = value;
					this.SendPropertyChanged("BusinessEventId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryPoolId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int InventoryPoolId
		{
			get
			{
				return this._InventoryPoolId;
			}
			set
			{
				if ((this._InventoryPoolId != value))
				{
					if (this._InventoryPool.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._InventoryPoolId = value;
					this.SendPropertyChanged("InventoryPoolId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if ((this._ItemId != value))
				{
					if (this._Item.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NonFinancialInventoryEventId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> NonFinancialInventoryEventId
		{
			get
			{
				return this._NonFinancialInventoryEventId;
			}
			set
			{
				if ((this._NonFinancialInventoryEventId != value))
				{
					if (this._NonFinancialInventoryEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._NonFinancialInventoryEventId = value;
					this.SendPropertyChanged("NonFinancialInventoryEventId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReversedTransactionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ReversedTransactionId
		{
			get
			{
				return this._ReversedTransactionId;
			}
			set
			{
				if ((this._ReversedTransactionId != value))
				{
					if (this._ReversedTransaction.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ReversedTransactionId = value;
					this.SendPropertyChanged("ReversedTransactionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssetAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> AssetAccountId
		{
			get
			{
				return this._AssetAccountId;
			}
			set
			{
				if ((this._AssetAccountId != value))
				{
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AssetAccountId = value;
					this.SendPropertyChanged("AssetAccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostOfSalesAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CostOfSalesAccountId
		{
			get
			{
				return this._CostOfSalesAccountId;
			}
			set
			{
				if ((this._CostOfSalesAccountId != value))
				{
					if (this._CostOfSalesAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CostOfSalesAccountId = value;
					this.SendPropertyChanged("CostOfSalesAccountId");
				}
			}
		}
		
		/// <summary>
		/// The BusinessEvent's InventoryTransaction collection is the other end of this link. The
		/// setter updates that collection and the BusinessEventId key together, and the same
		/// pattern repeats in the association setters below.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryJournalTransaction_BusinessEvent", Storage="_BusinessEvent", ThisKey="BusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._BusinessEvent.Entity;
				// The second test lets the setter run even when the value is unchanged but the
				// reference is not yet loaded. For example, assigning null on a new entity still
				// marks the reference as assigned and clears the key.
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before Remove, so it is already clear while the
						// old parent's collection changes.
						this._BusinessEvent.Entity = null;
						previousValue.InventoryTransaction.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.InventoryTransaction.Add(this);
						this._BusinessEventId = value.RecordID;
					}
					else
					{
						// A null parent clears the nullable key to null rather than to a number.
						this._BusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_InventoryPool", Storage="_InventoryPool", ThisKey="InventoryPoolId", OtherKey="RecordID", IsForeignKey=true)]
		public PFInventoryPool InventoryPool
		{
			get
			{
				return this._InventoryPool.Entity;
			}
			set
			{
				PFInventoryPool previousValue = this._InventoryPool.Entity;
				if (((previousValue != value) 
							|| (this._InventoryPool.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InventoryPool.Entity = null;
						previousValue.InventoryTransaction.Remove(this);
					}
					this._InventoryPool.Entity = value;
					if ((value != null))
					{
						value.InventoryTransaction.Add(this);
						this._InventoryPoolId = value.RecordID;
					}
					else
					{
						// InventoryPoolId is a non-nullable int, so clearing the pool sets it to
						// 0, not null.
						this._InventoryPoolId = default(int);
					}
					this.SendPropertyChanged("InventoryPool");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PFItem previousValue = this._Item.Entity;
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Item.Entity = null;
						previousValue.InventoryTransaction.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.InventoryTransaction.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						// Like InventoryPoolId, ItemId is non-nullable and falls back to 0 when
						// Item is cleared.
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_NonFinancialInventoryEvent", Storage="_NonFinancialInventoryEvent", ThisKey="NonFinancialInventoryEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PFNonFinancialInventoryEvent NonFinancialInventoryEvent
		{
			get
			{
				return this._NonFinancialInventoryEvent.Entity;
			}
			set
			{
				PFNonFinancialInventoryEvent previousValue = this._NonFinancialInventoryEvent.Entity;
				if (((previousValue != value) 
							|| (this._NonFinancialInventoryEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._NonFinancialInventoryEvent.Entity = null;
						previousValue.InventoryTransaction.Remove(this);
					}
					this._NonFinancialInventoryEvent.Entity = value;
					if ((value != null))
					{
						value.InventoryTransaction.Add(this);
						this._NonFinancialInventoryEventId = value.RecordID;
					}
					else
					{
						this._NonFinancialInventoryEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("NonFinancialInventoryEvent");
				}
			}
		}
		
		/// <summary>
		/// Self-reference to the transaction this row reverses; its other end is the Record set on
		/// that transaction.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_ReversedInventoryTransaction", Storage="_ReversedTransaction", ThisKey="ReversedTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PFInventoryTransaction ReversedTransaction
		{
			get
			{
				return this._ReversedTransaction.Entity;
			}
			set
			{
				PFInventoryTransaction previousValue = this._ReversedTransaction.Entity;
				if (((previousValue != value) 
							|| (this._ReversedTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Emptying the reference first stops a loop. Remove calls detach_Record,
						// which sets ReversedTransaction to null again. That second call sees
						// previousValue null, value null and the reference assigned, so it does
						// nothing.
						this._ReversedTransaction.Entity = null;
						previousValue.Record.Remove(this);
					}
					this._ReversedTransaction.Entity = value;
					if ((value != null))
					{
						// Add calls attach_Record, which sets ReversedTransaction to this same
						// value again. The inner call finds previousValue equal to value with the
						// reference assigned, so it returns without another Add.
						value.Record.Add(this);
						this._ReversedTransactionId = value.RecordID;
					}
					else
					{
						this._ReversedTransactionId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ReversedTransaction");
				}
			}
		}
		
		/// <summary>
		/// The property named Account is mapped to the AssetAccountId key and links through the
		/// account's InventoryTransaction collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_AccountAsset", Storage="_Account", ThisKey="AssetAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.InventoryTransaction.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.InventoryTransaction.Add(this);
						this._AssetAccountId = value.RecordID;
					}
					else
					{
						this._AssetAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_AccountCostOfSales", Storage="_CostOfSalesAccount", ThisKey="CostOfSalesAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount CostOfSalesAccount
		{
			get
			{
				return this._CostOfSalesAccount.Entity;
			}
			set
			{
				PFAccount previousValue = this._CostOfSalesAccount.Entity;
				if (((previousValue != value) 
							|| (this._CostOfSalesAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CostOfSalesAccount.Entity = null;
						// Cost of sales uses a separate collection on the account,
						// InventoryTransaction_AccountCostOfSales. One account can therefore be
						// both the asset account and the cost of sales account of a transaction
						// without the two links clashing.
						previousValue.InventoryTransaction_AccountCostOfSales.Remove(this);
					}
					this._CostOfSalesAccount.Entity = value;
					if ((value != null))
					{
						value.InventoryTransaction_AccountCostOfSales.Add(this);
						this._CostOfSalesAccountId = value.RecordID;
					}
					else
					{
						this._CostOfSalesAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("CostOfSalesAccount");
				}
			}
		}
		
		/// <summary>
		/// Reverse end of the ReversedTransaction association, matching this row's RecordID to
		/// other rows' ReversedTransactionId. DeleteRule NO ACTION means deleting this row does not
		/// cascade to them.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_ReversedInventoryTransaction", Storage="_Record", ThisKey="RecordID", OtherKey="ReversedTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<PFInventoryTransaction> Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				// Assign replaces the set's contents with the given items. Every item added or
				// removed goes through attach_Record or detach_Record, which updates that item's
				// ReversedTransaction.
				this._Record.Assign(value);
			}
		}
		
		/// <summary>
		/// The class is Serializable; marking the event backing fields NonSerialized keeps
		/// subscribed handlers out of the serialized data.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Always raises the shared empty-name args, whichever property is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notice, each call builds new args that carry the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
    
    /// <summary>
    /// Called by the Record set when a transaction is added to it. Raising PropertyChanging on this
    /// row first reports that the row is about to change, then the child is pointed back at this
    /// row.
    /// </summary>
    private void attach_Record(PFInventoryTransaction entity)
    {
			this.SendPropertyChanging();
			entity.ReversedTransaction = this;
    }
    
    /// <summary>
    /// Called by the Record set on removal; setting the child's ReversedTransaction to null also
    /// clears its ReversedTransactionId.
    /// </summary>
    private void detach_Record(PFInventoryTransaction entity)
    {
			this.SendPropertyChanging();
			entity.ReversedTransaction = null;
    }
	}
}
#pragma warning restore 1591
