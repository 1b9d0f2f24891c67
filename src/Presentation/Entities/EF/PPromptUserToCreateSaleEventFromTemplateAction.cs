/*
 * Subclass of PCreateSaleEventFromTemplateAction adding nothing but its type code, 10, which both
 * constructors leave in the inherited _Type field.
 */
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.ChangeTracking;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PPromptUserToCreateSaleEventFromTemplateAction : PCreateSaleEventFromTemplateAction
	{		
		public PPromptUserToCreateSaleEventFromTemplateAction()
		  : base()
		{
            // Overwrites the code from base(), narrowing the int to short.
            _Type = (short)PPromptUserToCreateSaleEventFromTemplateAction_TypeId;
		}

        /// <summary>
        /// Chains to this() so the code is stamped before the loaders are kept.
        /// </summary>
        public PPromptUserToCreateSaleEventFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPromptUserToCreateSaleEventFromTemplateAction_TypeId = 10;
	}
}
