/*
 * Maps an item line of a sale event for LINQ to SQL, adding unit count, unit amounts, a discount
 * percentage and links to an item and a location to the financial line it derives from. Each
 * decimal setter ignores an unchanged value. It rejects a value that cannot fit Decimal(19,6) with
 * a HuxleyDataException and otherwise stores it between SendPropertyChanging and
 * SendPropertyChanged. The Item and Location setters move this line between the referenced
 * entities' collections and copy the referenced RecordID into ItemId or LocationId. After that,
 * those id setters refuse changes.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventItemLine. </summary>
	[global::System.Serializable()]
	public class PSaleEventItemLine: PSaleEventFinancialLine
	{



	    /// <summary>The constructor for entity PSaleEventItemLine.</summary>
		public PSaleEventItemLine()
		{	
            // Both references start with no entity, so HasLoadedOrAssignedValue is false and
            // ItemId and LocationId can be set directly until an Item or Location is loaded or
            // assigned.
            _Item = default(EntityRef<PItem>);
            _Location = default(EntityRef<PLocation>);
		}
	
		/// <summary>
		/// Backing fields named by the Storage settings of the Column attributes below, so LINQ to
		/// SQL reads and writes them directly rather than through the setters.
		/// </summary>
		private Nullable<decimal> _UnitCount;
		private Nullable<decimal> _UnitAmount;
		private Nullable<decimal> _UnitAmountForeign;
		/// <summary>
		/// Unlike the other amounts this field is not nullable, so a new line starts with a
		/// discount of 0 and its setter has no null branch.
		/// </summary>
		private decimal _PercentDiscount;
		private Nullable<int> _LocationId;
		private Nullable<int> _ItemId;
		private Nullable<decimal> _UnitAmountInclusive;
		private Nullable<decimal> _UnitAmountInclusiveForeign;
		/// <summary>
		/// Holders for the Item and Location associations; their HasLoadedOrAssignedValue flag
		/// decides whether ItemId and LocationId may still be set.
		/// </summary>
		private EntityRef<PItem> _Item;
		private EntityRef<PLocation> _Location;

		[Column(Storage="_UnitCount", DbType="Decimal(19,6)")]
		public Nullable<decimal> UnitCount
		{
			get { return _UnitCount; }
			set
			{
				// Comparing GetValueOrDefault alone would treat null and 0 as equal; the HasValue
				// test makes a change from null to 0 count, so it is checked, stored and reported.
				if((_UnitCount.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_UnitCount.HasValue != value.HasValue))
				{
					if(value != null)
					{
						try
						{
							// The converted result is discarded, so this call only tests the
							// value, and the value as given is what gets stored; Decimal(19,6)
							// leaves 13 digits before the point, so 12345678901234 does not fit.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch(global::System.Exception ex)
						{
							// Any failure of the check is rethrown under this code with the
							// original exception inside, and the field keeps its old value.
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
						}
					}
					SendPropertyChanging();
					this._UnitCount = value;
					SendPropertyChanged("UnitCount");
				}
			}
		}
		
		[Column(Storage="_UnitAmount", DbType="Decimal(19,6)")]
		public Nullable<decimal> UnitAmount
		{
			get { return _UnitAmount; }
			set
			{
				if((_UnitAmount.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_UnitAmount.HasValue != value.HasValue))
				{
					if(value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch(global::System.Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
						}
					}
					SendPropertyChanging();
					this._UnitAmount = value;
					SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[Column(Storage="_UnitAmountForeign", DbType="Decimal(19,6)")]
		public Nullable<decimal> UnitAmountForeign
		{
			get { return _UnitAmountForeign; }
			set
			{
				if((_UnitAmountForeign.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_UnitAmountForeign.HasValue != value.HasValue))
				{
					if(value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch(global::System.Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
						}
					}
					SendPropertyChanging();
					this._UnitAmountForeign = value;
					SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		[Column(Storage="_PercentDiscount", DbType="Decimal(19,6)")]
		public decimal PercentDiscount
		{
			get { return _PercentDiscount; }
			set
			{
				// A plain comparison is enough for a non-nullable value, and every new value goes
				// through the range check.
				if((_PercentDiscount != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(global::System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
					}
					SendPropertyChanging();
					this._PercentDiscount = value;
					SendPropertyChanged("PercentDiscount");
				}
			}
		}
		
		[Column(Storage="_LocationId", DbType="Int")]
		public Nullable<int> LocationId
		{
			get { return _LocationId; }
			set
			{
				if((_LocationId.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_LocationId.HasValue != value.HasValue))
				{
					// Once Location has been loaded or assigned, even to null, a different id is
					// refused and the link can only be changed through Location; setting the same
					// id again is allowed.
					if(_Location.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					this._LocationId = value;
					SendPropertyChanged("LocationId");
				}
			}
		}
		
		[Column(Storage="_ItemId", DbType="Int")]
		public Nullable<int> ItemId
		{
			get { return _ItemId; }
			set
			{
				if((_ItemId.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_ItemId.HasValue != value.HasValue))
				{
					if(_Item.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					this._ItemId = value;
					SendPropertyChanged("ItemId");
				}
			}
		}
		
		[Column(Storage="_UnitAmountInclusive", DbType="Decimal(19,6)")]
		public Nullable<decimal> UnitAmountInclusive
		{
			get { return _UnitAmountInclusive; }
			set
			{
				if((_UnitAmountInclusive.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_UnitAmountInclusive.HasValue != value.HasValue))
				{
					if(value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch(global::System.Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
						}
					}
					SendPropertyChanging();
					this._UnitAmountInclusive = value;
					SendPropertyChanged("UnitAmountInclusive");
				}
			}
		}
		
		[Column(Storage="_UnitAmountInclusiveForeign", DbType="Decimal(19,6)")]
		public Nullable<decimal> UnitAmountInclusiveForeign
		{
			get { return _UnitAmountInclusiveForeign; }
			set
			{
				if((_UnitAmountInclusiveForeign.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_UnitAmountInclusiveForeign.HasValue != value.HasValue))
				{
					if(value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch(global::System.Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionExceeded, ex);
						}
					}
					SendPropertyChanging();
					this._UnitAmountInclusiveForeign = value;
					SendPropertyChanged("UnitAmountInclusiveForeign");
				}
			}
		}
		
		/// <summary>
		/// ItemId on this line is matched against RecordID on PItem.
		/// </summary>
		[Association(Name="FK_BusinessEventLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get { return _Item.Entity; }
			set
			{
				PItem previousValue = this._Item.Entity;
		        // The second test lets the first assignment proceed even when it equals the
		        // current value, such as null on a new line, which still marks the reference as
		        // assigned.
		        if(((previousValue != value) || (_Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						// The reference is cleared before the line leaves the old item's
						// collection, so during that removal this line already reports no item.
						this._Item.Entity = null;
						previousValue.SaleEventItemLine.Remove(this);
					}
					this._Item.Entity = value;
					if((value != null))
					{
						value.SaleEventItemLine.Add(this);
						// The field is written directly because the ItemId setter would now throw,
						// the reference having just been assigned.
						_ItemId = value.RecordID;
					}
					else
					{
						_ItemId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLine_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
		public PLocation Location
		{
			get { return _Location.Entity; }
			set
			{
				PLocation previousValue = this._Location.Entity;
		        if(((previousValue != value) || (_Location.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						this._Location.Entity = null;
						previousValue.SaleEventItemLines.Remove(this);
					}
					this._Location.Entity = value;
					if((value != null))
					{
						value.SaleEventItemLines.Add(this);
						// Written to the field for the same reason as in Item, so LocationId now
						// matches the assigned location's RecordID.
						_LocationId = value.RecordID;
					}
					else
					{
						// Clearing the location also sets the foreign key to null.
						_LocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
    }
}
#pragma warning restore 1591
