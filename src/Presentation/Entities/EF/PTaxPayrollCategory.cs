/*
 * An entity for the tax kind of payroll category. It fixes its type code to 7 and holds the tax
 * lines that belong to it. Reading the collection first asks the lazy loader and then the load
 * invoker, when either is set. The set is built with attach and detach callbacks that set or clear
 * each line's back-reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;


namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PTaxPayrollCategory : PPayrollCategory
    {
    	/// <summary>
    	/// Holds the same value that the constructor writes into _Type, so the two must stay equal.
    	/// </summary>
    	[NonSerialized]
    	public static int PTaxPayrollCategory_TypeId = 7;
    
    
        #region Navigation Properties
        
        [Mapped]
        public ICollection<PEmployeePayrollDetailsTaxLine> EmployeePayrollDetailsTaxLine
        {
            get
            {
                // Loading runs before the invoker, so the invoker sees the loaded set. Without
                // loaders, the getter returns the set created in the constructor.
                _LazyLoader?.Load(this, "EmployeePayrollDetailsTaxLine");
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsTaxLine);
                return _EmployeePayrollDetailsTaxLine;
            }
            set
            {
                // A value that is not a NotifyingHashSet skips service injection, but change
                // detection is still forced.
                _EmployeePayrollDetailsTaxLine = value;
    			((value as NotifyingHashSet<PEmployeePayrollDetailsTaxLine>))?.InjectEntityServices(this);
    			((IEntityServices)this).ForceDetectChanges();
            }
        }
        private ICollection<PEmployeePayrollDetailsTaxLine> _EmployeePayrollDetailsTaxLine;

        #endregion

    	public PTaxPayrollCategory()
    	{
    		// A new entity starts with an empty set rather than null.
    		_EmployeePayrollDetailsTaxLine = new NotifyingHashSet<PEmployeePayrollDetailsTaxLine>(this, attach_EmployeePayrollDetailsTaxLine, detach_EmployeePayrollDetailsTaxLine);
    		_Type = 7;
    	}
    
        /// <summary>
        /// Chaining to this() builds the set and type code before the loaders are stored.
        /// </summary>
        public PTaxPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
    		: this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    
        void attach_EmployeePayrollDetailsTaxLine(PEmployeePayrollDetailsTaxLine entity)
        {
            // The change notice is sent before the line's back-reference is reassigned.
            SendPropertyChanging();
            entity.TaxPayrollCategory = this;
        }
        void detach_EmployeePayrollDetailsTaxLine(PEmployeePayrollDetailsTaxLine entity)
        {
            SendPropertyChanging();
            entity.TaxPayrollCategory = null;
        }
    
    }
}
