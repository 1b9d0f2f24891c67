/*
 * Defines the purchase quote line type with discriminator 9. It adds no fields and takes every
 * property, check and link from PPurchaseQuoteFinancialLine.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseQuoteAdjustmentLine: PPurchaseQuoteFinancialLine
    {	
		
        #region Constructors
                
		public PPurchaseQuoteAdjustmentLine()
		{
			// The base constructor runs first and sets _Type to 4. This assignment then leaves 9,
			// which matches PPurchaseQuoteAdjustmentLine_TypeId.
			base._Type = 9;
		}

        public PPurchaseQuoteAdjustmentLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
                         
        #region Entity TypeIds (used for subclasses)

        [NonSerialized]
        // Hardcoding as required by LLBL Subclass generation
        public static int PPurchaseQuoteAdjustmentLine_TypeId = 9;
        
        #endregion
	}
}
