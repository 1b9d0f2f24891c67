/*
 * Subclass of PCreatePurchaseQuoteFromTemplateAction carrying no data of its own; it is told apart
 * only by the type code 8 written into the inherited _Type field.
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
	public class PPromptUserToCreatePurchaseQuoteFromTemplateAction : PCreatePurchaseQuoteFromTemplateAction
	{		
		public PPromptUserToCreatePurchaseQuoteFromTemplateAction()
		  : base()
		{
            // Replaces whatever base() set; the int code is cast to short before storing.
            _Type = (short)PPromptUserToCreatePurchaseQuoteFromTemplateAction_TypeId;
		}

        /// <summary>
        /// this() runs first, so the code is set before the loaders are stored.
        /// </summary>
        public PPromptUserToCreatePurchaseQuoteFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPromptUserToCreatePurchaseQuoteFromTemplateAction_TypeId = 8;
	}
}
