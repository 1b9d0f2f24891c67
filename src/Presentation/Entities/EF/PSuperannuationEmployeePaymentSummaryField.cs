/*
 * Payment summary field entity whose only additions to PReportableEmployeePaymentSummaryField are
 * type code 3 and a loader constructor. The parameterless constructor writes the code, a static
 * field mirrors it, and the loader constructor stores the lazy loader and load invoker.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    public class PSuperannuationEmployeePaymentSummaryField : PReportableEmployeePaymentSummaryField
    {
        public PSuperannuationEmployeePaymentSummaryField() 
        {
            _Type = 3;
        }
        
        public PSuperannuationEmployeePaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [NonSerialized]
        public static int PSuperannuationEmployeePaymentSummaryField_TypeId = 3;
    }
}
