/*
 * A miscellaneous line template: a financial line template whose constructors fix the
 * discriminator at 8.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderMiscellaneousLineTemplate : PPurchaseOrderFinancialLineTemplate
    {
        [NonSerialized] public static int PPurchaseOrderMiscellaneousLineTemplate_TypeId = 8;

        public PPurchaseOrderMiscellaneousLineTemplate()
            : base()
        {
            // Written after base(), so it replaces the earlier value;
            // PPurchaseOrderMiscellaneousLineTemplate_TypeId repeats the same 8 and must be kept
            // equal to it.
            _Type = 8;
        }

        public PPurchaseOrderMiscellaneousLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
}
