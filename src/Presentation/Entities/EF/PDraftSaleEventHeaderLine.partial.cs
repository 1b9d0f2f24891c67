/*
 * Defines the header line, a sale line with no columns of its own that differs only in its type
 * value.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PDraftSaleEventHeaderLine : PDraftSaleEventLineBase
	{
        public PDraftSaleEventHeaderLine()
		{
			// Runs after the line base constructor, so _Type changes from 9 to 20.
			_Type = 20;
		    
		}

		public PDraftSaleEventHeaderLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		[NonSerialized]
		public static int PDraftSaleEventHeaderLine_TypeId = 20;
	}
}
