/*
 * Maps one row of the SoldItem table as a LINQ to SQL entity that tracks its own changes. The row
 * holds price, tax and unit columns, references to an item, a tax code and a price level, and a
 * collection of price matrix lines. Every setter skips unchanged values, raises PropertyChanging
 * with a shared nameless argument before writing, and raises PropertyChanged with the property
 * name afterwards. Each foreign key comes as a pair: a raw id that cannot change once its
 * reference is loaded or assigned, and a reference setter that moves this row between the parents'
 * SoldItem collections and copies the parent's RecordID. The matrix collection is wired in the
 * constructor so that adding or removing a line sets or clears that line's SoldItem.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SoldItem")]
	public class PSoldItem : INotifyPropertyChanging, INotifyPropertyChanged
	{	
		private int _RecordID;
		
		/// <summary>
		/// Row version read back from the database; because IsVersion is set, updates are checked
		/// against this value, while the other columns opt out of comparison with
		/// UpdateCheck.Never.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		/// <summary>
		/// Required key to the item, which is 0 until set and is normally written through the Item
		/// property.
		/// </summary>
		private int _ItemId;
		
		private System.Nullable<decimal> _BaseSellingPrice;
		
		private System.Nullable<int> _SellTaxCodeId;
		
		private string _SellingUnitOfMeasure;
		
		private System.Nullable<double> _NumberItemsPerSellingUnit;
		
		private int _CalcSalesTaxOn;
		
		private System.Nullable<int> _TaxBasisRelatedPriceLevelId;
		
		private bool _IsInclusive;
		
		/// <summary>
		/// Each reference stays empty until loaded or assigned, and the matching id setter refuses
		/// changes once it holds a value.
		/// </summary>
		private EntityRef<PItem> _Item;
		
		private EntityRef<PPriceLevel> _PriceLevel;
		
		private EntityRef<PTaxCode> _TaxCode;
		
		/// <summary>
		/// Child price matrix lines; the set is created in the constructor with attach and detach
		/// callbacks.
		/// </summary>
		private EntitySet<PSoldItemPriceMatrixLine> _SoldItemPriceMatrixLine;
    
		/// <summary>
		/// One shared argument with an empty property name is reused for every PropertyChanging
		/// raise, so that notification never names the property about to change and allocates
		/// nothing.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Handlers are not serialized, so a deserialized copy starts with no subscribers.
		/// </summary>
		[global::System.NonSerialized()]
		private System.ComponentModel.PropertyChangingEventHandler PropertyChangingEvents;
		
		[global::System.NonSerialized()]
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvents;
		
		public PSoldItem()
		{
			this._Item = default(EntityRef<PItem>);
			this._PriceLevel = default(EntityRef<PPriceLevel>);
			this._TaxCode = default(EntityRef<PTaxCode>);
			// The two callbacks run when lines are added to or removed from this set, and they
			// keep each line's SoldItem reference in step with membership.
			this._SoldItemPriceMatrixLine = new EntitySet<PSoldItemPriceMatrixLine>(new Action<PSoldItemPriceMatrixLine>(this.attach_SoldItemPriceMatrixLine), new Action<PSoldItemPriceMatrixLine>(this.detach_SoldItemPriceMatrixLine));
		}
		
		/// <summary>
		/// Identity key filled by the database; AutoSync.OnInsert reads it back after insert, so a
		/// new row reports 0 until it has been inserted.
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
		/// AutoSync.Always refreshes the row version after every insert and every update.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				// Equal values return early; a new id throws
				// ForeignKeyReferenceAlreadyHasValueException once Item has been loaded or
				// assigned, so the item must then be reassigned through Item.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BaseSellingPrice", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> BaseSellingPrice
		{
			get
			{
				return this._BaseSellingPrice;
			}
			set
			{
				if ((this._BaseSellingPrice != value))
				{
					// Null skips the range check; any other value is tested against Decimal(19,6),
					// which leaves 13 digits before the point, so 10000000000000 (14 digits)
					// cannot fit.
					if (value.HasValue)
					{
						try
						{
							// Only the check matters here: the converted result is discarded, and
							// the original value is what gets stored.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (global::System.Exception ex)
						{
							// Any failure in the check becomes a HuxleyDataException with
							// DecimalPrecisionOverflow, and the field keeps its old value because
							// the throw happens before SendPropertyChanging.
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionOverflow, ex);
						}
					}
					this.SendPropertyChanging();
					this._BaseSellingPrice = value;
					this.SendPropertyChanged("BaseSellingPrice");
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
					// SellTaxCodeId and the TaxCode reference are the two sides of one link, so
					// this id is frozen once TaxCode has been loaded or assigned.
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
					// This id belongs to the PriceLevel reference, so changing it throws once
					// PriceLevel has been loaded or assigned.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItem_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PItem previousValue = this._Item.Entity;
				// Also runs when the reference was never loaded, so assigning null to a fresh row
				// still marks Item as assigned.
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means a callback from the item's
						// collection that sets Item back to null finds nothing to change.
						this._Item.Entity = null;
						previousValue.SoldItem.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.SoldItem.Add(this);
						// Copies the item's RecordID as it is at the moment of assignment.
						this._ItemId = value.RecordID;
					}
					else
					{
						// ItemId is a NOT NULL column, so detaching sets it to 0 instead of null.
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItem_PriceLevel", Storage="_PriceLevel", ThisKey="TaxBasisRelatedPriceLevelId", OtherKey="RecordID", IsForeignKey=true)]
		public PPriceLevel PriceLevel
		{
			get
			{
				return this._PriceLevel.Entity;
			}
			set
			{
				PPriceLevel previousValue = this._PriceLevel.Entity;
				if (((previousValue != value) 
							|| (this._PriceLevel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PriceLevel.Entity = null;
						// The old price level's SoldItem collection loses this row, because this
						// link runs through TaxBasisRelatedPriceLevelId.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItem_TaxCode", Storage="_TaxCode", ThisKey="SellTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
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
						// The tax code side of the link is also a SoldItem collection, and it is
						// kept in step through SellTaxCodeId.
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
						this._SellTaxCodeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		/// <summary>
		/// Lines point back to this row through their SoldItemId, which is matched against this
		/// RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItemPriceMatrixLine_SoldItem", Storage="_SoldItemPriceMatrixLine", ThisKey="RecordID", OtherKey="SoldItemId", DeleteRule="NO ACTION")]
		public EntitySet<PSoldItemPriceMatrixLine> SoldItemPriceMatrixLine
		{
			get
			{
				return this._SoldItemPriceMatrixLine;
			}
			set
			{
				// Assign copies the given lines into the existing set instead of replacing the set
				// object, so the attach and detach callbacks from the constructor keep firing.
				this._SoldItemPriceMatrixLine.Assign(value);
			}
		}

		/// <summary>
		/// Subscribes without a lock: CompareExchange publishes the combined delegate only if no
		/// other thread changed the field since it was read, and otherwise the loop retries with
		/// the fresh value.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				global::System.ComponentModel.PropertyChangingEventHandler eventHandler =
					 this.PropertyChangingEvents;
				global::System.ComponentModel.PropertyChangingEventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					global::System.ComponentModel.PropertyChangingEventHandler propertyChangingEvents =
						eventHandler2 + value;
					eventHandler = global::System.Threading.Interlocked.CompareExchange(
						ref this.PropertyChangingEvents, propertyChangingEvents, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			// Removal uses the same retry loop, and removing a handler that was never added leaves
			// the list as it was.
			remove
			{
				global::System.ComponentModel.PropertyChangingEventHandler eventHandler =
					 this.PropertyChangingEvents;
				global::System.ComponentModel.PropertyChangingEventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					global::System.ComponentModel.PropertyChangingEventHandler propertyChangingEvents =
						eventHandler2 - value;
					eventHandler = global::System.Threading.Interlocked.CompareExchange(
						ref this.PropertyChangingEvents, propertyChangingEvents, eventHandler2);
				}
				while (eventHandler != eventHandler2);
            }
		}
		
		/// <summary>
		/// Uses the same compare-and-retry scheme as PropertyChanging, for the event raised after a
		/// change.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				global::System.ComponentModel.PropertyChangedEventHandler eventHandler =
					 this.PropertyChangedEvents;
				global::System.ComponentModel.PropertyChangedEventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					global::System.ComponentModel.PropertyChangedEventHandler propertyChangedEvents =
						eventHandler2 + value;
					eventHandler = global::System.Threading.Interlocked.CompareExchange(
						ref this.PropertyChangedEvents, 
						propertyChangedEvents, 
						eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				global::System.ComponentModel.PropertyChangedEventHandler eventHandler =
					 this.PropertyChangedEvents;
				global::System.ComponentModel.PropertyChangedEventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					global::System.ComponentModel.PropertyChangedEventHandler propertyChangedEvents =
						eventHandler2 - value;
					eventHandler = global::System.Threading.Interlocked.CompareExchange(
						ref this.PropertyChangedEvents, 
						propertyChangedEvents, 
						eventHandler2);
				}
				while (eventHandler != eventHandler2);
            }
		}
		
		/// <summary>
		/// Called by every setter before the field changes and by both matrix callbacks; it does
		/// nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChangingEvents != null))
			{
				this.PropertyChangingEvents(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, this one allocates arguments that carry the property
		/// name, so subscribers learn which property changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChangedEvents != null))
			{
				this.PropertyChangedEvents(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when a line joins the collection: it raises PropertyChanging on this item, then
		/// sets the line's SoldItem to this, which also copies this RecordID into the line's
		/// SoldItemId.
		/// </summary>
		void attach_SoldItemPriceMatrixLine(PSoldItemPriceMatrixLine entity)
		{
			this.SendPropertyChanging();
			entity.SoldItem = this;
		}

		/// <summary>
		/// Runs when a line leaves the collection, and nulling the line's SoldItem resets its
		/// SoldItemId to 0.
		/// </summary>
		void detach_SoldItemPriceMatrixLine(PSoldItemPriceMatrixLine entity)
		{
			this.SendPropertyChanging();
			entity.SoldItem = null;
		}
	}
}
