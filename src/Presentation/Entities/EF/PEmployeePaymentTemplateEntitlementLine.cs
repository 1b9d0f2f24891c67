/*
 * Represents a payment template line whose stored discriminator is 4. It adds a payroll category,
 * held both as an id and as an object, to the hours and dates it inherits from the hourly line.
 * Setting the category object copies its RealId into the id. Setting only the id leaves a loaded
 * category object as it was. Each change raises the changing and changed notifications and then
 * forces change detection.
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
	public class PEmployeePaymentTemplateEntitlementLine: PEmployeePaymentTemplateHourlyLine
	{
		private Int32 _PayrollCategoryId;
		private PPayrollCategory _PayrollCategory;

		public PEmployeePaymentTemplateEntitlementLine(): base()
		{
			_PayrollCategory = null;
			// This assignment runs after the base constructors, which write 10 and then 12, so the
			// line ends with 4. The Type setter rejects any other value, so the constructor chain
			// alone decides the discriminator.
			_Type = (int)4;
		}

		public PEmployeePaymentTemplateEntitlementLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateEntitlementLineEntityType.PayrollCategoryId property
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
		/// Corresponds to PEmployeePaymentTemplateEntitlementLineEntityType.PayrollCategory navigation property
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
		public static int PEmployeePaymentTemplateEntitlementLine_TypeId = 4;
	}
}
