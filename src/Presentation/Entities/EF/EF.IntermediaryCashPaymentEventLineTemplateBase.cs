/*
 * Serves as the base of cash payment line templates. It ties each template line to its
 * PCashPaymentEventTemplate through BusinessEventTemplate, keeps that template's key in
 * BusinessEventTemplateId and holds a UnitCount. The attach and detach methods of
 * PCashPaymentEventTemplate set BusinessEventTemplate. This setter in turn adds the line to, or
 * removes it from, a template's BusinessEventLineTemplate set. A derived template gets _Type 4
 * here and then its own number.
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
    using VALNEVIK.Huxley.API;

    [Serializable]
    public class PCashPaymentEventLineTemplateBase : PBusinessEventLineTemplate
    {
		#region Private/Protected Fields
    
        private PCashPaymentEventTemplate _BusinessEventTemplate;

        private int? _BusinessEventTemplateId;

        private decimal? _UnitCount;

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventLineTemplateBase() : base()
        {
        	_BusinessEventTemplate = null;
        	this._Type = 4;
		}
		
        public PCashPaymentEventLineTemplateBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Contains 4 for this class, 7 for the finance-charge template and 8 for the plain line
		/// template.
		/// </summary>
		[System.NonSerialized]
		public static IEnumerable<int> PCashPaymentEventLineTemplateBase_TypeIds = new List<int>() { 4, 7, 8 };
		
		#region Mapped to Database Columns
		
		[Column("UnitCount")]
		[Mapped] 
		public decimal? UnitCount
		{
			get
			{
				return _UnitCount;
			}
			
			set
			{
				if (_UnitCount != value)
				{
					if (value != null)
					{
						try
						{
							// Checks that the value fits SQL decimal(19,6), which allows at most
							// 13 whole digits, before anything is announced. On failure, the
							// caught exception is wrapped in HuxleyDataException with
							// HD_NumericOverflow and the old value stays.
							SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.HD_NumericOverflow, e);
						}
					}
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Column("BusinessEventTemplateId")]
		[Mapped] 
		public int? BusinessEventTemplateId
		{
			get
			{
				return _BusinessEventTemplateId;
			}
			
			set
			{
				if (_BusinessEventTemplateId != value)
				{
					SendPropertyChanging();
					_BusinessEventTemplateId = value;
					SendPropertyChanged("BusinessEventTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PCashPaymentEventTemplate BusinessEventTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "BusinessEventTemplate");
				_LoadInvoker?.Invoke(_BusinessEventTemplate);
				return _BusinessEventTemplate;
			}
			
			set
			{
				var old = _BusinessEventTemplate;
				if (old != value)
				{
					SendPropertyChanging();
					if (old != null)
					{
						_BusinessEventTemplate = null;
						old.BusinessEventLineTemplate.Remove(this);
					}
					// The field is set before Add. If Add invokes the template's attach method,
					// that method assigns this same template back to BusinessEventTemplate, sees
					// no change and returns.
					_BusinessEventTemplate = value;
					if (value != null)
					{
						value.BusinessEventLineTemplate.Add(this);
						_BusinessEventTemplateId = (value as IEntityServices).RealId;
					}
					else
						_BusinessEventTemplateId = null;

					SendPropertyChanged("BusinessEventTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		
		#endregion
	}
}
