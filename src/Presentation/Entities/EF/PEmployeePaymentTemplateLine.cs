/*
 * Represents the payment template line with discriminator 1: a financial line, with amount,
 * account and job allocations, plus a payroll category held both as an id and as an object.
 * Setting the category object copies its RealId into the id, or 0 when the category is cleared,
 * and touches no collection on the category. Setting only the id leaves any loaded category object
 * as it was.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePaymentTemplateLine: PEmployeePaymentTemplateFinancialLine
	{
		private Int32 _PayrollCategoryId;
		private PPayrollCategory _PayrollCategory;

		public PEmployeePaymentTemplateLine(): base()
		{
			_PayrollCategory = null;
			// This is the last write in the constructor chain, after 10 and then 11. The Type
			// setter refuses any later change.
			_Type = (int)1;
		}

		public PEmployeePaymentTemplateLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateLineEntityType.PayrollCategoryId property
		/// </summary>
		[Mapped]
		[Column("PayrollCategoryId")]
		public Int32 PayrollCategoryId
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
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateLineEntityType.PayrollCategory navigation property
		/// </summary>
		[Mapped]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, nameof (PayrollCategory));
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				if (_PayrollCategory != value)
				{
					SendPropertyChanging();
					_PayrollCategory = value;
					SendPropertyChanged("PayrollCategory");
				
					if (value != null)
						_PayrollCategoryId = ((IEntityServices)value).RealId;
					else
						_PayrollCategoryId = 0;
				
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[NonSerialized]
		public static int PEmployeePaymentTemplateLine_TypeId = 1;
	}
}
