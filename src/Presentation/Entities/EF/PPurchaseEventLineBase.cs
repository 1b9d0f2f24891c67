/*
 * Entity Framework base class for purchase order lines, holding the link from a line to its parent
 * purchase event. The default constructor sets the parent to null and the line type to the plain
 * purchase order line, and subclasses then overwrite that type. The parent can be set by key or by
 * reference. The reference setter detaches the line from the old parent's line collection,
 * attaches it to the new one and copies the parent's id into the key. The getter runs the injected
 * loader and load invoker before it returns the field.
 */
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
    /// base line object
    /// </summary>
    [Serializable]
    public class PPurchaseEventLineBase : PBusinessEventLine
    {
		/// <summary>
		/// All class members
		/// </summary>	
		#region public class members		
		#region TypePropertyList

		/// <summary>
		/// The type IDs that map to this entity type.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PPurchaseEventLineBase_TypeIds = new[] {(int)BusinessEventLineType.PurchaseOrderLine,(int)BusinessEventLineType.PurchaseOrderLine_Transaction,(int)BusinessEventLineType.PurchaseOrderLine_SubTotal,(int)BusinessEventLineType.PurchaseOrderLine_ProfessionalComment,(int)BusinessEventLineType.PurchaseOrderLine_GST,(int)BusinessEventLineType.PurchaseOrderLine_Freight,(int)BusinessEventLineType.PurchaseOrderLine_Rounding,(int)BusinessEventLineType.PurchaseOrderLine_PrepaidLine,(int)BusinessEventLineType.PurchaseOrderLine_Miscellaneous,(int)BusinessEventLineType.PurchaseOrderLine_Professional,(int)BusinessEventLineType.PurchaseOrderLine_FXVariance,(int)BusinessEventLineType.PurchaseOrderLine_EmployeePayroll};

		#endregion


        #endregion

        #region private class members
        #region field definition
        #endregion

        #region Constructor

		/// <summary>
		/// Initialize the class
		/// </summary>
		public PPurchaseEventLineBase() : 
				base()
		
		{
		
			_BusinessEvent = null;
		
			// A subclass constructor that runs after base(), such as the subtotal line, overwrites
			// this value.
			_Type = (int)BusinessEventLineType.PurchaseOrderLine;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventLineBase" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseEventLineBase(ILazyLoader lazyLoader,
						            ILoadInvoker loadInvoker)
										: this()
		{
	        // this() has already run, so the defaults are set before the loader pair is stored.
	        _LazyLoader = lazyLoader;
		    _LoadInvoker = loadInvoker;
		}				
		#endregion

        #endregion

        #region Properties
		/// <summary>
		/// Reference to its parent event
		/// </summary>
		[Mapped]
		[Column("ParentBusinessEventId")]
		public int? ParentBusinessEventId
		{
			get 
			{
				return _ParentBusinessEventId;
			}
			set
			{
				// With nullable equality, null against null counts as unchanged, so no change
				// events fire; the BusinessEvent reference is not touched here.
				if (!(_ParentBusinessEventId == value))
				{
					SendPropertyChanging();
					_ParentBusinessEventId = (Int32?)value;
					SendPropertyChanged("ParentBusinessEventId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PPurchaseEvent BusinessEvent
		{
			get
			{
				// Loading runs on every read; with neither helper injected, the stored field is
				// returned as is.
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "BusinessEvent");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set 
			{
				// Compares by reference, so assigning the same parent again does nothing.
				if (!ReferenceEquals(_BusinessEvent, value))
				{
					SendPropertyChanging();
					if (_BusinessEvent != null)
					{
						PPurchaseEvent previousBusinessEvent = _BusinessEvent;
						// The field is cleared before Remove, so a callback that sets this
						// property to null finds nothing changed and does not recurse.
						_BusinessEvent = null;
						previousBusinessEvent.BusinessEventLine.Remove(this);
					}
					
					// Set before Add for the same reason: re-entry with this parent matches by
					// reference and stops.
					_BusinessEvent = (PPurchaseEvent)value;
					
					if (value != null)
					{
						value.BusinessEventLine.Add(this);
						// The key is copied from the parent's RealId at assignment time.
						_ParentBusinessEventId = (value as IEntityServices).RealId;
					}
					else
					{
						_ParentBusinessEventId = null;
					}

					SendPropertyChanged("BusinessEvent");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
        #endregion
        #region Fields
#pragma warning disable 1591		
        private Int32? _ParentBusinessEventId;
        private PPurchaseEvent _BusinessEvent;
#pragma warning restore 1591
        #endregion

    }
}
