/*
 * Defines the item sale line, a financial line that adds quantity, unit of measure, base and
 * foreign unit amounts, inclusive amounts, a discount, and links to an item and a location. Each
 * decimal setter checks that the value fits a SQL decimal of precision 19 and scale 6. A value
 * that does not fit throws HuxleyDataException with SqlTypeOverflowError before any notification
 * is sent. The Item and Location navigations are lazily loaded on read and fill ItemId and
 * LocationId when assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PDraftSaleEventItemLine : PDraftSaleEventFinancialLine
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
				// Decimal equality ignores trailing zeros, so setting 1.50 over a stored 1.5
				// counts as no change.
				if (_UnitCount != value)
				{
					// Null skips the range check and is stored directly.
					if (value.HasValue)
					{
						try
						{
							// Precision 19 with scale 6 leaves 13 digits before the decimal point:
							// 1234567890123.5 passes, while 12345678901234 throws. The converted
							// result is discarded, so the field keeps the value exactly as passed.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							// The original exception is kept as the inner one. Because this throw
							// comes before SendPropertyChanging, a rejected value leaves the field
							// unchanged and sends no notification.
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
				// Length is not checked here; the 5-character limit is carried only by the
				// StringLength attribute.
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
							// The discount gets the same 19,6 bound as the amounts; the setter
							// applies no percentage range.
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
		
		
		/// <summary>
		///  Maps to column - LocationId
		/// </summary>
		private int? _LocationId;
		[Mapped]
		[Column("LocationId")]
		public int? LocationId
		{
			get
			{
				return _LocationId;
			}
			set
			{
				// Setting the id alone does not change _Location; only assigning Location keeps
				// both in step.
				if (_LocationId != value)
				{
					SendPropertyChanging();
					_LocationId = value;
					SendPropertyChanged("LocationId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		///  Maps to column - ItemId
		/// </summary>
		private int? _ItemId;
		[Mapped]
		[Column("ItemId")]
		public int? ItemId
		{
			get
			{
				return _ItemId;
			}
			set
			{
				if (_ItemId != value)
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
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
		
		#endregion

		
		#region reference type Properties
		
		private PItem _Item;
		[Mapped]
		public PItem Item
		{
			get
			{
				// Loads the Item navigation through EF Core when a lazy loader was supplied at
				// construction.
				_LazyLoader?.Load(this, "Item");
				_LoadInvoker?.Invoke((object)_Item);
				return _Item;
			}
			set
			{
				if (!ReferenceEquals(_Item, value))
				{
					SendPropertyChanging();
					_Item = value;
					SendPropertyChanged("Item");
					// Fills _ItemId from the item's RealId without going through the ItemId
					// setter, so only the Item notification fires; null clears the id.
					_ItemId = (value != null) ? new int?((value as IEntityServices).RealId) : null;
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		private PLocation _Location;
		[Mapped]
		public PLocation Location
		{
			get
			{
				_LazyLoader?.Load(this, "Location");
				_LoadInvoker?.Invoke((object)_Location);
				return _Location;
			}
			set
			{
				if (!ReferenceEquals(_Location, value))
				{
					SendPropertyChanging();
					_Location = value;
					SendPropertyChanged("Location");
					// Same sync as Item: the location's RealId goes into _LocationId, and null
					// clears it.
					_LocationId = (value != null) ? new int?((value as IEntityServices).RealId) : null;
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		#endregion

		public PDraftSaleEventItemLine()
		{
		
    		_Item = null;
			_Location = null;
			
			// The constructor chain sets _Type to 9, then 85, then 19, so the item line ends with
			// its own value.
			_Type = 19;
		             
		}

		public PDraftSaleEventItemLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Matches the _Type assigned above and appears in both the financial and line base id
		/// lists.
		/// </summary>
		[NonSerialized]
		public static int PDraftSaleEventItemLine_TypeId = 19;
	}
}
