/*
 * Concrete line that differs from PSaleOrderFinancialLine only in its discriminator: the
 * constructor writes 11 into the inherited _Type field, the same number
 * PSaleOrderMiscellaneousLine_TypeId exposes without an instance.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderMiscellaneousLine : PSaleOrderFinancialLine
    {
        #region Constructor

		public PSaleOrderMiscellaneousLine()
		{
	
            _Type = 11;
		}


		public PSaleOrderMiscellaneousLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderMiscellaneousLine_TypeId = 11;
    }
}
