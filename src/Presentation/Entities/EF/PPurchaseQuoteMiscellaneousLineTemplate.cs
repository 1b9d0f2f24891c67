/*
 * Line template subclass with discriminator 8, written into the inherited _Type field after the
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
    public class PPurchaseQuoteMiscellaneousLineTemplate : PPurchaseQuoteFinancialLineTemplate
    {
        [field: NonSerialized]
        public static Int32 PPurchaseQuoteMiscellaneousLineTemplate_TypeId = 8;
        
        public PPurchaseQuoteMiscellaneousLineTemplate() : base()
        {
            _Type = 8;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so discriminator 8 is already set when the lazy
        /// loader and load invoker are stored.
        /// </summary>
        public PPurchaseQuoteMiscellaneousLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
    
    #endregion
}
