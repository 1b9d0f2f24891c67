/*
 * Models a cash payment electronic-payment line linked to a purchase event. Unlike the other
 * electronic-payment lines, it derives straight from PCashPaymentEventLineBase. The navigation is
 * named PurchaseEvent, but its key still goes to the OriginalEventId column. The related event's
 * collection is CashPaymentEventElectronicPaymentPurchaseEventLine rather than ElectronicRecord. A
 * new instance ends with _Type 28.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	
	using Microsoft.EntityFrameworkCore.Infrastructure;
	
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using System.Data.SqlClient;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    public class PCashPaymentEventElectronicPaymentPurchaseEventLine : PCashPaymentEventLineBase
    {
		#region Private/Protected Fields
    
        private PPurchaseEvent _PurchaseEvent;

        private int? _OriginalEventId;

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventElectronicPaymentPurchaseEventLine() : base()
        {
        	_PurchaseEvent = null;
        	this._Type = 28;
		}
		
        public PCashPaymentEventElectronicPaymentPurchaseEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		[System.NonSerialized]
		public static int PCashPaymentEventElectronicPaymentPurchaseEventLine_TypeId = 28;
		
		#region Mapped to Database Columns
		
		[Column("OriginalEventId")]
		[Mapped] 
		public int? OriginalEventId
		{
			get
			{
				return _OriginalEventId;
			}
			
			set
			{
				if (_OriginalEventId != value)
				{
					SendPropertyChanging();
					_OriginalEventId = value;
					SendPropertyChanged("OriginalEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PPurchaseEvent PurchaseEvent
		{
			get
			{
				// The string passed here must stay equal to the property name, because EF Core's
				// lazy loader looks the navigation up by that name.
				_LazyLoader?.Load(this, "PurchaseEvent");
				_LoadInvoker?.Invoke(_PurchaseEvent);
				return _PurchaseEvent;
			}
			
			set
			{
				var old = _PurchaseEvent;
				if (old != value)
				{
					SendPropertyChanging();
					if (old != null)
					{
						// Nulling the field first keeps a callback from Remove that resets
						// PurchaseEvent to null from running the removal a second time.
						_PurchaseEvent = null;
						old.CashPaymentEventElectronicPaymentPurchaseEventLine.Remove(this);
					}
					_PurchaseEvent = value;
					if (value != null)
					{
						value.CashPaymentEventElectronicPaymentPurchaseEventLine.Add(this);
						// A null event also clears the key, so after every assignment through this
						// setter the key and the navigation agree.
						_OriginalEventId = (value as IEntityServices).RealId;
					}
					else
						_OriginalEventId = null;

					SendPropertyChanged("PurchaseEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		
		#endregion
	}
}
