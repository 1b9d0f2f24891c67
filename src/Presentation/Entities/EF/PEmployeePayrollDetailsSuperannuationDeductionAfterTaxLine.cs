/*
 * Payroll line bound to one after-tax superannuation deduction category and tagged with type id
 * 11. PayrollCategoryId holds the category key as a plain column. The navigation property keeps
 * that key, the category's back-collection and the change notifications in step whenever the
 * category is reassigned. Loading of the category goes through the optional loaders given to the
 * second constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine : PEmployeePayrollDetailsFinancialLine
	{
		private int _PayrollCategoryId;
		private PSuperannuationDeductionAfterTaxPayrollCategory _SuperannuationDeductionAfterTaxPayrollCategory;
		[NonSerialized]
		public static int PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine_TypeId = 11;

		public PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine()
			: base()
		{
			_SuperannuationDeductionAfterTaxPayrollCategory = null;
			_Type = 11;		}
		/// <summary>
		/// Chains to the parameterless constructor first, so _Type is 11 before the loaders are
		/// stored. EF Core can supply the ILazyLoader through a constructor parameter like this
		/// one.
		/// </summary>
		public PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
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
				// Equal values return early, so reassigning the same id raises no events. Setting
				// the id alone leaves the navigation field as it was.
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
				_LazyLoader?.Load(this, nameof(SuperannuationDeductionAfterTaxPayrollCategory));
				_LoadInvoker?.Invoke(_SuperannuationDeductionAfterTaxPayrollCategory);
				return _SuperannuationDeductionAfterTaxPayrollCategory;
			}
			set
			{
				// Swapping category A for B removes this line from A's collection, adds it to B's,
				// and sets PayrollCategoryId to B's RealId. Assigning null sets the key to 0.
				var x = _SuperannuationDeductionAfterTaxPayrollCategory;
				if (x != value)
				{
					SendPropertyChanging();
					if (x != null)
					{
						_SuperannuationDeductionAfterTaxPayrollCategory = null;
						x.EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine.Remove(this);
					}
					_SuperannuationDeductionAfterTaxPayrollCategory = value;
					if (value != null)
					{
						value.EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine.Add(this);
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
