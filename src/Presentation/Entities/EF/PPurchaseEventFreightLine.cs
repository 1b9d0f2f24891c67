/*
 * Financial-line subtype with no members of its own; constructing it replaces the inherited 84
 * with code 16, which is listed in PPurchaseEventFinancialLine_TypeIds.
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
	public class PPurchaseEventFreightLine : PPurchaseEventFinancialLine
	{		
		public PPurchaseEventFreightLine()
		  : base()
		{
            _Type = PPurchaseEventFreightLine_TypeId;
		}

        /// <summary>
        /// Chains to this() so the code is set before the loaders are stored.
        /// </summary>
        public PPurchaseEventFreightLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPurchaseEventFreightLine_TypeId = 16;
	}
}
