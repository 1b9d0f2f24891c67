#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using VALNEVIK.Huxley.API;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="InventoryTransaction")]
	[global::System.Serializable()]
	public class PInventoryTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;

		private Binary _ChangeCtr;
		
		private string _TransactionIdentifier;
		
		private System.DateTime _TransactionDate;
		
		private string _Memo;
		
		private System.Nullable<int> _BusinessEventId;

		private double _Quantity;
		
		private decimal _UnitAmount;
		
		private int _InventoryPoolId;
		
		private int _ItemId;
		
		private int _Type;
		
		private System.Nullable<int> _NonFinancialInventoryEventId;
		
		private System.Nullable<int> _ReversedTransactionId;
		
		private int _AdjustmentType;
		
		private System.Nullable<int> _AssetAccountId;
		
		private System.Nullable<int> _CostOfSalesAccountId;

		private EntityRef<PBusinessEvent> _BusinessEvent;
		
		private EntityRef<PAccount> _Account;
		
		private EntityRef<PAccount> _CostOfSalesAccount;
		
		private EntityRef<PInventoryPool> _InventoryPool;
		
		private EntityRef<PItem> _Item;
		
		private EntityRef<PNonFinancialInventoryEvent> _NonFinancialInventoryEvent;
		
		private EntityRef<PInventoryTransaction> _ReversedTransaction;
		
		private EntitySet<PInventoryTransaction> _Record;

		public PInventoryTransaction()
		{
			_BusinessEvent = default(EntityRef<PBusinessEvent>);
			_Account = default(EntityRef<PAccount>);
			_CostOfSalesAccount = default(EntityRef<PAccount>);
			_InventoryPool = default(EntityRef<PInventoryPool>);
			_Item = default(EntityRef<PItem>);
			_NonFinancialInventoryEvent = default(EntityRef<PNonFinancialInventoryEvent>);
			_ReversedTransaction = default(EntityRef<PInventoryTransaction>);
			_Record = new EntitySet<PInventoryTransaction>(new Action<PInventoryTransaction>(this.attach_Record), new Action<PInventoryTransaction>(this.detach_Record));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", UpdateCheck=UpdateCheck.Never, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.OnInsert, IsPrimaryKey=true, IsDbGenerated=true)]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", UpdateCheck=UpdateCheck.Never, AutoSync=AutoSync.Always, CanBeNull=false, DbType="rowversion NOT NULL", IsDbGenerated=true, IsVersion=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionIdentifier", UpdateCheck=UpdateCheck.Never, DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDate", UpdateCheck=UpdateCheck.Never, DbType="DateTime NOT NULL")]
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
                    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                    } 
					this.SendPropertyChanging();
					this._TransactionDate = value;
					this.SendPropertyChanged("TransactionDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", UpdateCheck=UpdateCheck.Never, DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventId", UpdateCheck=UpdateCheck.Never, DbType="Int")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", UpdateCheck=UpdateCheck.Never, DbType="Float NOT NULL")]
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
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, ex);
                    } 					
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryPoolId", UpdateCheck=UpdateCheck.Never, DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", UpdateCheck=UpdateCheck.Never, DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", UpdateCheck=UpdateCheck.Never, DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NonFinancialInventoryEventId", UpdateCheck=UpdateCheck.Never, DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReversedTransactionId", UpdateCheck=UpdateCheck.Never, DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustmentType", UpdateCheck=UpdateCheck.Never, DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssetAccountId", UpdateCheck=UpdateCheck.Never, DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostOfSalesAccountId", UpdateCheck=UpdateCheck.Never, DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryJournalTransaction_BusinessEvent", Storage="_BusinessEvent", ThisKey="BusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PBusinessEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity; 
			}
			set
			{
				PBusinessEvent previousValue = this._BusinessEvent.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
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
						this._BusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_AccountAsset", Storage="_Account", ThisKey="AssetAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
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
		public PAccount CostOfSalesAccount
		{
			get
			{
				return this._CostOfSalesAccount.Entity; 
			}
			set
			{
				PAccount previousValue = this._CostOfSalesAccount.Entity;
				if (((previousValue != value) 
							|| (this._CostOfSalesAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CostOfSalesAccount.Entity = null;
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_InventoryPool", Storage="_InventoryPool", ThisKey="InventoryPoolId", OtherKey="RecordID", IsForeignKey=true)]
		public PInventoryPool InventoryPool
		{
			get
			{
				return this._InventoryPool.Entity; 
			}
			set
			{
				PInventoryPool previousValue = this._InventoryPool.Entity;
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
						this._InventoryPoolId = default(int);
                    }
					this.SendPropertyChanged("InventoryPool");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get
			{
				return this._Item.Entity; 
			}
			set
			{
				PItem previousValue = this._Item.Entity;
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
						this._ItemId = default(int);
                    }
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_NonFinancialInventoryEvent", Storage="_NonFinancialInventoryEvent", ThisKey="NonFinancialInventoryEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PNonFinancialInventoryEvent NonFinancialInventoryEvent
		{
			get
			{
				return this._NonFinancialInventoryEvent.Entity; 
			}
			set
			{
				PNonFinancialInventoryEvent previousValue = this._NonFinancialInventoryEvent.Entity;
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_ReversedInventoryTransaction", Storage="_ReversedTransaction", ThisKey="ReversedTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PInventoryTransaction ReversedTransaction
		{
			get
			{
				return this._ReversedTransaction.Entity; 
			}
			set
			{
				PInventoryTransaction previousValue = this._ReversedTransaction.Entity;
				if (((previousValue != value) 
							|| (this._ReversedTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ReversedTransaction.Entity = null;
						previousValue.Record.Remove(this);
					}
					this._ReversedTransaction.Entity = value;
					if ((value != null))
					{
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryTransaction_ReversedInventoryTransaction", Storage="_Record", DeleteRule="NO ACTION", OtherKey="ReversedTransactionId", ThisKey="RecordID")]
		public EntitySet<PInventoryTransaction> Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				this._Record.Assign(value);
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

		private void attach_Record(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.ReversedTransaction = this;
		}

		private void detach_Record(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.ReversedTransaction = null;
		}
	}
}
#pragma warning restore 1591
