/*
 * Subclass of PCreatePurchaseEventFromTemplateAction with no members beyond its type code, 12,
 * which its constructors write into the inherited _Type field.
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
	public class PPromptUserToCreatePurchaseEventFromTemplateAction : PCreatePurchaseEventFromTemplateAction
	{		
		public PPromptUserToCreatePurchaseEventFromTemplateAction()
		  : base()
		{
            // Replaces the code set by base(); the static int is cast to short here.
            _Type = (short)PPromptUserToCreatePurchaseEventFromTemplateAction_TypeId;
		}

        /// <summary>
        /// Calls this() first, so the code is in place before the loaders are stored.
        /// </summary>
        public PPromptUserToCreatePurchaseEventFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPromptUserToCreatePurchaseEventFromTemplateAction_TypeId = 12;
	}
}
