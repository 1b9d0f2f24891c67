/*
 * Specialises the reportable payment summary field for superannuation. Its constructor marks the
 * instance with type 3 and creates a NotifyingHashSet of
 * PSuperannuationEmployeePaymentSummaryField, bound to attach and detach methods that set each
 * child's ReportablePaymentSummaryField link. The collection getter loads lazily through the
 * inherited loader and load invoker. The lazy-loading constructor stores those services after the
 * parameterless constructor has built the collection.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    
    [Serializable]
    public class PSuperannuationPaymentSummaryField
        : PReportablePaymentSummaryField
    {
        /// <summary>
        /// Static and not readonly, so it can be reassigned at run time. The constructor writes the
        /// literal 3 into _Type instead of reading this field, so the two values are independent.
        /// </summary>
        [NonSerialized]
        public static int PSuperannuationPaymentSummaryField_TypeId = 3;
        
        private ICollection<PSuperannuationEmployeePaymentSummaryField> _SuperannuationEmployeePaymentSummaryField;
    
        public PSuperannuationPaymentSummaryField()
            : base()
        {
            this._SuperannuationEmployeePaymentSummaryField = new NotifyingHashSet<PSuperannuationEmployeePaymentSummaryField>(this, attach_SuperannuationEmployeePaymentSummaryField, detach_SuperannuationEmployeePaymentSummaryField);
            this._Type = 3;
        }

        public PSuperannuationPaymentSummaryField(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped]
        public ICollection<PSuperannuationEmployeePaymentSummaryField> SuperannuationEmployeePaymentSummaryField
        {
            get
            {
                this._LazyLoader?.Load(this, "SuperannuationEmployeePaymentSummaryField");
                this._LoadInvoker?.Invoke(this._SuperannuationEmployeePaymentSummaryField);
                return this._SuperannuationEmployeePaymentSummaryField;
            }
            set
            {
                this._SuperannuationEmployeePaymentSummaryField = value;
                if(value is NotifyingHashSet<PSuperannuationEmployeePaymentSummaryField>)
                {
                    ((NotifyingHashSet<PSuperannuationEmployeePaymentSummaryField>)value).InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Takes the base employee field type and sets the inherited ReportablePaymentSummaryField
        /// link, raising this entity's PropertyChanging first. The detach method below clears the
        /// same link to null.
        /// </summary>
        private void attach_SuperannuationEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
        {
            SendPropertyChanging();
            entity.ReportablePaymentSummaryField = this;
        }
    
        private void detach_SuperannuationEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
        {
            SendPropertyChanging();
            entity.ReportablePaymentSummaryField = null;
        }
    }
}
