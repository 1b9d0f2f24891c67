/*
 * Subclass of PCreateGeneralAccountingEventFromTemplateAction with no data or behaviour of its
 * own; building one stamps the type code 18 into the inherited _Type field.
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
	public class PPromptUserToCreateGeneralAccountingEventFromTemplateAction : PCreateGeneralAccountingEventFromTemplateAction
	{		
		public PPromptUserToCreateGeneralAccountingEventFromTemplateAction()
		  : base()
		{
            // base() has already run, so this replaces the code it set; the int is narrowed to
            // short before being stored.
            _Type = (short)PPromptUserToCreateGeneralAccountingEventFromTemplateAction_TypeId;
		}

        /// <summary>
        /// Goes through this() so the code is stamped before the loaders are kept.
        /// </summary>
        public PPromptUserToCreateGeneralAccountingEventFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPromptUserToCreateGeneralAccountingEventFromTemplateAction_TypeId = 18;
	}
}
