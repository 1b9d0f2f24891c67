/*
 * Models a cash payment electronic-payment line that is tied to an employee payment event through
 * OriginalEvent, with that event's key kept in the OriginalEventId column. Each ancestor's
 * parameterless constructor runs first and overwrites _Type, so a new instance ends with 64, which
 * matches the static type id. Assigning OriginalEvent moves the line from the old event's
 * ElectronicRecord into the new event's and copies the new event's RealId into the key.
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
    public class PCashPaymentEventElectronicPaymentFromEmployeePaymentLine : PCashPaymentEventElectronicPaymentLine
    {
		#region Private/Protected Fields
    
        private PEmployeePaymentEvent _OriginalEvent;

        private int? _OriginalEventId;

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventElectronicPaymentFromEmployeePaymentLine() : base()
        {
        	_OriginalEvent = null;
        	this._Type = 64;
		}
		
        public PCashPaymentEventElectronicPaymentFromEmployeePaymentLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            // Chains through this(), so _Type is set exactly as for a plain instance before the
            // loaders are stored.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		[System.NonSerialized]
		public static int PCashPaymentEventElectronicPaymentFromEmployeePaymentLine_TypeId = 64;
		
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
		public PEmployeePaymentEvent OriginalEvent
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
						// The field is cleared before Remove, so if the removal calls back into
						// this setter with null, the change check sees null on both sides and
						// stops.
						_OriginalEvent = null;
						old.ElectronicRecord.Remove(this);
					}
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
