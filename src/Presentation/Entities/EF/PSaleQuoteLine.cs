using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Concrete quote line row (the service line) with discriminator 5; its amounts are those of
    /// the financial line.
    /// </summary>
    [Serializable]
    public class PSaleQuoteLine : PSaleQuoteFinancialLine
    {
        #region Configuration

        /// <summary>
        /// Must match the value the constructor writes into _Type.
        /// </summary>
        [NonSerialized]
        public static int PSaleQuoteLine_TypeId = 5;

        #endregion

        #region Public Constructors

        public PSaleQuoteLine()
        {
            // This fixes the discriminator. The base Type setter throws on any other value.
            _Type = 5;
        }
        
        public PSaleQuoteLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
       
        #endregion
    }
}
