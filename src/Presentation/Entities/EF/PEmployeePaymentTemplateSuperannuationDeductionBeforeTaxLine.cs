/*
 * Entity Framework Core entity for a payment template line of the before-tax superannuation
 * deduction kind, extending PEmployeePaymentTemplateFinancialLine, which holds the shared
 * services, events and type field. It adds a payroll category id and its navigation; assignments
 * raise change events, move this line between categories' back-collections, sync the id and then
 * request change detection.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;

#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine : PEmployeePaymentTemplateFinancialLine
	{
		#region Variables

		private int _PayrollCategoryId;
		private PSuperannuationDeductionBeforeTaxPayrollCategory _PayrollCategory;

		/// <summary>
		/// Read by the parameterless constructor into _Type, so an instance keeps the value current
		/// at construction, 7 unless reassigned.
		/// </summary>
		[NonSerialized]
		public static int PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine_TypeId = 7;
		#endregion

		#region Constructors

		public PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine() 
		{
			_PayrollCategory = null;
			_Type = PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine_TypeId;
		}
		
		public PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Public Properties

		[Mapped]
		[Column("PayrollCategoryId")]
		public int PayrollCategoryId 
		{ 
			get { return _PayrollCategoryId; }
			set
			{
				// Setting the id directly does not clear or reload PayrollCategory, so the two may
				// point at different categories.
				if (_PayrollCategoryId != value) 
				{
					SendPropertyChanging();
					_PayrollCategoryId = value;
					SendPropertyChanged("PayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PSuperannuationDeductionBeforeTaxPayrollCategory PayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, "PayrollCategory");
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				var item = _PayrollCategory;
				if (!object.ReferenceEquals(item, value))
				{
					SendPropertyChanging();
					if (item != null)
					{
						// Nulling the field before Remove means code reached from the old
						// category's collection sees this line already detached.
						this._PayrollCategory = null;
						item.EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine.Remove(this);
					}
					this._PayrollCategory = value;
					if (value != null)
					{
					    value.EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine.Add(this);
						// A category with RecordID 0 gives an id of 0 here; removing the category
						// also yields 0.
						_PayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PayrollCategoryId = 0;
					}
					SendPropertyChanged("PayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		#endregion
	}
}
