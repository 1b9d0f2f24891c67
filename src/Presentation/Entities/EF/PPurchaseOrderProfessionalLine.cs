/*
 * A professional purchase-order financial line set apart only by discriminator 11, which is
 * assigned in the constructor after base().
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderProfessionalLine : PPurchaseOrderFinancialLine
    {
        [NonSerialized] public static int PPurchaseOrderProfessionalLine_TypeId = 11;

        public PPurchaseOrderProfessionalLine()
            : base()
        {
            _Type = 11;
        }

        /// <summary>
        /// Runs the default constructor for the discriminator, then stores the inherited loader
        /// services.
        /// </summary>
        public PPurchaseOrderProfessionalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
}
