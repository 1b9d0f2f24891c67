/*
 * Financial-line-template subtype that adds nothing but its type code, 16, written over the 31 set
 * by PPurchaseEventFinancialLineTemplate; PPurchaseEventFreightLine stamps the same number.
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
	public class PPurchaseEventFreightLineTemplate : PPurchaseEventFinancialLineTemplate
	{		
		public PPurchaseEventFreightLineTemplate()
		  : base()
		{
            _Type = PPurchaseEventFreightLineTemplate_TypeId;
		}

        /// <summary>
        /// Runs this() as well, so the code is set whichever constructor is used.
        /// </summary>
        public PPurchaseEventFreightLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPurchaseEventFreightLineTemplate_TypeId = 16;
	}
}
