/*
 * Defines the finance-charge line template used by cash payment templates, adding no fields to
 * PCashPaymentEventLineTemplateBase.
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
    public class PCashPaymentEventFinanceChargeLineTemplate : PCashPaymentEventLineTemplateBase
    {
		#region Private/Protected Fields
    

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventFinanceChargeLineTemplate() : base()
        {
        	// Overwrites the 4 set by the template base. The finance-charge line also uses 7, but
        	// the two classes sit in separate hierarchies, each listed in its own type id list.
        	this._Type = 7;
		}
		
        public PCashPaymentEventFinanceChargeLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		[System.NonSerialized]
		public static int PCashPaymentEventFinanceChargeLineTemplate_TypeId = 7;
		
		#endregion
	}
}
