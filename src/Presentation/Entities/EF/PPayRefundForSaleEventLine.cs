namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;

	/// <summary>
	/// There are no comments for PPayRefundForSaleEventLine in the schema.
	/// </summary>
	[Serializable]
	public class PPayRefundForSaleEventLine : PBusinessEventLine
	{
		/// <summary>
		/// There are no comments for PPayRefundForSaleEventLine_TypeId in the schema.
		/// </summary>
		#pragma warning disable 1591
		[NonSerialized]
		public static int PPayRefundForSaleEventLine_TypeId = 45;

		private int? _ParentBusinessEventId;
		private int? _SaleEventId;
		private int? _GainLossAccountId;
		private decimal? _GainLossAmount;
		private PSaleEvent _SaleEvent;
		private PPayRefundEvent _BusinessEvent;
		private PAccount _GainLossAccount;

		/// <summary>
		/// Initializes a new instance of the <see cref="PPayRefundForSaleEventLine"/> class.
		/// </summary>
		public PPayRefundForSaleEventLine()
		{
			_SaleEvent = null;
			_BusinessEvent = null;
			_GainLossAccount = null;
			// The constructor fixes the line's type code to 45, the same value as
			// PPayRefundForSaleEventLine_TypeId, so the base record identifies this line as a
			// refund-for-sale line.
			_Type = 45;
		}

		/// <summary>
		/// Constructor with loader service
		/// </summary>
		/// <param name="lazyLoader">ILazyLoader service to inject into entity</param>
		/// <param name="loadInvoker">ILoadInvoker service to inject into entity</param>
		public PPayRefundForSaleEventLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// These services are stored directly and never null-checked, so passing null simply
			// turns lazy loading off for this instance.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		/// <summary>
		/// There are no comments for Properties in the schema.
		/// </summary>
		[Mapped]
		[Column("ParentBusinessEventId")]
		public int? ParentBusinessEventId
		{
			get { return _ParentBusinessEventId; }
			set
			{
				int? _ParentBusinessEventId2 = _ParentBusinessEventId;
				int? num = value;
				// Nullable comparison done by hand: two nulls count as equal, and null never
				// equals 0. Without this, setting the same value would still raise change events.
				if (!(_ParentBusinessEventId2.GetValueOrDefault() == num.GetValueOrDefault() & _ParentBusinessEventId2.HasValue == num.HasValue))
				{
					SendPropertyChanging();
					_ParentBusinessEventId = value;
					SendPropertyChanged("ParentBusinessEventId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Properties in the schema.
		/// </summary>
		[Mapped]
		[Column("SaleEventId")]
		public int? SaleEventId
		{
			get { return _SaleEventId; }
			set
			{
				int? _SaleEventId2 = _SaleEventId;
				int? num = value;
				if (!(_SaleEventId2.GetValueOrDefault() == num.GetValueOrDefault() & _SaleEventId2.HasValue == num.HasValue))
				{
					SendPropertyChanging();
					_SaleEventId = value;
					SendPropertyChanged("SaleEventId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Properties in the schema.
		/// </summary>
		[Mapped]
		[Column("GainLossAccountId")]
		public int? GainLossAccountId
		{
			get { return _GainLossAccountId; }
			set
			{
				int? _GainLossAccountId2 = _GainLossAccountId;
				int? num = value;
				if (!(_GainLossAccountId2.GetValueOrDefault() == num.GetValueOrDefault() & _GainLossAccountId2.HasValue == num.HasValue))
				{
					SendPropertyChanging();
					_GainLossAccountId = value;
					SendPropertyChanged("GainLossAccountId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Properties in the schema.
		/// </summary>
		[Mapped]
		[Column("GainLossAmount")]
		public decimal? GainLossAmount
		{
			get { return _GainLossAmount; }
			set
			{
				decimal? _GainLossAmount2 = _GainLossAmount;
				decimal? num = value;
				if (!(_GainLossAmount2.GetValueOrDefault() == num.GetValueOrDefault() & _GainLossAmount2.HasValue == num.HasValue))
				{
					// A null amount skips the range check and is stored as it is.
					if (value.HasValue)
					{
						try
                        {
#pragma warning disable CS0219, CS0168 // The variable is assigned but its value is never used
                            // The converted value is thrown away; the call only checks that the
                            // amount fits a decimal(19,6) column. For example, 1.1234567 fails
                            // because it needs seven decimal places. Any failure is rethrown as a
                            // Huxley data exception before the field changes.
                            SqlDecimal sqlDecimal = SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
#pragma warning restore CS0219, CS0168
                        }
                        catch (Exception exception)
						{
							throw new HuxleyDataException(ExceptionCodes.HXlyDatabaseGeneralError, exception);
						}
					}
					SendPropertyChanging();
					_GainLossAmount = value;
					SendPropertyChanged("GainLossAmount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Methods in the schema.
		/// </summary>
		[Mapped]
		public PSaleEvent SaleEvent
		{
			get
			{
				// The lazy loader runs first, so the load invoker sees the related sale event
				// after it has been loaded.
				_LazyLoader?.Load(this, "SaleEvent");
				_LoadInvoker?.Invoke(_SaleEvent);
				return _SaleEvent;
			}
			set
			{
				var inverse = _SaleEvent;
				if (object.ReferenceEquals(inverse, value) == false)
				{
					SendPropertyChanging();
					if (inverse != null)
					{
						// The field is cleared before removing this line from the old sale's
						// collection, so that any fixup triggered by Remove finds the link already
						// broken and does not recurse back here.
						_SaleEvent = null;
						inverse.PayRefundForSaleEventLine.Remove(this);
					}
					_SaleEvent = value;
					if (value != null)
					{
						// Adding to the new sale's collection keeps both sides of the relationship
						// in step. This happens after the field is set, so a fixup that loops back
						// hits the reference-equality guard and stops.
						value.PayRefundForSaleEventLine.Add(this);
						// The foreign key is copied from the related entity's RealId when it is
						// assigned. If that entity has no key yet, the id stored here will be
						// stale until the relationship is set again.
						_SaleEventId = (value as IEntityServices).RealId;
					}
					else
					{
						_SaleEventId = default(int?);
					}
					SendPropertyChanged("SaleEvent");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Methods in the schema.
		/// </summary>
		[Mapped]
		public PPayRefundEvent BusinessEvent
		{
			get
			{
				_LazyLoader?.Load(this, "BusinessEvent");
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				var inverse = _BusinessEvent;
				if (object.ReferenceEquals(inverse, value) == false)
				{
					SendPropertyChanging();
					if (inverse != null)
					{
						_BusinessEvent = null;
						inverse.BusinessEventLine.Remove(this);
					}
					_BusinessEvent = value;
					if (value != null)
					{
						value.BusinessEventLine.Add(this);
						// The parent event's RealId becomes ParentBusinessEventId, so this
						// navigation and that scalar property always move together.
						_ParentBusinessEventId = (value as IEntityServices).RealId;
					}
					else
					{
						_ParentBusinessEventId = default(int?);
					}
					SendPropertyChanged("BusinessEvent");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Methods in the schema.
		/// </summary>
		[Mapped]
		public PAccount GainLossAccount
		{
			get
			{
				_LazyLoader?.Load(this, "GainLossAccount");
				_LoadInvoker?.Invoke(_GainLossAccount);
				return _GainLossAccount;
			}
			set
			{
				// Unlike the other navigations, no inverse collection is maintained here, so the
				// account does not list its gain/loss lines.
				if (object.ReferenceEquals(_GainLossAccount, value) == false)
				{
					SendPropertyChanging();
					_GainLossAccount = value;
					SendPropertyChanged("GainLossAccount");
					if (value != null)
					{
						_GainLossAccountId = (value as IEntityServices).RealId;
					}
					else
					{
						_GainLossAccountId = default(int?);
					}
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		#pragma warning restore 1591
	}
}
