/*
 * Defines the freight line, a financial sale line with no columns of its own that differs only in
 * its type value.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PDraftSaleEventFreightLine : PDraftSaleEventFinancialLine
	{
        public PDraftSaleEventFreightLine()
		{
			// Base constructors run first, so _Type goes from 9 to 85 and then to 22.
			_Type = 22;
		    
		}

		public PDraftSaleEventFreightLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		[NonSerialized]
		public static int PDraftSaleEventFreightLine_TypeId = 22;
	}
}
