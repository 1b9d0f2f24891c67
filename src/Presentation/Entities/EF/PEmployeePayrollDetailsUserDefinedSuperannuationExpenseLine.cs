/*
 * User-defined superannuation expense line, type id 12, derived from the settable line. Setting
 * SuperannuationExpensePayrollCategory detaches this line from the previous category's
 * EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine collection and attaches it to the new
 * one. The setter also copies the new category's RealId into PayrollCategoryId, or 0 when cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine : PEmployeePayrollDetailsSettableFinancialLine
	{
		private int _PayrollCategoryId;
		private PSuperannuationExpensePayrollCategory _SuperannuationExpensePayrollCategory;
		[NonSerialized]
		public static int PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine_TypeId = 12;

		public PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine()
			: base()
		{
			_SuperannuationExpensePayrollCategory = null;
			// Overwrites the base's 17 with 12, which appears in the settable id list.
			_Type = 12;		}
		public PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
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
				// A changed id is stored between the changing and changed notifications, then
				// change detection is forced.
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
				// Loading happens on every read, before the invoker is given the current field
				// value.
				_LazyLoader?.Load(this, nameof(SuperannuationExpensePayrollCategory));
				_LoadInvoker?.Invoke(_SuperannuationExpensePayrollCategory);
				return _SuperannuationExpensePayrollCategory;
			}
			set
			{
				var x = _SuperannuationExpensePayrollCategory;
				if (x != value)
				{
					SendPropertyChanging();
					if (x != null)
					{
						// The reference is cleared before removal, so the old category's
						// collection update sees this line already unlinked.
						_SuperannuationExpensePayrollCategory = null;
						x.EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine.Remove(this);
					}
					_SuperannuationExpensePayrollCategory = value;
					if (value != null)
					{
						value.EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine.Add(this);
						// For a new category with RealId 9, PayrollCategoryId becomes 9 without
						// its own change event.
						_PayrollCategoryId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						_PayrollCategoryId = 0;
					}
					SendPropertyChanged("SuperannuationExpensePayrollCategory");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	}
}
