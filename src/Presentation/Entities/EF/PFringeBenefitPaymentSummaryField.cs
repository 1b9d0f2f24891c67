/*
 * Payment summary field subclass with type code 4 that owns a collection of
 * PFringeBenefitEmployeePaymentSummaryField children. The collection is a NotifyingHashSet created
 * with attach and detach callbacks, which point each child's ReportablePaymentSummaryField at this
 * parent or clear it. The getter loads the collection through the inherited lazy loader before
 * returning it, and the setter replaces it wholesale and passes this entity's services into the
 * new set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable()]
    public class PFringeBenefitPaymentSummaryField : PReportablePaymentSummaryField
    {
        /// <summary>
        /// Never null after construction unless the setter is given null.
        /// </summary>
        private ICollection<PFringeBenefitEmployeePaymentSummaryField> _FringeBenefitEmployeePaymentSummaryField;
        [NonSerialized]
        public static int PFringeBenefitPaymentSummaryField_TypeId = 4;
        public PFringeBenefitPaymentSummaryField()
        {
            // The callbacks bind to private methods taking the base employee field type, which is
            // allowed because delegate parameters accept a more derived argument.
            this._FringeBenefitEmployeePaymentSummaryField = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFringeBenefitEmployeePaymentSummaryField>(this, new Action<PFringeBenefitEmployeePaymentSummaryField>(this.attach_FringeBenefitEmployeePaymentSummaryField), new Action<PFringeBenefitEmployeePaymentSummaryField>(this.detach_FringeBenefitEmployeePaymentSummaryField));
            this._Type = 4;
        }
        public PFringeBenefitPaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        [Mapped()]
        public ICollection<PFringeBenefitEmployeePaymentSummaryField> FringeBenefitEmployeePaymentSummaryField
        {
            get
            {
                // The loader fills the collection by name before the invoker sees it; with no
                // services set the current set is returned unchanged.
                this._LazyLoader?.Load(this, "FringeBenefitEmployeePaymentSummaryField");
                this._LoadInvoker?.Invoke(_FringeBenefitEmployeePaymentSummaryField);
                return this._FringeBenefitEmployeePaymentSummaryField;
            }
            set
            {
                // The new collection replaces the old one without detaching its members; services
                // are injected only when the value is a NotifyingHashSet.
                this._FringeBenefitEmployeePaymentSummaryField = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFringeBenefitEmployeePaymentSummaryField>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        /// <summary>
        /// Raises PropertyChanging, then points the child at this parent through the child's own
        /// setter.
        /// </summary>
        private void attach_FringeBenefitEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
        {
            this.SendPropertyChanging();
            entity.ReportablePaymentSummaryField = this;
        }
        /// <summary>
        /// Clears the child's parent reference through its setter.
        /// </summary>
        private void detach_FringeBenefitEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
        {
            this.SendPropertyChanging();
            entity.ReportablePaymentSummaryField = null;
        }
    }
}
