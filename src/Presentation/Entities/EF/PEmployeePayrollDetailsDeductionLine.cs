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
	public class PEmployeePayrollDetailsDeductionLine : PEmployeePayrollDetailsFinancialLine
	{
        #region Fields

        /// <summary>
        /// Testing for a specific type
        /// </summary>
        [NonSerialized]
        public static int PEmployeePayrollDetailsDeductionLine_TypeId = 3;

        #endregion
        #region Private Fields

        /// <summary>
        /// Holds the category key on its own so it can be set directly or kept in step by the
        /// DeductionPayrollCategory setter.
        /// </summary>
        int _PayrollCategoryId;
        PDeductionPayrollCategory _DeductionPayrollCategory;

        #endregion
        #region Constructor

        /// <summary>
        ///	Initializes a new instance of the PEmployeePayrollDetailsDeductionLine class.
        /// </summary>
        public PEmployeePayrollDetailsDeductionLine() : base()
        {
            _DeductionPayrollCategory = null;
			// Overrides the discriminator set by the base constructors; the Type setter rejects
			// any other value later, so this must stay 3 to match
			// PEmployeePayrollDetailsDeductionLine_TypeId.
			_Type = 3;
        }
		
		/// <summary>
		///	Initializes a new instance of the PEmployeePayrollDetailsDeductionLine class.
		/// </summary>
		/// <param name='lazyLoader'> An instance of ILazyLoader which will be stored by the entity. </param>    
        /// <param name='loadInvoker'> An instance of ILoadInvoker. Provides a method for storing current entity state prior to loading a navigation property.</param>        
        public PEmployeePayrollDetailsDeductionLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
        #region DeductionPayrollCategory

        /// <summary>
        ///	Gets or sets the DeductionPayrollCategoryEntity object related to this entity.
        /// </summary>
		[Mapped]
        public PDeductionPayrollCategory DeductionPayrollCategory
        {
            get
            {
                // The lazy loader runs before the load invoker so the invoker sees whatever
                // navigation value the load filled in.
                _LazyLoader?.Load(this, "DeductionPayrollCategory");
                _LoadInvoker?.Invoke(_DeductionPayrollCategory);
                return _DeductionPayrollCategory;
            }
            set
            {
                var oldValue = _DeductionPayrollCategory;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    // The field is cleared before removing from the old category's collection, so
                    // any handler reached from that Remove already sees this line as detached.
                    if(oldValue != null)
                    {
                        _DeductionPayrollCategory = null;
                        oldValue.EmployeePayrollDetailsDeductionLine.Remove(this);
                    }
                    
                    _DeductionPayrollCategory = value;
                    if(value != null)
                    {
                        // Adding to the new category's collection keeps both sides of the relation
                        // in step without waiting for the context to fix them up.
                        value.EmployeePayrollDetailsDeductionLine.Add(this);
                        // The key comes from the related entity's RealId, so a category not yet
                        // saved gives 0 here until its own RecordID is set.
                        _PayrollCategoryId = ((IEntityServices)value).RealId;
                    } else  {
                        	// Clearing the category writes 0 rather than null because the key
                        	// column is a non-nullable int.
                        	_PayrollCategoryId = 0;
                    }

                    SendPropertyChanged("DeductionPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
                
		#endregion
		#endregion
	}
}
