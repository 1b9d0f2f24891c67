/*
 * Financial-line subtype with no members of its own; its constructors stamp type code 32, one of
 * the codes in PPurchaseEventFinancialLine_TypeIds, and may attach the loaders.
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
	public class PPurchaseEventAdjustmentLine : PPurchaseEventFinancialLine
	{		
		public PPurchaseEventAdjustmentLine()
		  : base()
		{
            // Overwrites the 84 written by the PPurchaseEventFinancialLine constructor, which has
            // already run.
            _Type = PPurchaseEventAdjustmentLine_TypeId;
		}

        /// <summary>
        /// Chains to this() so the code is set before the loaders are stored.
        /// </summary>
        public PPurchaseEventAdjustmentLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPurchaseEventAdjustmentLine_TypeId = 32;
	}
}
