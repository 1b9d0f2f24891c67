/*
 * Maps a PurchasedItem row through LINQ to SQL, holding an item's buying details such as supplier,
 * tax code, costs and reorder figures. Scalar setters compare, raise PropertyChanging, store, then
 * raise PropertyChanged, which lets the data context track edits. Each of the three foreign keys
 * pairs an id column with an EntityRef; the Card, Item and TaxCode setters keep the id and the
 * other side's PurchasedItem collection in step, and the id setters refuse to run once the
 * reference is loaded or assigned. Concurrency rests on the ChangeCtr rowversion, since every
 * other column opts out of update checks.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using VALNEVIK.Huxley.API;
	using System;

	
	[Table(Name="PurchasedItem")]
	[Serializable()]
	public class PPurchasedItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// changing notifications do not say which property is about to change and allocate
		/// nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Row version bytes that the database sets on each insert and update; AutoSync reads them
		/// back, and they are the only concurrency check.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _ItemId;
		
		private System.Nullable<int> _BuyTaxCodeId;
		
		private System.Nullable<int> _SupplierId;
		
		private string _SupplierItemNumber;
		
		private string _BuyingUnitOfMeasure;
		
		private decimal _StandardCost;
		
		private System.Nullable<double> _RestockingAlertLevel;
		
		private System.Nullable<double> _DefaultReorderQuantity;
		
		private System.Nullable<double> _NumberItemsPerBuyingUnit;
		
		private decimal _LastPurchasedPrice;
		
		/// <summary>
		/// These three references each pair with the id field named in their Association attribute.
		/// </summary>
		private EntityRef<PCard> _Card;
		
		private EntityRef<PItem> _Item;
		
		private EntityRef<PTaxCode> _TaxCode;
		
		/// <summary>
		/// Subscriber lists are kept out of binary serialization, so a deserialized copy starts
		/// with no listeners and raises nothing until handlers are added again.
		/// </summary>
		[NonSerialized()]
		private PropertyChangingEventHandler propertyChangingHandler;     
		[NonSerialized()]
		private PropertyChangedEventHandler propertyChangedHandler;
		
		public PPurchasedItem()
		{
			this._Card = default(EntityRef<PCard>);
			this._Item = default(EntityRef<PItem>);
			this._TaxCode = default(EntityRef<PTaxCode>);
		}
		
		/// <summary>
		/// Identity key generated by the database; AutoSync.OnInsert copies the new number back
		/// into this property after an insert is submitted.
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
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes LINQ to SQL compare this value in the WHERE clause of updates and
		/// deletes, raising a ChangeConflictException when another writer has changed the row.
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
		
		[Column(Storage="_ItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once Item has been loaded or set, the id must change through the Item
					// property so that the reference and the key cannot disagree.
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
		
		[Column(Storage="_BuyTaxCodeId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> BuyTaxCodeId
		{
			get
			{
				return this._BuyTaxCodeId;
			}
			set
			{
				if ((this._BuyTaxCodeId != value))
				{
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BuyTaxCodeId = value;
					this.SendPropertyChanged("BuyTaxCodeId");
				}
			}
		}
		
		[Column(Storage="_SupplierId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SupplierId
		{
			get
			{
				return this._SupplierId;
			}
			set
			{
				if ((this._SupplierId != value))
				{
					// SupplierId is the key behind the Card reference, so it is locked the same
					// way once Card holds a value.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SupplierId = value;
					this.SendPropertyChanged("SupplierId");
				}
			}
		}
		
		[Column(Storage="_SupplierItemNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string SupplierItemNumber
		{
			get
			{
				return this._SupplierItemNumber;
			}
			set
			{
				if ((this._SupplierItemNumber != value))
				{
					this.SendPropertyChanging();
					this._SupplierItemNumber = value;
					this.SendPropertyChanged("SupplierItemNumber");
				}
			}
		}
		
		[Column(Storage="_BuyingUnitOfMeasure", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BuyingUnitOfMeasure
		{
			get
			{
				return this._BuyingUnitOfMeasure;
			}
			set
			{
				if ((this._BuyingUnitOfMeasure != value))
				{
					this.SendPropertyChanging();
					this._BuyingUnitOfMeasure = value;
					this.SendPropertyChanged("BuyingUnitOfMeasure");
				}
			}
		}
		
		[Column(Storage="_StandardCost", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal StandardCost
		{
			get
			{
				return this._StandardCost;
			}
			set
			{
				if ((this._StandardCost != value))
				{
					try
					{
						var value1 = new System.Data.SqlTypes.SqlDecimal(value);
						// Precision 19 with scale 6 leaves 13 digits before the point, so a value
						// such as 12345678901234 needs 14 and fails to convert; the converted
						// result is discarded and the original decimal is stored.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value1, 19, 6);
					}
					catch (Exception e)
					{
						// Any failure from the fit check surfaces as a HuxleyDataException with
						// the overflow code, raised before the notifications, so nothing changes.
						throw new HuxleyDataException(ExceptionCodes.DataNumericOverflow, e);
					}
					this.SendPropertyChanging();
					this._StandardCost = value;
					this.SendPropertyChanged("StandardCost");
				}
			}
		}
		
		[Column(Storage="_RestockingAlertLevel", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> RestockingAlertLevel
		{
			get
			{
				return this._RestockingAlertLevel;
			}
			set
			{
				if ((this._RestockingAlertLevel != value))
				{
					this.SendPropertyChanging();
					this._RestockingAlertLevel = value;
					this.SendPropertyChanged("RestockingAlertLevel");
				}
			}
		}
		
		[Column(Storage="_DefaultReorderQuantity", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> DefaultReorderQuantity
		{
			get
			{
				return this._DefaultReorderQuantity;
			}
			set
			{
				if ((this._DefaultReorderQuantity != value))
				{
					this.SendPropertyChanging();
					this._DefaultReorderQuantity = value;
					this.SendPropertyChanged("DefaultReorderQuantity");
				}
			}
		}
		
		[Column(Storage="_NumberItemsPerBuyingUnit", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> NumberItemsPerBuyingUnit
		{
			get
			{
				return this._NumberItemsPerBuyingUnit;
			}
			set
			{
				if ((this._NumberItemsPerBuyingUnit != value))
				{
					this.SendPropertyChanging();
					this._NumberItemsPerBuyingUnit = value;
					this.SendPropertyChanged("NumberItemsPerBuyingUnit");
				}
			}
		}
		
		[Column(Storage="_LastPurchasedPrice", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal LastPurchasedPrice
		{
			get
			{
				return this._LastPurchasedPrice;
			}
			set
			{
				if ((this._LastPurchasedPrice != value))
				{
					try
					{
						var value1 = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value1, 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.DataNumericOverflow, e);
					}
					this.SendPropertyChanging();
					this._LastPurchasedPrice = value;
					this.SendPropertyChanged("LastPurchasedPrice");
				}
			}
		}
		
		/// <summary>
		/// Setting Card moves this item between suppliers' PurchasedItem collections and rewrites
		/// SupplierId to match, or to null when the card is cleared.
		/// </summary>
		[Association(Name="FK_PurchasedItem_Card", Storage="_Card", ThisKey="SupplierId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				// The second test lets a first assignment run even when it equals the current
				// entity, such as null, so that the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the item is removed from the old card's
						// collection, so a callback from that collection setting Card to null sees
						// no change and returns.
						this._Card.Entity = null;
						previousValue.PurchasedItem.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.PurchasedItem.Add(this);
						// The key is copied straight to the field, bypassing the SupplierId
						// setter, which would throw now that the reference holds a value.
						this._SupplierId = value.RecordID;
					}
					else
					{
						this._SupplierId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[Association(Name="FK_PurchasedItem_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.PurchasedItem.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.PurchasedItem.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						// ItemId is not nullable, so clearing Item leaves the key at 0 rather than
						// null.
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		[Association(Name="FK_PurchasedItem_TaxCode", Storage="_TaxCode", ThisKey="BuyTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				PTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						previousValue.PurchasedItem.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.PurchasedItem.Add(this);
						this._BuyTaxCodeId = value.RecordID;
					}
					else
					{
						this._BuyTaxCodeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				this.propertyChangingHandler += value;
			}
			remove
			{
				this.propertyChangingHandler -= value;
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				this.propertyChangedHandler += value;
			}
			remove
			{
				this.propertyChangedHandler -= value;
			}
		}
		
		protected virtual void SendPropertyChanging()
		{
			// Runs before each field write so the data context can capture the entity's values
			// before they change.
			if ((this.propertyChangingHandler != null))
			{
				this.propertyChangingHandler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.propertyChangedHandler != null))
			{
				this.propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
