/*
 * Line template with _Type 6 built on PSaleQuoteFinancialLineTemplate, adding no fields of its
 * own.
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
    public class PSaleQuoteFreightLineTemplate : PSaleQuoteFinancialLineTemplate
    {
        #region Members

        [NonSerialized]
        public static int PSaleQuoteFreightLineTemplate_TypeId = 6;

        #endregion Members
        #region Constructors

        public PSaleQuoteFreightLineTemplate()
        {
            // Overrides the 4 set by the base template constructor; the value equals both
            // PSaleQuoteFreightLineTemplate_TypeId and PSaleQuoteFreightLine_TypeId.
            _Type = 6;
        }

        /// <summary>
        /// Used when the two load services are supplied; it still chains to this(), so _Type ends
        /// as 6.
        /// </summary>
        public PSaleQuoteFreightLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion Constructors
    }
}
