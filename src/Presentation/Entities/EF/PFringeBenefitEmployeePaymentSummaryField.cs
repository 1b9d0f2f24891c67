/*
 * Employee payment summary field subclass that marks itself with type code 4 in the inherited
 * discriminator field and adds no data of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable()]
    public class PFringeBenefitEmployeePaymentSummaryField : PReportableEmployeePaymentSummaryField
    {
        [NonSerialized]
        public static int PFringeBenefitEmployeePaymentSummaryField_TypeId = 4;
        public PFringeBenefitEmployeePaymentSummaryField()
        {
            // Runs after the base constructor, so 4 overwrites any type code the base constructor
            // stored.
            this._Type = 4;
        }
        public PFringeBenefitEmployeePaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
    }
}
