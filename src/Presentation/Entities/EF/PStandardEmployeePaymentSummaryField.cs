namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;
    
    
    /// <summary>
    /// There are no comments for PStandardEmployeePaymentSummaryField in the schema.
    /// </summary>
    [Serializable()]
    public class PStandardEmployeePaymentSummaryField : PReportableEmployeePaymentSummaryField {
        
        [NonSerialized()]
        public static int PStandardEmployeePaymentSummaryField_TypeId = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="PStandardEmployeePaymentSummaryField"/> class.
        /// </summary>
        public PStandardEmployeePaymentSummaryField() : base() {
            // The type marker is set after the base constructor runs, so it overrides whatever the
            // base assigned.
            _Type = 1;
        }

        public PStandardEmployeePaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
}
#pragma warning restore 1591
