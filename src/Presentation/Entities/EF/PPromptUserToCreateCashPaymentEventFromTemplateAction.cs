/*
 * Subclass of PCreateCashPaymentEventFromTemplateAction that only sets _Type to 14 once the base
 * constructor has run.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPromptUserToCreateCashPaymentEventFromTemplateAction : PCreateCashPaymentEventFromTemplateAction
    {
        public PPromptUserToCreateCashPaymentEventFromTemplateAction():base()
        {
            _Type = 14;
        }
        /// <summary>
        /// Chains through this(), so _Type is already 14 before the loader and invoker fields are
        /// stored.
        /// </summary>
        public PPromptUserToCreateCashPaymentEventFromTemplateAction( Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker):this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Holds the same 14 that the constructors write into _Type.
        /// </summary>
        [NonSerialized]
        public static int PPromptUserToCreateCashPaymentEventFromTemplateAction_TypeId = 14;
        
    }
}
