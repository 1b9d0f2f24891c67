/*
 * Concrete line that differs from PSaleOrderFinancialLine only in its discriminator: the
 * constructor writes 9 into the inherited _Type field, the same number
 * PSaleOrderRoundingLine_TypeId exposes without an instance.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderRoundingLine : PSaleOrderFinancialLine
    {
        #region Constructor

		public PSaleOrderRoundingLine()
		{
	
            _Type = 9;
		}


		public PSaleOrderRoundingLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderRoundingLine_TypeId = 9;
    }
}
