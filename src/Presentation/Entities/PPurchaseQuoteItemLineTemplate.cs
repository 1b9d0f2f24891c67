/*
 * Extends a financial quote line template with an item count, unit amounts, a discount percentage
 * and an optional inventory item link, mapped for LINQ to SQL. Decimal setters test each new value
 * against SQL Decimal(19,6) before raising change events and refuse values that do not fit.
 * Setting Item updates ItemId and the item's PurchaseQuoteItemLineTemplate collection. ItemId
 * alone is accepted only while the Item reference is untouched.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PPurchaseQuoteItemLineTemplate : PPurchaseQuoteFinancialLineTemplate
	{
		/// <summary>
		/// Unlike the item line, the template's count and unit amount are not nullable and default
		/// to zero; only UnitAmountForeign can be null.
		/// </summary>
		private decimal _UnitCount;
		private decimal _UnitAmount;
		private Nullable<decimal> _UnitAmountForeign;
		private decimal _PercentDiscount;
		private Nullable<int> _ItemId;
		private EntityRef<PItem> _Item;
		
		public PPurchaseQuoteItemLineTemplate()
		{
			_Item = default(EntityRef<PItem>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)")]
		public decimal UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
                // Each changed value is tested against Decimal(19,6). A value with more than 13
                // digits before the point, such as 10,000,000,000,000, throws a
                // HuxleyDataException and the count stays as it was.
                if (this._UnitCount != value)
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
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)")]
		public decimal UnitAmount
		{
			get
			{
				return this._UnitAmount;
			}
			set
			{
                // Same fit test as UnitCount; zero is a valid stored value, since the field is not
                // nullable.
                if (this._UnitAmount != value)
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
                if (this._UnitAmountForeign != value)
                {
                    // Null skips the fit test and is stored as given.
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
                // Same fit test as UnitCount, with no range beyond the column's digit limit.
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
				// Refused once Item has been loaded or assigned.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLineTemplate_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PItem previousValue = this._Item.Entity;
				// Runs for a new value or a never-assigned reference. The reference is cleared
				// before the old item drops this template from its collection; then the new item
				// gains it and its RecordID goes straight into the key field.
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Item.Entity = null;
						previousValue.PurchaseQuoteItemLineTemplate.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteItemLineTemplate.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						// Clearing Item sets ItemId to null.
						this._ItemId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
	}
}
