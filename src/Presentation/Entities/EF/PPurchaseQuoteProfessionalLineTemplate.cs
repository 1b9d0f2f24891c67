/*
 * Line template subclass with discriminator 9, written into the inherited _Type field after the
 * base constructor runs, and no fields of its own.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Utilities.Context;
    
    #region DO NOT MODIFY: Generated Code
    
    [Serializable]
    public class PPurchaseQuoteProfessionalLineTemplate : PPurchaseQuoteFinancialLineTemplate
    {
        [field: NonSerialized]
        public static Int32 PPurchaseQuoteProfessionalLineTemplate_TypeId = 9;
        
        public PPurchaseQuoteProfessionalLineTemplate() : base()
        {
            _Type = 9;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so discriminator 9 is already set when the lazy
        /// loader and load invoker are stored.
        /// </summary>
        public PPurchaseQuoteProfessionalLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
    
    #endregion
}
