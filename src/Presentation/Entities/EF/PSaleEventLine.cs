/*
 * Plain financial sale event line entity with quantity, unit, amount, inclusive-amount and
 * discount values but no item or location references. Every property follows the same setter
 * pattern: ignore an unchanged value, and check non-null decimals against SQL decimal(19,6),
 * throwing HuxleyDataException before any state changes. It then raises changing, assigns, raises
 * changed and forces change detection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PSaleEventLine : PSaleEventFinancialLine
	{
		/// <summary>
		/// Type code written by the constructor over the 85 set by PSaleEventFinancialLine(); 17 is
		/// in that base class's type list.
		/// </summary>
		[NonSerialized]
		public static int PSaleEventLine_TypeId = 17;

		/// <summary>
		/// All decimal fields here are nullable, so a new line starts with every amount and the
		/// discount null.
		/// </summary>
		private decimal? _UnitCount;

		private string _UnitOfMeasure;

		private decimal? _UnitAmount;

		private decimal? _UnitAmountForeign;

		private decimal? _UnitAmountInclusive;

		private decimal? _UnitAmountInclusiveForeign;

		private decimal? _PercentDiscount;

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
				decimal? num = _UnitCount;
				decimal? num2 = value;
				// Equal only when both are null or both hold the same number, so going from null
				// to 0 or from 0 to null is a change.
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
				{
					if (value.HasValue)
					{
						try
						{
							// Fits-check only: a value whose integer part needs more than 13 of
							// the 19 digits, e.g. 10000000000000m, throws. The result is thrown
							// away and the original value is stored.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception inner)
						{
							throw new HuxleyDataException(ExceptionCodes.HUX10012_NonInterpretableFieldValue_ForEntity, inner);
						}
					}
					// Reached only after validation, so a rejected value raises no notifications.
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
				// Compares by string content; null and an empty string are different, and the
				// 5-character limit is left to the attribute.
				if (_UnitOfMeasure != value)
				{
					SendPropertyChanging();
					_UnitOfMeasure = value;
					SendPropertyChanged("UnitOfMeasure");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
				decimal? num = _UnitAmount;
				decimal? num2 = value;
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
				{
					if (value.HasValue)
					{
						try
						{
							// Same precision check as UnitCount; a null assignment skips it.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception inner)
						{
							throw new HuxleyDataException(ExceptionCodes.HUX10012_NonInterpretableFieldValue_ForEntity, inner);
						}
					}
					SendPropertyChanging();
					_UnitAmount = value;
					SendPropertyChanged("UnitAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
				decimal? num = _UnitAmountForeign;
				decimal? num2 = value;
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception inner)
						{
							throw new HuxleyDataException(ExceptionCodes.HUX10012_NonInterpretableFieldValue_ForEntity, inner);
						}
					}
					SendPropertyChanging();
					_UnitAmountForeign = value;
					SendPropertyChanged("UnitAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
				decimal? num = _UnitAmountInclusive;
				decimal? num2 = value;
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
				{
					if (value.HasValue)
					{
						try
						{
							// Inclusive amounts are validated and stored independently; nothing
							// here keeps them consistent with UnitAmount or UnitAmountForeign.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception inner)
						{
							throw new HuxleyDataException(ExceptionCodes.HUX10012_NonInterpretableFieldValue_ForEntity, inner);
						}
					}
					SendPropertyChanging();
					_UnitAmountInclusive = value;
					SendPropertyChanged("UnitAmountInclusive");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
				decimal? num = _UnitAmountInclusiveForeign;
				decimal? num2 = value;
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception inner)
						{
							throw new HuxleyDataException(ExceptionCodes.HUX10012_NonInterpretableFieldValue_ForEntity, inner);
						}
					}
					SendPropertyChanging();
					_UnitAmountInclusiveForeign = value;
					SendPropertyChanged("UnitAmountInclusiveForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
				decimal? num = _PercentDiscount;
				decimal? num2 = value;
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception inner)
						{
							throw new HuxleyDataException(ExceptionCodes.HUX10012_NonInterpretableFieldValue_ForEntity, inner);
						}
					}
					SendPropertyChanging();
					_PercentDiscount = value;
					SendPropertyChanged("PercentDiscount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The base constructor sets _Type to 85 first; this body replaces it with 17.
		/// </summary>
		public PSaleEventLine()
		{
			_Type = 17;
		}

		/// <summary>
		/// Chains to this() so the type code is 17 before the loader and invoker are stored.
		/// </summary>
		public PSaleEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
