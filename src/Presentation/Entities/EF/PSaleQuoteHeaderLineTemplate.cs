/*
 * Line template with _Type 2 built directly on PSaleQuoteLineTemplateBase, outside the financial
 * template hierarchy, with no fields of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable()]
    public class PSaleQuoteHeaderLineTemplate : PSaleQuoteLineTemplateBase
    {
        #region Members

        [NonSerialized]
        public static int PSaleQuoteHeaderLineTemplate_TypeId = 2;

        #endregion Members
        #region Constructors

        public PSaleQuoteHeaderLineTemplate()
        {
            // Sets the same value as PSaleQuoteHeaderLineTemplate_TypeId; 2 lies outside
            // PSaleQuoteFinancialLineTemplate_TypeIds.
            _Type = 2;
        }

        /// <summary>
        /// Runs this() first, then stores the two load services in the inherited fields.
        /// </summary>
        public PSaleQuoteHeaderLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion Constructors
    }
}
