/*
 * Entity Framework Core entity for a payment template line of the tax kind, extending
 * PEmployeePaymentTemplateFinancialLine for its services, events and type field. It adds a payroll
 * category id and a TaxPayrollCategory navigation that, unlike the other lines, keeps no
 * back-collection on the category.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;

#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePaymentTemplateTaxLine : PEmployeePaymentTemplateFinancialLine
	{
		#region Variables

		private int _PayrollCategoryId;
		private PTaxPayrollCategory _TaxPayrollCategory;

		/// <summary>
		/// Stored into _Type by the parameterless constructor; instances get the value current at
		/// construction, 2 unless reassigned.
		/// </summary>
		[NonSerialized]
		public static int PEmployeePaymentTemplateTaxLine_TypeId = 2;
		#endregion

		#region Constructors

		public PEmployeePaymentTemplateTaxLine() 
		{
			_TaxPayrollCategory = null;
			_Type = PEmployeePaymentTemplateTaxLine_TypeId;
		}
		
		public PEmployeePaymentTemplateTaxLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
		public PTaxPayrollCategory TaxPayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, "TaxPayrollCategory");
				_LoadInvoker?.Invoke(_TaxPayrollCategory);
				return _TaxPayrollCategory;
			}
			set
			{
				// No old category is detached and no collection is updated; only the field and the
				// id change.
				if (!object.ReferenceEquals(_TaxPayrollCategory, value))
				{
					SendPropertyChanging();
					this._TaxPayrollCategory = value;
					// PropertyChanged fires before _PayrollCategoryId is updated, so a handler
					// reading PayrollCategoryId at that moment sees the old id.
					SendPropertyChanged("TaxPayrollCategory");
					if (value != null)
					{
						// The id takes the category's RealId; a null category sets it to 0.
						_PayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PayrollCategoryId = 0;
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
	}
}
