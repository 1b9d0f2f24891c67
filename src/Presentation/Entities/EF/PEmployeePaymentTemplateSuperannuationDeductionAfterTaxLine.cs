/*
 * Entity Framework Core entity for a payment template line of the after-tax superannuation
 * deduction kind, built on PEmployeePaymentTemplateFinancialLine, which supplies the services,
 * events and type field used here. It adds a payroll category id and its navigation; the setters
 * raise change events, keep the category's back-collection and the id in step, then request change
 * detection.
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
	public class PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine : PEmployeePaymentTemplateFinancialLine
	{
		#region Variables

		private int _PayrollCategoryId;
		private PSuperannuationDeductionAfterTaxPayrollCategory _PayrollCategory;

		/// <summary>
		/// The parameterless constructor copies this into _Type, so each instance carries the value
		/// current when it was built, 8 unless reassigned.
		/// </summary>
		[NonSerialized]
		public static int PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine_TypeId = 8;
		#endregion

		#region Constructors

		public PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine() 
		{
			_PayrollCategory = null;
			_Type = PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine_TypeId;
		}
		
		public PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
				// Changing the id alone leaves any loaded PayrollCategory in place, so the id and
				// the object can differ.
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
		public PSuperannuationDeductionAfterTaxPayrollCategory PayrollCategory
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
						// The old category is detached first, field nulled and this line removed
						// from its collection, before the new one is attached.
						this._PayrollCategory = null;
						item.EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine.Remove(this);
					}
					this._PayrollCategory = value;
					if (value != null)
					{
					    value.EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine.Add(this);
						// The id follows the category's RealId; clearing the category sets it to
						// 0.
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
