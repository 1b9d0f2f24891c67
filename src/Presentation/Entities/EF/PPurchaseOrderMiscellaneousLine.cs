/*
 * A purchase-order financial line that differs from its base only by discriminator 10, written
 * after the base constructor has run.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderMiscellaneousLine : PPurchaseOrderFinancialLine
    {
        [NonSerialized] public static int PPurchaseOrderMiscellaneousLine_TypeId = 10;

        public PPurchaseOrderMiscellaneousLine()
            : base()
        {
            // Overrides any discriminator the base constructor left; it must agree with the static
            // TypeId above, since nothing links the two.
            _Type = 10;
        }

        public PPurchaseOrderMiscellaneousLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
}
