/*
 * Marks a cash payment event line as type 34 and adds no fields or behaviour beyond
 * PCashPaymentEventLineBase.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using System.Data.SqlTypes;


using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PCashPaymentEventAdjustmentLine : PCashPaymentEventLineBase
    {
        #region Private Fields

        #endregion  
        [NonSerialized]
        public static int PCashPaymentEventAdjustmentLine_TypeId = 34;
        #region Default Constructor

        public PCashPaymentEventAdjustmentLine() : base()
        {
              
            // Set after base() so that 34, the same value as the static constant, is the one
            // stored.
            _Type = 34;
        }

        public PCashPaymentEventAdjustmentLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Public Properties


        #endregion
               
    }
}
