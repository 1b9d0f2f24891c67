/*
 * Quote line subclass whose only addition is discriminator 3, written into the inherited _Type
 * field after the base constructor has run.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Utilities.Context;
    
    #region DO NOT MODIFY: Generated Code
    
    [Serializable]
    public class PPurchaseQuoteSubTotalLine : PPurchaseQuoteLineBase
    {
        [field: NonSerialized]
        public static Int32 PPurchaseQuoteSubTotalLine_TypeId = 3;
        
        public PPurchaseQuoteSubTotalLine() : base()
        {
            _Type = 3;
        }
        
        /// <summary>
        /// The parameterless constructor runs first, so the discriminator is in place before the
        /// services are stored.
        /// </summary>
        public PPurchaseQuoteSubTotalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
    
    #endregion
}
