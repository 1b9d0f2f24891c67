/*
 * Concrete line that differs from PSaleOrderFinancialLine only in its discriminator: the
 * constructor writes 12 into the inherited _Type field, the same number
 * PSaleOrderProfessionalLine_TypeId exposes without an instance.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderProfessionalLine : PSaleOrderFinancialLine
    {
        #region Constructor

		public PSaleOrderProfessionalLine()
		{
	
            _Type = 12;
		}


		public PSaleOrderProfessionalLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderProfessionalLine_TypeId = 12;
    }
}
