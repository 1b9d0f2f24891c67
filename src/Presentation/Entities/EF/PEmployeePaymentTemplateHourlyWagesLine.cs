/*
 * Represents a payment template line with discriminator 6. Through the financial and hourly line
 * it carries hours, dates, amount and account, and it adds notes, a required payroll category and
 * an optional entitlement payroll category. Each category exists as an id and as an object.
 * Setting an object copies its RealId into the matching id, but neither setter updates a
 * collection on the category. When its category is cleared, the required id falls back to 0 and
 * the optional id to null.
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
	public class PEmployeePaymentTemplateHourlyWagesLine : PEmployeePaymentTemplateFinancialAndHourlyLine
	{
		private Int32 _PayrollCategoryId;
		private String _Notes;
		private Int32? _EntitlementPayrollCategoryId;
		private PPayrollCategory _PayrollCategory;
		private PPayrollCategory _EntitlementPayrollCategory;
				
		public PEmployeePaymentTemplateHourlyWagesLine(): base()
		{
			_PayrollCategory = null;
			_EntitlementPayrollCategory = null;
			// Replaces the 13 written by the financial and hourly constructor, which itself
			// followed 10 and 11.
			_Type = (int)6;
		}

		public PEmployeePaymentTemplateHourlyWagesLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateHourlyWagesLineEntityType.PayrollCategoryId property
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
		/// Corresponds to PEmployeePaymentTemplateHourlyWagesLineEntityType.Notes property
		/// </summary>
		[Mapped]
		[Column("Notes")]
		[StringLength(255)]
		public String Notes
		{
			get { return _Notes;}
			set
			{
				// String != compares by value, so assigning an equal string raises no
				// notification. The setter does not check the 255 length limit.
				if (_Notes != value)
				{
					SendPropertyChanging();
					_Notes = value;
					SendPropertyChanged("Notes");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateHourlyWagesLineEntityType.EntitlementPayrollCategoryId property
		/// </summary>
		[Mapped]
		[Column("EntitlementPayrollCategoryId")]
		public Int32? EntitlementPayrollCategoryId
		{
			get { return _EntitlementPayrollCategoryId; }
			set
			{
				// A nullable comparison treats null and 0 as different, so changing from 0 to null
				// counts as a change.
				if (_EntitlementPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_EntitlementPayrollCategoryId = value;
					SendPropertyChanged("EntitlementPayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateHourlyWagesLineEntityType.PayrollCategory navigation property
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

					// The id is updated after SendPropertyChanged, so a PropertyChanged handler
					// for PayrollCategory still reads the previous PayrollCategoryId.
					if (value != null)
						_PayrollCategoryId = ((IEntityServices)value).RealId;
					else
						_PayrollCategoryId = 0;
				
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateHourlyWagesLineEntityType.EntitlementPayrollCategory navigation property
		/// </summary>
		[Mapped]
		public PPayrollCategory EntitlementPayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, nameof (EntitlementPayrollCategory));
				_LoadInvoker?.Invoke(_EntitlementPayrollCategory);
				return _EntitlementPayrollCategory;
			}
			set
			{
				if (_EntitlementPayrollCategory != value)
				{
					SendPropertyChanging();
					_EntitlementPayrollCategory = value;
					SendPropertyChanged("EntitlementPayrollCategory");
				
					// Clearing the entitlement category sets its id to null, not 0, since
					// EntitlementPayrollCategoryId is nullable.
					if (value != null)
						_EntitlementPayrollCategoryId = ((IEntityServices)value).RealId;
					else
						_EntitlementPayrollCategoryId = null;
				
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[NonSerialized]
		public static int PEmployeePaymentTemplateHourlyWagesLine_TypeId = 6;
	}
}
