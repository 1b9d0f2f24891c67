/*
 * Maps one row of the ItemRegister table to a LINQ to SQL entity with purchase and sale units,
 * amounts and cost of sales for one month and year of an item. Each setter ignores an unchanged
 * value. Otherwise it raises PropertyChanging, stores the field and raises PropertyChanged. All
 * five decimal setters reject values that do not fit Decimal(19,6) before anything changes, and
 * ItemId and Item keep the foreign key and the PFItem reference consistent.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.ComponentModel;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Table(Name="ItemRegister")]
	[global::System.Serializable]
	public class PFItemRegister : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every PropertyChanging event; its empty name means handlers are not told which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private Binary _ChangeCtr;
		private int _Year;
		private int _Month;
		private System.Nullable<decimal> _PurchaseUnits;
		private System.Nullable<decimal> _PurchaseAmount;
		private System.Nullable<decimal> _SoldUnits;
		private System.Nullable<decimal> _SoldAmount;
		private System.Nullable<decimal> _CostOfSales;
		private int _ItemId;
		private EntityRef<PFItem> _Item;
		
		public PFItemRegister()
		{
			this._Item = default(EntityRef<PFItem>);
		}
		
		/// <summary>
		/// Database-generated identity key; it is copied back only on insert and reads 0 until
		/// then.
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
		/// The rowversion is what LINQ to SQL compares to detect conflicting updates, since the
		/// other columns opt out with UpdateCheck.Never. AutoSync.Always reloads it after every
		/// insert and update.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_Year", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Year
		{
			get
			{
				return this._Year;
			}
			set
			{
				if ((this._Year != value))
				{
					this.SendPropertyChanging();
					this._Year = value;
					this.SendPropertyChanged("Year");
				}
			}
		}
		
		[Column(Storage="_Month", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Month
		{
			get
			{
				return this._Month;
			}
			set
			{
				if ((this._Month != value))
				{
					this.SendPropertyChanging();
					this._Month = value;
					this.SendPropertyChanged("Month");
				}
			}
		}
		
		/// <summary>
		/// Unit counts here are decimals and pass the same range check as the amounts, unlike the
		/// double unit columns of history lines.
		/// </summary>
		[Column(Storage="_PurchaseUnits", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PurchaseUnits
		{
			get
			{
				return this._PurchaseUnits;
			}
			set
			{
				if ((this._PurchaseUnits != value))
				{
					if (value.HasValue)
					{
						try
						{
							// Only the exception matters; the converted value is thrown away. With
							// 13 digits allowed before the point, 1,234,567,890,123 passes and
							// 12,345,678,901,234 fails. The failure is rethrown as a
							// HuxleyDataException carrying DecimalOutOfRange and the original
							// exception, and the field keeps its old value.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.DecimalOutOfRange, ex);
						}
					}
					this.SendPropertyChanging();
					this._PurchaseUnits = value;
					this.SendPropertyChanged("PurchaseUnits");
				}
			}
		}
		
		[Column(Storage="_PurchaseAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PurchaseAmount
		{
			get
			{
				return this._PurchaseAmount;
			}
			set
			{
				if ((this._PurchaseAmount != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.DecimalOutOfRange, ex);
						}
					}
					this.SendPropertyChanging();
					this._PurchaseAmount = value;
					this.SendPropertyChanged("PurchaseAmount");
				}
			}
		}
		
		[Column(Storage="_SoldUnits", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> SoldUnits
		{
			get
			{
				return this._SoldUnits;
			}
			set
			{
				if ((this._SoldUnits != value))
				{
					// Null skips validation and clears the value.
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.DecimalOutOfRange, ex);
						}
					}
					this.SendPropertyChanging();
					this._SoldUnits = value;
					this.SendPropertyChanged("SoldUnits");
				}
			}
		}
		
		[Column(Storage="_SoldAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> SoldAmount
		{
			get
			{
				return this._SoldAmount;
			}
			set
			{
				if ((this._SoldAmount != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.DecimalOutOfRange, ex);
						}
					}
					this.SendPropertyChanging();
					this._SoldAmount = value;
					this.SendPropertyChanged("SoldAmount");
				}
			}
		}
		
		[Column(Storage="_CostOfSales", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> CostOfSales
		{
			get
			{
				return this._CostOfSales;
			}
			set
			{
				if ((this._CostOfSales != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.DecimalOutOfRange, ex);
						}
					}
					this.SendPropertyChanging();
					this._CostOfSales = value;
					this.SendPropertyChanged("CostOfSales");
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
					// Once the Item reference is loaded or assigned, the key must be changed
					// through Item, so a direct change throws
					// ForeignKeyReferenceAlreadyHasValueException.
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
		
		[Association(Name="FK_ItemRegister_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PFItem previousValue = this._Item.Entity;
				// The second test lets a first assignment proceed even when the value matches. For
				// example, null on an untouched reference still marks it assigned and resets
				// ItemId to 0.
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this register leaves the old item's
						// ItemRegister collection; adding to the new item's collection follows.
						this._Item.Entity = null;
						previousValue.ItemRegister.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.ItemRegister.Add(this);
						// The field is written directly because the ItemId setter would throw at
						// this point; only the Item change event is raised.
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
		
		/// <summary>
		/// Builds new event arguments carrying the property name on every call, unlike the shared
		/// PropertyChanging arguments.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
