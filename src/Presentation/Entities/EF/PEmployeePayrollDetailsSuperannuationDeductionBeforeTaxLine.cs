/*
 * Payroll line bound to one before-tax superannuation deduction category, with type id 10. A
 * setter keeps the PayrollCategoryId key, the navigation reference and the category's
 * EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine collection consistent. Each change is
 * bracketed by SendPropertyChanging and SendPropertyChanged and then pushed to change detection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine : PEmployeePayrollDetailsFinancialLine
	{
		private int _PayrollCategoryId;
		private PSuperannuationDeductionBeforeTaxPayrollCategory _SuperannuationDeductionBeforeTaxPayrollCategory;
		[NonSerialized]
		public static int PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine_TypeId = 10;

		public PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine()
			: base()
		{
			_SuperannuationDeductionBeforeTaxPayrollCategory = null;
			_Type = 10;		}
		/// <summary>
		/// Both loaders may be null when the parameterless constructor is used. The ?. calls in the
		/// getter then do nothing.
		/// </summary>
		public PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
			: this()
		{

_LazyLoader = lazyLoader;

_LoadInvoker = loadInvoker;		}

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
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PSuperannuationDeductionBeforeTaxPayrollCategory SuperannuationDeductionBeforeTaxPayrollCategory
		{
			get
			{
				// The lazy loader runs first so the field can be filled. The load invoker is then
				// called with whatever the field holds, possibly null, before it is returned.
				_LazyLoader?.Load(this, nameof(SuperannuationDeductionBeforeTaxPayrollCategory));
				_LoadInvoker?.Invoke(_SuperannuationDeductionBeforeTaxPayrollCategory);
				return _SuperannuationDeductionBeforeTaxPayrollCategory;
			}
			set
			{
				var x = _SuperannuationDeductionBeforeTaxPayrollCategory;
				if (x != value)
				{
					SendPropertyChanging();
					if (x != null)
					{
						// The field is nulled before Remove runs, so this line no longer points at
						// the old category while that category's collection is updated.
						_SuperannuationDeductionBeforeTaxPayrollCategory = null;
						x.EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine.Remove(this);
					}
					_SuperannuationDeductionBeforeTaxPayrollCategory = value;
					if (value != null)
					{
						value.EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine.Add(this);
						// The key comes from the category's IEntityServices.RealId rather than
						// from a property on the category type.
						_PayrollCategoryId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						_PayrollCategoryId = 0;
					}
					SendPropertyChanged("SuperannuationDeductionBeforeTaxPayrollCategory");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	}
}
