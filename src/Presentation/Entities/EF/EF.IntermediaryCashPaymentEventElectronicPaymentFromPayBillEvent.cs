/*
 * Models an electronic-payment line of a cash payment that points back to the pay-bill event it
 * came from. OriginalEvent is the navigation and OriginalEventId is its stored key. A new instance
 * ends with _Type 63 after the ancestor constructors have set their own values. The OriginalEvent
 * setter keeps three things in step: the pay-bill event's ElectronicRecord collection, this line's
 * reference and the key.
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
    public class PCashPaymentEventElectronicPaymentFromPayBillLine : PCashPaymentEventElectronicPaymentLine
    {
		#region Private/Protected Fields
    
        private PPayBillEvent _OriginalEvent;

        private int? _OriginalEventId;

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventElectronicPaymentFromPayBillLine() : base()
        {
        	_OriginalEvent = null;
        	this._Type = 63;
		}
		
        public PCashPaymentEventElectronicPaymentFromPayBillLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		[System.NonSerialized]
		public static int PCashPaymentEventElectronicPaymentFromPayBillLine_TypeId = 63;
		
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
		public PPayBillEvent OriginalEvent
		{
			get
			{
				// When a lazy loader was supplied, it fills the navigation before the load invoker
				// sees the field. Without one, the getter returns the field as it stands.
				_LazyLoader?.Load(this, "OriginalEvent");
				_LoadInvoker?.Invoke(_OriginalEvent);
				return _OriginalEvent;
			}
			
			set
			{
				var old = _OriginalEvent;
				if (old != value)
				{
					SendPropertyChanging();
					if (old != null)
					{
						_OriginalEvent = null;
						old.ElectronicRecord.Remove(this);
					}
					// The field holds the new event before Add runs, so a callback from the
					// collection that sets OriginalEvent to that same event finds no change and
					// returns.
					_OriginalEvent = value;
					if (value != null)
					{
						value.ElectronicRecord.Add(this);
						_OriginalEventId = (value as IEntityServices).RealId;
					}
					else
						_OriginalEventId = null;

					SendPropertyChanged("OriginalEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		
		#endregion
	}
}
