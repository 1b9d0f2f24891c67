/*
 * Represents a received-payment line applied to a sale order, adding an order key and reference to
 * the base line. The SaleOrder setter keeps the order's ReceivePaymentToSaleOrderLine collection
 * and SaleOrderId in step with the reference. It uses the same clear, remove, assign, add order as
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
	public class PReceivePaymentToSaleOrderLine : PReceivePaymentEventLineBase

	{
		
		#region data members

		private System.Nullable<int> _SaleOrderId;
				private PSaleOrder _SaleOrder;

		#endregion
		
		#region construction
        
		public PReceivePaymentToSaleOrderLine() : base()
		{
            this._SaleOrder = null;
			// Overwrites the base constructor's 81 with 44. This matches
			// PReceivePaymentToSaleOrderLine_TypeId and appears in the base class's type list.
			this._Type = 44;
		}

		public PReceivePaymentToSaleOrderLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion
		
		#region public properties

		[Mapped]
		[Column("SaleOrderId")]
		public System.Nullable<int> SaleOrderId
		{
			get { return this._SaleOrderId; }
			set
			{
				var currentValue = this._SaleOrderId;
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._SaleOrderId = value;
					SendPropertyChanged("SaleOrderId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PSaleOrder SaleOrder
		{
			get
			{
                _LazyLoader?.Load(this, "SaleOrder");
                _LoadInvoker?.Invoke(_SaleOrder);
                return _SaleOrder;
			}
			set
			{
				var currentValue = _SaleOrder;
                // Compares by reference, so reassigning the same order leaves both the collections
                // and the key alone.
                if (!ReferenceEquals(currentValue, value))
				{
					SendPropertyChanging();
					if (currentValue != null)
					{
                        // The field is cleared first, so a callback from the old order's
                        // collection that clears this reference finds nothing to change.
                        _SaleOrder = null;
						currentValue.ReceivePaymentToSaleOrderLine.Remove(this);
					}
                    
					_SaleOrder = value;
                    
					if (value != null)
					{
                        value.ReceivePaymentToSaleOrderLine.Add(this);
                        // Written to the backing field, so SaleOrderId raises no notification of
                        // its own.
                        _SaleOrderId = ((IEntityServices)value).RealId;

					}
					else
					{
                        _SaleOrderId = default(int?);
					}
					SendPropertyChanged("SaleOrder");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		#region public static constant definitions
		[NonSerialized]
		public static int PReceivePaymentToSaleOrderLine_TypeId = 44;
		#endregion
    }
}
