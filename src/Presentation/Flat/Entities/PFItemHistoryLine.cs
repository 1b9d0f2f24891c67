/*
 * Maps one row of the ItemHistoryLine table to a LINQ to SQL entity with an item's bought and sold
 * units, amounts and cost of sales for one history period and year. Each setter does nothing when
 * the value is unchanged. Otherwise it raises PropertyChanging, stores the field, then raises
 * PropertyChanged, so a change tracker sees the entity before and after each edit. Decimal setters
 * first check that the value fits Decimal(19,6), and ItemId and Item keep the foreign key and the
 * PFItem reference in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.ComponentModel;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Table(Name="ItemHistoryLine")]
	[global::System.Serializable]
	public class PFItemHistoryLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// event, so handlers learn that something will change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private Binary _ChangeCtr;
		private System.Nullable<double> _BoughtUnits;
		private System.Nullable<double> _SoldUnits;
		private System.Nullable<decimal> _PurchaseAmount;
		private System.Nullable<decimal> _SoldAmount;
		private int _HistoryPeriod;
		private int _HistoryYear;
		private System.Nullable<decimal> _CostOfSales;
		private int _ItemId;
		private EntityRef<PFItem> _Item;
		
		public PFItemHistoryLine()
		{
			this._Item = default(EntityRef<PFItem>);
		}
		
		/// <summary>
		/// The database generates this identity key. AutoSync.OnInsert copies it back after an
		/// insert, so a new, unsaved line still reads 0.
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
		/// LINQ to SQL compares this version column to detect conflicting updates, while every
		/// other column has UpdateCheck.Never. AutoSync.Always reloads it after each insert and
		/// update.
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
		
		/// <summary>
		/// Stored as a nullable double (SQL Float) with no range check, unlike the decimal columns.
		/// </summary>
		[Column(Storage="_BoughtUnits", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> BoughtUnits
		{
			get
			{
				return this._BoughtUnits;
			}
			set
			{
				if ((this._BoughtUnits != value))
				{
					this.SendPropertyChanging();
					this._BoughtUnits = value;
					this.SendPropertyChanged("BoughtUnits");
				}
			}
		}
		
		[Column(Storage="_SoldUnits", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> SoldUnits
		{
			get
			{
				return this._SoldUnits;
			}
			set
			{
				if ((this._SoldUnits != value))
				{
					this.SendPropertyChanging();
					this._SoldUnits = value;
					this.SendPropertyChanged("SoldUnits");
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
							// The converted result is discarded; only a failure matters.
							// Decimal(19,6) leaves 13 digits before the point, so
							// 10,000,000,000,000 (14 digits) fails. It is rethrown as a
							// HuxleyDataException with DecimalOutOfRange before any event fires or
							// the field changes.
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
		
		[Column(Storage="_HistoryPeriod", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int HistoryPeriod
		{
			get
			{
				return this._HistoryPeriod;
			}
			set
			{
				if ((this._HistoryPeriod != value))
				{
					this.SendPropertyChanging();
					this._HistoryPeriod = value;
					this.SendPropertyChanged("HistoryPeriod");
				}
			}
		}
		
		[Column(Storage="_HistoryYear", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int HistoryYear
		{
			get
			{
				return this._HistoryYear;
			}
			set
			{
				if ((this._HistoryYear != value))
				{
					this.SendPropertyChanging();
					this._HistoryYear = value;
					this.SendPropertyChanged("HistoryYear");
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
					// A null value skips the range check and is stored as is.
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
					// Once Item has been loaded or assigned, the key can change only through Item,
					// so that key and reference never name different items.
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
		
		[Association(Name="FK_ItemHistoryLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PFItem previousValue = this._Item.Entity;
				// This also runs when the same value is set on a reference never loaded or
				// assigned. For example, assigning null to an untouched reference marks it
				// assigned and resets ItemId to 0.
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the line leaves the old item's
						// ItemHistoryLine collection, and it is added to the new item's collection
						// afterwards, so both sides of the association agree.
						this._Item.Entity = null;
						previousValue.ItemHistoryLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.ItemHistoryLine.Add(this);
						// This writes the field, not ItemId, because the ItemId setter would throw
						// now that the reference is assigned. No separate ItemId event is raised.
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
