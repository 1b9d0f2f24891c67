/*
 * Defines the financial sale line, a mapped line type with no columns of its own that is the base
 * of the plain, item and freight lines.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PDraftSaleEventFinancialLine : PDraftSaleEventLineBase
	{
        public PDraftSaleEventFinancialLine()
		{
		
		
		    _Type = 85;
		             
		}

		public PDraftSaleEventFinancialLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static IEnumerable<int> PDraftSaleEventFinancialLine_TypeIds = new List<int>() { 17, 19, 22, 85 };
	}
}
