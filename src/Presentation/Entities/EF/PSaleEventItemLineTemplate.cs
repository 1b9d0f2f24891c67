/*
 * Template counterpart of the item line entity, carrying quantity, unit, amount, discount, item
 * and location values but no inclusive amounts. Scalar setters act only on real changes and check
 * decimals against SQL decimal(19,6) before touching state. They then raise changing and changed
 * notifications around the assignment and force change detection. The Location and Item
 * navigations lazy-load on read. On write they move this template between the targets'
 * SaleEventItemLineTemplate collections while syncing LocationId or ItemId from RealId.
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
	public class PSaleEventItemLineTemplate : PSaleEventFinancialLineTemplate
	{
		/// <summary>
		/// 19 replaces the 32 set by PSaleEventFinancialLineTemplate(); 19 also appears in that
		/// class's type list.
		/// </summary>
		[NonSerialized]
		public static int PSaleEventItemLineTemplate_TypeId = 19;

		private decimal? _UnitCount;

		private string _UnitOfMeasure;

		private decimal? _UnitAmount;

		private decimal? _UnitAmountForeign;

		private decimal _PercentDiscount;

		private int? _ItemId;

		private int? _LocationId;

		private PLocation _Location;

		private PItem _Item;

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
				// Assigning the value already held, or null when already null, does nothing; a
				// null is stored without the precision check.
				if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
				{
					if (value.HasValue)
					{
						try
						{
							// Throws when the value cannot be represented as decimal(19,6), e.g.
							// 12345678901234m, whose 14 integer digits exceed the 13 allowed; the
							// converted value is not kept.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception inner)
						{
							throw new HuxleyDataException(ExceptionCodes.HUX10012_NonInterpretableFieldValue_ForEntity, inner);
						}
					}
					// Notifications fire only after validation passes, with the old value still in
					// place during SendPropertyChanging.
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
				// Ordinal string comparison; the 5-character limit is attribute metadata and is
				// not checked here.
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
				// A non-nullable discount is validated on every change; its default is 0.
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
				// Changing ItemId directly does not load, clear or replace the Item reference.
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
		public PLocation Location
		{
			get
			{
				// Loader and invoker calls are skipped when those fields are null, returning
				// whatever _Location holds.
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
						// Clearing the field first means that, while the old location removes this
						// template from its collection, Location no longer points at it.
						_Location = null;
						location.SaleEventItemLineTemplate.Remove(this);
					}
					_Location = value;
					if ((value != null))
					{
						value.SaleEventItemLineTemplate.Add(this);
						// LocationId is written through its field with the location's RealId, so
						// only a Location notification is raised; null clears the id.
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

		[Mapped]
		public PItem Item
		{
			get
			{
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
						_Item = null;
						// Same detach-then-attach order as Location, using
						// PItem.SaleEventItemLineTemplate.
						item.SaleEventItemLineTemplate.Remove(this);
					}
					_Item = value;
					if ((value != null))
					{
						value.SaleEventItemLineTemplate.Add(this);
						// For example, an item with RealId 12 sets ItemId to 12; setting null
						// later resets ItemId to null.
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

		/// <summary>
		/// The explicit null assignments match the field defaults; _Type ends at 19 after the base
		/// constructor's 32.
		/// </summary>
		public PSaleEventItemLineTemplate()
		{
			_Location = null;
			_Item = null;
			_Type = 19;
		}

		/// <summary>
		/// this() runs first, so the type code is set before the loader and invoker are stored.
		/// </summary>
		public PSaleEventItemLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
