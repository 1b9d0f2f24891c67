/*
 * A financial quote line with _Type 6 that adds no fields, relying on PSaleQuoteFinancialLine for
 * amounts, account, job, tax transaction and date.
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
    public class PSaleQuoteFreightLine : PSaleQuoteFinancialLine
    {
        #region Members

        [NonSerialized]
        public static int PSaleQuoteFreightLine_TypeId = 6;
        #endregion Members

        #region Constructors

        public PSaleQuoteFreightLine()
        {
            // The base constructor has already set 4; this replaces it with 6, matching
            // PSaleQuoteFreightLine_TypeId.
            _Type = 6;
        }

        public PSaleQuoteFreightLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion Constructors
    }
}
