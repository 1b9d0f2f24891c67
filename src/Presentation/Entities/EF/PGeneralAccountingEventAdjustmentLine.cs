/*
 * Accounting event line subclass marked with type code 38 and adding no fields of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable()]
    public class PGeneralAccountingEventAdjustmentLine : PGeneralAccountingEventLine
    {
        [NonSerialized]
        public static int PGeneralAccountingEventAdjustmentLine_TypeId = 38;
        public PGeneralAccountingEventAdjustmentLine()
        {
            // The base constructor first stores 2, then this overwrites it with 38.
            this._Type = 38;
        }
        public PGeneralAccountingEventAdjustmentLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
    }
}
