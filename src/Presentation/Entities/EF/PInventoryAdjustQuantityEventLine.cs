/*
 * Subclass of PNonFinancialInventoryEventLine that only stamps the inherited _Type with 2, the
 * same value kept in the static PInventoryAdjustQuantityEventLine_TypeId.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PInventoryAdjustQuantityEventLine : PNonFinancialInventoryEventLine
    {
        public PInventoryAdjustQuantityEventLine ()
        {
            _Type = 2;
        }

        /// <summary>
        /// Chains to the default constructor so _Type is set before the loader services are stored.
        /// </summary>
        public PInventoryAdjustQuantityEventLine (ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Holds the PInventoryAdjustQuantityEventLine TypeId
        /// </summary>
        [NonSerialized]
        public static int PInventoryAdjustQuantityEventLine_TypeId  = 2;
    }
}
