using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Line item
    /// </summary>
    [Serializable]
    public class PPurchaseEventLine : PPurchaseEventFinancialLine
    {
		/// <summary>
		/// All class members
		/// </summary>	
		#region public class members		
		#region TypeId

		/// <summary>
		/// The type id of this entity type.
		/// </summary>
		[NonSerialized]
		public static int PPurchaseEventLine_TypeId = (int)BusinessEventLineType.PurchaseOrderLine_Transaction;

		#endregion

        #endregion

        #region private class members
        #region field definition
        #endregion

        #region Constructor

		/// <summary>
		/// Initialize the class
		/// </summary>
		public PPurchaseEventLine() : 
				base()
		{
		
			// Overwrites the PurchaseOrderLine type set by the base constructor, so a new instance
			// reports the Transaction line type that PPurchaseEventLine_TypeId also holds.
			_Type = (int)BusinessEventLineType.PurchaseOrderLine_Transaction;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventLine" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseEventLine(ILazyLoader lazyLoader,
						            ILoadInvoker loadInvoker)
										: this()
		{
	        // These are assigned after this() has run, so the parameterless constructor's setup is
	        // finished before the lazy loader is attached.
	        _LazyLoader = lazyLoader;
		    _LoadInvoker = loadInvoker;
		}				
		#endregion

        #endregion

        #region Properties
		/// <summary>
		/// Number of units purchased on this line
		/// </summary>
		[Mapped]
		[Column("UnitCount")]
		public decimal? UnitCount
		{
			get 
			{
				return _UnitCount;
			}
			set
			{
				// Setting the same value again raises no change notifications and leaves change
				// detection alone; a null compared with a null counts as the same.
				if (!(_UnitCount == value))
				{
				   	// Null clears the column and skips the range check, since the check only
				   	// applies to a present value.
				   	if (value != null)
            		{
            			// The value must fit decimal(19,6), meaning at most 13 digits before the
            			// point and 6 after. For example 1234567890123.123456 passes, while
            			// 12345678901234 (14 whole digits) fails the conversion.
            			try
            			{
			                // .NET doesn't check maximum scale which can truncate the decimal and cause it to be inserted into the database incorrectly
            				SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value), 19, 6);
            			}
            			catch(Exception exception)
            			{
            				// Any failure from the conversion is rethrown as a HuxleyDataException
            				// with the out-of-bounds code. The field stays unchanged and no
            				// notifications are sent.
            				throw new HuxleyDataException(ExceptionCodes.PropertyChangingValueOutOfBoundsOfDataType, exception);
            			}
            		}
					// The changing notification goes out before the field is written and the
					// changed notification after it, so listeners can see both the old and the new
					// value.
					SendPropertyChanging();
					_UnitCount = (Decimal?)value;
					SendPropertyChanged("UnitCount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The unit of measure
		/// </summary>
		[Mapped]
		[StringLength(5)]
		[Column("UnitOfMeasure")]
		public string UnitOfMeasure
		{
			get 
			{
				return _UnitOfMeasure;
			}
			set
			{
				if (_UnitOfMeasure != value)
				{
					SendPropertyChanging();
					_UnitOfMeasure = (String)value;
					SendPropertyChanged("UnitOfMeasure");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The unit price
		/// </summary>
		[Mapped]
		[Column("UnitAmount")]
		public decimal? UnitAmount
		{
			get 
			{
				return _UnitAmount;
			}
			set
			{
				// Uses the same decimal(19,6) rule as UnitCount: a null skips the check and a
				// failed check leaves the old value in place.
				if (!(_UnitAmount == value))
				{
				   	if (value != null)
            		{
            			try
            			{
			                // .NET doesn't check maximum scale which can truncate the decimal and cause it to be inserted into the database incorrectly
            				SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value), 19, 6);
            			}
            			catch(Exception exception)
            			{
            				throw new HuxleyDataException(ExceptionCodes.PropertyChangingValueOutOfBoundsOfDataType, exception);
            			}
            		}
					SendPropertyChanging();
					_UnitAmount = (Decimal?)value;
					SendPropertyChanged("UnitAmount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The unit price
		/// </summary>
		[Mapped]
		[Column("UnitAmountForeign")]
		public decimal? UnitAmountForeign
		{
			get 
			{
				return _UnitAmountForeign;
			}
			set
			{
				if (!(_UnitAmountForeign == value))
				{
				   	if (value != null)
            		{
            			try
            			{
			                // .NET doesn't check maximum scale which can truncate the decimal and cause it to be inserted into the database incorrectly
            				SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value), 19, 6);
            			}
            			catch(Exception exception)
            			{
            				throw new HuxleyDataException(ExceptionCodes.PropertyChangingValueOutOfBoundsOfDataType, exception);
            			}
            		}
					SendPropertyChanging();
					_UnitAmountForeign = (Decimal?)value;
					SendPropertyChanged("UnitAmountForeign");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The unit price including tax
		/// </summary>
		[Mapped]
		[Column("UnitAmountInclusive")]
		public decimal? UnitAmountInclusive
		{
			get 
			{
				return _UnitAmountInclusive;
			}
			set
			{
				if (!(_UnitAmountInclusive == value))
				{
				   	if (value != null)
            		{
            			try
            			{
			                // .NET doesn't check maximum scale which can truncate the decimal and cause it to be inserted into the database incorrectly
            				SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value), 19, 6);
            			}
            			catch(Exception exception)
            			{
            				throw new HuxleyDataException(ExceptionCodes.PropertyChangingValueOutOfBoundsOfDataType, exception);
            			}
            		}
					SendPropertyChanging();
					_UnitAmountInclusive = (Decimal?)value;
					SendPropertyChanged("UnitAmountInclusive");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The unit price including tax
		/// </summary>
		[Mapped]
		[Column("UnitAmountInclusiveForeign")]
		public decimal? UnitAmountInclusiveForeign
		{
			get 
			{
				return _UnitAmountInclusiveForeign;
			}
			set
			{
				if (!(_UnitAmountInclusiveForeign == value))
				{
				   	if (value != null)
            		{
            			try
            			{
			                // .NET doesn't check maximum scale which can truncate the decimal and cause it to be inserted into the database incorrectly
            				SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value), 19, 6);
            			}
            			catch(Exception exception)
            			{
            				throw new HuxleyDataException(ExceptionCodes.PropertyChangingValueOutOfBoundsOfDataType, exception);
            			}
            		}
					SendPropertyChanging();
					_UnitAmountInclusiveForeign = (Decimal?)value;
					SendPropertyChanged("UnitAmountInclusiveForeign");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The % discount applied to this line
		/// </summary>
		[Mapped]
		[Column("PercentDiscount")]
		public decimal? PercentDiscount
		{
			get 
			{
				return _PercentDiscount;
			}
			set
			{
				// The same decimal(19,6) check applies here as to the unit amounts, so a
				// percentage also has at most six decimal places.
				if (!(_PercentDiscount == value))
				{
				   	if (value != null)
            		{
            			try
            			{
			                // .NET doesn't check maximum scale which can truncate the decimal and cause it to be inserted into the database incorrectly
            				SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value), 19, 6);
            			}
            			catch(Exception exception)
            			{
            				throw new HuxleyDataException(ExceptionCodes.PropertyChangingValueOutOfBoundsOfDataType, exception);
            			}
            		}
					SendPropertyChanging();
					_PercentDiscount = (Decimal?)value;
					SendPropertyChanged("PercentDiscount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
        #endregion
        #region Fields
#pragma warning disable 1591		
        /// <summary>
        /// These backing fields are written directly only by the setters above. Writing to them
        /// anywhere else would skip validation and change notification.
        /// </summary>
        private Decimal? _UnitCount;
        private String _UnitOfMeasure;
        private Decimal? _UnitAmount;
        private Decimal? _UnitAmountForeign;
        private Decimal? _UnitAmountInclusive;
        private Decimal? _UnitAmountInclusiveForeign;
        private Decimal? _PercentDiscount;
#pragma warning restore 1591
        #endregion

    }
}
