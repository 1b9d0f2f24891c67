/*
 * Serves as the common base of cash payment lines. It links each line to its PCashPaymentEvent
 * through BusinessEvent, stores that event's key in ParentBusinessEventId and adds an IsReimbursed
 * flag. Derived line classes run this constructor first, so their own number overwrites its _Type
 * of 4. The BusinessEvent setter keeps the event's BusinessEventLine collection, this reference
 * and the key in step.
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
    public class PCashPaymentEventLineBase : PBusinessEventLine
    {
		#region Private/Protected Fields
    
        private PCashPaymentEvent _BusinessEvent;

        private int? _ParentBusinessEventId;

        private bool _IsReimbursed;

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventLineBase() : base()
        {
        	_BusinessEvent = null;
        	this._Type = 4;
		}
		
        public PCashPaymentEventLineBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Every _Type value set by the cash payment line constructors alongside this one is in
		/// this list: 4, 7, 8, 24, 28, 33, 63, 64 and 77.
		/// </summary>
		[System.NonSerialized]
		public static IEnumerable<int> PCashPaymentEventLineBase_TypeIds = new List<int>() { 4, 7, 8, 24, 28, 33, 34, 57, 63, 64, 77 };
		
		#region Mapped to Database Columns
		
		[Column("ParentBusinessEventId")]
		[Mapped] 
		public int? ParentBusinessEventId
		{
			get
			{
				return _ParentBusinessEventId;
			}
			
			set
			{
				if (_ParentBusinessEventId != value)
				{
					SendPropertyChanging();
					_ParentBusinessEventId = value;
					SendPropertyChanged("ParentBusinessEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Column("IsReimbursed")]
		[Mapped] 
		public bool IsReimbursed
		{
			get
			{
				return _IsReimbursed;
			}
			
			set
			{
				if (_IsReimbursed != value)
				{
					SendPropertyChanging();
					_IsReimbursed = value;
					SendPropertyChanged("IsReimbursed");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PCashPaymentEvent BusinessEvent
		{
			get
			{
				// The string passed here must stay equal to the property name, because the lazy
				// loader finds the navigation by that name.
				_LazyLoader?.Load(this, "BusinessEvent");
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			
			set
			{
				var old = _BusinessEvent;
				if (old != value)
				{
					SendPropertyChanging();
					if (old != null)
					{
						// Clearing the field first means that a removal callback which sets
						// BusinessEvent to null finds nothing to change.
						_BusinessEvent = null;
						old.BusinessEventLine.Remove(this);
					}
					_BusinessEvent = value;
					if (value != null)
					{
						value.BusinessEventLine.Add(this);
						// The key is copied from the event's RealId at the moment of assignment,
						// and a null event clears it in the else branch.
						_ParentBusinessEventId = (value as IEntityServices).RealId;
					}
					else
						_ParentBusinessEventId = null;

					SendPropertyChanged("BusinessEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		
		#endregion
	}
}
