/*
 * Defines the purchase quote line type with discriminator 2. It derives straight from
 * PPurchaseQuoteLineBase, so it has none of the amount, date or account fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseQuoteHeaderLine: PPurchaseQuoteLineBase
    {	
		
        #region Constructors
                
		public PPurchaseQuoteHeaderLine()
		{
			// Sets discriminator 2. This value is not in PPurchaseQuoteFinancialLine_TypeIds, so
			// the line is kept apart from the financial line types.
			base._Type = 2;
		}

        public PPurchaseQuoteHeaderLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
                         
        #region Entity TypeIds (used for subclasses)

        [NonSerialized]
        // Hardcoding as required by LLBL Subclass generation
        public static int PPurchaseQuoteHeaderLine_TypeId = 2;
        
        #endregion
	}
}
