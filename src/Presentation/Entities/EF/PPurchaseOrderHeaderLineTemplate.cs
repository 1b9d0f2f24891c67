/*
 * Header template: it derives directly from the template base, holds no fields of its own and is
 * marked by type code 2.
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
    public class PPurchaseOrderHeaderLineTemplate : PPurchaseOrderLineTemplateBase
    {
        #region Field Declarations

        [NonSerialized]
        public static int PPurchaseOrderHeaderLineTemplate_TypeId = 2;

        #endregion

        #region Constructors
        public PPurchaseOrderHeaderLineTemplate() : base()
        {
            // 2 is not in the financial template list of 4 through 9.
            _Type = 2;
        }

        /// <summary>
        /// Calling this() first sets the type code; the loaders are stored afterwards.
        /// </summary>
        public PPurchaseOrderHeaderLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        #endregion

    }
}
