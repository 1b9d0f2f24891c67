/*
 * A quote line with _Type 2 that extends PSaleQuoteLineBase rather than PSaleQuoteFinancialLine,
 * so it inherits none of the members declared on the financial line.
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
    public class PSaleQuoteHeaderLine : PSaleQuoteLineBase
    {
        #region Members
        [NonSerialized]
        public static int PSaleQuoteHeaderLine_TypeId = 2;
        #endregion Members

        #region Constructors

        public PSaleQuoteHeaderLine()
        {
            // 2 is not in PSaleQuoteFinancialLine_TypeIds.
            _Type = 2;
        }

        public PSaleQuoteHeaderLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion Constructors
    }
}
