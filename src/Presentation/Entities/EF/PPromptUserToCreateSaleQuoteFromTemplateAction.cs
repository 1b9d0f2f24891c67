/*
 * Subclass of PCreateSaleQuoteFromTemplateAction that only stamps its own type code, 4, into the
 * inherited _Type field and otherwise behaves like its base.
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
	public class PPromptUserToCreateSaleQuoteFromTemplateAction : PCreateSaleQuoteFromTemplateAction
	{		
		public PPromptUserToCreateSaleQuoteFromTemplateAction()
		  : base()
		{
            // Replaces the code left by base(); the int is narrowed to short first.
            _Type = (short)PPromptUserToCreateSaleQuoteFromTemplateAction_TypeId;
		}

        /// <summary>
        /// Goes through this() so the code is in place before the loaders are kept.
        /// </summary>
        public PPromptUserToCreateSaleQuoteFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPromptUserToCreateSaleQuoteFromTemplateAction_TypeId = 4;
	}
}
