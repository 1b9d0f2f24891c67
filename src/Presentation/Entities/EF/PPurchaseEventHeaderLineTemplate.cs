/*
 * Subtype of PPurchaseEventLineTemplateBase with no members of its own; it stamps code 14, the
 * same number as the non-template header line, and 14 is not in
 * PPurchaseEventFinancialLineTemplate_TypeIds.
 */
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.ChangeTracking;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PPurchaseEventHeaderLineTemplate : PPurchaseEventLineTemplateBase
	{		
		public PPurchaseEventHeaderLineTemplate()
		  : base()
		{
            _Type = PPurchaseEventHeaderLineTemplate_TypeId;
		}

        /// <summary>
        /// this() runs first, so the code is set before the loaders are kept.
        /// </summary>
        public PPurchaseEventHeaderLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPurchaseEventHeaderLineTemplate_TypeId = 14;
	}
}
