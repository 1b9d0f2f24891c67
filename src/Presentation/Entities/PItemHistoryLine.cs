/*
 * Maps one row of the ItemHistoryLine table to a LINQ to SQL entity holding an item's figures for
 * one year and period: bought and sold units, purchase and sold amounts, and cost of sales. Each
 * setter does nothing when the value is unchanged. Otherwise it validates where needed, raises
 * PropertyChanging, writes the backing field, then raises PropertyChanged, so a change tracker can
 * record the old state before it is overwritten. The Item reference and the ItemId column share
 * state: setting Item rewrites ItemId and updates the item's ItemHistoryLine collection.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ItemHistoryLine")]
	public class PItemHistoryLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance is passed on every PropertyChanging raise, so no property name
		/// is reported and nothing is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Row version filled in by the database. With IsVersion set and every column on
		/// UpdateCheck.Never, this is the value LINQ to SQL compares to detect a conflicting
		/// update.
		/// </summary>
		private Binary _ChangeCtr;
		
		private System.Nullable<double> _BoughtUnits;
		
		private System.Nullable<double> _SoldUnits;
		
		private System.Nullable<decimal> _PurchaseAmount;
		
		private System.Nullable<decimal> _SoldAmount;
		
		private int _HistoryPeriod;
		
		private int _HistoryYear;
		
		private int _ItemId;

        private System.Nullable<decimal> _CostOfSales;

		private EntityRef<PItem> _Item;
		
		#region Constructors
		public PItemHistoryLine()
		{
			// The reference starts with no loaded or assigned value, so ItemId can be set directly
			// until Item is loaded or assigned.
			this._Item = default(EntityRef<PItem>);
		}
		#endregion
		/// <summary>
		/// Identity key generated by the database; AutoSync.OnInsert copies it back after insert,
		/// so a new line reads 0 until then.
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
		/// <summary>
		/// Unit counts are doubles (SQL Float) and, unlike the decimal amounts, get no range check
		/// before being stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BoughtUnits", DbType="Float", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SoldUnits", DbType="Float", UpdateCheck=UpdateCheck.Never)]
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
					// Only a non-null value is checked, so setting null always passes. The
					// converted result is discarded: the call only rejects a value before the
					// field or any event is touched, so a failure leaves the old value in place.
					if (value.HasValue)
					{
						try { 
							// Precision 19 with scale 6 leaves 13 digits before the point, so
							// 1,000,000,000,000 (13 digits) converts but 10,000,000,000,000 (14
							// digits) does not.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
	                    } catch (Exception e) {
	                        // Any conversion failure becomes a HuxleyDataException with the
	                        // NumericTruncation code, with the original exception kept as the
	                        // inner one.
	                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericTruncation, e);
	                    }
					}
					this.SendPropertyChanging();
					this._PurchaseAmount = value;
					this.SendPropertyChanged("PurchaseAmount");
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
				// Nullable comparison treats null and null as equal, so setting null again raises
				// no events.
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
		
		/// <summary>
		/// Period and year accept any int; no range is enforced here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryPeriod", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryYear", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once Item is loaded or assigned, the key may only change through the Item
					// setter, so a direct write throws rather than let ItemId and Item disagree.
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
					// Same 19,6 range check and exception wrapping as the amounts above.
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
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ItemHistoryLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PItem previousValue = this._Item.Entity;
				// The second test lets the first assignment through even when the value equals the
				// current empty entity, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this line from the old item's
						// collection, so if the removal calls back into this setter with null, it
						// finds nothing to change.
						this._Item.Entity = null;
						previousValue.ItemHistoryLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.ItemHistoryLine.Add(this);
						// The key goes straight to the field because the reference now has an
						// assigned value and the ItemId setter would throw.
						this._ItemId = value.RecordID;
					}
					else
					{
						// With no item the key falls back to 0.
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
        #endregion
        #region INotifyPropertyChanging Members
        
        /// <summary>
        /// NonSerialized keeps event subscribers out of the serialized entity.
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
