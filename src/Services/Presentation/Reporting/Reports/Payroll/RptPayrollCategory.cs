/*
 * A report-side payroll category that can be built from either of two entity shapes or from raw
 * values, and that exposes a sort position derived from its category type. The entity-based
 * constructors copy id, type, description and UID, and differ in where the wage type comes from.
 * The raw-value constructors differ in whether they fill the calculation basis or the category
 * type text. CategoryTypeDescription is the only publicly settable property, so it can also be
 * filled after construction.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using System;
using PPayrollCategory = VALNEVIK.Huxley.Presentation.Entities.EF.PPayrollCategory;
using PWagesPayrollCategory = VALNEVIK.Huxley.Presentation.Entities.EF.PWagesPayrollCategory;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	/// <summary>
	/// This class is used in the Government Payment Summary back-end, and only contains the PayrollCategoryType and description
	/// </summary>
	[Serializable]
	public class RptPayrollCategory : IRptPayrollCategory
	{
		#region Constructors

		private RptPayrollCategory()
		{
		}

		/// <summary>
		/// RptPayrollCategory
		/// </summary>
		/// <param name="payrollCategory"></param>
		public RptPayrollCategory(PPayrollCategory payrollCategory)
		{
			// A null entity is accepted. It yields an instance whose Id and CategoryTypeId are
			// zero and whose other properties are null.
			if (payrollCategory != null)
			{
				this.Id = payrollCategory.RecordID;
				this.CategoryTypeId = payrollCategory.Type;
				this.CategoryDescription = payrollCategory.Description;
				this.UID = payrollCategory.UID;

				// Only the wages subtype carries a wage type, so for any other category WageTypeId
				// stays null. This constructor never sets CalculationBasis or
				// CategoryTypeDescription.
				var payWagesTypeCategory = payrollCategory as PWagesPayrollCategory;
				if (payWagesTypeCategory != null)
				{
					this.WageTypeId = payWagesTypeCategory.WageType;
				}
			}
		}

		/// <summary>
		/// RptPayrollCategory
		/// </summary>
		/// <param name="payrollCategory"></param>
		/// <param name="calculationBasis"></param>
		public RptPayrollCategory(PFPayrollCategory payrollCategory, int? calculationBasis = null)
		{
			// As with the other entity constructor, a null argument leaves every property at its
			// default instead of throwing.
			if (payrollCategory != null)
			{
				this.Id = payrollCategory.RecordID;
				this.CategoryTypeId = payrollCategory.Type;
				this.CategoryDescription = payrollCategory.Description;
				this.UID = payrollCategory.UID;
				this.WageTypeId = payrollCategory.WageType;
				// calculationBasis is null when the caller omits it. Here WageTypeId is read
				// straight from the entity, with no subtype check.
				this.CalculationBasis = calculationBasis;
			}
		}

		/// <summary>
		/// RptPayrollCategory
		/// </summary>
		public RptPayrollCategory(int recordId, int categoryTypeId, string description, int? wageTypeId, int? calculationBasis, Guid? uid)
		{
			// This overload fills CalculationBasis but leaves CategoryTypeDescription null.
			this.Id = recordId;
			this.CategoryTypeId = categoryTypeId;
			this.CategoryDescription = description;
			this.CalculationBasis = calculationBasis;
			this.WageTypeId = wageTypeId;
			this.UID = uid;
		}

		/// <summary>
		/// RptPayrollCategory
		/// </summary>
		public RptPayrollCategory(int recordId, int categoryTypeId, string description, string categoryTypeDescription, int? wageTypeId, Guid? uid)
		{
			// This overload fills CategoryTypeDescription but leaves CalculationBasis null.
			this.Id = recordId;
			this.CategoryTypeId = categoryTypeId;
			this.CategoryTypeDescription = categoryTypeDescription;
			this.CategoryDescription = description;
			this.WageTypeId = wageTypeId;
			this.UID = uid;
		}

		#endregion

		#region Implementation of IRptPayrollCategory

		/// <summary>CategoryType (enum)</summary>
		public int CategoryTypeId { get; private set; }

		/// <summary>Calculation Basis</summary>
		public int? CalculationBasis { get; private set; }

		/// <summary>Unique Id</summary>
		public Guid? UID { get; private set; }

		/// <summary>CategoryType (string)</summary>
		public string CategoryTypeDescription { get; set; }

		/// <summary>Description</summary>
		public string CategoryDescription { get; private set; }

		/// <summary>DisplayIndex</summary>
		public int DisplayIndex
		{
			get
			{
				// Maps the type to a display order: Wages 1, Gross 2, Exempt 3, FBT 4,
				// Superannuation 5, Tax 6, TotalAdditionalTax 7 and Level 8. Any other type gets
				// 9, including integers outside the enum, because the cast accepts any int. For
				// example, CategoryTypeId holding the Tax value returns 6 and sorts before a Level
				// category.
				if ((PayrollCategoryType)this.CategoryTypeId == PayrollCategoryType.Wages)
				{
					return 1;
				}
				
				if ((PayrollCategoryType)this.CategoryTypeId == PayrollCategoryType.Gross)
				{
					return 2;
				}
				
				if ((PayrollCategoryType)this.CategoryTypeId == PayrollCategoryType.Exempt)
				{
					return 3;
				}

				if ((PayrollCategoryType)this.CategoryTypeId == PayrollCategoryType.FBT)
				{
					return 4;
				}
				
				if ((PayrollCategoryType)this.CategoryTypeId == PayrollCategoryType.Superannuation)
				{
					return 5;
				}

                if ((PayrollCategoryType)this.CategoryTypeId == PayrollCategoryType.Tax)
                {
                    return 6;
                }

                if ((PayrollCategoryType)this.CategoryTypeId == PayrollCategoryType.TotalAdditionalTax)
                {
                    return 7;
                }

                if ((PayrollCategoryType)this.CategoryTypeId == PayrollCategoryType.Level)
                {
                    return 8;
                }

				return 9;
			}
		}

		/// <summary>WageType</summary>
		public int? WageTypeId { get; private set; }

		#endregion

		#region Implementation of ILookupKey

		/// <summary>Record Id</summary>
		public int Id { get; private set; }

		#endregion
	}
}
