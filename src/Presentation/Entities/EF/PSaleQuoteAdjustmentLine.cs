/*
 * A financial quote line with _Type 10 and no fields of its own; it only fixes the type value and,
 * through the second constructor, stores the two load services.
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
    public class PSaleQuoteAdjustmentLine : PSaleQuoteFinancialLine
    {
        #region Members

        [NonSerialized]
        public static int PSaleQuoteAdjustmentLine_TypeId = 10;

        #endregion Members

        #region Constructors

        public PSaleQuoteAdjustmentLine()
        {
            // The base constructor has already run and set _Type to 4, so this assignment replaces
            // it with 10, a value inside PSaleQuoteFinancialLine_TypeIds.
            _Type = 10;
        }

        public PSaleQuoteAdjustmentLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion Constructors
    }
}
