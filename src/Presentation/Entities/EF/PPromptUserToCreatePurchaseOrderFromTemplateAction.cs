/*
 * Subclass of PCreatePurchaseOrderFromTemplateAction that only differs from its base by the type
 * code 6 its constructors put into the inherited _Type field.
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
	public class PPromptUserToCreatePurchaseOrderFromTemplateAction : PCreatePurchaseOrderFromTemplateAction
	{		
		public PPromptUserToCreatePurchaseOrderFromTemplateAction()
		  : base()
		{
            // Runs after base(), so this code wins; the int is narrowed to short.
            _Type = (short)PPromptUserToCreatePurchaseOrderFromTemplateAction_TypeId;
		}

        /// <summary>
        /// Goes through this() so both constructors stamp the same code before the loaders are
        /// kept.
        /// </summary>
        public PPromptUserToCreatePurchaseOrderFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPromptUserToCreatePurchaseOrderFromTemplateAction_TypeId = 6;
	}
}
