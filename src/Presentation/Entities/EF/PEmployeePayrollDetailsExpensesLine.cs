using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Provides an in-memory, object-orientated view of one or more related rows of data stored in the database.
	/// </summary>
	[Serializable]
	public class PEmployeePayrollDetailsExpensesLine : PEmployeePayrollDetailsFinancialLine
	{
        #region Fields

        /// <summary>
        /// Testing for a specific type
        /// </summary>
        [NonSerialized]
        public static int PEmployeePayrollDetailsExpensesLine_TypeId = 7;

        #endregion
        #region Private Fields

        /// <summary>
        /// Holds the category key on its own so it can be set directly or kept in step by the
        /// ExpensesPayrollCategory setter.
        /// </summary>
        int _PayrollCategoryId;
        PExpensePayrollCategory _ExpensesPayrollCategory;

        #endregion
        #region Constructor

        /// <summary>
        ///	Initializes a new instance of the PEmployeePayrollDetailsExpensesLine class.
        /// </summary>
        public PEmployeePayrollDetailsExpensesLine() : base()
        {
            _ExpensesPayrollCategory = null;
			// Overrides the discriminator set by the base constructors; the Type setter rejects
			// any other value, so this must stay 7 to match
			// PEmployeePayrollDetailsExpensesLine_TypeId.
			_Type = 7;
        }
		
		/// <summary>
		///	Initializes a new instance of the PEmployeePayrollDetailsExpensesLine class.
		/// </summary>
		/// <param name='lazyLoader'> An instance of ILazyLoader which will be stored by the entity. </param>    
        /// <param name='loadInvoker'> An instance of ILoadInvoker. Provides a method for storing current entity state prior to loading a navigation property.</param>        
        public PEmployeePayrollDetailsExpensesLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        #region Public Properties

        #region PayrollCategoryId

        /// <summary>
        ///	Gets or sets the PayrollCategoryId column value.
        /// </summary>
        [Mapped]
		[Column("PayrollCategoryId")]
        public int PayrollCategoryId
        {
            get { return _PayrollCategoryId; }
            set
            {
                if (_PayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _PayrollCategoryId = value;
                    SendPropertyChanged("PayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region ExpensesPayrollCategory

        /// <summary>
        ///	Gets or sets the ExpensePayrollCategoryEntity object related to this entity.
        /// </summary>
		[Mapped]
        public PExpensePayrollCategory ExpensesPayrollCategory
        {
            get
            {
                // The navigation name passed to the loader must match the property name exactly,
                // ExpensesPayrollCategory, not the type name.
                _LazyLoader?.Load(this, "ExpensesPayrollCategory");
                _LoadInvoker?.Invoke(_ExpensesPayrollCategory);
                return _ExpensesPayrollCategory;
            }
            set
            {
                var oldValue = _ExpensesPayrollCategory;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if(oldValue != null)
                    {
                        // The field is cleared before the old category's collection removal, so
                        // anything reached from that Remove sees this line as detached.
                        _ExpensesPayrollCategory = null;
                        oldValue.EmployeePayrollDetailsExpensesLine.Remove(this);
                    }
                    
                    _ExpensesPayrollCategory = value;
                    if(value != null)
                    {
                        // Adding to the new category's collection keeps both sides of the relation
                        // in step.
                        value.EmployeePayrollDetailsExpensesLine.Add(this);
                        // The key copies the category's RealId, which is 0 for a category not yet
                        // saved.
                        _PayrollCategoryId = ((IEntityServices)value).RealId;
                    } else  {
                        	// Clearing the category writes 0 because the key column is a
                        	// non-nullable int.
                        	_PayrollCategoryId = 0;
                    }

                    SendPropertyChanged("ExpensesPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
                
		#endregion
		#endregion
	}
}
