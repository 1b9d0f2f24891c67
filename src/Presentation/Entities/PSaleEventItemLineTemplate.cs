/*
 * Maps an item line of a sale event template for LINQ to SQL, with the same unit count, unit
 * amount, discount, item and location members as PSaleEventItemLine but without the inclusive
 * amounts. Decimal setters skip unchanged values and reject values that cannot fit Decimal(19,6)
 * with a DecimalPrecisionExceeded HuxleyDataException. They store the rest between
 * SendPropertyChanging and SendPropertyChanged. Location and Item keep this line in each
 * referenced entity's SaleEventItemLineTemplate collection and copy its RecordID into LocationId
 * or ItemId, after which those id setters refuse changes.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventItemLineTemplate. </summary>
	[global::System.Serializable()]
	public class PSaleEventItemLineTemplate: PSaleEventFinancialLineTemplate
	{



	    /// <summary>The constructor for entity PSaleEventItemLineTemplate.</summary>
		public PSaleEventItemLineTemplate()
		{	
            // Empty references leave ItemId and LocationId settable until an entity is loaded or
            // assigned.
            _Location = default(EntityRef<PLocation>);
            _Item = default(EntityRef<PItem>);
		}
	
		private Nullable<decimal> _UnitCount;
		private Nullable<decimal> _UnitAmount;
		private Nullable<decimal> _UnitAmountForeign;
		/// <summary>
		/// Not nullable, so a new template line starts with a discount of 0.
		/// </summary>
		private decimal _PercentDiscount;
		private Nullable<int> _ItemId;
		private Nullable<int> _LocationId;
		private EntityRef<PLocation> _Location;
		private EntityRef<PItem> _Item;

		[Column(Storage="_UnitCount", DbType="Decimal(19,6)")]
		public Nullable<decimal> UnitCount
		{
			get { return _UnitCount; }
			set
			{
				// Null to 0 and 0 to null both count as changes because HasValue is compared as
				// well as the value.
				if((_UnitCount.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_UnitCount.HasValue != value.HasValue))
				{
					if(value != null)
					{
						try
						{
							// Only a fit check: the result is thrown away and the value as given
							// is stored; more than 13 digits before the point cannot fit
							// Decimal(19,6).
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch(global::System.Exception ex)
						{
							// When this is thrown the field is left unchanged and no change is
							// reported.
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
		
		[Column(Storage="_ItemId", DbType="Int")]
		public Nullable<int> ItemId
		{
			get { return _ItemId; }
			set
			{
				if((_ItemId.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_ItemId.HasValue != value.HasValue))
				{
					// Assigning Item, even to null, sets this flag, after which only the Item
					// setter can change the key.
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
		
		[Column(Storage="_LocationId", DbType="Int")]
		public Nullable<int> LocationId
		{
			get { return _LocationId; }
			set
			{
				if((_LocationId.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_LocationId.HasValue != value.HasValue))
				{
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
		
		[Association(Name="FK_BusinessEventLineTemplate_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
		public PLocation Location
		{
			get { return _Location.Entity; }
			set
			{
				PLocation previousValue = this._Location.Entity;
		        // A first assignment proceeds even when it equals the current value, so that the
		        // reference becomes assigned.
		        if(((previousValue != value) || (_Location.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						// Cleared first so this line no longer points at the old location while it
						// leaves that location's collection.
						this._Location.Entity = null;
						previousValue.SaleEventItemLineTemplate.Remove(this);
					}
					this._Location.Entity = value;
					if((value != null))
					{
						value.SaleEventItemLineTemplate.Add(this);
						// Bypasses the LocationId setter, which would throw now that the reference
						// is assigned.
						_LocationId = value.RecordID;
					}
					else
					{
						_LocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLineTemplate_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get { return _Item.Entity; }
			set
			{
				PItem previousValue = this._Item.Entity;
		        if(((previousValue != value) || (_Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						this._Item.Entity = null;
						previousValue.SaleEventItemLineTemplate.Remove(this);
					}
					this._Item.Entity = value;
					if((value != null))
					{
						value.SaleEventItemLineTemplate.Add(this);
						// Written to the field directly since ItemId would throw once the item
						// reference is assigned; null below clears the key.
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
		
    }
}
#pragma warning restore 1591
