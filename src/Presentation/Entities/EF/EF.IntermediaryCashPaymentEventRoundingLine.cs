namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	
	using Microsoft.EntityFrameworkCore.Infrastructure;
	
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using System.Data.SqlClient;
    using VALNEVIK.Huxley.Utilities.Context;

    /// <summary>
    /// Rounding line (code 33) with no fields of its own.
    /// </summary>
    [Serializable]
    public class PCashPaymentEventRoundingLine : PCashPaymentEventLineBase
    {
		#region Private/Protected Fields
    

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventRoundingLine() : base()
        {
        	this._Type = 33;
		}
		
        public PCashPaymentEventRoundingLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		[System.NonSerialized]
		public static int PCashPaymentEventRoundingLine_TypeId = 33;
		
		#endregion
	}
}
