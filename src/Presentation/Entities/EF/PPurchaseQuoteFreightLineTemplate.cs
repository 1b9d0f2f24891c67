/*
 * Defines the purchase quote line template type with discriminator 6. Every field, check and link
 * comes from PPurchaseQuoteFinancialLineTemplate.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseQuoteFreightLineTemplate: PPurchaseQuoteFinancialLineTemplate
    {	
		
        #region Constructors
                
		public PPurchaseQuoteFreightLineTemplate()
		{
			// The base template constructor has already set _Type to 4. Overwriting it here leaves
			// 6, a value that is also in PPurchaseQuoteFinancialLineTemplate_TypeIds.
			base._Type = 6;
		}

        public PPurchaseQuoteFreightLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
                         
        #region Entity TypeIds (used for subclasses)

        [NonSerialized]
        // Hardcoding as required by LLBL Subclass generation
        public static int PPurchaseQuoteFreightLineTemplate_TypeId = 6;
        
        #endregion
	}
}
