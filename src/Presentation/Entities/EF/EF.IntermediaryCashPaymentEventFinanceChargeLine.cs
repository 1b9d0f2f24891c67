/*
 * Defines the finance-charge line of a cash payment, which adds no fields to
 * PCashPaymentEventLineBase and differs only in its type number.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	
	using Microsoft.EntityFrameworkCore.Infrastructure;
	
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using System.Data.SqlClient;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    public class PCashPaymentEventFinanceChargeLine : PCashPaymentEventLineBase
    {
		#region Private/Protected Fields
    

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventFinanceChargeLine() : base()
        {
        	// Runs after the base constructor has set 4, so the final _Type is 7. The same 7
        	// appears in PCashPaymentEventLineBase_TypeIds.
        	this._Type = 7;
		}
		
        public PCashPaymentEventFinanceChargeLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		[System.NonSerialized]
		public static int PCashPaymentEventFinanceChargeLine_TypeId = 7;
		
		#endregion
	}
}
