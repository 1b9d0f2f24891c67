/*
 * Maps a row of the ItemRegister table: for one item, year and month, it holds purchased and sold
 * units and amounts plus cost of sales, all as nullable decimals. Each of these five figures
 * passes the same precision 19, scale 6 check before anything changes. A failing value is rethrown
 * as a HuxleyDataException with the NumericTruncation code. Setters raise PropertyChanging, write
 * the field and raise PropertyChanged, and skip all three when the value is unchanged. The Item
 * association keeps the reference, the ItemId key and the item's ItemRegister collection
 * consistent.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;




	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ItemRegister")]
	public class PItemRegister : INotifyPropertyChanging, INotifyPropertyChanged
	{   
		
		/// <summary>
		/// One cached args instance is used for every PropertyChanging raise, so no property name
		/// is carried.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Rowversion set by the database; IsVersion makes it the value compared for update
		/// conflicts, since every column uses UpdateCheck.Never.
		/// </summary>
		private Binary _ChangeCtr;

        private int _ItemId;
		
		private int _Year;
		
		private int _Month;

		private System.Nullable<decimal> _PurchaseUnits;
		
		private System.Nullable<decimal> _PurchaseAmount;

		private System.Nullable<decimal> _SoldUnits;
		
		private System.Nullable<decimal> _SoldAmount;
		
		private System.Nullable<decimal> _CostOfSales;
		
		private EntityRef<PItem> _Item;

        public PItemRegister()
		{
			// No item loaded or assigned yet, so ItemId stays directly settable until Item is set
			// or loaded.
			this._Item = default(EntityRef<PItem>);
		}
        
        /// <summary>
        /// Identity key generated on insert and synced back by AutoSync.OnInsert; it is 0 on a new,
        /// unsaved row.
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
					// After Item is loaded or assigned, only the Item setter may change the key;
					// writing here throws.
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
        
        /// <summary>
        /// Year and Month are plain ints; no range such as 1 to 12 is enforced here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Year", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Month", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		/// Units here are decimals with the same range check as the amounts, unlike the Float units
		/// of the history line.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseUnits", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
					// Null skips the check and is always accepted.
					if (value.HasValue)
					{
						try { 
							// The converted value is thrown away; the call only tests fit. Scale 6
							// of precision 19 leaves 13 integer digits, so 1,000,000,000,000 fits
							// but 10,000,000,000,000 fails.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
	                    } catch (Exception e) {
	                        // Failure surfaces as HuxleyDataException with NumericTruncation,
	                        // wrapping the original exception; no event has been raised yet.
	                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericTruncation, e);
	                    }
					}
					// PropertyChanging fires before the write so a tracker can capture the
					// original value.
					this.SendPropertyChanging();
					this._PurchaseUnits = value;
					this.SendPropertyChanged("PurchaseUnits");
				}
			}
		}
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
						try { 
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
	                    } catch (Exception e) {
	                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericTruncation, e);
	                    }
					}
					this.SendPropertyChanging();
					this._PurchaseAmount = value;
					this.SendPropertyChanged("PurchaseAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SoldUnits", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
					if (value.HasValue)
					{
						try { 
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
	                    } catch (Exception e) {
	                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericTruncation, e);
	                    }
					}
					this.SendPropertyChanging();
					this._SoldUnits = value;
					this.SendPropertyChanged("SoldUnits");
				}
			}
		}
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SoldAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
						try { 
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
	                    } catch (Exception e) {
	                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericTruncation, e);
	                    }
					}
					this.SendPropertyChanging();
					this._SoldAmount = value;
					this.SendPropertyChanged("SoldAmount");
				}
			}
		}
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostOfSales", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
	                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
	                    }
	                    catch (Exception e)
	                    {
	                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericTruncation, e);
	                    }
					}
					this.SendPropertyChanging();
                    this._CostOfSales = value;
					this.SendPropertyChanged("CostOfSales");
				}
			}
		}

        #region Associations
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ItemRegister_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PItem previousValue = this._Item.Entity;
				// It proceeds when the entity differs or the reference was never set, so even a
				// first null assignment marks it as assigned.
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before Remove, so a callback into this setter
						// with null finds no change to make.
						this._Item.Entity = null;
						previousValue.ItemRegister.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.ItemRegister.Add(this);
						// The key bypasses the ItemId setter, which would throw now that the
						// reference is assigned.
						this._ItemId = value.RecordID;
					}
					else
					{
						// Detaching the item resets the key to 0.
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
        #endregion
        #region INotifyPropertyChanging Members
        
        /// <summary>
        /// NonSerialized keeps subscribers out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        #endregion
        #region INotifyPropertyChanged Members
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        protected virtual void SendPropertyChanging()
        {
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object names the changed property, unlike the shared nameless one sent before
		/// the change.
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
