/*
 * Models an electronic-payment line of a cash payment linked to a pay-liability event, with the
 * link held as OriginalEvent and its key as OriginalEventId. The parameterless constructor leaves
 * _Type at 77 after the ancestors' constructors have run, and the static type id carries the same
 * number. Both setters change state only when the new value differs, and they announce the change
 * before and after the write.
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
    public class PCashPaymentEventElectronicPaymentFromPayLiabilityLine : PCashPaymentEventElectronicPaymentLine
    {
		#region Private/Protected Fields
    
        private PPayLiabilityEvent _OriginalEvent;

        private int? _OriginalEventId;

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventElectronicPaymentFromPayLiabilityLine() : base()
        {
        	_OriginalEvent = null;
        	this._Type = 77;
		}
		
        public PCashPaymentEventElectronicPaymentFromPayLiabilityLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		[System.NonSerialized]
		public static int PCashPaymentEventElectronicPaymentFromPayLiabilityLine_TypeId = 77;
		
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
				// Setting the key alone does not touch _OriginalEvent, so the navigation field
				// keeps whatever object it held.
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
		public PPayLiabilityEvent OriginalEvent
		{
			get
			{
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
					_OriginalEvent = value;
					if (value != null)
					{
						value.ElectronicRecord.Add(this);
						// The key is written to the field directly, so this setter raises its
						// change notification under the name OriginalEvent only, not
						// OriginalEventId.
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
