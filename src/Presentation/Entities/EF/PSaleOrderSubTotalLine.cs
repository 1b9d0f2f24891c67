/*
 * Concrete line that differs from PSaleOrderLineBase only in its discriminator: the constructor
 * writes 3 into the inherited _Type field, the same number PSaleOrderSubTotalLine_TypeId exposes
 * without an instance.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderSubTotalLine : PSaleOrderLineBase
    {
        #region Constructor

		public PSaleOrderSubTotalLine()
		{
	
            _Type = 3;
		}


		public PSaleOrderSubTotalLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderSubTotalLine_TypeId = 3;
    }
}
