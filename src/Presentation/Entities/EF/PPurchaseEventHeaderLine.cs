/*
 * Derives straight from PPurchaseEventLineBase, not from the financial line, and adds only type
 * code 14, which is not in PPurchaseEventFinancialLine_TypeIds.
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
	public class PPurchaseEventHeaderLine : PPurchaseEventLineBase
	{		
		public PPurchaseEventHeaderLine()
		  : base()
		{
            _Type = PPurchaseEventHeaderLine_TypeId;
		}

        /// <summary>
        /// Chains to this() so the code is set before the loaders are stored.
        /// </summary>
        public PPurchaseEventHeaderLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPurchaseEventHeaderLine_TypeId = 14;
	}
}
