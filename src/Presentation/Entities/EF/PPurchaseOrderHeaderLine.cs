/*
 * Header purchase-order line: it derives straight from the line base, has no amounts or links of
 * its own, and carries type code 2.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class PPurchaseOrderHeaderLine : PPurchaseOrderLineBase
    {
        #region Field Declarations

        [NonSerialized]
        public static int PPurchaseOrderHeaderLine_TypeId = 2;

        #endregion

        #region Constructors
        public PPurchaseOrderHeaderLine() : base()
        {
            // 2 is not in the financial line's list of 4 through 11.
            _Type = 2;
        }

        /// <summary>
        /// Chains to this() so the type code is set before the loaders are stored.
        /// </summary>
        public PPurchaseOrderHeaderLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        #endregion

    }
}
