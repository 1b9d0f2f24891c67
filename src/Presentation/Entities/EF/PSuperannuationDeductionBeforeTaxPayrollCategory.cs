/*
 * Entity for a superannuation deduction payroll category with type code 8. It holds a
 * ContributionBasis column and four collections of lines that point back at it. Both constructors
 * build the four collections as NotifyingHashSet instances, each wired to a paired attach_ and
 * detach_ method that sets or clears a line's reference to this category. Collection getters first
 * give the optional lazy loader and load invoker a chance to fill the backing field, then return
 * it. Collection setters swap the field, inject entity services into a NotifyingHashSet
 * replacement and force change detection.
 */
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    public class PSuperannuationDeductionBeforeTaxPayrollCategory : PSuperannuationDeductionPayrollCategory
    {
        /// <summary>
        /// Backing value for the mapped ContributionBasis column; it is zero on a new entity, since
        /// Int32 fields start at zero, until it is set or loaded.
        /// </summary>
        private Int32 _ContributionBasis;
        /// <summary>
        /// The four collection fields are filled by the parameterless constructor, so they start
        /// non-null; a setter can still replace one with null or with a collection of another kind.
        /// </summary>
        private ICollection<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine> _EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine;
        private ICollection<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine> _EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine;
        private ICollection<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine> _EmployeePaymentEventSuperannuationDeductionBeforeTaxLine;
        private ICollection<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine> _EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine;


        /// <summary>
        /// C# runs the PSuperannuationDeductionPayrollCategory constructor first, which sets _Type
        /// to 15, and the assignment here then overwrites it. Example: new
        /// PSuperannuationDeductionBeforeTaxPayrollCategory() ends with _Type at 8, matching
        /// PSuperannuationDeductionBeforeTaxPayrollCategory_TypeId.
        /// </summary>
        public PSuperannuationDeductionBeforeTaxPayrollCategory() 
        {
            // Each set gets this category as owner plus the matching attach_ and detach_ methods
            // as callbacks; those methods point a line at this category or clear that link.
            this._EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine = new NotifyingHashSet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine>(this, this.attach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine, this.detach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine); 
            this._EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine = new NotifyingHashSet<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine>(this, this.attach_EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine, this.detach_EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine); 
            this._EmployeePaymentEventSuperannuationDeductionBeforeTaxLine = new NotifyingHashSet<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>(this, this.attach_EmployeePaymentEventSuperannuationDeductionBeforeTaxLine, this.detach_EmployeePaymentEventSuperannuationDeductionBeforeTaxLine); 
            this._EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine = new NotifyingHashSet<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine>(this, this.attach_EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine, this.detach_EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine); 
            _Type = 8;
        }
        
        /// <summary>
        /// Takes EF Core's ILazyLoader and the load invoker. Chaining to this() first means the
        /// collections and type code are in place before the loaders are stored, so both
        /// construction paths yield the same sets.
        /// </summary>
        public PSuperannuationDeductionBeforeTaxPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [Mapped]
        [Column("ContributionBasis")]
        public Int32 ContributionBasis
        {
            get
            {
                return _ContributionBasis;
            }
            set
            {
                // The equality check skips notifications and change detection when the same value
                // is assigned again. Example: writing 2 over 2 does nothing, while 2 over 0 raises
                // SendPropertyChanging, stores 2, raises SendPropertyChanged("ContributionBasis")
                // and forces detection.
                if(_ContributionBasis != value)
                {
                    // Changing is raised before the field moves and Changed after it, so a
                    // listener reading the property during the first call still gets the old
                    // value.
                    SendPropertyChanging();
                    _ContributionBasis = value;
                    SendPropertyChanged("ContributionBasis");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine> EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine
        {
            get 
            { 
                // Loads the navigation by name only when a lazy loader was supplied; the string
                // has to equal the property name, so a rename that misses it breaks lazy loading
                // of this collection.
                _LazyLoader?.Load(this, "EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine");
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine);
                return _EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine;
            } 
            set 
            {
                // There is no equality check here, so every assignment, even of the same set,
                // forces change detection. The as-cast yields null for null or any other
                // collection type, so such values are stored without injected entity services.
                _EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine = value;
                (value as NotifyingHashSet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine> EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine
        {
            get 
            { 
                _LazyLoader?.Load(this, "EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine");
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine);
                return _EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine;
            } 
            set 
            {
                _EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine = value;
                (value as NotifyingHashSet<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine> EmployeePaymentEventSuperannuationDeductionBeforeTaxLine
        {
            get 
            { 
                // Lines in this collection and the template collection link back through their
                // PayrollCategory property, not a category-specific one, as the attach_ methods
                // below show.
                _LazyLoader?.Load(this, "EmployeePaymentEventSuperannuationDeductionBeforeTaxLine");
                _LoadInvoker?.Invoke(_EmployeePaymentEventSuperannuationDeductionBeforeTaxLine);
                return _EmployeePaymentEventSuperannuationDeductionBeforeTaxLine;
            } 
            set 
            {
                _EmployeePaymentEventSuperannuationDeductionBeforeTaxLine = value;
                (value as NotifyingHashSet<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine> EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine
        {
            get 
            { 
                // With neither loader supplied, as on the parameterless path, both calls are
                // skipped by the null-conditional operator and the field is returned as is.
                _LazyLoader?.Load(this, "EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine);
                return _EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine;
            } 
            set 
            {
                _EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine = value;
                (value as NotifyingHashSet<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }


        /// <summary>
        /// Handed to the user-defined payroll details set as its attach callback. It raises
        /// SendPropertyChanging on this category before pointing the line's
        /// SuperannuationDeductionBeforeTaxPayrollCategory here.
        /// </summary>
        private void attach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine(PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationDeductionBeforeTaxPayrollCategory = this; 
        }
        
        /// <summary>
        /// Mirror of the attach method: after the same changing signal, it sets the line's link to
        /// null, so the line no longer names a category of this type.
        /// </summary>
        private void detach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine(PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationDeductionBeforeTaxPayrollCategory = null; 
        }

        private void attach_EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine(PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationDeductionBeforeTaxPayrollCategory = this; 
        }
        
        private void detach_EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine(PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationDeductionBeforeTaxPayrollCategory = null; 
        }

        /// <summary>
        /// Assigns the broader PayrollCategory reference; because this class derives through
        /// PSuperannuationDeductionPayrollCategory and PSuperannuationPayrollCategory, the line can
        /// hold it there.
        /// </summary>
        private void attach_EmployeePaymentEventSuperannuationDeductionBeforeTaxLine(PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this; 
        }
        
        private void detach_EmployeePaymentEventSuperannuationDeductionBeforeTaxLine(PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null; 
        }

        private void attach_EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine(PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this; 
        }
        
        private void detach_EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine(PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null; 
        }

        /// <summary>
        /// Holds the same 8 that the constructor writes to _Type; changing one without the other
        /// would make them disagree.
        /// </summary>
        [NonSerialized]
        public static int PSuperannuationDeductionBeforeTaxPayrollCategory_TypeId = 8;
    }
}
