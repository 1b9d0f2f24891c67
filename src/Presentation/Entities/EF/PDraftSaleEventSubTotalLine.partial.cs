/*
 * Defines the subtotal line, a sale line with no columns of its own that differs only in its type
 * value.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PDraftSaleEventSubTotalLine : PDraftSaleEventLineBase
	{
        public PDraftSaleEventSubTotalLine()
		{
			// Runs after the line base constructor, so _Type changes from 9 to 21.
			_Type = 21;
		    
		}

		public PDraftSaleEventSubTotalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		[NonSerialized]
		public static int PDraftSaleEventSubTotalLine_TypeId = 21;
	}
}
