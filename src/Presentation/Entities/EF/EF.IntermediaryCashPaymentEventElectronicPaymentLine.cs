/*
 * Defines the intermediate electronic-payment line class, which adds no columns of its own to
 * PCashPaymentEventLineBase and only sets _Type to 24.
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
    public class PCashPaymentEventElectronicPaymentLine : PCashPaymentEventLineBase
    {
		#region Private/Protected Fields
    

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventElectronicPaymentLine() : base()
        {
        	this._Type = 24;
		}
		
        public PCashPaymentEventElectronicPaymentLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Holds 24 for this class and 63, 64 and 77, which its three subclasses set. The
		/// purchase-event line's 28 is absent because that class derives from
		/// PCashPaymentEventLineBase directly.
		/// </summary>
		[System.NonSerialized]
		public static IEnumerable<int> PCashPaymentEventElectronicPaymentLine_TypeIds = new List<int>() { 24, 57, 63, 64, 77 };
		
		#endregion
	}
}
