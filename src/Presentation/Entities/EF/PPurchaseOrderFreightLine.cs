/*
 * Freight variant of the financial purchase-order line; it adds no fields and differs only in
 * carrying type code 6.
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
    public class PPurchaseOrderFreightLine : PPurchaseOrderFinancialLine
    {
        #region Field Declarations

        [NonSerialized]
        public static int PPurchaseOrderFreightLine_TypeId = 6;

        #endregion

        #region Constructors
        public PPurchaseOrderFreightLine() : base()
        {
            // Runs after the base constructor has set 4, leaving 6, which is also in the base
            // class's type-id list.
            _Type = 6;
        }

        /// <summary>
        /// The loaders are set after this(), so the type code is already 6.
        /// </summary>
        public PPurchaseOrderFreightLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        #endregion

    }
}
