/*
 * A rounding purchase-order line: a financial line whose constructors set discriminator 8 and add
 * nothing else.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderRoundingLine : PPurchaseOrderFinancialLine
    {
        [NonSerialized] public static int PPurchaseOrderRoundingLine_TypeId = 8;

        public PPurchaseOrderRoundingLine()
            : base()
        {
            // The static PPurchaseOrderRoundingLine_TypeId holds the same 8; both must change
            // together.
            _Type = 8;
        }

        public PPurchaseOrderRoundingLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
}
