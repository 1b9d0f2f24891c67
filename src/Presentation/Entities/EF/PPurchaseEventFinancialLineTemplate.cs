/*
 * Template-side base for financial lines: it adds no fields, stamps type code 31, and keeps a
 * static list of codes that also holds the 13 and 16 that its item and freight template subclasses
 * stamp.
 */
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.ChangeTracking;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PPurchaseEventFinancialLineTemplate : PPurchaseEventLineTemplateBase
	{		
		public PPurchaseEventFinancialLineTemplate()
		  : base()
		{
            // Subclass constructors run after this and replace the 31 with their own code.
            _Type = 31;
		}

        /// <summary>
        /// Chains to this() so the code is set first.
        /// </summary>
        public PPurchaseEventFinancialLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static IEnumerable<int> PPurchaseEventFinancialLineTemplate_TypeIds = new List<int>(new int[] { 11, 13, 16, 27, 29, 31 });
	}
}
