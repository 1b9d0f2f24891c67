/*
 * Payment-summary field entity with type code 1. It owns a NotifyingHashSet of standard employee
 * payment-summary fields, and its callbacks point each member's ReportablePaymentSummaryField at
 * this instance or at null. Lazy loading and the shared services come from the base class fields.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;

    
    /// <summary>
    /// There are no comments for PStandardPaymentSummaryField in the schema.
    /// </summary>
    [Serializable()]
    public class PStandardPaymentSummaryField : PReportablePaymentSummaryField {
        
        /// <summary>
        /// Lists codes 1 and 2, while the constructor itself assigns _Type 1.
        /// </summary>
        [NonSerialized()]
        public static IEnumerable<int> PStandardPaymentSummaryField_TypeIds = new List<int> { 1, 2 };
        private ICollection<PStandardEmployeePaymentSummaryField> _StandardEmployeePaymentSummaryField;
        
        /// <summary>
        /// There are no comments for Attribute StandardEmployeePaymentSummaryField in the schema.
        /// </summary>
        [Mapped()]
        public ICollection<PStandardEmployeePaymentSummaryField> StandardEmployeePaymentSummaryField {
            // Loads the collection if needed and passes it to the load invoker before returning
            // it.
            get {
                _LazyLoader?.Load(this, nameof(this.StandardEmployeePaymentSummaryField));
                _LoadInvoker?.Invoke(_StandardEmployeePaymentSummaryField);
                
                return _StandardEmployeePaymentSummaryField;
            }
            set {
                // Any assignment requests change detection. Only a NotifyingHashSet receives this
                // entity's services.
                _StandardEmployeePaymentSummaryField = value;

                if (value is NotifyingHashSet<PStandardEmployeePaymentSummaryField> notifyingSet) {
                    notifyingSet.InjectEntityServices(this);
                }

                ((IEntityServices)(this)).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PStandardPaymentSummaryField"/> class.
        /// </summary>
        public PStandardPaymentSummaryField() : base() {
            // The set's callbacks take the base employee field type and assign its
            // ReportablePaymentSummaryField.
            this._StandardEmployeePaymentSummaryField = new NotifyingHashSet<PStandardEmployeePaymentSummaryField>(this, attach_StandardEmployeePaymentSummaryField, detach_StandardEmployeePaymentSummaryField);
            // Assigned after base() so this value replaces whatever the base constructor set.
            _Type = 1;
        }

        /// <summary>
        /// Chaining to this() builds the collection and sets _Type before the services are stored.
        /// </summary>
        public PStandardPaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        private void attach_StandardEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity) {
            this.SendPropertyChanging();
            // Runs when an employee field is attached, making this instance its
            // ReportablePaymentSummaryField.
            entity.ReportablePaymentSummaryField = this;
        }

        private void detach_StandardEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity) {
            this.SendPropertyChanging();
            // Runs when an employee field is detached, clearing its reference to null.
            entity.ReportablePaymentSummaryField = null;
        }
    }
}
#pragma warning restore 1591
