/*
 * Maps the InventoriedItem table for LINQ to SQL. A row holds an item's reorder thresholds,
 * default sell and receive locations, on-hand quantity and value, and last price. Setters raise
 * PropertyChanging before and PropertyChanged after each real change so a DataContext can track
 * edits. The two decimal setters first check that the value fits Decimal(19,6) and turn any
 * failure into HuxleyDataException. Three foreign-key references and two child EntitySets keep
 * both ends of each relationship, and the matching key field, in step whenever either side is
 * assigned.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Table(Name="InventoriedItem")]
	[Serializable]
	public class PInventoriedItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance with an empty property name, reused for every PropertyChanging
		/// raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private Binary _ChangeCtr;
		private int _ItemId;
		private System.Nullable<double> _MinimumLevelForReinventoryAlert;
		private System.Nullable<double> _DefaultReorderQuantity;
		private System.Nullable<int> _DefaultSellLocationId;
		private System.Nullable<int> _DefaultReceiveLocationId;
		private decimal _CurrentValueOnHandForPurchases;
		private double _QuantityOnHandForPurchases;
		private decimal _LastPrice;
		private EntityRef<PItem> _Item;
		/// <summary>
		/// Backs the Location property, whose key column is DefaultSellLocationId.
		/// </summary>
		private EntityRef<PLocation> _Location;
		private EntityRef<PLocation> _DefaultReceiveLocation;
		private EntitySet<PItemAutoBuild> _ItemAutoBuild;
		private EntitySet<PItemAutoBuildLine> _ItemAutoBuildLine;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Reference fields start unloaded. Each EntitySet gets attach and detach callbacks that
		/// point added children at this item and clear removed children's reference.
		/// </summary>
		public PInventoriedItem()
		{
			this._Item = default(EntityRef<PItem>);
			this._Location = default(EntityRef<PLocation>);
			this._DefaultReceiveLocation = default(EntityRef<PLocation>);
			this._ItemAutoBuild = new EntitySet<PItemAutoBuild>(new Action<PItemAutoBuild>(this.attach_ItemAutoBuild), new Action<PItemAutoBuild>(this.detach_ItemAutoBuild));
			this._ItemAutoBuildLine = new EntitySet<PItemAutoBuildLine>(new Action<PItemAutoBuildLine>(this.attach_ItemAutoBuildLine), new Action<PItemAutoBuildLine>(this.detach_ItemAutoBuildLine));
		}

						/// <summary>
						/// Identity key the database fills in and reads back on insert. Concurrency
						/// is checked through ChangeCtr, so every column uses UpdateCheck.Never.
						/// </summary>
						[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			
			set
			{
				if (_RecordID != value)
				{
					this.SendPropertyChanging();
					_RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
						/// <summary>
						/// Row version the database rewrites on each insert and update and reads
						/// back every time. LINQ to SQL uses it to detect conflicting updates.
						/// </summary>
						[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			
			set
			{
				if (_ChangeCtr != value)
				{
					this.SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
						[Column(Storage="_ItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ItemId
		{
			get
			{
				return _ItemId;
			}
			
			set
			{
				if (_ItemId != value)
				{
					// Once Item has been loaded or assigned, the raw key cannot change on its own,
					// which keeps ItemId and Item from pointing at different rows.
					if (this._Item.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					_ItemId = value;
					this.SendPropertyChanged("ItemId");
				}
			}
		}
		
						/// <summary>
						/// Nullable float, so null means no threshold is stored, which is distinct
						/// from a threshold of 0.
						/// </summary>
						[Column(Storage="_MinimumLevelForReinventoryAlert", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> MinimumLevelForReinventoryAlert
		{
			get
			{
				return _MinimumLevelForReinventoryAlert;
			}
			
			set
			{
				if (_MinimumLevelForReinventoryAlert != value)
				{
					this.SendPropertyChanging();
					_MinimumLevelForReinventoryAlert = value;
					this.SendPropertyChanged("MinimumLevelForReinventoryAlert");
				}
			}
		}
		
						[Column(Storage="_DefaultReorderQuantity", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> DefaultReorderQuantity
		{
			get
			{
				return _DefaultReorderQuantity;
			}
			
			set
			{
				if (_DefaultReorderQuantity != value)
				{
					this.SendPropertyChanging();
					_DefaultReorderQuantity = value;
					this.SendPropertyChanged("DefaultReorderQuantity");
				}
			}
		}
		
						[Column(Storage="_DefaultSellLocationId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DefaultSellLocationId
		{
			get
			{
				return _DefaultSellLocationId;
			}
			
			set
			{
				if (_DefaultSellLocationId != value)
				{
					// The guard checks _Location, the reference mapped to this key column.
					if (this._Location.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					_DefaultSellLocationId = value;
					this.SendPropertyChanged("DefaultSellLocationId");
				}
			}
		}
		
						[Column(Storage="_DefaultReceiveLocationId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DefaultReceiveLocationId
		{
			get
			{
				return _DefaultReceiveLocationId;
			}
			
			set
			{
				if (_DefaultReceiveLocationId != value)
				{
					if (this._DefaultReceiveLocation.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					_DefaultReceiveLocationId = value;
					this.SendPropertyChanged("DefaultReceiveLocationId");
				}
			}
		}
		
						[Column(Storage="_CurrentValueOnHandForPurchases", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CurrentValueOnHandForPurchases
		{
			get
			{
				return _CurrentValueOnHandForPurchases;
			}
			
			set
			{
				if (_CurrentValueOnHandForPurchases != value)
				{
                    // ConvertToPrecScale fails when the value needs more integer digits than
                    // precision 19 minus scale 6 leaves, which is 13. For example,
                    // 12345678901234m, with 14 integer digits, is rejected. The converted result
                    // is discarded, so the field keeps the value exactly as passed.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception exception)
                    {
                        // Any failure from the check is wrapped with the format code, and the
                        // field and events are left untouched.
                        throw new HuxleyDataException(ExceptionCodes.FORMAT_NO_MATCH, exception);
                    }
					this.SendPropertyChanging();
					_CurrentValueOnHandForPurchases = value;
					this.SendPropertyChanged("CurrentValueOnHandForPurchases");
				}
			}
		}
		
						[Column(Storage="_QuantityOnHandForPurchases", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double QuantityOnHandForPurchases
		{
			get
			{
				return _QuantityOnHandForPurchases;
			}
			
			set
			{
				if (_QuantityOnHandForPurchases != value)
				{
					this.SendPropertyChanging();
					_QuantityOnHandForPurchases = value;
					this.SendPropertyChanged("QuantityOnHandForPurchases");
				}
			}
		}
		
						[Column(Storage="_LastPrice", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal LastPrice
		{
			get
			{
				return _LastPrice;
			}
			
			set
			{
				// Same Decimal(19,6) fit check as CurrentValueOnHandForPurchases, run only when
				// the value actually changes.
				if (_LastPrice != value)
				{
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new HuxleyDataException(ExceptionCodes.FORMAT_NO_MATCH, exception);
                    }
					this.SendPropertyChanging();
					_LastPrice = value;
					this.SendPropertyChanged("LastPrice");
				}
			}
		}
		
		[System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoriedItem_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				// The second condition lets the first assignment go through even when the value is
				// unchanged, so the reference becomes marked as assigned.
				PItem previousValue = this._Item.Entity;
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Item.Entity = null;
						// The old item's InventoriedItem collection drops this entity only after
						// the reference is cleared, so this entity already points nowhere at that
						// moment.
						previousValue.InventoriedItem.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.InventoriedItem.Add(this);
						// Sets the key field directly, so the ItemId setter's
						// HasLoadedOrAssignedValue guard does not throw.
						this._ItemId = value.RecordID;
					}
					else
					{
						// ItemId is a non-nullable int, so clearing Item stores key 0 rather than
						// null.
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		/// <summary>
		/// Keyed by DefaultSellLocationId. Assigning it adds this entity to, and removes it from,
		/// the location's DefaultReceiveLocations collection.
		/// </summary>
		[System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoriedItem_Location", Storage="_Location", ThisKey="DefaultSellLocationId", OtherKey="RecordID", IsForeignKey=true)]
		public PLocation Location
		{
			get
			{
				return this._Location.Entity;
			}
			set
			{
				PLocation previousValue = this._Location.Entity;
				if (((previousValue != value) 
							|| (this._Location.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Location.Entity = null;
						previousValue.DefaultReceiveLocations.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null))
					{
						value.DefaultReceiveLocations.Add(this);
						this._DefaultSellLocationId = value.RecordID;
					}
					else
					{
						// Clearing the reference nulls DefaultSellLocationId, so no sell location
						// is stored.
						this._DefaultSellLocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		/// <summary>
		/// Keyed by DefaultReceiveLocationId. Its inverse collection on the location is
		/// DefaultSaleLocations.
		/// </summary>
		[System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoriedItem_Location1", Storage="_DefaultReceiveLocation", ThisKey="DefaultReceiveLocationId", OtherKey="RecordID", IsForeignKey=true)]
		public PLocation DefaultReceiveLocation
		{
			get
			{
				return this._DefaultReceiveLocation.Entity;
			}
			set
			{
				PLocation previousValue = this._DefaultReceiveLocation.Entity;
				if (((previousValue != value) 
							|| (this._DefaultReceiveLocation.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefaultReceiveLocation.Entity = null;
						previousValue.DefaultSaleLocations.Remove(this);
					}
					this._DefaultReceiveLocation.Entity = value;
					if ((value != null))
					{
						value.DefaultSaleLocations.Add(this);
						this._DefaultReceiveLocationId = value.RecordID;
					}
					else
					{
						this._DefaultReceiveLocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("DefaultReceiveLocation");
				}
			}
		}
		
		/// <summary>
		/// Children whose BuiltInventoriedItemId equals this item's RecordID.
		/// </summary>
		[Association(Name="FK_ItemAutoBuild_InventoriedItem", Storage="_ItemAutoBuild", ThisKey="RecordID", OtherKey="BuiltInventoriedItemId", DeleteRule="NO ACTION")]
		public EntitySet<PItemAutoBuild> ItemAutoBuild
		{
			get
			{
				return this._ItemAutoBuild;
			}
			set
			{
				// Assign replaces the contents with the given sequence, firing detach for items
				// removed and attach for items added.
				this._ItemAutoBuild.Assign(value);
			}
		}
		
		/// <summary>
		/// Children whose ComponentInventoriedItemId equals this item's RecordID. Both child types
		/// expose an InventoriedItem reference that the callbacks below set.
		/// </summary>
		[Association(Name="FK_ItemAutoBuildLine_InventoriedItem", Storage="_ItemAutoBuildLine", ThisKey="RecordID", OtherKey="ComponentInventoriedItemId", DeleteRule="NO ACTION")]
		public EntitySet<PItemAutoBuildLine> ItemAutoBuildLine
		{
			get
			{
				return this._ItemAutoBuildLine;
			}
			set
			{
				this._ItemAutoBuildLine.Assign(value);
			}
		}

		/// <summary>
		/// Called before each field write so a change tracker can snapshot original values. It is
		/// virtual so subclasses can hook in.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Allocates new args per call because, unlike the changing event, this one carries the
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when a child is added to ItemAutoBuild. The parent signals a change first, then the
		/// child's reference is pointed at this item.
		/// </summary>
		private void attach_ItemAutoBuild(PItemAutoBuild entity)
		{
			this.SendPropertyChanging();
			entity.InventoriedItem = this;
		}

		/// <summary>
		/// Runs when a child leaves ItemAutoBuild. Nulling its reference detaches it from this
		/// item.
		/// </summary>
		private void detach_ItemAutoBuild(PItemAutoBuild entity)
		{
			this.SendPropertyChanging();
			entity.InventoriedItem = null;
		}

		/// <summary>
		/// Runs when a child is added to ItemAutoBuildLine. It points the component line's
		/// reference at this item.
		/// </summary>
		private void attach_ItemAutoBuildLine(PItemAutoBuildLine entity)
		{
			this.SendPropertyChanging();
			entity.InventoriedItem = this;
		}

		/// <summary>
		/// Runs when a child leaves ItemAutoBuildLine. It clears the line's reference to this item.
		/// </summary>
		private void detach_ItemAutoBuildLine(PItemAutoBuildLine entity)
		{
			this.SendPropertyChanging();
			entity.InventoriedItem = null;
		}
	}
}
