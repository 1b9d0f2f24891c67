/*
 * Maps one row of the SoldItemPriceMatrixLine table: a quantity and the price for that quantity,
 * belonging to one PSoldItem and one PPriceLevel through two required keys. Setters skip unchanged
 * values, and they raise PropertyChanging before each write and PropertyChanged after it. The
 * SoldItem reference and PSoldItem's collection callbacks keep both sides in step. Setting
 * SoldItem adds the line to the item's set, and adding a line to that set sets SoldItem back.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SoldItemPriceMatrixLine")]
	public class PSoldItemPriceMatrixLine : INotifyPropertyChanging, INotifyPropertyChanged
	{	
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		/// <summary>
		/// Required key to the owning PSoldItem; it is 0 until set and is reset to 0 when SoldItem
		/// is cleared.
		/// </summary>
		private int _SoldItemId;
		
		/// <summary>
		/// Required key to the price level, handled the same way through PriceLevel.
		/// </summary>
		private int _PriceLevelId;
		
		/// <summary>
		/// Stored as a float column, unlike the decimal price beside it.
		/// </summary>
		private double _Quantity;
		
		private decimal _PriceForQuantity;
		
		private EntityRef<PPriceLevel> _PriceLevel;
		
		private EntityRef<PSoldItem> _SoldItem;
    
		/// <summary>
		/// Shared nameless argument that is reused for every PropertyChanging raise.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Not serialized, so a deserialized line starts with no subscribers.
		/// </summary>
		[global::System.NonSerialized()]
		private System.ComponentModel.PropertyChangingEventHandler PropertyChangingEvents;
		
		[global::System.NonSerialized()]
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvents;
		
		public PSoldItemPriceMatrixLine()
		{
			this._PriceLevel = default(EntityRef<PPriceLevel>);
			this._SoldItem = default(EntityRef<PSoldItem>);
		}
		
		/// <summary>
		/// Database identity; after insert, AutoSync.OnInsert copies the generated value back here.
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
		/// Row version that LINQ to SQL uses to detect conflicting updates, refreshed after every
		/// insert and update.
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
					// Throws once SoldItem has been loaded or assigned, so the line must then be
					// moved by assigning SoldItem.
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
					// Same guard, here against the PriceLevel reference.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				// A plain double comparison decides whether anything is raised; NaN never equals
				// itself, so assigning NaN always raises both notifications.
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
					// The price is not nullable, so every new value is checked against
					// Decimal(19,6): 12345678901234.5 fails with 14 digits before the point, while
					// 1234567890123.5 passes, and the converted result is discarded so the
					// original is stored.
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (global::System.Exception ex)
					{
						// A failure leaves the old price in place and surfaces as a
						// HuxleyDataException with DecimalPrecisionOverflow.
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionOverflow, ex);
					}
					this.SendPropertyChanging();
					this._PriceForQuantity = value;
					this.SendPropertyChanged("PriceForQuantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItemPriceMatrixLine_PriceLevel", Storage="_PriceLevel", ThisKey="PriceLevelId", OtherKey="RecordID", IsForeignKey=true)]
		public PPriceLevel PriceLevel
		{
			get
			{
				return this._PriceLevel.Entity;
			}
			set
			{
				PPriceLevel previousValue = this._PriceLevel.Entity;
				// Proceeds on a real change, or when the reference has never been loaded or
				// assigned.
				if (((previousValue != value) 
							|| (this._PriceLevel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so a callback from the old price level's
						// collection that nulls PriceLevel finds nothing to change.
						this._PriceLevel.Entity = null;
						previousValue.SoldItemPriceMatrixLine.Remove(this);
					}
					this._PriceLevel.Entity = value;
					if ((value != null))
					{
						value.SoldItemPriceMatrixLine.Add(this);
						this._PriceLevelId = value.RecordID;
					}
					else
					{
						// The key column is NOT NULL, so detaching stores 0 rather than null.
						this._PriceLevelId = default(int);
					}
					this.SendPropertyChanged("PriceLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItemPriceMatrixLine_SoldItem", Storage="_SoldItem", ThisKey="SoldItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PSoldItem SoldItem
		{
			get
			{
				return this._SoldItem.Entity;
			}
			set
			{
				PSoldItem previousValue = this._SoldItem.Entity;
				if (((previousValue != value) 
							|| (this._SoldItem.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Removing from the old item's set runs PSoldItem's detach callback, which
						// sets SoldItem to null; because the reference is already null, that
						// nested call changes nothing.
						this._SoldItem.Entity = null;
						previousValue.SoldItemPriceMatrixLine.Remove(this);
					}
					// Set before Add so that the attach callback's assignment of the same item
					// finds it already in place and does nothing.
					this._SoldItem.Entity = value;
					if ((value != null))
					{
						value.SoldItemPriceMatrixLine.Add(this);
						// A PSoldItem that has not been inserted still has RecordID 0 unless it
						// was set by hand, so SoldItemId is 0 at this point.
						this._SoldItemId = value.RecordID;
					}
					else
					{
						this._SoldItemId = default(int);
					}
					this.SendPropertyChanged("SoldItem");
				}
			}
		}

		/// <summary>
		/// Subscribing uses a compare-and-retry loop on the delegate field, so concurrent adds are
		/// not lost.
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
		/// Uses the same retry loop for the event raised after a change.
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
		/// Raised before each field write, and it does nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChangingEvents != null))
			{
				this.PropertyChangingEvents(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh arguments naming the changed property on each raise.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChangedEvents != null))
			{
				this.PropertyChangedEvents(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
