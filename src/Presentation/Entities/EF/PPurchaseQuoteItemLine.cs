/*
 * Extends the financial purchase quote line, as discriminator 7, with unit quantity, unit prices,
 * a discount percentage and a link to an item. Each setter follows the inherited pattern: skip an
 * unchanged value, check it fits a precision 19, scale 6 decimal, raise the changing and changed
 * notifications, then call ForceDetectChanges. Nullable amounts are checked only when non-null.
 * The Item setter moves the line between PItem.PurchaseQuoteItemLine collections and syncs ItemId.
 * The account, job and tax transaction links inherited from the base class stay in force, so one
 * line can sit in collections of several related entities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseQuoteItemLine: PPurchaseQuoteFinancialLine
    {	
		
        #region Constructors
                
		/// <summary>
		/// The base constructor has already cleared the account, job and tax transaction and set
		/// _Type to 4. This constructor clears the item and changes _Type to 7.
		/// </summary>
		public PPurchaseQuoteItemLine()
		{
			_Item = null;
			
			base._Type = 7;
		}

        /// <summary>
        /// Chaining to this() also runs the base parameterless constructor, so _Type ends as 7
        /// before the loader fields are stored.
        /// </summary>
        public PPurchaseQuoteItemLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
                         
        
        #region Properties

        [Mapped]
        [Column("UnitCount")]
        public System.Decimal?  UnitCount			
        {
			get { return _UnitCount;}
			set 
			{
                // The lifted comparison treats null and null as equal, and it ignores trailing
                // decimal zeros. Setting null over null, or 2.50 over 2.5, raises nothing.
                if ((_UnitCount != value))
                {
                    // Null skips the range check and is stored as is. A value such as
                    // 12345678901234.0 has 14 integer digits, exceeds the 13 allowed by precision
                    // 19 and scale 6, and throws.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch(Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.EntityPrecisionScaleInvalid, ex);
                        }
                    }

					base.SendPropertyChanging();
					_UnitCount = value;
					base.SendPropertyChanged("UnitCount");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        /// <summary>
        /// The setter itself does not enforce the five-character limit in the attribute. A longer
        /// string is stored and change events are raised.
        /// </summary>
        [Mapped]
        [StringLength(5)]
        [Column("UnitOfMeasure")]
        public System.String  UnitOfMeasure			
        {
			get { return _UnitOfMeasure;}
			set 
			{
                if ((_UnitOfMeasure != value))
                {
					base.SendPropertyChanging();
					_UnitOfMeasure = value;
					base.SendPropertyChanged("UnitOfMeasure");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        [Column("UnitAmount")]
        public System.Decimal?  UnitAmount			
        {
			get { return _UnitAmount;}
			set 
			{
                if ((_UnitAmount != value))
                {
                    // Same nullable rule as UnitCount: only a non-null value must fit precision
                    // 19, scale 6.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch(Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.EntityPrecisionScaleInvalid, ex);
                        }
                    }

					base.SendPropertyChanging();
					_UnitAmount = value;
					base.SendPropertyChanged("UnitAmount");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        [Column("UnitAmountForeign")]
        public System.Decimal?  UnitAmountForeign			
        {
			get { return _UnitAmountForeign;}
			set 
			{
                if ((_UnitAmountForeign != value))
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch(Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.EntityPrecisionScaleInvalid, ex);
                        }
                    }

					base.SendPropertyChanging();
					_UnitAmountForeign = value;
					base.SendPropertyChanged("UnitAmountForeign");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        /// <summary>
        /// Non-nullable, so every changed value is range-checked, including zero. The setter places
        /// no bound on the percentage beyond the decimal column's size.
        /// </summary>
        [Mapped]
        [Column("PercentDiscount")]
        public System.Decimal  PercentDiscount			
        {
			get { return _PercentDiscount;}
			set 
			{
                if ((_PercentDiscount != value))
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch(Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.EntityPrecisionScaleInvalid, ex);
                    }

					base.SendPropertyChanging();
					_PercentDiscount = value;
					base.SendPropertyChanged("PercentDiscount");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        [Column("ItemId")]
        public System.Int32?  ItemId			
        {
			get { return _ItemId;}
			set 
			{
                // Sets only the key. Item and PItem.PurchaseQuoteItemLine keep their current
                // state.
                if ((_ItemId != value))
                {
					base.SendPropertyChanging();
					_ItemId = value;
					base.SendPropertyChanged("ItemId");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        [Column("UnitAmountInclusive")]
        public System.Decimal?  UnitAmountInclusive			
        {
			get { return _UnitAmountInclusive;}
			set 
			{
                if ((_UnitAmountInclusive != value))
                {
                    // Checked like UnitAmount. A null inclusive price is accepted without
                    // validation.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch(Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.EntityPrecisionScaleInvalid, ex);
                        }
                    }

					base.SendPropertyChanging();
					_UnitAmountInclusive = value;
					base.SendPropertyChanged("UnitAmountInclusive");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        [Column("UnitAmountInclusiveForeign")]
        public System.Decimal?  UnitAmountInclusiveForeign			
        {
			get { return _UnitAmountInclusiveForeign;}
			set 
			{
                if ((_UnitAmountInclusiveForeign != value))
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch(Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.EntityPrecisionScaleInvalid, ex);
                        }
                    }

					base.SendPropertyChanging();
					_UnitAmountInclusiveForeign = value;
					base.SendPropertyChanged("UnitAmountInclusiveForeign");	
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        [Mapped]
        public PItem Item    
		{
			get 
			{
                // Loads Item only when a lazy loader was supplied through the second constructor.
                // Otherwise the getter returns _Item unchanged.
                _LazyLoader?.Load(this, "Item");
                _LoadInvoker?.Invoke(_Item);
				return _Item;
			}
			set 
			{
                PItem oldItem = _Item;
				// Identity comparison: assigning the same PItem instance again raises no events.
				if (oldItem != value)
				{
					base.SendPropertyChanging();
					
					if (oldItem != null)
					{
                        // _Item is nulled before the old item's collection drops the line, so code
                        // run by Remove sees the line without an item.
                        this._Item = null;

                        oldItem.PurchaseQuoteItemLine.Remove(this);
					}
					
					this._Item = value;

                    if (value != null)
                    {
                        // The line joins the new item's PurchaseQuoteItemLine collection, not the
                        // PurchaseQuoteLine collection used by the base class's references.
                        // _ItemId is then taken from RealId without raising an ItemId event.
                        value.PurchaseQuoteItemLine.Add(this);

                        _ItemId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
                    }
                    else
                        _ItemId = null;

					
                    base.SendPropertyChanged("Item");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion

        #region Private Fields
		
                
        /// <summary>
        /// The nullable amount fields start as null and the non-nullable ones as zero. None are set
        /// in the constructors.
        /// </summary>
        private System.Decimal? _UnitCount;

        private System.String _UnitOfMeasure;

        private System.Decimal? _UnitAmount;

        private System.Decimal? _UnitAmountForeign;

        private System.Decimal _PercentDiscount;

        private System.Int32? _ItemId;

        private PItem _Item;

        private System.Decimal? _UnitAmountInclusive;

        private System.Decimal? _UnitAmountInclusiveForeign;
        #endregion
        
        #region Entity TypeIds (used for subclasses)

        /// <summary>
        /// Matches the _Type value the constructor assigns and is one of the values listed in
        /// PPurchaseQuoteFinancialLine_TypeIds.
        /// </summary>
        [NonSerialized]
        // Hardcoding as required by LLBL Subclass generation
        public static int PPurchaseQuoteItemLine_TypeId = 7;
        
        #endregion
    }
}
