/*
 * Adds a payroll-category reference to a financial template line and marks the line as a deduction
 * with type value 3, which the constructor writes into the inherited _Type field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [global::System.Serializable()]
	public class PEmployeePaymentTemplateDeductionLine : PEmployeePaymentTemplateFinancialLine
    {
		#region Discriminator
		/// <summary>
		/// This static holds the same 3 that the constructor writes into _Type.
		/// </summary>
		[NonSerialized()]
		public static int PEmployeePaymentTemplateDeductionLine_TypeId = 3;
		#endregion
		
		#region Private Variables
        private int _PayrollCategoryId;
        private PPayrollCategory _PayrollCategory;
        #endregion

		#region Constructor
        public PEmployeePaymentTemplateDeductionLine()
        {
            _PayrollCategory = null;
            _Type = 3;
        }

        /// <summary>
        /// Chains to the parameterless constructor so _Type is 3, then stores the inherited loader
        /// and invoker.
        /// </summary>
        public PEmployeePaymentTemplateDeductionLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
		
		#region Properties
        [Mapped]
		[Column("PayrollCategoryId")]
		public int PayrollCategoryId
		{
            get
            {
                return _PayrollCategoryId;
            }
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
		
		#region Relationships
		[Mapped]
		public PPayrollCategory PayrollCategory
		{
			get { _LazyLoader?.Load(this, "PayrollCategory"); _LoadInvoker?.Invoke(_PayrollCategory); return _PayrollCategory; }
			set	
			{				
                // This setter changes only this object: it does not add the line to, or remove it
                // from, any collection on the category.
                if (!ReferenceEquals(_PayrollCategory, value))				
				{			
				    SendPropertyChanging();		
					_PayrollCategory = value;	
					
				    // PropertyChanged fires before PayrollCategoryId is updated. Listeners still
				    // see the previous id, and no PayrollCategoryId event follows; null stores 0.
				    SendPropertyChanged("PayrollCategory");
					
					if(!ReferenceEquals(value, null))
					{
					    _PayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
					    _PayrollCategoryId = 0;
					}
					
					((IEntityServices)this).ForceDetectChanges();		
				}		
			}
		}
		#endregion
    }
}
