/*
 * Extends a superannuation deduction payroll category with a ContributionBasis value and four
 * collections of payroll, payment event and payment template lines that point back to it. The
 * constructor gives each collection a NotifyingHashSet wired to a pair of handlers; each handler
 * assigns or clears the line's reference to this category. It also stamps the inherited _Type with
 * 9, the same number as the static TypeId. Property setters reuse the inherited notification
 * helpers and change detection service in the same Changing, store, Changed, detect order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Inherits _Type, the service fields, SendPropertyChanging, SendPropertyChanged and the
    /// IEntityServices members from PSuperannuationDeductionPayrollCategory.
    /// </summary>
    [Serializable]
    public class PSuperannuationDeductionAfterTaxPayrollCategory : PSuperannuationDeductionPayrollCategory
    {
        #region static properties

        /// <summary>
        /// Holds the same number the constructor writes into _Type. The constructor writes the
        /// literal 9 itself rather than reading this field.
        /// </summary>
        [NonSerialized]
        public static Int32 PSuperannuationDeductionAfterTaxPayrollCategory_TypeId = 9;

        #endregion

        #region fields

        private Int32 _ContributionBasis;
        /// <summary>
        /// Each of these four collections is created once in the constructor and can be replaced
        /// wholesale through its property setter.
        /// </summary>
        private ICollection<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine> _EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine;
        private ICollection<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine> _EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine;
        private ICollection<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine> _EmployeePaymentEventSuperannuationDeductionAfterTaxLine;
        private ICollection<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine> _EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine;

        #endregion

        #region construction

        /// <summary>
        /// The base constructor runs before this body, so the _Type = 9 here overrides whatever the
        /// base class assigned.
        /// </summary>
        public PSuperannuationDeductionAfterTaxPayrollCategory()
        {
            _EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine = new NotifyingHashSet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine>(this, attach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine, detach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine);
            _EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine = new NotifyingHashSet<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine>(this, attach_EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine, detach_EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine);
            _EmployeePaymentEventSuperannuationDeductionAfterTaxLine = new NotifyingHashSet<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>(this, attach_EmployeePaymentEventSuperannuationDeductionAfterTaxLine, detach_EmployeePaymentEventSuperannuationDeductionAfterTaxLine);
            _EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine = new NotifyingHashSet<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine>(this, attach_EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine, detach_EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine);
            _Type = 9;
        }

        /// <summary>
        /// After this() has built the collections and set _Type, this constructor stores the loader
        /// and invoker in the inherited fields. No change detector is set here.
        /// </summary>
        public PSuperannuationDeductionAfterTaxPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region properties
        [Mapped]
        [Column("ContributionBasis")]
        public Int32 ContributionBasis
        {
            get { return _ContributionBasis; }
            // An unchanged value raises no events. A change raises Changing, stores the value,
            // raises Changed and then forces detection through the inherited service.
            set
            {
                if (_ContributionBasis != value)
                {
                    SendPropertyChanging();
                    _ContributionBasis = value;
                    SendPropertyChanged("ContributionBasis");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public ICollection<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine> EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine
        {
            get
            {
                // The string passed to the lazy loader must match the property name. With no
                // loader or invoker set, the current set is returned without loading.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine");
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine);
                return _EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine;
            }
            set
            {
                // Replaces the collection without an equality check or property events. Services
                // are handed on only if the new value is a NotifyingHashSet.
                _EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine = value;
                (value as NotifyingHashSet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        [Mapped]
        public ICollection<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine> EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine");
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine);
                return _EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine;
            }
            set
            {
                // Like the other collection setters, this always forces change detection, even
                // when the same instance is assigned again.
                _EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine = value;
                (value as NotifyingHashSet<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        [Mapped]
        public ICollection<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine> EmployeePaymentEventSuperannuationDeductionAfterTaxLine
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePaymentEventSuperannuationDeductionAfterTaxLine");
                _LoadInvoker?.Invoke(_EmployeePaymentEventSuperannuationDeductionAfterTaxLine);
                return _EmployeePaymentEventSuperannuationDeductionAfterTaxLine;
            }
            set
            {
                _EmployeePaymentEventSuperannuationDeductionAfterTaxLine = value;
                (value as NotifyingHashSet<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        [Mapped]
        public ICollection<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine> EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine);
                return _EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine;
            }
            set
            {
                _EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine = value;
                (value as NotifyingHashSet<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        #region: relationship notify handlers
        /// <summary>
        /// Assigns the line's SuperannuationDeductionAfterTaxPayrollCategory to this category and
        /// raises this category's PropertyChanging first.
        /// </summary>
        private void attach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine(PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationDeductionAfterTaxPayrollCategory = this;
        }

        /// <summary>
        /// Clears the line's reference to this category, raising this category's PropertyChanging
        /// before the line is changed.
        /// </summary>
        private void detach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine(PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationDeductionAfterTaxPayrollCategory = null;
        }
        private void attach_EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine(PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationDeductionAfterTaxPayrollCategory = this;
        }

        private void detach_EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine(PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationDeductionAfterTaxPayrollCategory = null;
        }
        /// <summary>
        /// The payment event and payment template lines link back through a property named
        /// PayrollCategory rather than SuperannuationDeductionAfterTaxPayrollCategory, so these
        /// handlers assign that property.
        /// </summary>
        private void attach_EmployeePaymentEventSuperannuationDeductionAfterTaxLine(PEmployeePaymentEventSuperannuationDeductionAfterTaxLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }

        private void detach_EmployeePaymentEventSuperannuationDeductionAfterTaxLine(PEmployeePaymentEventSuperannuationDeductionAfterTaxLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        private void attach_EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine(PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }

        /// <summary>
        /// Sets the template line's PayrollCategory to null after raising this category's
        /// PropertyChanging.
        /// </summary>
        private void detach_EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine(PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        #endregion
    }
}
