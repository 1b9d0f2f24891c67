/*
 * Defines the purchase quote line type with discriminator 6. It adds no fields and uses the
 * amounts, date, account, job and tax transaction inherited from PPurchaseQuoteFinancialLine.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseQuoteFreightLine: PPurchaseQuoteFinancialLine
    {	
		
        #region Constructors
                
		public PPurchaseQuoteFreightLine()
		{
			// Runs after the base constructor's _Type = 4, leaving 6, which matches
			// PPurchaseQuoteFreightLine_TypeId and appears in the base TypeIds list.
			base._Type = 6;
		}

        public PPurchaseQuoteFreightLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
                         
        #region Entity TypeIds (used for subclasses)

        [NonSerialized]
        // Hardcoding as required by LLBL Subclass generation
        public static int PPurchaseQuoteFreightLine_TypeId = 6;
        
        #endregion
	}
}
