/*
 * User-defined before-tax superannuation deduction line, type id 13, derived from the settable
 * line. The category is reached through a lazily loaded navigation property. Its setter updates
 * the PayrollCategoryId key and the category's
 * EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine collection together, then
 * raises change notifications and forces change detection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine : PEmployeePayrollDetailsSettableFinancialLine
	{
		private int _PayrollCategoryId;
		private PSuperannuationDeductionBeforeTaxPayrollCategory _SuperannuationDeductionBeforeTaxPayrollCategory;
		[NonSerialized]
		public static int PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine_TypeId = 13;

		public PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine()
			: base()
		{
			_SuperannuationDeductionBeforeTaxPayrollCategory = null;
			// The settable base first sets 17; this sets 13, one of that base's settable ids.
			_Type = 13;		}
		public PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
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
				// Early return on equal ids skips notifications and change detection.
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
				_LazyLoader?.Load(this, nameof(SuperannuationDeductionBeforeTaxPayrollCategory));
				_LoadInvoker?.Invoke(_SuperannuationDeductionBeforeTaxPayrollCategory);
				return _SuperannuationDeductionBeforeTaxPayrollCategory;
			}
			set
			{
				var x = _SuperannuationDeductionBeforeTaxPayrollCategory;
				// Nothing runs when the same reference is assigned again, including null onto
				// null.
				if (x != value)
				{
					SendPropertyChanging();
					if (x != null)
					{
						_SuperannuationDeductionBeforeTaxPayrollCategory = null;
						x.EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine.Remove(this);
					}
					_SuperannuationDeductionBeforeTaxPayrollCategory = value;
					if (value != null)
					{
						value.EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine.Add(this);
						// The key is read from RealId on the category's IEntityServices.
						_PayrollCategoryId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						// Unlinking sets the key to 0.
						_PayrollCategoryId = 0;
					}
					SendPropertyChanged("SuperannuationDeductionBeforeTaxPayrollCategory");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	}
}
