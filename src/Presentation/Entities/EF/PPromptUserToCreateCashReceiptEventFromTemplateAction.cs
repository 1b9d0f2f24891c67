/*
 * Subclass of PCreateCashReceiptEventFromTemplateAction that adds no data or behaviour; its only
 * effect is to stamp its own type code, 16, into the inherited _Type field.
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
	public class PPromptUserToCreateCashReceiptEventFromTemplateAction : PCreateCashReceiptEventFromTemplateAction
	{		
		public PPromptUserToCreateCashReceiptEventFromTemplateAction()
		  : base()
		{
            // Runs after base(), so it overwrites whatever code the base constructor set; the int
            // code is narrowed to short first.
            _Type = (short)PPromptUserToCreateCashReceiptEventFromTemplateAction_TypeId;
		}

        /// <summary>
        /// Chains to this() so the code is set before the loader and invoker are stored.
        /// </summary>
        public PPromptUserToCreateCashReceiptEventFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPromptUserToCreateCashReceiptEventFromTemplateAction_TypeId = 16;
	}
}
