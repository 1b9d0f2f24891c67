/*
 * Payroll line bound to one tax payroll category, with type id 2. The TaxPayrollCategory setter
 * keeps the category's EmployeePayrollDetailsTaxLine collection, the reference and
 * PayrollCategoryId aligned, and raises change notifications around each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePayrollDetailsTaxLine : PEmployeePayrollDetailsFinancialLine
	{
		private int _PayrollCategoryId;
		private PTaxPayrollCategory _TaxPayrollCategory;
		[NonSerialized]
		public static int PEmployeePayrollDetailsTaxLine_TypeId = 2;

		public PEmployeePayrollDetailsTaxLine()
			: base()
		{
			_TaxPayrollCategory = null;
			_Type = 2;		}
		public PEmployeePayrollDetailsTaxLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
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
				// An unchanged id is ignored, with no events and no change detection.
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
		public PTaxPayrollCategory TaxPayrollCategory
		{
			get
			{
				// Loading runs on every get, not only on the first one.
				_LazyLoader?.Load(this, nameof(TaxPayrollCategory));
				_LoadInvoker?.Invoke(_TaxPayrollCategory);
				return _TaxPayrollCategory;
			}
			set
			{
				var x = _TaxPayrollCategory;
				if (x != value)
				{
					SendPropertyChanging();
					if (x != null)
					{
						_TaxPayrollCategory = null;
						x.EmployeePayrollDetailsTaxLine.Remove(this);
					}
					_TaxPayrollCategory = value;
					if (value != null)
					{
						value.EmployeePayrollDetailsTaxLine.Add(this);
						// For example, a category whose RealId is 5 leaves PayrollCategoryId at 5
						// right after assignment, with no separate "PayrollCategoryId" change
						// event.
						_PayrollCategoryId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						_PayrollCategoryId = 0;
					}
					SendPropertyChanged("TaxPayrollCategory");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	}
}
