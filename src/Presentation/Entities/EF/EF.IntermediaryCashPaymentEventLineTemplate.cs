/*
 * Defines the ordinary cash payment line template. It adds no UnitCount of its own because the
 * template base already carries one.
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
    using VALNEVIK.Huxley.API;

    [Serializable]
    public class PCashPaymentEventLineTemplate : PCashPaymentEventLineTemplateBase
    {
		#region Private/Protected Fields
    

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventLineTemplate() : base()
        {
        	// Replaces the base's 4 with 8, a number also listed in
        	// PCashPaymentEventLineTemplateBase_TypeIds.
        	this._Type = 8;
		}
		
        /// <summary>
        /// Chains to the parameterless constructor, so an instance built with loaders also ends
        /// with _Type 8.
        /// </summary>
        public PCashPaymentEventLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		[System.NonSerialized]
		public static int PCashPaymentEventLineTemplate_TypeId = 8;
		
		#endregion
	}
}
