/*
 * Item-bearing sale event line entity for EF Core. Each mapped scalar property acts only on a real
 * change: it raises a changing notification, assigns the field, raises a changed notification with
 * the property name and forces change detection. Decimal values are first checked against SQL
 * decimal(19,6), and a failing value throws HuxleyDataException before any state changes. The Item
 * and Location navigations lazy-load on read. On write they move this line between the old and new
 * target's collection and copy the target's RealId into ItemId or LocationId.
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
	public class PSaleEventItemLine : PSaleEventFinancialLine
	{
		/// <summary>
		/// Type code stamped into _Type by the constructors; 19 is also one of the codes in
		/// PSaleEventFinancialLine_TypeIds.
		/// </summary>
		[NonSerialized]
		public static int PSaleEventItemLine_TypeId = 19;

		private decimal? _UnitCount;

		private string _UnitOfMeasure;

		private decimal? _UnitAmount;

		private decimal? _UnitAmountForeign;

		private decimal _PercentDiscount;

		private int? _LocationId;

		private int? _ItemId;

		private decimal? _UnitAmountInclusive;

		private decimal? _UnitAmountInclusiveForeign;

		/// <summary>
		/// Backing field for Item, kept in step with _ItemId by the Item setter; the ItemId setter
		/// does not touch it.
		/// </summary>
		private PItem _Item;

		private PLocation _Location;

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
				// Nullable equality: two nulls count as equal, and null versus 0 counts as a
				// change because HasValue differs. Assigning the current value therefore raises no
				// notifications and skips validation.
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
				{
					if (value.HasValue)
					{
						try
						{
							// Only checks that the value fits decimal(19,6): an integer part
							// needing more than 13 digits, e.g. 12345678901234m, cannot be
							// converted and throws. The converted result is discarded, so value
							// itself is what gets stored.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception inner)
						{
							// Thrown before SendPropertyChanging, so a rejected value leaves
							// _UnitCount and listeners untouched; the original exception is kept
							// as inner.
							throw new HuxleyDataException(ExceptionCodes.HUX10012_NonInterpretableFieldValue_ForEntity, inner);
						}
					}
					// Changing is raised while the field still holds the old value; changed
					// follows the assignment, then change detection is forced. Every mapped setter
					// here uses this order.
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The length of 5 comes from the attribute as metadata; the setter compares by string
		/// value only, so null and an empty string count as different.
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
				// Same null-aware comparison and decimal(19,6) check as UnitCount; null is stored
				// without validation.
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
		[Column("PercentDiscount")]
		public decimal PercentDiscount
		{
			get
			{
				return _PercentDiscount;
			}
			set
			{
				// Non-nullable here, so every changed value, including 0, goes through the
				// decimal(19,6) check; a new line starts at 0.
				if (_PercentDiscount != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception inner)
					{
						throw new HuxleyDataException(ExceptionCodes.HUX10012_NonInterpretableFieldValue_ForEntity, inner);
					}
					SendPropertyChanging();
					_PercentDiscount = value;
					SendPropertyChanged("PercentDiscount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
				int? num = _LocationId;
				int? num2 = value;
				// Setting the id directly raises only a LocationId notification and leaves the
				// Location reference as it was.
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
				{
					SendPropertyChanging();
					_LocationId = value;
					SendPropertyChanged("LocationId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
				int? num = _ItemId;
				int? num2 = value;
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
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
		public PItem Item
		{
			get
			{
				// When no loader or invoker is set, the null-conditional calls are skipped and the
				// field is returned as is.
				_LazyLoader?.Load((this), "Item");
				_LoadInvoker?.Invoke((_Item));
				return _Item;
			}
			set
			{
				PItem item = _Item;
				if (item != value)
				{
					SendPropertyChanging();
					if ((item != null))
					{
						// The field is cleared before the old item's collection is changed, so
						// during that removal this line no longer refers to the old item.
						_Item = null;
						item.SaleEventItemLine.Remove(this);
					}
					_Item = value;
					if ((value != null))
					{
						value.SaleEventItemLine.Add(this);
						// The id is written to the field, not through ItemId, so only an Item
						// notification is raised. For example, assigning an item whose RealId is 7
						// sets ItemId to 7, and assigning null sets it to null.
						_ItemId = new int?(((IEntityServices)value).RealId);
					}
					else
					{
						_ItemId = default(int?);
					}
					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PLocation Location
		{
			get
			{
				_LazyLoader?.Load((this), "Location");
				_LoadInvoker?.Invoke((_Location));
				return _Location;
			}
			set
			{
				PLocation location = _Location;
				if (location != value)
				{
					SendPropertyChanging();
					if ((location != null))
					{
						_Location = null;
						// Mirrors Item: detaches from the old location's SaleEventItemLines before
						// attaching to the new one.
						location.SaleEventItemLines.Remove(this);
					}
					_Location = value;
					if ((value != null))
					{
						value.SaleEventItemLines.Add(this);
						_LocationId = new int?(((IEntityServices)value).RealId);
					}
					else
					{
						_LocationId = default(int?);
					}
					SendPropertyChanged("Location");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The base PSaleEventFinancialLine() runs first and sets _Type to 85; this body then
		/// overwrites it with 19.
		/// </summary>
		public PSaleEventItemLine()
		{
			_Item = null;
			_Location = null;
			_Type = 19;
		}

		/// <summary>
		/// Chains to this() so _Type is 19 before the loader and invoker are stored.
		/// </summary>
		public PSaleEventItemLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
