/*
 * Defines the purchase quote line template type with discriminator 2. It derives straight from
 * PPurchaseQuoteLineTemplateBase and adds no fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseQuoteHeaderLineTemplate: PPurchaseQuoteLineTemplateBase
    {	
		
        #region Constructors
                
		public PPurchaseQuoteHeaderLineTemplate()
		{
			// Sets 2, a value outside PPurchaseQuoteFinancialLineTemplate_TypeIds, since this
			// template does not derive from the financial template.
			base._Type = 2;
		}

        public PPurchaseQuoteHeaderLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
                         
        #region Entity TypeIds (used for subclasses)

        [NonSerialized]
        // Hardcoding as required by LLBL Subclass generation
        public static int PPurchaseQuoteHeaderLineTemplate_TypeId = 2;
        
        #endregion
	}
}
