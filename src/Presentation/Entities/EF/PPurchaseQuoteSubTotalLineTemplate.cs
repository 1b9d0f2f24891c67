/*
 * Line template subclass with discriminator 3 and no fields of its own; the inherited Type setter
 * then rejects any other value.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Utilities.Context;
    
    #region DO NOT MODIFY: Generated Code
    
    [Serializable]
    public class PPurchaseQuoteSubTotalLineTemplate : PPurchaseQuoteLineTemplateBase
    {
        [field: NonSerialized]
        public static Int32 PPurchaseQuoteSubTotalLineTemplate_TypeId = 3;
        
        public PPurchaseQuoteSubTotalLineTemplate() : base()
        {
            _Type = 3;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so discriminator 3 is already set when the lazy
        /// loader and load invoker are stored.
        /// </summary>
        public PPurchaseQuoteSubTotalLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
    
    #endregion
}
