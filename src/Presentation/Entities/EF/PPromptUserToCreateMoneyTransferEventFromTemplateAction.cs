/*
 * Subclass of PCreateTransferMoneyEventFromTemplateAction that contributes nothing but a distinct
 * type code, 20, written into the inherited _Type field by its constructors.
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
	public class PPromptUserToCreateMoneyTransferEventFromTemplateAction : PCreateTransferMoneyEventFromTemplateAction
	{		
		public PPromptUserToCreateMoneyTransferEventFromTemplateAction()
		  : base()
		{
            // Overwrites the code left by base(), after narrowing the int code to short.
            _Type = (short)PPromptUserToCreateMoneyTransferEventFromTemplateAction_TypeId;
		}

        /// <summary>
        /// Chaining to this() means this constructor also sets the code before storing the loaders.
        /// </summary>
        public PPromptUserToCreateMoneyTransferEventFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPromptUserToCreateMoneyTransferEventFromTemplateAction_TypeId = 20;
	}
}
