/*
 * Payroll line bound to one superannuation expense category, with type id 9. Assigning the
 * category moves this line between the categories' EmployeePayrollDetailsSuperannuationExpenseLine
 * collections and copies the new category's RealId into PayrollCategoryId. Writing
 * PayrollCategoryId directly only changes the key column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePayrollDetailsSuperannuationExpenseLine : PEmployeePayrollDetailsFinancialLine
	{
		private int _PayrollCategoryId;
		private PSuperannuationExpensePayrollCategory _SuperannuationExpensePayrollCategory;
		[NonSerialized]
		public static int PEmployeePayrollDetailsSuperannuationExpenseLine_TypeId = 9;

		public PEmployeePayrollDetailsSuperannuationExpenseLine()
			: base()
		{
			_SuperannuationExpensePayrollCategory = null;
			_Type = 9;		}
		public PEmployeePayrollDetailsSuperannuationExpenseLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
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
				// SendPropertyChanging fires before the field changes and SendPropertyChanged
				// after it. ForceDetectChanges is called last, once the new value is in place.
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
		public PSuperannuationExpensePayrollCategory SuperannuationExpensePayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, nameof(SuperannuationExpensePayrollCategory));
				_LoadInvoker?.Invoke(_SuperannuationExpensePayrollCategory);
				return _SuperannuationExpensePayrollCategory;
			}
			set
			{
				// The old category is captured before any change, so it can be detached after the
				// field is cleared.
				var x = _SuperannuationExpensePayrollCategory;
				if (x != value)
				{
					SendPropertyChanging();
					if (x != null)
					{
						_SuperannuationExpensePayrollCategory = null;
						x.EmployeePayrollDetailsSuperannuationExpenseLine.Remove(this);
					}
					_SuperannuationExpensePayrollCategory = value;
					if (value != null)
					{
						value.EmployeePayrollDetailsSuperannuationExpenseLine.Add(this);
						_PayrollCategoryId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						// With no category the key falls back to 0, not to the previous id.
						_PayrollCategoryId = 0;
					}
					SendPropertyChanged("SuperannuationExpensePayrollCategory");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	}
}
