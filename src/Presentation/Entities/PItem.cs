/*
 * Maps one row of the Item table onto an object that LINQ to SQL can query, track and write back.
 * Scalar columns live in private fields behind properties whose setters raise PropertyChanging
 * before a write and PropertyChanged after it, and skip both when the value is unchanged. Four
 * EntityRef fields hold the account rows the item points to. Their setters keep the matching
 * foreign-key Id field and the account's own item collection in step. Thirty EntitySet fields,
 * built in the constructor, hold the child rows that point back here, and their attach and detach
 * callbacks set or clear each child's Item reference.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using API.Contract;
	using API.Business;
	using API.DataAccess;
	using API.Services;
	using System;
	using System.ComponentModel;
	using API;
		
	/// <summary>
	/// Represents a single row from the Item table.
	/// </summary>
	[Serializable]
	[Table(Name="Item")]
	public class PItem : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Every association field is set up here before any property can be used. The four
		/// EntityRef fields start as default structs, which hold no entity and report no loaded or
		/// assigned value; that is what lets the four account Id setters accept changes on a new
		/// item. Each EntitySet is given this item's attach and detach callbacks, so adding or
		/// removing a child through a collection also sets or clears that child's back-reference.
		/// </summary>
		public PItem()
		{
			// _Account stores the reference keyed by AssetAccountId, as the association attribute
			// on the Account property declares.
			this._Account = default(EntityRef<PAccount>);
			this._CostOfSalesAccount = default(EntityRef<PAccount>);
			this._ExpenseAccount = default(EntityRef<PAccount>);
			this._IncomeAccount = default(EntityRef<PAccount>);
			// The set calls attach_InventoriedItem on each Add and detach_InventoriedItem on each
			// Remove; every set below is paired the same way with its own two callbacks.
			this._InventoriedItem = new EntitySet<PInventoriedItem>(new Action<PInventoriedItem>(this.attach_InventoriedItem), new Action<PInventoriedItem>(this.detach_InventoriedItem));
			this._InventoryCustomListValue = new EntitySet<PInventoryCustomListValue>(new Action<PInventoryCustomListValue>(this.attach_InventoryCustomListValue), new Action<PInventoryCustomListValue>(this.detach_InventoryCustomListValue));
			this._InventoryPool = new EntitySet<PInventoryPool>(new Action<PInventoryPool>(this.attach_InventoryPool), new Action<PInventoryPool>(this.detach_InventoryPool));
			this._InventoryTransaction = new EntitySet<PInventoryTransaction>(new Action<PInventoryTransaction>(this.attach_InventoryTransaction), new Action<PInventoryTransaction>(this.detach_InventoryTransaction));
			this._ItemActivity = new EntitySet<PItemActivity>(new Action<PItemActivity>(this.attach_ItemActivity), new Action<PItemActivity>(this.detach_ItemActivity));
			this._ItemCustomFieldValue = new EntitySet<PItemCustomFieldValue>(new Action<PItemCustomFieldValue>(this.attach_ItemCustomFieldValue), new Action<PItemCustomFieldValue>(this.detach_ItemCustomFieldValue));
			this._ItemHistoryLine = new EntitySet<PItemHistoryLine>(new Action<PItemHistoryLine>(this.attach_ItemHistoryLine), new Action<PItemHistoryLine>(this.detach_ItemHistoryLine));
			this._ItemImage = new EntitySet<PItemImage>(new Action<PItemImage>(this.attach_ItemImage), new Action<PItemImage>(this.detach_ItemImage));
			this._ItemRegister = new EntitySet<PItemRegister>(new Action<PItemRegister>(this.attach_ItemRegister), new Action<PItemRegister>(this.detach_ItemRegister));
			this._NonFinancialInventoryEventLine = new EntitySet<PNonFinancialInventoryEventLine>(new Action<PNonFinancialInventoryEventLine>(this.attach_NonFinancialInventoryEventLine), new Action<PNonFinancialInventoryEventLine>(this.detach_NonFinancialInventoryEventLine));
			this._BuildItemEventLine = new EntitySet<PBuildItemEventLine>(new Action<PBuildItemEventLine>(this.attach_BuildItemEventLine), new Action<PBuildItemEventLine>(this.detach_BuildItemEventLine));
			this._BuildItemEventLineTemplate = new EntitySet<PBuildItemEventLineTemplate>(new Action<PBuildItemEventLineTemplate>(this.attach_BuildItemEventLineTemplate), new Action<PBuildItemEventLineTemplate>(this.detach_BuildItemEventLineTemplate));
			this._PurchasedItem = new EntitySet<PPurchasedItem>(new Action<PPurchasedItem>(this.attach_PurchasedItem), new Action<PPurchasedItem>(this.detach_PurchasedItem));
			this._InventoryAdjustmentEventLine = new EntitySet<PInventoryAdjustmentEventLine>(new Action<PInventoryAdjustmentEventLine>(this.attach_InventoryAdjustmentEventLine), new Action<PInventoryAdjustmentEventLine>(this.detach_InventoryAdjustmentEventLine));
			this._InventoryAdjustmentEventLineTemplate = new EntitySet<PInventoryAdjustmentEventLineTemplate>(new Action<PInventoryAdjustmentEventLineTemplate>(this.attach_InventoryAdjustmentEventLineTemplate), new Action<PInventoryAdjustmentEventLineTemplate>(this.detach_InventoryAdjustmentEventLineTemplate));
			this._ReceiveItemEventLine = new EntitySet<PReceiveItemEventLine>(new Action<PReceiveItemEventLine>(this.attach_ReceiveItemEventLine), new Action<PReceiveItemEventLine>(this.detach_ReceiveItemEventLine));
			this._ReceiveItemEventLineTemplate = new EntitySet<PReceiveItemEventLineTemplate>(new Action<PReceiveItemEventLineTemplate>(this.attach_ReceiveItemEventLineTemplate), new Action<PReceiveItemEventLineTemplate>(this.detach_ReceiveItemEventLineTemplate));
			this._PurchaseEventItemLine = new EntitySet<PPurchaseEventItemLine>(new Action<PPurchaseEventItemLine>(this.attach_PurchaseEventItemLine), new Action<PPurchaseEventItemLine>(this.detach_PurchaseEventItemLine));
			this._PurchaseEventItemLineTemplate = new EntitySet<PPurchaseEventItemLineTemplate>(new Action<PPurchaseEventItemLineTemplate>(this.attach_PurchaseEventItemLineTemplate), new Action<PPurchaseEventItemLineTemplate>(this.detach_PurchaseEventItemLineTemplate));
			this._PurchaseOrderItemLine = new EntitySet<PPurchaseOrderItemLine>(new Action<PPurchaseOrderItemLine>(this.attach_PurchaseOrderItemLine), new Action<PPurchaseOrderItemLine>(this.detach_PurchaseOrderItemLine));
			this._PurchaseOrderItemLineTemplate = new EntitySet<PPurchaseOrderItemLineTemplate>(new Action<PPurchaseOrderItemLineTemplate>(this.attach_PurchaseOrderItemLineTemplate), new Action<PPurchaseOrderItemLineTemplate>(this.detach_PurchaseOrderItemLineTemplate));
			this._PurchaseQuoteItemLine = new EntitySet<PPurchaseQuoteItemLine>(new Action<PPurchaseQuoteItemLine>(this.attach_PurchaseQuoteItemLine), new Action<PPurchaseQuoteItemLine>(this.detach_PurchaseQuoteItemLine));
			this._PurchaseQuoteItemLineTemplate = new EntitySet<PPurchaseQuoteItemLineTemplate>(new Action<PPurchaseQuoteItemLineTemplate>(this.attach_PurchaseQuoteItemLineTemplate), new Action<PPurchaseQuoteItemLineTemplate>(this.detach_PurchaseQuoteItemLineTemplate));
			this._SaleEventItemLine = new EntitySet<PSaleEventItemLine>(new Action<PSaleEventItemLine>(this.attach_SaleEventItemLine), new Action<PSaleEventItemLine>(this.detach_SaleEventItemLine));
			this._SaleEventItemLineTemplate = new EntitySet<PSaleEventItemLineTemplate>(new Action<PSaleEventItemLineTemplate>(this.attach_SaleEventItemLineTemplate), new Action<PSaleEventItemLineTemplate>(this.detach_SaleEventItemLineTemplate));
			this._SaleOrderItemLine = new EntitySet<PSaleOrderItemLine>(new Action<PSaleOrderItemLine>(this.attach_SaleOrderItemLine), new Action<PSaleOrderItemLine>(this.detach_SaleOrderItemLine));
			this._SaleOrderItemLineTemplate = new EntitySet<PSaleOrderItemLineTemplate>(new Action<PSaleOrderItemLineTemplate>(this.attach_SaleOrderItemLineTemplate), new Action<PSaleOrderItemLineTemplate>(this.detach_SaleOrderItemLineTemplate));
			this._SaleQuoteItemLine = new EntitySet<PSaleQuoteItemLine>(new Action<PSaleQuoteItemLine>(this.attach_SaleQuoteItemLine), new Action<PSaleQuoteItemLine>(this.detach_SaleQuoteItemLine));
			this._SaleQuoteItemLineTemplate = new EntitySet<PSaleQuoteItemLineTemplate>(new Action<PSaleQuoteItemLineTemplate>(this.attach_SaleQuoteItemLineTemplate), new Action<PSaleQuoteItemLineTemplate>(this.detach_SaleQuoteItemLineTemplate));
			this._SoldItem = new EntitySet<PSoldItem>(new Action<PSoldItem>(this.attach_SoldItem), new Action<PSoldItem>(this.detach_SoldItem));
		}
		
		/// <summary>
		/// Identity key; zero on a new object until the database assigns a value on insert and it
		/// is read back.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row version bytes; null on a new object until the first value is read back from the
		/// database.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private string _ItemNumber;
		
		private string _ItemName;
		
		private string _ItemDescription;
		
		private bool _IsInactive;
		
		private bool _UseItemDescriptionOnSalesPurchases;
		
		private System.Nullable<int> _ExpenseAccountId;
		
		private System.Nullable<int> _IncomeAccountId;
		
		private System.Nullable<int> _AssetAccountId;
		
		private System.Nullable<int> _CostOfSalesAccountId;
		
		private System.Nullable<System.Guid> _UID;
		
		/// <summary>
		/// Starts at default(DateTime); the range check on LastModified runs only in its setter,
		/// never on the field itself.
		/// </summary>
		private System.DateTime _LastModified;

        /// <summary>
        /// Named _Account but paired with AssetAccountId, not with a field carrying an asset name.
        /// </summary>
        private EntityRef<PAccount> _Account;
		
		private EntityRef<PAccount> _CostOfSalesAccount;
		
		private EntityRef<PAccount> _ExpenseAccount;
		
		private EntityRef<PAccount> _IncomeAccount;
		
		/// <summary>
		/// Child collection fields; each is created once in the constructor and keeps that
		/// instance, since the property setters below copy into it with Assign rather than
		/// replacing it.
		/// </summary>
		private EntitySet<PInventoriedItem> _InventoriedItem;
		
		private EntitySet<PInventoryCustomListValue> _InventoryCustomListValue;
		
		private EntitySet<PInventoryPool> _InventoryPool;
		
		private EntitySet<PInventoryTransaction> _InventoryTransaction;
		
		private EntitySet<PItemActivity> _ItemActivity;
		
		private EntitySet<PItemCustomFieldValue> _ItemCustomFieldValue;
		
		private EntitySet<PItemHistoryLine> _ItemHistoryLine;
		
		private EntitySet<PItemImage> _ItemImage;
		
		private EntitySet<PItemRegister> _ItemRegister;
		
		private EntitySet<PNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;
		
		private EntitySet<PBuildItemEventLine> _BuildItemEventLine;
		
		private EntitySet<PBuildItemEventLineTemplate> _BuildItemEventLineTemplate;
		
		private EntitySet<PPurchasedItem> _PurchasedItem;
		
		private EntitySet<PInventoryAdjustmentEventLine> _InventoryAdjustmentEventLine;
		
		private EntitySet<PInventoryAdjustmentEventLineTemplate> _InventoryAdjustmentEventLineTemplate;
		
		private EntitySet<PReceiveItemEventLine> _ReceiveItemEventLine;
		
		private EntitySet<PReceiveItemEventLineTemplate> _ReceiveItemEventLineTemplate;
		
		private EntitySet<PPurchaseEventItemLine> _PurchaseEventItemLine;
		
		private EntitySet<PPurchaseEventItemLineTemplate> _PurchaseEventItemLineTemplate;
		
		private EntitySet<PPurchaseOrderItemLine> _PurchaseOrderItemLine;
		
		private EntitySet<PPurchaseOrderItemLineTemplate> _PurchaseOrderItemLineTemplate;
		
		private EntitySet<PPurchaseQuoteItemLine> _PurchaseQuoteItemLine;
		
		private EntitySet<PPurchaseQuoteItemLineTemplate> _PurchaseQuoteItemLineTemplate;
		
		private EntitySet<PSaleEventItemLine> _SaleEventItemLine;
		
		private EntitySet<PSaleEventItemLineTemplate> _SaleEventItemLineTemplate;
		
		private EntitySet<PSaleOrderItemLine> _SaleOrderItemLine;
		
		private EntitySet<PSaleOrderItemLineTemplate> _SaleOrderItemLineTemplate;
		
		private EntitySet<PSaleQuoteItemLine> _SaleQuoteItemLine;
		
		private EntitySet<PSaleQuoteItemLineTemplate> _SaleQuoteItemLineTemplate;
		
		private EntitySet<PSoldItem> _SoldItem;
    
		/// <summary>
		/// The database generates the key on insert (IsDbGenerated) and AutoSync.OnInsert copies it
		/// back into _RecordID afterwards, so the value is meaningful only after changes are
		/// submitted. Storage points LINQ to SQL at the field, so rows read from the database fill
		/// the field directly without raising change events.
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Equal values skip both notifications, so assigning the current key again leaves
				// change tracking untouched.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// A SQL Server rowversion marked IsVersion: LINQ to SQL compares it in the WHERE clause of
		/// updates and deletes to detect a row changed elsewhere, and AutoSync.Always reads the new
		/// bytes back after every insert and update. Because this column carries the concurrency
		/// check, every other column here uses UpdateCheck.Never.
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
		
		/// <summary>
		/// NOT NULL and CanBeNull=false describe the column to the mapping; the setter itself makes
		/// no null or length check.
		/// </summary>
		[Column(Storage="_ItemNumber", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ItemNumber
		{
			get
			{
				return this._ItemNumber;
			}
			set
			{
				// String inequality is ordinal value comparison, so assigning equal text held in a
				// different string instance raises no events.
				if ((this._ItemNumber != value))
				{
					this.SendPropertyChanging();
					this._ItemNumber = value;
					this.SendPropertyChanged("ItemNumber");
				}
			}
		}
		
		/// <summary>
		/// Same NVarChar(255) NOT NULL mapping as ItemNumber; with UpdateCheck.Never, a concurrent
		/// edit of this column is noticed only through ChangeCtr.
		/// </summary>
		[Column(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ItemName
		{
			get
			{
				return this._ItemName;
			}
			set
			{
				if ((this._ItemName != value))
				{
					this.SendPropertyChanging();
					this._ItemName = value;
					this.SendPropertyChanged("ItemName");
				}
			}
		}
		
		/// <summary>
		/// Stored exactly as given; the setter neither trims nor defaults it, so a new item holds
		/// null until assigned.
		/// </summary>
		[Column(Storage="_ItemDescription", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ItemDescription
		{
			get
			{
				return this._ItemDescription;
			}
			set
			{
				if ((this._ItemDescription != value))
				{
					this.SendPropertyChanging();
					this._ItemDescription = value;
					this.SendPropertyChanged("ItemDescription");
				}
			}
		}
		
		/// <summary>
		/// Bit column mapped to a non-nullable bool, so a new item starts with false until set.
		/// </summary>
		[Column(Storage="_IsInactive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsInactive
		{
			get
			{
				return this._IsInactive;
			}
			set
			{
				if ((this._IsInactive != value))
				{
					this.SendPropertyChanging();
					this._IsInactive = value;
					this.SendPropertyChanged("IsInactive");
				}
			}
		}
		
		/// <summary>
		/// Another Bit column; a new item starts with false here as well, and nothing in this class
		/// reads the flag.
		/// </summary>
		[Column(Storage="_UseItemDescriptionOnSalesPurchases", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseItemDescriptionOnSalesPurchases
		{
			get
			{
				return this._UseItemDescriptionOnSalesPurchases;
			}
			set
			{
				if ((this._UseItemDescriptionOnSalesPurchases != value))
				{
					this.SendPropertyChanging();
					this._UseItemDescriptionOnSalesPurchases = value;
					this.SendPropertyChanged("UseItemDescriptionOnSalesPurchases");
				}
			}
		}
		
		/// <summary>
		/// Nullable Int column where null means no expense account. It is the ThisKey of the
		/// ExpenseAccount association, so this field and that reference describe the same link.
		/// </summary>
		[Column(Storage="_ExpenseAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ExpenseAccountId
		{
			get
			{
				return this._ExpenseAccountId;
			}
			set
			{
				// Lifted comparison on int?: null against null counts as equal, null against 5 as
				// different.
				if ((this._ExpenseAccountId != value))
				{
					// Once the ExpenseAccount reference has been loaded or assigned, changing the
					// raw Id is refused, since the Id and the held PAccount would then disagree.
					// Example: after ExpenseAccount has loaded the account with RecordID 4,
					// ExpenseAccountId = 9 throws, while assigning the PAccount with RecordID 9 to
					// ExpenseAccount moves the Id to 9. Assigning 4 again does not throw, as the
					// check sits inside the inequality branch.
					if (this._ExpenseAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ExpenseAccountId = value;
					this.SendPropertyChanged("ExpenseAccountId");
				}
			}
		}
		
		[Column(Storage="_IncomeAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> IncomeAccountId
		{
			get
			{
				return this._IncomeAccountId;
			}
			set
			{
				if ((this._IncomeAccountId != value))
				{
					// Guarded by the IncomeAccount reference in the same way; on a fresh item
					// nothing has been loaded or assigned, so the Id can be set freely until the
					// reference is touched.
					if (this._IncomeAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IncomeAccountId = value;
					this.SendPropertyChanged("IncomeAccountId");
				}
			}
		}
		
		[Column(Storage="_AssetAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// The guard checks _Account, the reference that the FK_Item_AssetAccount
					// association pairs with this Id.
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
		
		[Column(Storage="_CostOfSalesAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// Same guard for the cost-of-sales link: a new item given CostOfSalesAccountId
					// = 3 before any access to CostOfSalesAccount passes this check.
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
		/// Nullable GUID column; nothing in this class generates or assigns a value, so a new item
		/// holds null until set.
		/// </summary>
		[Column(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		/// <summary>
		/// A plain column the caller must set; nothing in this class stamps it when other
		/// properties change.
		/// </summary>
		[Column(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
                    // Rejects values outside the range of the SQL Server datetime type, using the
                    // SqlDateTime bounds, before any event fires or the field changes. Example:
                    // DateTime.MinValue (year 1) lies below SqlDateTime.MinValue and throws
                    // HuxleyDataException with ExceptionCodes.InvalidDate, while DateTime.Now
                    // passes. Because the check is inside the inequality test, assigning
                    // default(DateTime) to a new item, whose field already holds that value, does
                    // not throw.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value
                        || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                    }

					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// Reference to the account row whose RecordID equals AssetAccountId. The property is named
		/// Account and the field _Account, while the association name refers to the asset account;
		/// the PAccount side lists these items in its Item collection.
		/// </summary>
		[Association(Name="FK_Item_AssetAccount", Storage="_Account", ThisKey="AssetAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				// Reading Entity loads the account first if the reference is deferred and has a
				// source, so the comparison uses the loaded value.
				PAccount previousValue = this._Account.Entity;
				// The second condition lets a first assignment through even when it equals the
				// current entity. Example: assigning null to a new item finds previous and new
				// both null, but the reference is not yet marked as assigned, so the block runs,
				// marks it assigned and sets AssetAccountId to null.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old account's
						// collection. If that removal calls back into this setter, previousValue
						// there is already null and equals the null being assigned, so the nested
						// call does nothing instead of looping.
						this._Account.Entity = null;
						previousValue.Item.Remove(this);
					}
					// Assigning Entity marks the reference as assigned, so from here on the
					// AssetAccountId setter refuses direct changes.
					this._Account.Entity = value;
					if ((value != null))
					{
						// Adding to the new account's collection happens after the reference is
						// set, so a callback into this setter finds the same entity already
						// assigned and returns at once.
						value.Item.Add(this);
						// The key is written to the field, not through AssetAccountId, because
						// that setter would now throw and would raise its own events. Example: an
						// account with RecordID 12 gives AssetAccountId 12; an account not yet
						// inserted still has RecordID 0, so 0 is copied.
						this._AssetAccountId = value.RecordID;
					}
					else
					{
						// Clearing the reference also sets the key to null, so no asset account
						// remains linked.
						this._AssetAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Same steps as Account for the cost-of-sales link; the PAccount side keeps these items in
		/// Item_CostOfSalesAccount.
		/// </summary>
		[Association(Name="FK_Item_CostOfSalesAccount", Storage="_CostOfSalesAccount", ThisKey="CostOfSalesAccountId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.Item_CostOfSalesAccount.Remove(this);
					}
					this._CostOfSalesAccount.Entity = value;
					if ((value != null))
					{
						value.Item_CostOfSalesAccount.Add(this);
						// Key copied straight into the field, bypassing the guarded
						// CostOfSalesAccountId setter and its events.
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
		/// Expense link, mirrored in PAccount.Item_ExpenseAccount; setting it to null removes the
		/// item from the old account's collection and leaves ExpenseAccountId null.
		/// </summary>
		[Association(Name="FK_Item_ExpenseAccount", Storage="_ExpenseAccount", ThisKey="ExpenseAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount ExpenseAccount
		{
			get
			{
				return this._ExpenseAccount.Entity;
			}
			set
			{
				PAccount previousValue = this._ExpenseAccount.Entity;
				if (((previousValue != value) 
							|| (this._ExpenseAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ExpenseAccount.Entity = null;
						previousValue.Item_ExpenseAccount.Remove(this);
					}
					this._ExpenseAccount.Entity = value;
					if ((value != null))
					{
						value.Item_ExpenseAccount.Add(this);
						this._ExpenseAccountId = value.RecordID;
					}
					else
					{
						this._ExpenseAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ExpenseAccount");
				}
			}
		}
		
		/// <summary>
		/// Income link, mirrored in PAccount.Item_IncomeAccount. The four account references are
		/// independent: if account 5 is set as both expense and income account, the item sits in
		/// both its Item_ExpenseAccount and Item_IncomeAccount collections.
		/// </summary>
		[Association(Name="FK_Item_IncomeAccount", Storage="_IncomeAccount", ThisKey="IncomeAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount IncomeAccount
		{
			get
			{
				return this._IncomeAccount.Entity;
			}
			set
			{
				PAccount previousValue = this._IncomeAccount.Entity;
				if (((previousValue != value) 
							|| (this._IncomeAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._IncomeAccount.Entity = null;
						previousValue.Item_IncomeAccount.Remove(this);
					}
					this._IncomeAccount.Entity = value;
					if ((value != null))
					{
						value.Item_IncomeAccount.Add(this);
						this._IncomeAccountId = value.RecordID;
					}
					else
					{
						this._IncomeAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("IncomeAccount");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link from this item to the rows whose ItemId equals RecordID. DeleteRule NO
		/// ACTION is mapping metadata; no code in this class removes or detaches children when the
		/// item is deleted.
		/// </summary>
		[Association(Name="FK_InventoriedItem_Item", Storage="_InventoriedItem", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PInventoriedItem> InventoriedItem
		{
			get
			{
				return this._InventoriedItem;
			}
			set
			{
				// Assign replaces the contents of the existing set with the given entities, and
				// the set's callbacks run for those it removes and adds, so each child's Item
				// reference follows the change.
				this._InventoriedItem.Assign(value);
			}
		}
		
		[Association(Name="FK_InventoryCustomListValue_Item", Storage="_InventoryCustomListValue", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PInventoryCustomListValue> InventoryCustomListValue
		{
			get
			{
				return this._InventoryCustomListValue;
			}
			set
			{
				this._InventoryCustomListValue.Assign(value);
			}
		}
		
		[Association(Name="FK_InventoryPool_Item", Storage="_InventoryPool", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PInventoryPool> InventoryPool
		{
			get
			{
				return this._InventoryPool;
			}
			set
			{
				this._InventoryPool.Assign(value);
			}
		}
		
		[Association(Name="FK_InventoryTransaction_Item", Storage="_InventoryTransaction", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PInventoryTransaction> InventoryTransaction
		{
			get
			{
				return this._InventoryTransaction;
			}
			set
			{
				this._InventoryTransaction.Assign(value);
			}
		}
		
		[Association(Name="FK_ItemActivity_Item", Storage="_ItemActivity", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PItemActivity> ItemActivity
		{
			get
			{
				return this._ItemActivity;
			}
			set
			{
				this._ItemActivity.Assign(value);
			}
		}
		
		[Association(Name="FK_ItemCustomFieldValue_Item", Storage="_ItemCustomFieldValue", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PItemCustomFieldValue> ItemCustomFieldValue
		{
			get
			{
				return this._ItemCustomFieldValue;
			}
			set
			{
				this._ItemCustomFieldValue.Assign(value);
			}
		}
		
		[Association(Name="FK_ItemHistoryLine_Item", Storage="_ItemHistoryLine", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PItemHistoryLine> ItemHistoryLine
		{
			get
			{
				return this._ItemHistoryLine;
			}
			set
			{
				this._ItemHistoryLine.Assign(value);
			}
		}
		
		[Association(Name="FK_ItemImage_ItemImage", Storage="_ItemImage", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PItemImage> ItemImage
		{
			get
			{
				return this._ItemImage;
			}
			set
			{
				this._ItemImage.Assign(value);
			}
		}
		
		[Association(Name="FK_ItemRegister_Item", Storage="_ItemRegister", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PItemRegister> ItemRegister
		{
			get
			{
				return this._ItemRegister;
			}
			set
			{
				this._ItemRegister.Assign(value);
			}
		}
		
		[Association(Name="FK_NonFinancialInventoryEventLine_Item", Storage="_NonFinancialInventoryEventLine", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
		{
			get
			{
				return this._NonFinancialInventoryEventLine;
			}
			set
			{
				this._NonFinancialInventoryEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Several properties below share the association name FK_BusinessEventLine_Item or
		/// FK_BusinessEventLineTemplate_Item; each still has its own storage field, child type and
		/// callbacks, and all join the child's ItemId to RecordID.
		/// </summary>
		[Association(Name="FK_BusinessEventLine_Item", Storage="_BuildItemEventLine", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PBuildItemEventLine> BuildItemEventLine
		{
			get
			{
				return this._BuildItemEventLine;
			}
			set
			{
				this._BuildItemEventLine.Assign(value);
			}
		}
		
		[Association(Name="FK_BusinessEventLineTemplate_Item", Storage="_BuildItemEventLineTemplate", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PBuildItemEventLineTemplate> BuildItemEventLineTemplate
		{
			get
			{
				return this._BuildItemEventLineTemplate;
			}
			set
			{
				this._BuildItemEventLineTemplate.Assign(value);
			}
		}
		
		[Association(Name="FK_PurchasedItem_Item", Storage="_PurchasedItem", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchasedItem> PurchasedItem
		{
			get
			{
				return this._PurchasedItem;
			}
			set
			{
				this._PurchasedItem.Assign(value);
			}
		}
		
		[Association(Name="FK_BusinessEventLine_Item", Storage="_InventoryAdjustmentEventLine", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PInventoryAdjustmentEventLine> InventoryAdjustmentEventLine
		{
			get
			{
				return this._InventoryAdjustmentEventLine;
			}
			set
			{
				this._InventoryAdjustmentEventLine.Assign(value);
			}
		}
		
		[Association(Name="FK_BusinessEventLineTemplate_Item", Storage="_InventoryAdjustmentEventLineTemplate", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PInventoryAdjustmentEventLineTemplate> InventoryAdjustmentEventLineTemplate
		{
			get
			{
				return this._InventoryAdjustmentEventLineTemplate;
			}
			set
			{
				this._InventoryAdjustmentEventLineTemplate.Assign(value);
			}
		}
		
		[Association(Name="FK_BusinessEventLine_Item", Storage="_ReceiveItemEventLine", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PReceiveItemEventLine> ReceiveItemEventLine
		{
			get
			{
				return this._ReceiveItemEventLine;
			}
			set
			{
				this._ReceiveItemEventLine.Assign(value);
			}
		}
		
		[Association(Name="FK_BusinessEventLineTemplate_Item", Storage="_ReceiveItemEventLineTemplate", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PReceiveItemEventLineTemplate> ReceiveItemEventLineTemplate
		{
			get
			{
				return this._ReceiveItemEventLineTemplate;
			}
			set
			{
				this._ReceiveItemEventLineTemplate.Assign(value);
			}
		}
		
		[Association(Name="FK_BusinessEventLine_Item", Storage="_PurchaseEventItemLine", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseEventItemLine> PurchaseEventItemLine
		{
			get
			{
				return this._PurchaseEventItemLine;
			}
			set
			{
				this._PurchaseEventItemLine.Assign(value);
			}
		}
		
		[Association(Name="FK_BusinessEventLineTemplate_Item", Storage="_PurchaseEventItemLineTemplate", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseEventItemLineTemplate> PurchaseEventItemLineTemplate
		{
			get
			{
				return this._PurchaseEventItemLineTemplate;
			}
			set
			{
				this._PurchaseEventItemLineTemplate.Assign(value);
			}
		}
		
		[Association(Name="FK_PurchaseOrderLine_InventoryItem", Storage="_PurchaseOrderItemLine", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrderItemLine> PurchaseOrderItemLine
		{
			get
			{
				return this._PurchaseOrderItemLine;
			}
			set
			{
				this._PurchaseOrderItemLine.Assign(value);
			}
		}
		
		[Association(Name="FK_PurchaseOrderLineTemplate_Item", Storage="_PurchaseOrderItemLineTemplate", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrderItemLineTemplate> PurchaseOrderItemLineTemplate
		{
			get
			{
				return this._PurchaseOrderItemLineTemplate;
			}
			set
			{
				this._PurchaseOrderItemLineTemplate.Assign(value);
			}
		}
		
		[Association(Name="FK_PurchaseQuoteLine_InventoryItem", Storage="_PurchaseQuoteItemLine", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteItemLine> PurchaseQuoteItemLine
		{
			get
			{
				return this._PurchaseQuoteItemLine;
			}
			set
			{
				this._PurchaseQuoteItemLine.Assign(value);
			}
		}
		
		[Association(Name="FK_PurchaseQuoteLineTemplate_Item", Storage="_PurchaseQuoteItemLineTemplate", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteItemLineTemplate> PurchaseQuoteItemLineTemplate
		{
			get
			{
				return this._PurchaseQuoteItemLineTemplate;
			}
			set
			{
				this._PurchaseQuoteItemLineTemplate.Assign(value);
			}
		}
		
		[Association(Name="FK_BusinessEventLine_Item", Storage="_SaleEventItemLine", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleEventItemLine> SaleEventItemLine
		{
			get
			{
				return this._SaleEventItemLine;
			}
			set
			{
				this._SaleEventItemLine.Assign(value);
			}
		}
		
		[Association(Name="FK_BusinessEventLineTemplate_Item", Storage="_SaleEventItemLineTemplate", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleEventItemLineTemplate> SaleEventItemLineTemplate
		{
			get
			{
				return this._SaleEventItemLineTemplate;
			}
			set
			{
				this._SaleEventItemLineTemplate.Assign(value);
			}
		}
		
		[Association(Name="FK_SaleOrderLine_Item", Storage="_SaleOrderItemLine", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderItemLine> SaleOrderItemLine
		{
			get
			{
				return this._SaleOrderItemLine;
			}
			set
			{
				this._SaleOrderItemLine.Assign(value);
			}
		}
		
		[Association(Name="FK_SaleOrderLineTemplate_Item", Storage="_SaleOrderItemLineTemplate", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderItemLineTemplate> SaleOrderItemLineTemplate
		{
			get
			{
				return this._SaleOrderItemLineTemplate;
			}
			set
			{
				this._SaleOrderItemLineTemplate.Assign(value);
			}
		}
		
		[Association(Name="FK_SaleQuoteLine_Item", Storage="_SaleQuoteItemLine", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteItemLine> SaleQuoteItemLine
		{
			get
			{
				return this._SaleQuoteItemLine;
			}
			set
			{
				this._SaleQuoteItemLine.Assign(value);
			}
		}
		
		[Association(Name="FK_SaleQuoteLineTemplate_Item", Storage="_SaleQuoteItemLineTemplate", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteItemLineTemplate> SaleQuoteItemLineTemplate
		{
			get
			{
				return this._SaleQuoteItemLineTemplate;
			}
			set
			{
				this._SaleQuoteItemLineTemplate.Assign(value);
			}
		}
		
		[Association(Name="FK_SoldItem_Item", Storage="_SoldItem", ThisKey="RecordID", OtherKey="ItemId", DeleteRule="NO ACTION")]
		public EntitySet<PSoldItem> SoldItem
		{
			get
			{
				return this._SoldItem;
			}
			set
			{
				this._SoldItem.Assign(value);
			}
		}
		
		/// <summary>
		/// The class is Serializable, but the backing fields of both events are excluded, so
		/// subscribers such as a DataContext's change tracker are not written out; a deserialized
		/// copy starts with no subscribers and its setters notify no one.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before a field changes so a subscriber can record the object's state while the
		/// old value is still present. With no subscriber, as for an object not attached to a
		/// DataContext, it does nothing. The shared args carry an empty property name, so listeners
		/// learn that the item is changing but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field has been written, with the property's name; a new args object is
		/// built per call, unlike the shared changing args.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
        /// <summary>
        /// One args instance, with an empty name that cannot be changed, is reused for every
        /// changing notification from every PItem, which avoids an allocation per setter call.
        /// Being static, it is initialised before any instance exists, even though it is declared
        /// below the method that uses it.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
		/// <summary>
		/// Runs when a PInventoriedItem is added to InventoriedItem: raises changing on this item,
		/// then points the child's Item at this item. Example: item.InventoriedItem.Add(child) ends
		/// with child.Item referring to item.
		/// </summary>
		private void attach_InventoriedItem(PInventoriedItem entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		/// <summary>
		/// Runs when a child is removed from the set; it clears the child's Item reference, and
		/// nothing here deletes the child row.
		/// </summary>
		private void detach_InventoriedItem(PInventoriedItem entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_InventoryCustomListValue(PInventoryCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_InventoryCustomListValue(PInventoryCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_InventoryPool(PInventoryPool entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_InventoryPool(PInventoryPool entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_InventoryTransaction(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_InventoryTransaction(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_ItemActivity(PItemActivity entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_ItemActivity(PItemActivity entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_ItemCustomFieldValue(PItemCustomFieldValue entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_ItemCustomFieldValue(PItemCustomFieldValue entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_ItemHistoryLine(PItemHistoryLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_ItemHistoryLine(PItemHistoryLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_ItemImage(PItemImage entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_ItemImage(PItemImage entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_ItemRegister(PItemRegister entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_ItemRegister(PItemRegister entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_BuildItemEventLine(PBuildItemEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_BuildItemEventLine(PBuildItemEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_BuildItemEventLineTemplate(PBuildItemEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_BuildItemEventLineTemplate(PBuildItemEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		/// <summary>
		/// Changing is raised on this item because its collection membership changes, even though
		/// none of its own columns do.
		/// </summary>
		private void attach_PurchasedItem(PPurchasedItem entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		/// <summary>
		/// Removing a PPurchasedItem from the set clears only its link back to this item; the child
		/// object itself stays as it was otherwise.
		/// </summary>
		private void detach_PurchasedItem(PPurchasedItem entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_InventoryAdjustmentEventLine(PInventoryAdjustmentEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_InventoryAdjustmentEventLine(PInventoryAdjustmentEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_InventoryAdjustmentEventLineTemplate(PInventoryAdjustmentEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_InventoryAdjustmentEventLineTemplate(PInventoryAdjustmentEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_ReceiveItemEventLine(PReceiveItemEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_ReceiveItemEventLine(PReceiveItemEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_ReceiveItemEventLineTemplate(PReceiveItemEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_ReceiveItemEventLineTemplate(PReceiveItemEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_PurchaseEventItemLine(PPurchaseEventItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_PurchaseEventItemLine(PPurchaseEventItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_PurchaseEventItemLineTemplate(PPurchaseEventItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_PurchaseEventItemLineTemplate(PPurchaseEventItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_PurchaseOrderItemLine(PPurchaseOrderItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_PurchaseOrderItemLine(PPurchaseOrderItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_PurchaseOrderItemLineTemplate(PPurchaseOrderItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_PurchaseOrderItemLineTemplate(PPurchaseOrderItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_PurchaseQuoteItemLine(PPurchaseQuoteItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_PurchaseQuoteItemLine(PPurchaseQuoteItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_PurchaseQuoteItemLineTemplate(PPurchaseQuoteItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_PurchaseQuoteItemLineTemplate(PPurchaseQuoteItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_SaleEventItemLine(PSaleEventItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_SaleEventItemLine(PSaleEventItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_SaleEventItemLineTemplate(PSaleEventItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_SaleEventItemLineTemplate(PSaleEventItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_SaleOrderItemLine(PSaleOrderItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_SaleOrderItemLine(PSaleOrderItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_SaleOrderItemLineTemplate(PSaleOrderItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_SaleOrderItemLineTemplate(PSaleOrderItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_SaleQuoteItemLine(PSaleQuoteItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_SaleQuoteItemLine(PSaleQuoteItemLine entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		private void attach_SaleQuoteItemLineTemplate(PSaleQuoteItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		private void detach_SaleQuoteItemLineTemplate(PSaleQuoteItemLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
		
		/// <summary>
		/// Attach callback of the last collection, wired in the constructor like the others;
		/// SendPropertyChanging comes first so a subscriber sees the item before the child is
		/// linked.
		/// </summary>
		private void attach_SoldItem(PSoldItem entity)
		{
			this.SendPropertyChanging();
			entity.Item = this;
		}
		
		/// <summary>
		/// Detach callback for SoldItem; after it runs the child's Item is null until it is added
		/// to some item's set again.
		/// </summary>
		private void detach_SoldItem(PSoldItem entity)
		{
			this.SendPropertyChanging();
			entity.Item = null;
		}
	}
}
#pragma warning restore 1591
