/*
 * Subclass of PCreateSaleOrderFromTemplateAction with no members beyond the type code 2 that its
 * constructors write into the inherited _Type field.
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
	public class PPromptUserToCreateSaleOrderFromTemplateAction : PCreateSaleOrderFromTemplateAction
	{		
		public PPromptUserToCreateSaleOrderFromTemplateAction()
		  : base()
		{
            // Runs after base(), so this replaces its code; the int is cast to short.
            _Type = (short)PPromptUserToCreateSaleOrderFromTemplateAction_TypeId;
		}

        /// <summary>
        /// Calls this() first, so the code is set before the loaders are stored.
        /// </summary>
        public PPromptUserToCreateSaleOrderFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPromptUserToCreateSaleOrderFromTemplateAction_TypeId = 2;
	}
}
