/*
 * Defines the plain sale line, a financial line with the same quantity, unit-of-measure, amount
 * and discount columns as the item line but no item or location link. Decimal setters reject
 * values with more than 13 integer digits by throwing HuxleyDataException before notifying. Null
 * values skip that check, and each accepted change ends with ForceDetectChanges.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PDraftSaleEventLine : PDraftSaleEventFinancialLine
	{
		#region primitiveType Properties
		/// <summary>
		///  Maps to column - UnitCount
		/// </summary>
		private decimal? _UnitCount;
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
				// Replacing 2.5 with 2.50 is no change here, so the stored value keeps its earlier
				// form.
				if (_UnitCount != value)
				{
					if (value.HasValue)
					{
						try
						{
							// The SqlDecimal conversion only probes the range:
							// 9999999999999.999999 fits in 13 plus 6 digits, while 10000000000000
							// needs 14 integer digits and is rejected.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							// Wraps any conversion failure as the inner exception, so callers see
							// one error code for every overflowing decimal column.
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlTypeOverflowError, ex);
						}
					}
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		///  Maps to column - UnitOfMeasure
		/// </summary>
		private string _UnitOfMeasure;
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
				// Plain string comparison; the setter neither trims the value nor checks its
				// length.
				if (_UnitOfMeasure != value)
				{
					SendPropertyChanging();
					_UnitOfMeasure = value;
					SendPropertyChanged("UnitOfMeasure");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		///  Maps to column - UnitAmount
		/// </summary>
		private decimal? _UnitAmount;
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
				if (_UnitAmount != value)
				{
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlTypeOverflowError, ex);
						}
					}
					SendPropertyChanging();
					_UnitAmount = value;
					SendPropertyChanged("UnitAmount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		///  Maps to column - UnitAmountForeign
		/// </summary>
		private decimal? _UnitAmountForeign;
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
				if (_UnitAmountForeign != value)
				{
					if (value.HasValue)
					{
						try
						{
							// Foreign and base amounts are validated separately; the setter does
							// not derive one from the other.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlTypeOverflowError, ex);
						}
					}
					SendPropertyChanging();
					_UnitAmountForeign = value;
					SendPropertyChanged("UnitAmountForeign");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		///  Maps to column - UnitAmountInclusive
		/// </summary>
		private decimal? _UnitAmountInclusive;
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
				if (_UnitAmountInclusive != value)
				{
					if (value.HasValue)
					{
						try
						{
							// UnitAmountInclusive is not computed here from UnitAmount or the
							// discount; each is set and checked on its own.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlTypeOverflowError, ex);
						}
					}
					SendPropertyChanging();
					_UnitAmountInclusive = value;
					SendPropertyChanged("UnitAmountInclusive");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		///  Maps to column - UnitAmountInclusiveForeign
		/// </summary>
		private decimal? _UnitAmountInclusiveForeign;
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
				if (_UnitAmountInclusiveForeign != value)
				{
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlTypeOverflowError, ex);
						}
					}
					SendPropertyChanging();
					_UnitAmountInclusiveForeign = value;
					SendPropertyChanged("UnitAmountInclusiveForeign");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		///  Maps to column - PercentDiscount
		/// </summary>
		private decimal? _PercentDiscount;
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
				if (_PercentDiscount != value)
				{
					if (value.HasValue)
					{
						try
						{
							// The discount is bounded only by the 19,6 decimal check, like the
							// amounts.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlTypeOverflowError, ex);
						}
					}
					SendPropertyChanging();
					_PercentDiscount = value;
					SendPropertyChanged("PercentDiscount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		
		public PDraftSaleEventLine()
		{
		
		    // _Type ends at 17 after the line base (9) and financial line (85) constructors have
		    // run.
		    _Type = 17;
		             
		}

		public PDraftSaleEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Added after this(), so the type value is already in place.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Equals the value written to _Type in the constructor.
		/// </summary>
		[NonSerialized]
		public static int PDraftSaleEventLine_TypeId = 17;
	}
}
