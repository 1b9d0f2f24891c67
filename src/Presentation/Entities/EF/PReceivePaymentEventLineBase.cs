/*
 * Shared base for received-payment lines: a link to the owning PReceivePaymentEvent, plus a gain
 * or loss account and amount. The BusinessEvent setter and the event's attach and detach handlers
 * maintain the two-way link, while GainLossAccount updates only its own key. GainLossAmount is
 * range-checked before any change notification is raised.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Huxley.Utilities;
	
	[Serializable]
	public class PReceivePaymentEventLineBase : PBusinessEventLine

	{
		
		#region data members

		private System.Nullable<int> _ParentBusinessEventId;
		private System.Nullable<int> _GainLossAccountId;
		private System.Nullable<decimal> _GainLossAmount;
				private PReceivePaymentEvent _BusinessEvent;
        private PAccount _GainLossAccount;

		#endregion
		
		#region construction
        
		public PReceivePaymentEventLineBase() : base()
		{
			this._BusinessEvent = null;
            this._GainLossAccount = null;
			// Type value 81 belongs to this base class itself. Subclass constructors run after
			// this one and overwrite it with 43 or 44.
			this._Type = 81;
		}

		public PReceivePaymentEventLineBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion
		
		#region public properties

		[Mapped]
		[Column("ParentBusinessEventId")]
		public System.Nullable<int> ParentBusinessEventId
		{
			get { return this._ParentBusinessEventId; }
			set
			{
				var currentValue = this._ParentBusinessEventId;
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._ParentBusinessEventId = value;
					SendPropertyChanged("ParentBusinessEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("GainLossAccountId")]
		public System.Nullable<int> GainLossAccountId
		{
			get { return this._GainLossAccountId; }
			set
			{
				var currentValue = this._GainLossAccountId;
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._GainLossAccountId = value;
					SendPropertyChanged("GainLossAccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("GainLossAmount")]
		public System.Nullable<decimal> GainLossAmount
		{
			get { return this._GainLossAmount; }
			set
			{
				var currentValue = this._GainLossAmount;
				if (currentValue != value)
				{
					// The check runs before SendPropertyChanging, so a rejected value leaves both
					// the field and the listeners untouched. A null value skips the check.
					if (value.HasValue)
					{
						try
						{
							// Precision 19 with scale 6 leaves 13 digits before the decimal point:
							// 1234567890123.5 passes, while 12345678901234 throws. The converted
							// result is discarded, so the stored value is exactly the one passed
							// in.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							// Any failure of the conversion surfaces as a HuxleyDataException with
							// the precision code, keeping the original exception as the inner one.
							throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOutOfRange, ex);
						}
					}
					SendPropertyChanging();
					this._GainLossAmount = value;
					SendPropertyChanged("GainLossAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PReceivePaymentEvent BusinessEvent
		{
			get
			{
                _LazyLoader?.Load(this, "BusinessEvent");
                _LoadInvoker?.Invoke(_BusinessEvent);
                return _BusinessEvent;
			}
			set
			{
				var currentValue = _BusinessEvent;
                if (!ReferenceEquals(currentValue, value))
				{
					SendPropertyChanging();
					if (currentValue != null)
					{
                        // Cleared before Remove, so if the old event's detach handler sets
                        // BusinessEvent to null, this setter sees no change and returns.
                        _BusinessEvent = null;
						currentValue.BusinessEventLine.Remove(this);
					}
                    
					_BusinessEvent = value;
                    
					if (value != null)
					{
                        // Adding to the new event's set may run attach_BusinessEventLine, which
                        // assigns this same event back. The field already holds it, so that call
                        // does nothing.
                        value.BusinessEventLine.Add(this);
                        _ParentBusinessEventId = ((IEntityServices)value).RealId;

					}
					else
					{
                        _ParentBusinessEventId = default(int?);
					}
					SendPropertyChanged("BusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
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
				var currentValue = _GainLossAccount;
                if (!ReferenceEquals(currentValue, value))
				{
					SendPropertyChanging();
					// Unlike BusinessEvent, no collection on the account is updated. The changed
					// notification is also raised before GainLossAccountId is rewritten.
					_GainLossAccount = value;
					SendPropertyChanged("GainLossAccount");
                    
					if (value != null)
					{
                        _GainLossAccountId = ((IEntityServices)value).RealId;

					}
					else
					{
                        _GainLossAccountId = default(int?);
					}
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		#region public static constant definitions
		/// <summary>
		/// Lists this class's own type value together with those of its two subclasses, 43 and 44.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PReceivePaymentEventLineBase_TypeIds = new List<int> {43, 44, 81};
		#endregion
    }
}
