/*
 * Represents a received-payment line applied to a sale event, adding a sale key and reference to
 * the base line. The SaleEvent setter keeps the sale's ReceivePaymentToSaleEventLine collection
 * and SaleEventId in step with the reference. It uses the same clear, remove, assign, add order as
 * the base BusinessEvent setter.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations.Schema;
	using VALNEVIK.Huxley.Utilities.Context;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Huxley.Utilities;
	
	[Serializable]
	public class PReceivePaymentToSaleEventLine : PReceivePaymentEventLineBase

	{
		
		#region data members

		private System.Nullable<int> _SaleEventId;
				private PSaleEvent _SaleEvent;

		#endregion
		
		#region construction
        
		public PReceivePaymentToSaleEventLine() : base()
		{
            this._SaleEvent = null;
			// Overwrites the base constructor's 81 with 43. This matches
			// PReceivePaymentToSaleEventLine_TypeId and appears in the base class's type list.
			this._Type = 43;
		}

		public PReceivePaymentToSaleEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion
		
		#region public properties

		[Mapped]
		[Column("SaleEventId")]
		public System.Nullable<int> SaleEventId
		{
			get { return this._SaleEventId; }
			set
			{
				var currentValue = this._SaleEventId;
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._SaleEventId = value;
					SendPropertyChanged("SaleEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PSaleEvent SaleEvent
		{
			get
			{
                _LazyLoader?.Load(this, "SaleEvent");
                _LoadInvoker?.Invoke(_SaleEvent);
                return _SaleEvent;
			}
			set
			{
				var currentValue = _SaleEvent;
                // Compares by reference, so reassigning the same sale leaves both the collections
                // and the key alone.
                if (!ReferenceEquals(currentValue, value))
				{
					SendPropertyChanging();
					if (currentValue != null)
					{
                        // The field is cleared first, so a callback from the old sale's collection
                        // that clears this reference finds nothing to change.
                        _SaleEvent = null;
						currentValue.ReceivePaymentToSaleEventLine.Remove(this);
					}
                    
					_SaleEvent = value;
                    
					if (value != null)
					{
                        value.ReceivePaymentToSaleEventLine.Add(this);
                        // Written to the backing field, so SaleEventId raises no notification of
                        // its own.
                        _SaleEventId = ((IEntityServices)value).RealId;

					}
					else
					{
                        _SaleEventId = default(int?);
					}
					SendPropertyChanged("SaleEvent");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		#region public static constant definitions
		[NonSerialized]
		public static int PReceivePaymentToSaleEventLine_TypeId = 43;
		#endregion
    }
}
