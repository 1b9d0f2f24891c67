/*
 * User-defined deduction line, type id 4, linked to a deduction payroll category. It derives from
 * the settable line, so construction first sets _Type to 17 there and then to 4 here. Reassigning
 * the category updates both categories' EmployeePayrollDetailsUserDefinedDeductionLine collections
 * and the PayrollCategoryId key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePayrollDetailsUserDefinedDeductionLine : PEmployeePayrollDetailsSettableFinancialLine
	{
		private int _PayrollCategoryId;
		private PDeductionPayrollCategory _DeductionPayrollCategory;
		[NonSerialized]
		public static int PEmployeePayrollDetailsUserDefinedDeductionLine_TypeId = 4;

		public PEmployeePayrollDetailsUserDefinedDeductionLine()
			: base()
		{
			_DeductionPayrollCategory = null;
			// Overwrites the 17 set by the settable base constructor; 4 is in that base's settable
			// id list.
			_Type = 4;		}
		public PEmployeePayrollDetailsUserDefinedDeductionLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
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
		public PDeductionPayrollCategory DeductionPayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, nameof(DeductionPayrollCategory));
				_LoadInvoker?.Invoke(_DeductionPayrollCategory);
				return _DeductionPayrollCategory;
			}
			set
			{
				var x = _DeductionPayrollCategory;
				// Reference inequality decides whether anything happens, so setting the category
				// that is already linked does nothing.
				if (x != value)
				{
					SendPropertyChanging();
					if (x != null)
					{
						_DeductionPayrollCategory = null;
						x.EmployeePayrollDetailsUserDefinedDeductionLine.Remove(this);
					}
					_DeductionPayrollCategory = value;
					if (value != null)
					{
						value.EmployeePayrollDetailsUserDefinedDeductionLine.Add(this);
						_PayrollCategoryId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						// Null clears the key to 0 after the old link has been removed.
						_PayrollCategoryId = 0;
					}
					SendPropertyChanged("DeductionPayrollCategory");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	}
}
