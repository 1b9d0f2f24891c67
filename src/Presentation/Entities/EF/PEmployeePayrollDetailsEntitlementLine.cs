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
	public class PEmployeePayrollDetailsEntitlementLine : PEmployeePayrollDetailsLineBase
	{
        #region Fields

        /// <summary>
        /// Testing for a specific type
        /// </summary>
        [NonSerialized]
        public static int PEmployeePayrollDetailsEntitlementLine_TypeId = 5;

        #endregion
        #region Private Fields

        /// <summary>
        /// Holds the category key on its own so it can be set directly or kept in step by the
        /// EntitlementPayrollCategory setter.
        /// </summary>
        int _PayrollCategoryId;
        PEntitlementPayrollCategory _EntitlementPayrollCategory;

        #endregion
        #region Constructor

        /// <summary>
        ///	Initializes a new instance of the PEmployeePayrollDetailsEntitlementLine class.
        /// </summary>
        public PEmployeePayrollDetailsEntitlementLine() : base()
        {
            _EntitlementPayrollCategory = null;
			// Overrides the discriminator set by the base constructor; the Type setter rejects any
			// other value, so this must stay 5 to match
			// PEmployeePayrollDetailsEntitlementLine_TypeId.
			_Type = 5;
        }
		
		/// <summary>
		///	Initializes a new instance of the PEmployeePayrollDetailsEntitlementLine class.
		/// </summary>
		/// <param name='lazyLoader'> An instance of ILazyLoader which will be stored by the entity. </param>    
        /// <param name='loadInvoker'> An instance of ILoadInvoker. Provides a method for storing current entity state prior to loading a navigation property.</param>        
        public PEmployeePayrollDetailsEntitlementLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
        #region EntitlementPayrollCategory

        /// <summary>
        ///	Gets or sets the EntitlementPayrollCategoryEntity object related to this entity.
        /// </summary>
		[Mapped]
        public PEntitlementPayrollCategory EntitlementPayrollCategory
        {
            get
            {
                // The lazy loader runs before the load invoker so the invoker sees whatever value
                // the load filled in.
                _LazyLoader?.Load(this, "EntitlementPayrollCategory");
                _LoadInvoker?.Invoke(_EntitlementPayrollCategory);
                return _EntitlementPayrollCategory;
            }
            set
            {
                var oldValue = _EntitlementPayrollCategory;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if(oldValue != null)
                    {
                        // The field is cleared before leaving the old category's collection, so
                        // anything reached from that Remove sees this line as detached.
                        _EntitlementPayrollCategory = null;
                        oldValue.EmployeePayrollDetailsEntitlementLine.Remove(this);
                    }
                    
                    _EntitlementPayrollCategory = value;
                    if(value != null)
                    {
                        // Adding to the new category's collection keeps both sides of the relation
                        // in step.
                        value.EmployeePayrollDetailsEntitlementLine.Add(this);
                        // A category not yet saved has a RealId of 0, so the key stays 0 until it
                        // is assigned again after the category is saved.
                        _PayrollCategoryId = ((IEntityServices)value).RealId;
                    } else  {
                        	// Clearing the category writes 0 because the key column is a
                        	// non-nullable int.
                        	_PayrollCategoryId = 0;
                    }

                    SendPropertyChanged("EntitlementPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

		#endregion
		#endregion
	}
}
