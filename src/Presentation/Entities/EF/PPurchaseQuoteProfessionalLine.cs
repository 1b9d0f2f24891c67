/*
 * Quote line subclass whose only addition is discriminator 11, written into the inherited _Type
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
    public class PPurchaseQuoteProfessionalLine : PPurchaseQuoteFinancialLine
    {
        [field: NonSerialized]
        public static Int32 PPurchaseQuoteProfessionalLine_TypeId = 11;
        
        public PPurchaseQuoteProfessionalLine() : base()
        {
            _Type = 11;
        }
        
        /// <summary>
        /// The parameterless constructor runs first, so the discriminator is in place before the
        /// services are stored.
        /// </summary>
        public PPurchaseQuoteProfessionalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
    
    #endregion
}
