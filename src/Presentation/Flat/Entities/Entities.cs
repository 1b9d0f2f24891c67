/*
 * Maps the SoldItem and SoldItemPriceMatrixLine tables to LINQ to SQL entity classes, whose
 * attributes carry the column and foreign-key mapping. Each setter that changes a value raises
 * PropertyChanging before writing its field and PropertyChanged after, and this is how a
 * DataContext change tracker learns of edits. Association properties keep both ends of a
 * relationship in step. Setting a reference updates the matching key field and moves this object
 * between the other entities' collections. A SoldItem's set of matrix lines points each added line
 * back to it. Key-id setters throw once their reference is loaded or assigned. Decimal setters
 * check that the value fits Decimal(19,6) and raise HuxleyDataException when it does not.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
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

	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SoldItem")]
	public class PFSoldItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		private Binary _ChangeCtr;
		private System.Nullable<decimal> _BaseSellingPrice;
		private string _SellingUnitOfMeasure;
		private System.Nullable<double> _NumberItemsPerSellingUnit;
		private int _CalcSalesTaxOn;
		private bool _IsInclusive;
		private int _ItemId;
		private System.Nullable<int> _SellTaxCodeId;
		private System.Nullable<int> _TaxBasisRelatedPriceLevelId;
		/// <summary>
		/// A default EntityRef holds nothing loaded or assigned, and HasLoadedOrAssignedValue on
		/// these references decides whether the key-id setters below may run.
		/// </summary>
		private EntityRef<PFItem> _Item;
		private EntityRef<PFTaxCode> _TaxCode;
		private EntityRef<PFPriceLevel> _PriceLevel;
		private EntitySet<PFSoldItemPriceMatrixLine> _SoldItemPriceMatrixLine;
		/// <summary>
		/// Handlers are not serialized, so an object rebuilt by deserialization starts with no
		/// subscribers and no change tracker listening.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared instance with an empty property name is passed for every changing
		/// notification, so listeners learn that the object is about to change but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		public PFSoldItem()
		{
			_Item = default(EntityRef<PFItem>);
			_TaxCode = default(EntityRef<PFTaxCode>);
			_PriceLevel = default(EntityRef<PFPriceLevel>);
			// The set is built with callbacks. Adding a line runs attach_SoldItemPriceMatrixLine
			// and removing one runs detach_SoldItemPriceMatrixLine, and both rewrite the line's
			// SoldItem reference so that the two sides agree.
			_SoldItemPriceMatrixLine = new EntitySet<PFSoldItemPriceMatrixLine>(new Action<PFSoldItemPriceMatrixLine>(this.attach_SoldItemPriceMatrixLine), new Action<PFSoldItemPriceMatrixLine>(this.detach_SoldItemPriceMatrixLine));
		}

		/// <summary>
		/// The database identity column generates this key, and AutoSync.OnInsert copies the new
		/// value back after an insert, so a new object holds 0 until then unless it is set.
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
		/// IsVersion makes this rowversion the value compared on update and delete for optimistic
		/// concurrency, which is why the other columns use UpdateCheck.Never. AutoSync.Always
		/// reloads it after each insert and update.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BaseSellingPrice", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> BaseSellingPrice
		{
			get
			{
				return this._BaseSellingPrice;
			}
			set
			{
				// The comparison is lifted over Nullable, so null to null counts as equal and
				// raises no events, while null to a value or a value to null counts as a change.
				if ((this._BaseSellingPrice != value))
				{
					if (value.HasValue)
					{
						try
						{
							// The call is made only for the exception it may throw, and its result
							// is discarded, so the field stores the value as given. Precision 19
							// with scale 6 leaves 13 digits before the point: 9999999999999.5
							// passes, but 12345678901234, with 14 integer digits, fails.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							// The check runs before SendPropertyChanging, so a rejected value
							// leaves the field unchanged and raises no notifications. Callers
							// receive the program's own exception with a range code, and the
							// original exception is kept as its inner exception.
							throw new HuxleyDataException(ExceptionCodes.NumericValueOutOfRange, ex);
						}
					}
					this.SendPropertyChanging();
					this._BaseSellingPrice = value;
					this.SendPropertyChanged("BaseSellingPrice");
				}
			}
		}        
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellingUnitOfMeasure", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string SellingUnitOfMeasure
		{
			get
			{
				return this._SellingUnitOfMeasure;
			}
			set
			{
				if ((this._SellingUnitOfMeasure != value))
				{
					this.SendPropertyChanging();
					this._SellingUnitOfMeasure = value;
					this.SendPropertyChanged("SellingUnitOfMeasure");
				}
			}
		}        
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberItemsPerSellingUnit", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> NumberItemsPerSellingUnit
		{
			get
			{
				return this._NumberItemsPerSellingUnit;
			}
			set
			{
				if ((this._NumberItemsPerSellingUnit != value))
				{
					this.SendPropertyChanging();
					this._NumberItemsPerSellingUnit = value;
					this.SendPropertyChanged("NumberItemsPerSellingUnit");
				}
			}
		}        
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalcSalesTaxOn", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CalcSalesTaxOn
		{
			get
			{
				return this._CalcSalesTaxOn;
			}
			set
			{
				if ((this._CalcSalesTaxOn != value))
				{
					this.SendPropertyChanging();
					this._CalcSalesTaxOn = value;
					this.SendPropertyChanged("CalcSalesTaxOn");
				}
			}
		}        
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInclusive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsInclusive
		{
			get
			{
				return this._IsInclusive;
			}
			set
			{
				if ((this._IsInclusive != value))
				{
					this.SendPropertyChanging();
					this._IsInclusive = value;
					this.SendPropertyChanged("IsInclusive");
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
					// Once Item is loaded or assigned, the id can change only through the Item
					// property, and setting it here throws. Before that, for example on a new
					// object, setting the id directly is allowed.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellTaxCodeId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SellTaxCodeId
		{
			get
			{
				return this._SellTaxCodeId;
			}
			set
			{
				if ((this._SellTaxCodeId != value))
				{
					// This is the same guard against TaxCode, and null is a valid id here because
					// the column allows nulls.
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SellTaxCodeId = value;
					this.SendPropertyChanged("SellTaxCodeId");
				}
			}
		}        
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxBasisRelatedPriceLevelId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxBasisRelatedPriceLevelId
		{
			get
			{
				return this._TaxBasisRelatedPriceLevelId;
			}
			set
			{
				if ((this._TaxBasisRelatedPriceLevelId != value))
				{
					// This is the same guard against PriceLevel, the reference joined through this
					// column.
					if (this._PriceLevel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxBasisRelatedPriceLevelId = value;
					this.SendPropertyChanged("TaxBasisRelatedPriceLevelId");
				}
			}
		}        
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItem_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PFItem previousValue = this._Item.Entity;
				// The second condition lets the setter run even when the value is unchanged,
				// provided the reference has never been loaded or assigned. For example, assigning
				// null to a new object's Item still goes through, marks the reference as assigned
				// and sets ItemId to 0.
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so if the old Item's collection
						// removal sets this property back to null, the setter sees null replacing
						// null on an assigned reference and stops instead of recursing.
						this._Item.Entity = null;
						previousValue.SoldItem.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						// The key field is written directly from the new Item's RecordID. This
						// skips the ItemId guard and raises only the "Item" notification, not
						// "ItemId".
						value.SoldItem.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						// ItemId maps to a NOT NULL int, so clearing the reference leaves 0 in the
						// key rather than null.
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItem_TaxCode", Storage="_TaxCode", ThisKey="SellTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				PFTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						previousValue.SoldItem.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.SoldItem.Add(this);
						this._SellTaxCodeId = value.RecordID;
					}
					else
					{
						// The column is nullable, so clearing TaxCode leaves SellTaxCodeId null
						// rather than 0.
						this._SellTaxCodeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		/// <summary>
		/// This reference is joined through TaxBasisRelatedPriceLevelId, and the setter registers
		/// this SoldItem in the price level's SoldItem collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItem_PriceLevel", Storage="_PriceLevel", ThisKey="TaxBasisRelatedPriceLevelId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPriceLevel PriceLevel
		{
			get
			{
				return this._PriceLevel.Entity;
			}
			set
			{
				PFPriceLevel previousValue = this._PriceLevel.Entity;
				if (((previousValue != value) 
							|| (this._PriceLevel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PriceLevel.Entity = null;
						previousValue.SoldItem.Remove(this);
					}
					this._PriceLevel.Entity = value;
					if ((value != null))
					{
						value.SoldItem.Add(this);
						this._TaxBasisRelatedPriceLevelId = value.RecordID;
					}
					else
					{
						this._TaxBasisRelatedPriceLevelId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PriceLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItemPriceMatrixLine_SoldItem", Storage="_SoldItemPriceMatrixLine", ThisKey="RecordID", OtherKey="SoldItemId", DeleteRule="NO ACTION")]
		public EntitySet<PFSoldItemPriceMatrixLine> SoldItemPriceMatrixLine
		{
			get
			{
				return this._SoldItemPriceMatrixLine;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping in another
				// set object, so the attach and detach callbacks wired in the constructor stay in
				// place.
				this._SoldItemPriceMatrixLine.Assign(value);
			}
		}

		/// <summary>
		/// This is called before a field changes, so the change tracker can record the original
		/// value first. Subclasses may override it.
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
		
		/// <summary>
		/// This runs when a line is added to this object's set. It raises changing on this SoldItem
		/// even though none of its columns change, then points the line here, and the line's setter
		/// copies this RecordID into its SoldItemId. When that setter adds the line back into this
		/// set, any repeated call finds the reference already equal and stops.
		/// </summary>
		private void attach_SoldItemPriceMatrixLine(PFSoldItemPriceMatrixLine entity)
		{
			this.SendPropertyChanging();
			entity.SoldItem = this;
		}
		
		/// <summary>
		/// This runs when a line is removed from the set. Setting the line's SoldItem to null also
		/// sets its SoldItemId to 0.
		/// </summary>
		private void detach_SoldItemPriceMatrixLine(PFSoldItemPriceMatrixLine entity)
		{
			this.SendPropertyChanging();
			entity.SoldItem = null;
		}
	}
	
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SoldItemPriceMatrixLine")]
	public class PFSoldItemPriceMatrixLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		private Binary _ChangeCtr;
		private double _Quantity;
		private decimal _PriceForQuantity;
		private int _SoldItemId;
		private int _PriceLevelId;
		private EntityRef<PFSoldItem> _SoldItem;
		private EntityRef<PFPriceLevel> _PriceLevel;
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		/// <summary>
		/// The constructor only sets up references, because the line is the child side of both of
		/// its relationships and owns no collection.
		/// </summary>
		public PFSoldItemPriceMatrixLine()
		{
			_SoldItem = default(EntityRef<PFSoldItem>);
			_PriceLevel = default(EntityRef<PFPriceLevel>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceForQuantity", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal PriceForQuantity
		{
			get
			{
				return this._PriceForQuantity;
			}
			set
			{
				if ((this._PriceForQuantity != value))
				{
					// PriceForQuantity is not nullable, so every changed value is checked.
					// Changing 0 to 12345678901234 fails, while 9999999999999 passes.
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.NumericValueOutOfRange, ex);
					}
					this.SendPropertyChanging();
					this._PriceForQuantity = value;
					this.SendPropertyChanged("PriceForQuantity");
				}
			}
		}        
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SoldItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SoldItemId
		{
			get
			{
				return this._SoldItemId;
			}
			set
			{
				if ((this._SoldItemId != value))
				{
					// Once the SoldItem reference is loaded or assigned, the id can change only by
					// assigning SoldItem.
					if (this._SoldItem.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SoldItemId = value;
					this.SendPropertyChanged("SoldItemId");
				}
			}
		}        
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceLevelId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PriceLevelId
		{
			get
			{
				return this._PriceLevelId;
			}
			set
			{
				if ((this._PriceLevelId != value))
				{
					// The same rule holds for PriceLevelId once the PriceLevel reference is loaded
					// or assigned.
					if (this._PriceLevel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PriceLevelId = value;
					this.SendPropertyChanged("PriceLevelId");
				}
			}
		}        
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItemPriceMatrixLine_SoldItem", Storage="_SoldItem", ThisKey="SoldItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFSoldItem SoldItem
		{
			get
			{
				return this._SoldItem.Entity;
			}
			set
			{
				PFSoldItem previousValue = this._SoldItem.Entity;
				// This setter follows the same pattern as PFSoldItem.Item. Adding this line to the
				// SoldItem's set triggers that set's attach callback, which assigns the same
				// SoldItem again, and this check then stops it because the reference is already
				// assigned and equal.
				if (((previousValue != value) 
							|| (this._SoldItem.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SoldItem.Entity = null;
						previousValue.SoldItemPriceMatrixLine.Remove(this);
					}
					this._SoldItem.Entity = value;
					if ((value != null))
					{
						value.SoldItemPriceMatrixLine.Add(this);
						this._SoldItemId = value.RecordID;
					}
					else
					{
						// SoldItemId maps to a NOT NULL int, so detaching the line from its
						// SoldItem leaves 0 in the key.
						this._SoldItemId = default(int);
					}
					this.SendPropertyChanged("SoldItem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItemPriceMatrixLine_PriceLevel", Storage="_PriceLevel", ThisKey="PriceLevelId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPriceLevel PriceLevel
		{
			get
			{
				return this._PriceLevel.Entity;
			}
			set
			{
				PFPriceLevel previousValue = this._PriceLevel.Entity;
				if (((previousValue != value) 
							|| (this._PriceLevel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PriceLevel.Entity = null;
						previousValue.SoldItemPriceMatrixLine.Remove(this);
					}
					this._PriceLevel.Entity = value;
					if ((value != null))
					{
						// The price level registers this line in its SoldItemPriceMatrixLine
						// collection, which is a different collection from the one
						// PFSoldItem.PriceLevel adds to.
						value.SoldItemPriceMatrixLine.Add(this);
						this._PriceLevelId = value.RecordID;
					}
					else
					{
						// PriceLevelId maps to a NOT NULL int, so clearing the reference leaves 0
						// rather than null.
						this._PriceLevelId = default(int);
					}
					this.SendPropertyChanged("PriceLevel");
				}
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// A new event-args object is built for each notification because it carries the
			// changed property's name, unlike the shared empty one used for changing
			// notifications.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
