/*
 * Extends a financial purchase quote line with item quantities, unit amounts, a discount
 * percentage and an optional inventory item link, all mapped for LINQ to SQL. Every decimal setter
 * tests that a new value fits SQL Decimal(19,6) before raising change events; the nullable ones
 * skip the test for null and store it. The Item association keeps ItemId and the item's
 * PurchaseQuoteItemLine collection in step. ItemId itself can be set directly only while the Item
 * reference is untouched.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PPurchaseQuoteItemLine : PPurchaseQuoteFinancialLine
	{
		/// <summary>
		/// The unit fields are nullable, so a line can exist without a count or price.
		/// PercentDiscount is not nullable and starts at zero.
		/// </summary>
		private Nullable<decimal> _UnitCount;
		private Nullable<decimal> _UnitAmount;
		private Nullable<decimal> _UnitAmountForeign;
		private decimal _PercentDiscount;
		private Nullable<int> _ItemId;
		private Nullable<decimal> _UnitAmountInclusive;
		private Nullable<decimal> _UnitAmountInclusiveForeign;
		private EntityRef<PItem> _Item;
		
		public PPurchaseQuoteItemLine()
		{
			// An empty, unassigned reference lets ItemId be set until Item is read or assigned.
			_Item = default(EntityRef<PItem>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)")]
		public Nullable<decimal> UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				// An unchanged value, including null replacing null, returns without raising
				// events.
				if ((this._UnitCount != value))
				{
                    // Null is stored without a range check. Any other value is converted to
                    // Decimal(19,6) only to test the fit, and the result is discarded. With 13
                    // digits allowed before the point, 12,345,678,901,234 throws; it is reported
                    // as a HuxleyDataException with SqlDecimalOverflow and the field stays
                    // unchanged.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (Exception value1)
                        {
                            throw new HuxleyDataException(ExceptionCodes.SqlDecimalOverflow, value1);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)")]
		public Nullable<decimal> UnitAmount
		{
			get
			{
				return this._UnitAmount;
			}
			set
			{
				if ((this._UnitAmount != value))
				{
                    // Same null-skipping fit test as UnitCount.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (Exception value1)
                        {
                            throw new HuxleyDataException(ExceptionCodes.SqlDecimalOverflow, value1);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)")]
		public Nullable<decimal> UnitAmountForeign
		{
			get
			{
				return this._UnitAmountForeign;
			}
			set
			{
				if ((this._UnitAmountForeign != value))
				{
                    // Same null-skipping fit test as UnitCount.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (Exception value1)
                        {
                            throw new HuxleyDataException(ExceptionCodes.SqlDecimalOverflow, value1);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentDiscount", DbType="Decimal(19,6)")]
		public decimal PercentDiscount
		{
			get
			{
				return this._PercentDiscount;
			}
			set
			{
                // Not nullable, so every changed value is tested. The only limit applied is the
                // column's digit count, so values such as 150 or -5 are accepted.
                if (this._PercentDiscount != value)
                {
                    try
                    {
                        SqlDecimal temp = new SqlDecimal(value);
                        SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                    }
                    catch (Exception value1)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SqlDecimalOverflow, value1);
                    }
                    this.SendPropertyChanging();
                    this._PercentDiscount = value;
                    this.SendPropertyChanged("PercentDiscount");
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int")]
		public Nullable<int> ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				// Refused once Item has been loaded or assigned; change the item through Item,
				// which also writes this key.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusive", DbType="Decimal(19,6)")]
		public Nullable<decimal> UnitAmountInclusive
		{
			get
			{
				return this._UnitAmountInclusive;
			}
			set
			{
				if ((this._UnitAmountInclusive != value))
				{
                    // Same null-skipping fit test as UnitCount.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (Exception value1)
                        {
                            throw new HuxleyDataException(ExceptionCodes.SqlDecimalOverflow, value1);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmountInclusive = value;
					this.SendPropertyChanged("UnitAmountInclusive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusiveForeign", DbType="Decimal(19,6)")]
		public Nullable<decimal> UnitAmountInclusiveForeign
		{
			get
			{
				return this._UnitAmountInclusiveForeign;
			}
			set
			{
				if ((this._UnitAmountInclusiveForeign != value))
				{
                    // Same null-skipping fit test as UnitCount.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal temp = new SqlDecimal(value.Value);
                            SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                        }
                        catch (Exception value1)
                        {
                            throw new HuxleyDataException(ExceptionCodes.SqlDecimalOverflow, value1);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmountInclusiveForeign = value;
					this.SendPropertyChanged("UnitAmountInclusiveForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLine_InventoryItem", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				// The block also runs for an unchanged value when the reference has never been
				// loaded or assigned, which marks it as assigned. Assigning null in that case
				// still clears ItemId.
				PItem previousValue = this._Item.Entity;
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before this line is removed from the old item's
					// PurchaseQuoteItemLine collection. A call back into this setter with null
					// during the removal therefore sees no change.
					if ((previousValue != null))
					{
						this._Item.Entity = null;
						previousValue.PurchaseQuoteItemLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						// The key goes to the backing field, because the ItemId setter would throw
						// now that the reference is assigned.
						value.PurchaseQuoteItemLine.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						this._ItemId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}

    }
}
