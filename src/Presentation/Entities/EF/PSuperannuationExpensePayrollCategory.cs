/*
 * Entity for a superannuation expense payroll category with type code 10. It holds an optional
 * expense account, a ContributionBasis column and four collections of lines that refer back to it.
 * The account is kept twice, as the ExpenseAccount reference and as ExpenseAccountId; assigning
 * the reference rewrites the id, while assigning the id leaves the reference alone. The
 * collections are NotifyingHashSet instances whose attach_ and detach_ callbacks set or clear each
 * line's category link. Every navigation getter runs the optional lazy loader and load invoker
 * first, and each setter that changes state ends by forcing change detection.
 */
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    public class PSuperannuationExpensePayrollCategory : PSuperannuationPayrollCategory
    {
        /// <summary>
        /// Foreign key for ExpenseAccount, where null means no expense account. The ExpenseAccount
        /// setter rewrites this field directly, without raising a change for ExpenseAccountId.
        /// </summary>
        private Nullable<Int32> _ExpenseAccountId;
        private Int32 _ContributionBasis;
        /// <summary>
        /// Loaded account reference; it stays null until assigned or lazily loaded, and it is tied
        /// to _ExpenseAccountId only when the ExpenseAccount setter runs.
        /// </summary>
        private PAccount _ExpenseAccount;
        private ICollection<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine> _EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine;
        private ICollection<PEmployeePayrollDetailsSuperannuationExpenseLine> _EmployeePayrollDetailsSuperannuationExpenseLine;
        private ICollection<PEmployeePaymentEventSuperannuationExpenseLine> _EmployeePaymentEventSuperannuationExpenseLine;
        private ICollection<PEmployeePaymentTemplateSuperannuationExpenseLine> _EmployeePaymentTemplateSuperannuationExpenseLine;


        /// <summary>
        /// Sets _Type to 10 after the PSuperannuationPayrollCategory constructor has run, so the
        /// final code agrees with PSuperannuationExpensePayrollCategory_TypeId.
        /// </summary>
        public PSuperannuationExpensePayrollCategory() 
        {
			// The explicit null matches the default of a reference field; the account is filled in
			// only by the setter or the lazy loader.
			this._ExpenseAccount = null;
            // Collections are built here rather than on demand, so a fresh entity's getters return
            // an empty set, not null, unless a setter swaps it.
            this._EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine = new NotifyingHashSet<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine>(this, this.attach_EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine, this.detach_EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine); 
            this._EmployeePayrollDetailsSuperannuationExpenseLine = new NotifyingHashSet<PEmployeePayrollDetailsSuperannuationExpenseLine>(this, this.attach_EmployeePayrollDetailsSuperannuationExpenseLine, this.detach_EmployeePayrollDetailsSuperannuationExpenseLine); 
            this._EmployeePaymentEventSuperannuationExpenseLine = new NotifyingHashSet<PEmployeePaymentEventSuperannuationExpenseLine>(this, this.attach_EmployeePaymentEventSuperannuationExpenseLine, this.detach_EmployeePaymentEventSuperannuationExpenseLine); 
            this._EmployeePaymentTemplateSuperannuationExpenseLine = new NotifyingHashSet<PEmployeePaymentTemplateSuperannuationExpenseLine>(this, this.attach_EmployeePaymentTemplateSuperannuationExpenseLine, this.detach_EmployeePaymentTemplateSuperannuationExpenseLine); 
            _Type = 10;
        }
        
        /// <summary>
        /// The lazy loader and invoker are stored after this() has built the sets. Both stay null
        /// on the parameterless path, which turns every Load and Invoke call into a no-op.
        /// </summary>
        public PSuperannuationExpensePayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [Mapped]
        [Column("ExpenseAccountId")]
        public Nullable<Int32> ExpenseAccountId
        {
            get
            {
                return _ExpenseAccountId;
            }
            set
            {
                // Nullable.Equals treats two nulls as equal and compares values otherwise, so
                // clearing an already-null id or writing 7 over 7 raises nothing. Example: going
                // from 7 to null notifies, stores null and forces detection, but _ExpenseAccount
                // keeps whatever it held.
                if(!Nullable.Equals(_ExpenseAccountId, value))
                {
                    SendPropertyChanging();
                    _ExpenseAccountId = value;
                    SendPropertyChanged("ExpenseAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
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
                // This uses the same guard as the before-tax deduction category: an unchanged
                // value skips both notifications and change detection.
                if(_ContributionBasis != value)
                {
                    SendPropertyChanging();
                    _ContributionBasis = value;
                    SendPropertyChanged("ContributionBasis");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PAccount ExpenseAccount
        {
            get 
            { 
                // Loads the "ExpenseAccount" navigation by name when a lazy loader is present; the
                // string must match the property name for EF Core to find it.
                _LazyLoader?.Load(this, "ExpenseAccount");
                _LoadInvoker?.Invoke(_ExpenseAccount);
                return _ExpenseAccount;
            } 
            set 
            {
                // Compares by reference, so assigning a different object for the same account
                // still counts as a change and rewrites the id.
                if(!Object.ReferenceEquals(_ExpenseAccount, value))
                {
                    SendPropertyChanging();
                    _ExpenseAccount = value;
                    SendPropertyChanged("ExpenseAccount");
                    // Keeps the id in step with the reference. Example: assigning an account whose
                    // RealId is 42 stores 42 in _ExpenseAccountId, and assigning null stores null.
                    // The cast to IEntityServices throws InvalidCastException for an object that
                    // does not implement that interface.
                    if (value != null)
                    {
                        // Writes the field, not the ExpenseAccountId property, so no
                        // ExpenseAccountId notification or equality check takes place here.
                        _ExpenseAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ExpenseAccountId = default(Nullable<Int32>);
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            } 
        }

        [Mapped]
        public ICollection<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine> EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine
        {
            get 
            { 
                _LazyLoader?.Load(this, "EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine");
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine);
                return _EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine;
            } 
            set 
            {
                // Replacement is unconditional and always forces change detection. Only a
                // NotifyingHashSet gets this entity's services injected; any other collection, or
                // null, is stored as given.
                _EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine = value;
                (value as NotifyingHashSet<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PEmployeePayrollDetailsSuperannuationExpenseLine> EmployeePayrollDetailsSuperannuationExpenseLine
        {
            get 
            { 
                _LazyLoader?.Load(this, "EmployeePayrollDetailsSuperannuationExpenseLine");
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsSuperannuationExpenseLine);
                return _EmployeePayrollDetailsSuperannuationExpenseLine;
            } 
            set 
            {
                _EmployeePayrollDetailsSuperannuationExpenseLine = value;
                (value as NotifyingHashSet<PEmployeePayrollDetailsSuperannuationExpenseLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PEmployeePaymentEventSuperannuationExpenseLine> EmployeePaymentEventSuperannuationExpenseLine
        {
            get 
            { 
                // The backing set is handed to the load invoker after the lazy-load attempt, then
                // returned even when both loaders are absent.
                _LazyLoader?.Load(this, "EmployeePaymentEventSuperannuationExpenseLine");
                _LoadInvoker?.Invoke(_EmployeePaymentEventSuperannuationExpenseLine);
                return _EmployeePaymentEventSuperannuationExpenseLine;
            } 
            set 
            {
                _EmployeePaymentEventSuperannuationExpenseLine = value;
                (value as NotifyingHashSet<PEmployeePaymentEventSuperannuationExpenseLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PEmployeePaymentTemplateSuperannuationExpenseLine> EmployeePaymentTemplateSuperannuationExpenseLine
        {
            get 
            { 
                _LazyLoader?.Load(this, "EmployeePaymentTemplateSuperannuationExpenseLine");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplateSuperannuationExpenseLine);
                return _EmployeePaymentTemplateSuperannuationExpenseLine;
            } 
            set 
            {
                _EmployeePaymentTemplateSuperannuationExpenseLine = value;
                (value as NotifyingHashSet<PEmployeePaymentTemplateSuperannuationExpenseLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }


        /// <summary>
        /// Handed to the user-defined payroll details set as its attach callback. It signals
        /// SendPropertyChanging on this category, then points the line's
        /// SuperannuationExpensePayrollCategory here.
        /// </summary>
        private void attach_EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine(PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationExpensePayrollCategory = this; 
        }
        
        /// <summary>
        /// Counterpart of the attach method: it clears the same property to null after the same
        /// changing signal.
        /// </summary>
        private void detach_EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine(PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationExpensePayrollCategory = null; 
        }

        private void attach_EmployeePayrollDetailsSuperannuationExpenseLine(PEmployeePayrollDetailsSuperannuationExpenseLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationExpensePayrollCategory = this; 
        }
        
        private void detach_EmployeePayrollDetailsSuperannuationExpenseLine(PEmployeePayrollDetailsSuperannuationExpenseLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationExpensePayrollCategory = null; 
        }

        /// <summary>
        /// Payment event and template lines use the shared PayrollCategory property instead, so
        /// these two pairs set and clear that link.
        /// </summary>
        private void attach_EmployeePaymentEventSuperannuationExpenseLine(PEmployeePaymentEventSuperannuationExpenseLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this; 
        }
        
        private void detach_EmployeePaymentEventSuperannuationExpenseLine(PEmployeePaymentEventSuperannuationExpenseLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null; 
        }

        private void attach_EmployeePaymentTemplateSuperannuationExpenseLine(PEmployeePaymentTemplateSuperannuationExpenseLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this; 
        }
        
        private void detach_EmployeePaymentTemplateSuperannuationExpenseLine(PEmployeePaymentTemplateSuperannuationExpenseLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null; 
        }

        /// <summary>
        /// Same value as the constructor's _Type; change both together so they stay at the same
        /// code.
        /// </summary>
        [NonSerialized]
        public static int PSuperannuationExpensePayrollCategory_TypeId = 10;
    }
}
