/*
 * Freight variant of the financial line template, adding nothing beyond type code 6.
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
    public class PPurchaseOrderFreightLineTemplate : PPurchaseOrderFinancialLineTemplate
    {
        #region Field Declarations

        [NonSerialized]
        public static int PPurchaseOrderFreightLineTemplate_TypeId = 6;

        #endregion

        #region Constructors
        public PPurchaseOrderFreightLineTemplate() : base()
        {
            // Overwrites the 4 assigned by the base template constructor; 6 falls within the base
            // template's list of 4 through 9.
            _Type = 6;
        }

        /// <summary>
        /// Chains through this(), so base defaults and the freight code are set before the loaders
        /// are stored.
        /// </summary>
        public PPurchaseOrderFreightLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        #endregion

    }
}
