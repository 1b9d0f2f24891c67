/*
 * User-defined after-tax superannuation deduction line, type id 14, built on the settable line.
 * Like the non-user-defined after-tax line, it stores the category key in PayrollCategoryId. It
 * uses its own back-collection,
 * EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine, on the category, which the
 * navigation setter keeps in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine : PEmployeePayrollDetailsSettableFinancialLine
	{
		private int _PayrollCategoryId;
		private PSuperannuationDeductionAfterTaxPayrollCategory _SuperannuationDeductionAfterTaxPayrollCategory;
		[NonSerialized]
		public static int PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine_TypeId = 14;

		public PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine()
			: base()
		{
			_SuperannuationDeductionAfterTaxPayrollCategory = null;
			// Replaces the base's 17 with 14, which is in the base's settable id list.
			_Type = 14;		}
		public PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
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
				// Direct key writes only notify for PayrollCategoryId; the category reference
				// stays as it was.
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
		public PSuperannuationDeductionAfterTaxPayrollCategory SuperannuationDeductionAfterTaxPayrollCategory
		{
			get
			{
				// The loader may fill the field, and the invoker then receives that current value,
				// which can be null.
				_LazyLoader?.Load(this, nameof(SuperannuationDeductionAfterTaxPayrollCategory));
				_LoadInvoker?.Invoke(_SuperannuationDeductionAfterTaxPayrollCategory);
				return _SuperannuationDeductionAfterTaxPayrollCategory;
			}
			set
			{
				var x = _SuperannuationDeductionAfterTaxPayrollCategory;
				if (x != value)
				{
					SendPropertyChanging();
					if (x != null)
					{
						// Clearing the field first means this line already reports no category
						// while the old category's collection drops it.
						_SuperannuationDeductionAfterTaxPayrollCategory = null;
						x.EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine.Remove(this);
					}
					_SuperannuationDeductionAfterTaxPayrollCategory = value;
					if (value != null)
					{
						value.EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine.Add(this);
						// Moving from a category with RealId 3 to one with RealId 8 leaves
						// PayrollCategoryId at 8. Only the navigation property's change event is
						// raised for it.
						_PayrollCategoryId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						_PayrollCategoryId = 0;
					}
					SendPropertyChanged("SuperannuationDeductionAfterTaxPayrollCategory");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	}
}
