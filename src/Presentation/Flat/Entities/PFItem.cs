/*
 * Maps one row of the Item table onto an object that LINQ to SQL can query, track and write back.
 * Scalar column properties hold the row's values. Four nullable account ids are each paired with
 * an EntityRef, so the stored id and the loaded account object stay in step. Child collections are
 * EntitySets whose attach and detach callbacks set or clear each child's Item reference. Every
 * setter raises PropertyChanging before it writes and PropertyChanged after, which lets a change
 * tracker capture original values before the first edit. An id can be set directly only until its
 * matching account object is loaded or assigned; after that, the change has to go through the
 * account property.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Database Table : Item
	/// </summary>
	[Table(Name = "Item")]
	[Serializable()]
	public class PFItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Private members

		/// <summary>
		/// Primary key generated by the database; on a new object it keeps the int default of zero
		/// until the insert result is synced back by the column's AutoSync setting.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row version read back from the database; it stays null on an object that has never been
		/// loaded or inserted.
		/// </summary>
		private Binary _ChangeCtr;
		private string _ItemNumber;
		private string _ItemName;
		private string _ItemDescription;
		private bool _IsInactive;
		private bool _UseItemDescriptionOnSalesPurchases;
		/// <summary>
		/// Nullable, so a row may carry no UID at all.
		/// </summary>
		private Nullable<System.Guid> _UID;
		/// <summary>
		/// Starts as default(DateTime), which lies below the SQL datetime range; the LastModified
		/// setter only rejects values that differ from the current field.
		/// </summary>
		private System.DateTime _LastModified;
		/// <summary>
		/// Raw foreign-key ids, nullable so an item may have no account of a given kind. Each one
		/// can be assigned freely only while the paired EntityRef below is still empty.
		/// </summary>
		private Nullable<int> _ExpenseAccountId;
		private Nullable<int> _IncomeAccountId;
		private Nullable<int> _AssetAccountId;
		private Nullable<int> _CostOfSalesAccountId;
		/// <summary>
		/// References paired with the ids above: _ExpenseAccount with ExpenseAccountId,
		/// _IncomeAccount with IncomeAccountId, _Account with AssetAccountId, and
		/// _CostOfSalesAccount with CostOfSalesAccountId.
		/// </summary>
		private EntityRef<PFAccount> _ExpenseAccount;
		private EntityRef<PFAccount> _IncomeAccount;
		private EntityRef<PFAccount> _Account;
		private EntityRef<PFAccount> _CostOfSalesAccount;
		/// <summary>
		/// Child rows whose ItemId points at this item's RecordID. The constructor gives each
		/// collection attach and detach callbacks from this class.
		/// </summary>
		private EntitySet<PFInventoriedItem> _InventoriedItem;
		private EntitySet<PFInventoryCustomListValue> _InventoryCustomListValue;
		private EntitySet<PFInventoryPool> _InventoryPool;
		private EntitySet<PFInventoryTransaction> _InventoryTransaction;
		private EntitySet<PFItemActivity> _ItemActivity;
		private EntitySet<PFItemCustomFieldValue> _ItemCustomFieldValue;
		private EntitySet<PFItemHistoryLine> _ItemHistoryLine;
		private EntitySet<PFItemImage> _ItemImage;
		private EntitySet<PFItemRegister> _ItemRegister;
		private EntitySet<PFNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;
		private EntitySet<PFBusinessEventLine> _BusinessEventLine;
		private EntitySet<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
		private EntitySet<PFPurchasedItem> _PurchasedItem;
		private EntitySet<PFPurchaseOrderLine> _PurchaseOrderLine;
		private EntitySet<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
		private EntitySet<PFPurchaseQuoteLine> _PurchaseQuoteLine;
		private EntitySet<PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
		private EntitySet<PFSaleOrderLine> _SaleOrderLine;
		private EntitySet<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;
		private EntitySet<PFSaleQuoteLine> _SaleQuoteLine;
		private EntitySet<PFSaleQuoteLineTemplate> _SaleQuoteLineTemplate;
		private EntitySet<PFSoldItem> _SoldItem;
		#endregion

		#region Constructor

		/// <summary>
		/// Leaves the four EntityRefs empty, so HasLoadedOrAssignedValue is false and the id
		/// setters are still allowed. Each EntitySet is built with the callbacks that run when a
		/// child is added or removed.
		/// </summary>
		public PFItem()
		{
			// An empty EntityRef holds no entity and no loader; a DataContext that materialises
			// the row is what can later fill it.
			_ExpenseAccount = default(EntityRef<PFAccount>);
			_IncomeAccount = default(EntityRef<PFAccount>);
			_Account = default(EntityRef<PFAccount>);
			_CostOfSalesAccount = default(EntityRef<PFAccount>);
			// The callbacks are bound to this instance, so adding a child to any of these sets
			// points that child's Item at this object.
			_InventoriedItem = new EntitySet<PFInventoriedItem>(new Action<PFInventoriedItem>(this.attach_InventoriedItem), new Action<PFInventoriedItem>(this.detach_InventoriedItem));
			_InventoryCustomListValue = new EntitySet<PFInventoryCustomListValue>(new Action<PFInventoryCustomListValue>(this.attach_InventoryCustomListValue), new Action<PFInventoryCustomListValue>(this.detach_InventoryCustomListValue));
			_InventoryPool = new EntitySet<PFInventoryPool>(new Action<PFInventoryPool>(this.attach_InventoryPool), new Action<PFInventoryPool>(this.detach_InventoryPool));
			_InventoryTransaction = new EntitySet<PFInventoryTransaction>(new Action<PFInventoryTransaction>(this.attach_InventoryTransaction), new Action<PFInventoryTransaction>(this.detach_InventoryTransaction));
			_ItemActivity = new EntitySet<PFItemActivity>(new Action<PFItemActivity>(this.attach_ItemActivity), new Action<PFItemActivity>(this.detach_ItemActivity));
			_ItemCustomFieldValue = new EntitySet<PFItemCustomFieldValue>(new Action<PFItemCustomFieldValue>(this.attach_ItemCustomFieldValue), new Action<PFItemCustomFieldValue>(this.detach_ItemCustomFieldValue));
			_ItemHistoryLine = new EntitySet<PFItemHistoryLine>(new Action<PFItemHistoryLine>(this.attach_ItemHistoryLine), new Action<PFItemHistoryLine>(this.detach_ItemHistoryLine));
			_ItemImage = new EntitySet<PFItemImage>(new Action<PFItemImage>(this.attach_ItemImage), new Action<PFItemImage>(this.detach_ItemImage));
			_ItemRegister = new EntitySet<PFItemRegister>(new Action<PFItemRegister>(this.attach_ItemRegister), new Action<PFItemRegister>(this.detach_ItemRegister));
			_NonFinancialInventoryEventLine = new EntitySet<PFNonFinancialInventoryEventLine>(new Action<PFNonFinancialInventoryEventLine>(this.attach_NonFinancialInventoryEventLine), new Action<PFNonFinancialInventoryEventLine>(this.detach_NonFinancialInventoryEventLine));
			_BusinessEventLine = new EntitySet<PFBusinessEventLine>(new Action<PFBusinessEventLine>(this.attach_BusinessEventLine), new Action<PFBusinessEventLine>(this.detach_BusinessEventLine));
			_BusinessEventLineTemplate = new EntitySet<PFBusinessEventLineTemplate>(new Action<PFBusinessEventLineTemplate>(this.attach_BusinessEventLineTemplate), new Action<PFBusinessEventLineTemplate>(this.detach_BusinessEventLineTemplate));
			_PurchasedItem = new EntitySet<PFPurchasedItem>(new Action<PFPurchasedItem>(this.attach_PurchasedItem), new Action<PFPurchasedItem>(this.detach_PurchasedItem));
			_PurchaseOrderLine = new EntitySet<PFPurchaseOrderLine>(new Action<PFPurchaseOrderLine>(this.attach_PurchaseOrderLine), new Action<PFPurchaseOrderLine>(this.detach_PurchaseOrderLine));
			_PurchaseOrderLineTemplate = new EntitySet<PFPurchaseOrderLineTemplate>(new Action<PFPurchaseOrderLineTemplate>(this.attach_PurchaseOrderLineTemplate), new Action<PFPurchaseOrderLineTemplate>(this.detach_PurchaseOrderLineTemplate));
			_PurchaseQuoteLine = new EntitySet<PFPurchaseQuoteLine>(new Action<PFPurchaseQuoteLine>(this.attach_PurchaseQuoteLine), new Action<PFPurchaseQuoteLine>(this.detach_PurchaseQuoteLine));
			_PurchaseQuoteLineTemplate = new EntitySet<PFPurchaseQuoteLineTemplate>(new Action<PFPurchaseQuoteLineTemplate>(this.attach_PurchaseQuoteLineTemplate), new Action<PFPurchaseQuoteLineTemplate>(this.detach_PurchaseQuoteLineTemplate));
			_SaleOrderLine = new EntitySet<PFSaleOrderLine>(new Action<PFSaleOrderLine>(this.attach_SaleOrderLine), new Action<PFSaleOrderLine>(this.detach_SaleOrderLine));
			_SaleOrderLineTemplate = new EntitySet<PFSaleOrderLineTemplate>(new Action<PFSaleOrderLineTemplate>(this.attach_SaleOrderLineTemplate), new Action<PFSaleOrderLineTemplate>(this.detach_SaleOrderLineTemplate));
			_SaleQuoteLine = new EntitySet<PFSaleQuoteLine>(new Action<PFSaleQuoteLine>(this.attach_SaleQuoteLine), new Action<PFSaleQuoteLine>(this.detach_SaleQuoteLine));
			_SaleQuoteLineTemplate = new EntitySet<PFSaleQuoteLineTemplate>(new Action<PFSaleQuoteLineTemplate>(this.attach_SaleQuoteLineTemplate), new Action<PFSaleQuoteLineTemplate>(this.detach_SaleQuoteLineTemplate));
			_SoldItem = new EntitySet<PFSoldItem>(new Action<PFSoldItem>(this.attach_SoldItem), new Action<PFSoldItem>(this.detach_SoldItem));
		}

		#endregion
		#region Properties

		/// <summary>
		/// AutoSync.OnInsert makes LINQ to SQL copy the identity value generated on insert into
		/// _RecordID. UpdateCheck.Never keeps this column out of the concurrency comparison.
		/// </summary>
		[Column( Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
		public int RecordID
		{
			get => _RecordID;

            set
			{
				// Comparing first means that assigning the current value raises no events and does
				// not mark the object as modified.
				if (_RecordID != value)
				{
					// PropertyChanging is raised before the field changes, because a tracking
					// DataContext copies the original state when it sees this event; raising it
					// after the write would lose the old value.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(nameof(RecordID));
				}
			}
		}

		/// <summary>
		/// IsVersion marks this as the optimistic-concurrency column: LINQ to SQL includes it when
		/// checking updates and deletes, and AutoSync.Always refreshes it after each insert and
		/// update. The other columns use UpdateCheck.Never, so this column alone carries the
		/// conflict check.
		/// </summary>
		[Column( Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get => _ChangeCtr;

            set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(nameof(ChangeCtr));
				}
			}
		}

		/// <summary>
		/// The setter performs no null or length check; the mapping declares the column as
		/// NVarChar(255) NOT NULL with CanBeNull false.
		/// </summary>
		[Column( Storage = "_ItemNumber", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public string ItemNumber
		{
			get => _ItemNumber;

            set
			{
				if (_ItemNumber != value)
				{
					SendPropertyChanging();
					_ItemNumber = value;
					SendPropertyChanged(nameof(ItemNumber));
				}
			}
		}

		/// <summary>
		/// Mapped like ItemNumber, with the same declared width and NOT NULL constraint and no
		/// validation in the setter.
		/// </summary>
		[Column( Storage = "_ItemName", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public string ItemName
		{
			get => _ItemName;

            set
			{
				if (_ItemName != value)
				{
					SendPropertyChanging();
					_ItemName = value;
					SendPropertyChanged(nameof(ItemName));
				}
			}
		}

		/// <summary>
		/// Mapped like ItemName. UseItemDescriptionOnSalesPurchases is a separate flag and is not
		/// consulted here.
		/// </summary>
		[Column( Storage = "_ItemDescription", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public string ItemDescription
		{
			get => _ItemDescription;

            set
			{
				if (_ItemDescription != value)
				{
					SendPropertyChanging();
					_ItemDescription = value;
					SendPropertyChanged(nameof(ItemDescription));
				}
			}
		}

		/// <summary>
		/// A new object starts with the bool default of false until a value is set or loaded.
		/// </summary>
		[Column( Storage = "_IsInactive", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public bool IsInactive
		{
			get => _IsInactive;

            set
			{
				if (_IsInactive != value)
				{
					SendPropertyChanging();
					_IsInactive = value;
					SendPropertyChanged(nameof(IsInactive));
				}
			}
		}

		/// <summary>
		/// Mapped the same way as IsInactive, as a NOT NULL bit with no concurrency check.
		/// </summary>
		[Column( Storage = "_UseItemDescriptionOnSalesPurchases", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public bool UseItemDescriptionOnSalesPurchases
		{
			get => _UseItemDescriptionOnSalesPurchases;

            set
			{
				if (_UseItemDescriptionOnSalesPurchases != value)
				{
					SendPropertyChanging();
					_UseItemDescriptionOnSalesPurchases = value;
					SendPropertyChanged(nameof(UseItemDescriptionOnSalesPurchases));
				}
			}
		}

		[Column( Storage = "_UID", DbType = "UniqueIdentifier", UpdateCheck = UpdateCheck.Never)]
		public Nullable<System.Guid> UID
		{
			get => _UID;

            set
			{
				// Nullable comparison is lifted: setting null when the field is already null
				// counts as no change and raises no events.
				if ((_UID != value))
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged(nameof(UID));
				}
			}
		}

		[Column( Storage = "_LastModified", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get => _LastModified;

            set
			{
				// Out-of-range dates are caught here rather than at submit time. SqlDateTime spans
				// 1753-01-01 to 9999-12-31, so default(DateTime) in year 1 fails. For example,
				// setting DateTime.MinValue on an item whose field holds 2020-05-01 throws, while
				// setting it on a fresh object is not a change and passes silently.
				if (_LastModified != value)
				{
                    // Check for the valid DateTime data type value
					if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
						// The exception is thrown before any event or write, so a rejected value
						// leaves the field and the change tracker untouched.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Time_SqlInvalidDateTime,"Invalid Date",  value);
                    }
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged(nameof(LastModified));
				}
			}
		}

		[Column( Storage = "_ExpenseAccountId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public Nullable<int> ExpenseAccountId
		{
			get => _ExpenseAccountId;

			set
			{
				if ((_ExpenseAccountId != value))
				{
					// Once ExpenseAccount has been loaded or assigned, changing only the id would
					// make the id and the object disagree. The setter therefore throws
					// ForeignKeyReferenceAlreadyHasValueException, and the change must go through
					// ExpenseAccount.
					if (_ExpenseAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_ExpenseAccountId = value;
					SendPropertyChanged(nameof(ExpenseAccountId));
				}
			}
		}

		[Column( Storage = "_IncomeAccountId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public Nullable<int> IncomeAccountId
		{
			get => _IncomeAccountId;

			set
			{
				if ((_IncomeAccountId != value))
				{
					// Same guard as ExpenseAccountId, tied to _IncomeAccount: after IncomeAccount
					// is loaded or assigned, only that property may change the link.
					if (_IncomeAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_IncomeAccountId = value;
					SendPropertyChanged(nameof(IncomeAccountId));
				}
			}
		}

		[Column( Storage = "_AssetAccountId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public Nullable<int> AssetAccountId
		{
			get => _AssetAccountId;

			set
			{
				if ((_AssetAccountId != value))
				{
					// The guard checks _Account, the reference paired with AssetAccountId, so the
					// Account property is the way to change this link once it holds a value.
					if (_Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_AssetAccountId = value;
					SendPropertyChanged(nameof(AssetAccountId));
				}
			}
		}

		[Column( Storage = "_CostOfSalesAccountId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public Nullable<int> CostOfSalesAccountId
		{
			get => _CostOfSalesAccountId;

			set
			{
				if ((_CostOfSalesAccountId != value))
				{
					// Same guard as the other ids, tied to _CostOfSalesAccount.
					if (_CostOfSalesAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_CostOfSalesAccountId = value;
					SendPropertyChanged(nameof(CostOfSalesAccountId));
				}
			}
		}
		#endregion

		#region Associations

		/// <summary>
		/// Keeps both sides of the link consistent. It unlinks this item from the old account's
		/// Item_ExpenseAccount collection, links it into the new one, and then copies the new
		/// account's key into ExpenseAccountId.
		/// </summary>
		[Association(Name = "FK_Item_ExpenseAccount", Storage = "_ExpenseAccount", ThisKey = "ExpenseAccountId", OtherKey = "RecordID", IsForeignKey = true)]
		public PFAccount ExpenseAccount
		{
			get => _ExpenseAccount.Entity;

			set
			{
				// Reading Entity can run a deferred load when the object is attached to a
				// DataContext, so this line may query the database.
				PFAccount previousValue = _ExpenseAccount.Entity;
				// The body also runs when the reference was never loaded or assigned. This means
				// even a first assignment of null, or of the same object, marks the reference as
				// assigned and from then on blocks direct edits to ExpenseAccountId.
				if ((((previousValue != value) 
							|| (_ExpenseAccount.HasLoadedOrAssignedValue == false)))) 
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before the old account's collection is changed,
						// so any code that reads this item's ExpenseAccount during that removal
						// sees no account.
						_ExpenseAccount.Entity = null;
						previousValue.Item_ExpenseAccount.Remove(this);
					}
					_ExpenseAccount.Entity = value;
					if ((value != null))
					{
						value.Item_ExpenseAccount.Add(this);
						// The id is written to the field directly, bypassing the ExpenseAccountId
						// setter, which would throw now that the reference holds a value. No
						// separate change event is raised for the id. An account not yet inserted
						// has RecordID 0, so at this moment the id is 0.
						_ExpenseAccountId = value.RecordID;
					}
					else
					{
						// Assigning null clears the foreign key too, so the row ends up with no
						// expense account.
						_ExpenseAccountId = default(Nullable<int>);
					}
					// Only the association property is named in the change event; listeners on
					// ExpenseAccountId are not told.
					this.SendPropertyChanged("ExpenseAccount");
				}
			}
		}

		[Association(Name = "FK_Item_IncomeAccount", Storage = "_IncomeAccount", ThisKey = "IncomeAccountId", OtherKey = "RecordID", IsForeignKey = true)]
		public PFAccount IncomeAccount
		{
			get => _IncomeAccount.Entity;

			set
			{
				// Same flow as ExpenseAccount, using the account's Item_IncomeAccount collection
				// and IncomeAccountId.
				PFAccount previousValue = _IncomeAccount.Entity;
				if ((((previousValue != value) 
							|| (_IncomeAccount.HasLoadedOrAssignedValue == false)))) 
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						_IncomeAccount.Entity = null;
						previousValue.Item_IncomeAccount.Remove(this);
					}
					_IncomeAccount.Entity = value;
					if ((value != null))
					{
						value.Item_IncomeAccount.Add(this);
						_IncomeAccountId = value.RecordID;
					}
					else
					{
						_IncomeAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("IncomeAccount");
				}
			}
		}

		[Association(Name = "FK_Item_AssetAccount", Storage = "_Account", ThisKey = "AssetAccountId", OtherKey = "RecordID", IsForeignKey = true)]
		public PFAccount Account
		{
			get => _Account.Entity;

			set
			{
				// Same flow as ExpenseAccount, except that the account's collection is Item and
				// the key written is AssetAccountId.
				PFAccount previousValue = _Account.Entity;
				if ((((previousValue != value) 
							|| (_Account.HasLoadedOrAssignedValue == false)))) 
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						_Account.Entity = null;
						// The old account's side of this link is the collection named Item on
						// PFAccount.
						previousValue.Item.Remove(this);
					}
					_Account.Entity = value;
					if ((value != null))
					{
						value.Item.Add(this);
						// The assigned account's key lands in AssetAccountId, the column named by
						// ThisKey in this property's Association attribute.
						_AssetAccountId = value.RecordID;
					}
					else
					{
						_AssetAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}

		[Association(Name = "FK_Item_CostOfSalesAccount", Storage = "_CostOfSalesAccount", ThisKey = "CostOfSalesAccountId", OtherKey = "RecordID", IsForeignKey = true)]
		public PFAccount CostOfSalesAccount
		{
			get => _CostOfSalesAccount.Entity;

			set
			{
				// Same flow as ExpenseAccount, using Item_CostOfSalesAccount and
				// CostOfSalesAccountId.
				PFAccount previousValue = _CostOfSalesAccount.Entity;
				if ((((previousValue != value) 
							|| (_CostOfSalesAccount.HasLoadedOrAssignedValue == false)))) 
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						_CostOfSalesAccount.Entity = null;
						previousValue.Item_CostOfSalesAccount.Remove(this);
					}
					_CostOfSalesAccount.Entity = value;
					if ((value != null))
					{
						value.Item_CostOfSalesAccount.Add(this);
						_CostOfSalesAccountId = value.RecordID;
					}
					else
					{
						_CostOfSalesAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("CostOfSalesAccount");
				}
			}
		}

		/// <summary>
		/// This item's RecordID is matched against the child's ItemId. DeleteRule NO ACTION means
		/// deleting the item is not cascaded to these rows by the mapping.
		/// </summary>
		[Association(Name = "FK_InventoriedItem_Item", Storage = "_InventoriedItem", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFInventoriedItem> InventoriedItem
		{
			get => _InventoriedItem;

            // Assign replaces the collection's contents with the given entities, so the attach and
            // detach callbacks run for items that enter or leave the set.
            set => _InventoriedItem.Assign(value);
        }

		[Association(Name = "FK_InventoryCustomListValue_Item", Storage = "_InventoryCustomListValue", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFInventoryCustomListValue> InventoryCustomListValue
		{
			get => _InventoryCustomListValue;

            set => _InventoryCustomListValue.Assign(value);
        }

		[Association(Name = "FK_InventoryPool_Item", Storage = "_InventoryPool", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFInventoryPool> InventoryPool
		{
			get => _InventoryPool;

            set => _InventoryPool.Assign(value);
        }

		[Association(Name = "FK_InventoryTransaction_Item", Storage = "_InventoryTransaction", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFInventoryTransaction> InventoryTransaction
		{
			get => _InventoryTransaction;

            set => _InventoryTransaction.Assign(value);
        }

		/// <summary>
		/// Same one-to-many pattern as the collections above: keyed on RecordID to ItemId, with
		/// assignment replacing the contents.
		/// </summary>
		[Association(Name = "FK_ItemActivity_Item", Storage = "_ItemActivity", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFItemActivity> ItemActivity
		{
			get => _ItemActivity;

            set => _ItemActivity.Assign(value);
        }

		[Association(Name = "FK_ItemCustomFieldValue_Item", Storage = "_ItemCustomFieldValue", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFItemCustomFieldValue> ItemCustomFieldValue
		{
			get => _ItemCustomFieldValue;

            set => _ItemCustomFieldValue.Assign(value);
        }

		[Association(Name = "FK_ItemHistoryLine_Item", Storage = "_ItemHistoryLine", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFItemHistoryLine> ItemHistoryLine
		{
			get => _ItemHistoryLine;

            set => _ItemHistoryLine.Assign(value);
        }

		[Association(Name = "FK_ItemImage_ItemImage", Storage = "_ItemImage", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFItemImage> ItemImage
		{
			get => _ItemImage;

            set => _ItemImage.Assign(value);
        }

		[Association(Name = "FK_ItemRegister_Item", Storage = "_ItemRegister", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFItemRegister> ItemRegister
		{
			get => _ItemRegister;

            set => _ItemRegister.Assign(value);
        }

		[Association(Name = "FK_NonFinancialInventoryEventLine_Item", Storage = "_NonFinancialInventoryEventLine", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
		{
			get => _NonFinancialInventoryEventLine;

            set => _NonFinancialInventoryEventLine.Assign(value);
        }

		/// <summary>
		/// Business event lines and their templates are kept in separate collections, each with its
		/// own pair of callbacks.
		/// </summary>
		[Association(Name = "FK_BusinessEventLine_Item", Storage = "_BusinessEventLine", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFBusinessEventLine> BusinessEventLine
		{
			get => _BusinessEventLine;

            set => _BusinessEventLine.Assign(value);
        }

		[Association(Name = "FK_BusinessEventLineTemplate_Item", Storage = "_BusinessEventLineTemplate", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFBusinessEventLineTemplate> BusinessEventLineTemplate
		{
			get => _BusinessEventLineTemplate;

            set => _BusinessEventLineTemplate.Assign(value);
        }

		[Association(Name = "FK_PurchasedItem_Item", Storage = "_PurchasedItem", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFPurchasedItem> PurchasedItem
		{
			get => _PurchasedItem;

            set => _PurchasedItem.Assign(value);
        }

		[Association(Name = "FK_PurchaseOrderLine_InventoryItem", Storage = "_PurchaseOrderLine", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFPurchaseOrderLine> PurchaseOrderLine
		{
			get => _PurchaseOrderLine;

            set => _PurchaseOrderLine.Assign(value);
        }

		[Association(Name = "FK_PurchaseOrderLineTemplate_Item", Storage = "_PurchaseOrderLineTemplate", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
		{
			get => _PurchaseOrderLineTemplate;

            set => _PurchaseOrderLineTemplate.Assign(value);
        }

		[Association(Name = "FK_PurchaseQuoteLine_InventoryItem", Storage = "_PurchaseQuoteLine", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFPurchaseQuoteLine> PurchaseQuoteLine
		{
			get => _PurchaseQuoteLine;

            set => _PurchaseQuoteLine.Assign(value);
        }

		[Association(Name = "FK_PurchaseQuoteLineTemplate_Item", Storage = "_PurchaseQuoteLineTemplate", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
		{
			get => _PurchaseQuoteLineTemplate;

            set => _PurchaseQuoteLineTemplate.Assign(value);
        }

		/// <summary>
		/// Sale order and quote lines and their templates follow the same RecordID-to-ItemId
		/// mapping as the purchase collections above.
		/// </summary>
		[Association(Name = "FK_SaleOrderLine_Item", Storage = "_SaleOrderLine", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFSaleOrderLine> SaleOrderLine
		{
			get => _SaleOrderLine;

            set => _SaleOrderLine.Assign(value);
        }

		[Association(Name = "FK_SaleOrderLineTemplate_Item", Storage = "_SaleOrderLineTemplate", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFSaleOrderLineTemplate> SaleOrderLineTemplate
		{
			get => _SaleOrderLineTemplate;

            set => _SaleOrderLineTemplate.Assign(value);
        }

		[Association(Name = "FK_SaleQuoteLine_Item", Storage = "_SaleQuoteLine", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFSaleQuoteLine> SaleQuoteLine
		{
			get => _SaleQuoteLine;

            set => _SaleQuoteLine.Assign(value);
        }

		[Association(Name = "FK_SaleQuoteLineTemplate_Item", Storage = "_SaleQuoteLineTemplate", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
		{
			get => _SaleQuoteLineTemplate;

            set => _SaleQuoteLineTemplate.Assign(value);
        }

		/// <summary>
		/// Last child collection; its callbacks are attach_SoldItem and detach_SoldItem at the end
		/// of the class.
		/// </summary>
		[Association(Name = "FK_SoldItem_Item", Storage = "_SoldItem", ThisKey = "RecordID", OtherKey = "ItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PFSoldItem> SoldItem
		{
			get => _SoldItem;

            set => _SoldItem.Assign(value);
        }
		#endregion

		#region INotifyPropertyChanged Members
		 
		/// <summary>
		/// Marking the event fields NonSerialized keeps subscribers, such as a tracking
		/// DataContext, out of a serialized copy of the item.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// One static instance is reused for every property, so handlers of PropertyChanging cannot
		/// tell from the arguments which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        protected virtual void SendPropertyChanging()
		{
			// With no subscribers, for example on an untracked object, the setters still write
			// their fields and nothing is recorded.
			if((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Unlike SendPropertyChanging, this builds fresh arguments for each call so that the
		/// property name reaches listeners.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region Entity Attach and Detach Methods

		/// <summary>
		/// Called by the EntitySet when a child is added. It raises PropertyChanging on this item
		/// first and then points the child's Item at this object, which keeps both ends of the
		/// relation in step.
		/// </summary>
		private void attach_InventoriedItem(PFInventoriedItem entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		/// <summary>
		/// Called by the EntitySet when a child is removed. It clears the child's Item, so the
		/// child no longer refers to this item.
		/// </summary>
		private void detach_InventoriedItem(PFInventoriedItem entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_InventoryCustomListValue(PFInventoryCustomListValue entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_InventoryCustomListValue(PFInventoryCustomListValue entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_InventoryPool(PFInventoryPool entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_InventoryPool(PFInventoryPool entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		/// <summary>
		/// The attach and detach pairs below all repeat this shape: signal a change on this item,
		/// then set or clear the child's Item reference.
		/// </summary>
		private void attach_InventoryTransaction(PFInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_InventoryTransaction(PFInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_ItemActivity(PFItemActivity entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_ItemActivity(PFItemActivity entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_ItemCustomFieldValue(PFItemCustomFieldValue entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_ItemCustomFieldValue(PFItemCustomFieldValue entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_ItemHistoryLine(PFItemHistoryLine entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_ItemHistoryLine(PFItemHistoryLine entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_ItemImage(PFItemImage entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_ItemImage(PFItemImage entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_ItemRegister(PFItemRegister entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_ItemRegister(PFItemRegister entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		/// <summary>
		/// Wired to _NonFinancialInventoryEventLine in the constructor; it runs each time a line is
		/// added to that set.
		/// </summary>
		private void attach_NonFinancialInventoryEventLine(PFNonFinancialInventoryEventLine entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_NonFinancialInventoryEventLine(PFNonFinancialInventoryEventLine entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_PurchasedItem(PFPurchasedItem entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_PurchasedItem(PFPurchasedItem entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		/// <summary>
		/// Purchase order lines attach the same way as the other children, with this item as their
		/// Item.
		/// </summary>
		private void attach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		/// <summary>
		/// Runs for each sale order line added to SaleOrderLine, including lines added through
		/// Assign.
		/// </summary>
		private void attach_SaleOrderLine(PFSaleOrderLine entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_SaleOrderLine(PFSaleOrderLine entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_SaleQuoteLine(PFSaleQuoteLine entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_SaleQuoteLine(PFSaleQuoteLine entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		private void attach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		private void detach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		/// <summary>
		/// Wired to _SoldItem; adding a sold item links it back to this item.
		/// </summary>
		private void attach_SoldItem(PFSoldItem entity)
		{
			SendPropertyChanging();
			entity.Item = this;
		}
		/// <summary>
		/// Clearing Item on a removed sold item drops its link to this item; the child still exists
		/// and is not deleted by this call.
		/// </summary>
		private void detach_SoldItem(PFSoldItem entity)
		{
			SendPropertyChanging();
			entity.Item = null;
		}
		#endregion
	}
}
