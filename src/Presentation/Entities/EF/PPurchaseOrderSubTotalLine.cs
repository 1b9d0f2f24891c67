/*
 * A sub-total purchase-order line that derives directly from PPurchaseOrderLineBase and adds only
 * discriminator 3.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderSubTotalLine : PPurchaseOrderLineBase
    {
        [NonSerialized] public static int PPurchaseOrderSubTotalLine_TypeId = 3;

        public PPurchaseOrderSubTotalLine()
            : base()
        {
            _Type = 3;
        }

        /// <summary>
        /// Runs the default constructor first so the discriminator is set, then stores the two
        /// loader services.
        /// </summary>
        public PPurchaseOrderSubTotalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
}
