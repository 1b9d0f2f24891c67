/*
 * A sub-total line template that derives straight from PPurchaseOrderLineTemplateBase and fixes
 * its discriminator at 3.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderSubTotalLineTemplate : PPurchaseOrderLineTemplateBase
    {
        [NonSerialized] public static int PPurchaseOrderSubTotalLineTemplate_TypeId = 3;

        public PPurchaseOrderSubTotalLineTemplate()
            : base()
        {
            // Replaces the base default of 1; from then on the base Type setter accepts only 3.
            _Type = 3;
        }

        public PPurchaseOrderSubTotalLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
}
