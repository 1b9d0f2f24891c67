/*
 * A professional line template: a financial line template marked with discriminator 9, one of the
 * values 1 to 9 listed on PPurchaseOrderLineTemplateBase.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderProfessionalLineTemplate : PPurchaseOrderFinancialLineTemplate
    {
        [NonSerialized] public static int PPurchaseOrderProfessionalLineTemplate_TypeId = 9;

        public PPurchaseOrderProfessionalLineTemplate()
            : base()
        {
            // Set after the value from the base constructor, so Type reads 9 from construction on
            // and the Type setter accepts nothing else.
            _Type = 9;
        }

        public PPurchaseOrderProfessionalLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
}
