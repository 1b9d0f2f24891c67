/*
 * Builds read-only summary lists of the company's payroll categories, one method per kind: wages,
 * superannuation, entitlements, deductions and expenses. Each method opens its own data context,
 * queries the category rows of its kind and projects them into summary objects. Wages,
 * superannuation and deduction summaries first read the company's STP 2 registration flag from
 * that same context. The flag decides whether each row's Stp2Category or StpCategory becomes the
 * summary's STP category.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.API.Extensions;
	using VALNEVIK.Huxley.Presentation.API;
	using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
	using VALNEVIK.Huxley.Presentation.Entities;
	using VALNEVIK.Huxley.Presentation.Entities.EF;
	using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
	using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
	using Enums = VALNEVIK.Huxley.API.Enums;
	using Payroll = VALNEVIK.Huxley.API.Enums.Payroll;

	public partial class PresentationPayrollRepository
	{
		/// <summary>
		/// Returns true if the company has been register for stp 2 register.
		/// </summary>
		private bool IsRegisterForSTP2(IEFPresentationContext context)
		{
			// The first matching row's ValueBool is nullable, and FirstOrDefault yields null when
			// no row matches.
			var value = context
				.GetTable<PCompanyPropertyBool>()
				.Where(x => x.Name == ExtensionMethods.GetEnumDescription(Enums.KnownCompanyProperty.STP2RegisterTimestamp))
				.Select(x => x.ValueBool)
				.FirstOrDefault();

			// A missing property row and a null value both count as not registered, so this
			// returns false.
			return value.GetValueOrDefault();
		}

		/// <summary>
		/// Returns true if the company has been register for stp 2 register.
		/// </summary>
		private bool IsRegisterForSTP2(IEFFlatPresentationContext context)
		{
			// The flat property table holds properties of every value type, so rows are first
			// narrowed to the boolean type id before matching the name.
			var value = context
				.GetTable<PFCompanyProperty>()
				.Where(x => x.Type == PCompanyPropertyBool.PCompanyPropertyBool_TypeId)
				.Where(x => x.Name == ExtensionMethods.GetEnumDescription(Enums.KnownCompanyProperty.STP2RegisterTimestamp))
				.Select(x => x.ValueBool)
				.FirstOrDefault();

			// As in the other overload, no row or a null value gives false.
			return value.GetValueOrDefault();
		}

		/// <summary>
		/// Only a WageType of exactly 0 maps to Gross. Any other value, including null, maps to
		/// Allowance.
		/// </summary>
		public IEnumerable<IWagesPayrollCategorySummary> GetWagesPayrollCategorySummary()
		{
			using (var context = this.CreateEFDataContext())
			{
				// Read once before the query, so every projected row uses the same STP field
				// choice.
				var stpPhase2 = this.IsRegisterForSTP2(context);

				// ToList runs the query while the context is still open. A deferred enumerable
				// would be enumerated only after the using block had disposed it.
				return context
					.GetTable<PPayrollCategoryBase>()
					.OfType<PWagesPayrollCategory>()
					.Select(payrollCategory => new WagesPayrollCategorySummary(
								payrollCategory.RecordID,
								payrollCategory.Description,
								payrollCategory.WageType.HasValue && payrollCategory.WageType.Value == 0 ? Enums.Payroll.WagePayrollCategoryType.Gross : Enums.Payroll.WagePayrollCategoryType.Allowance,
								(Enums.STPCategory)(stpPhase2 ? payrollCategory.Stp2Category : payrollCategory.StpCategory)))
					.ToList();
			}
		}

		/// <summary>
		/// Reads from the flat context, where the three superannuation kinds (expense, after-tax
		/// deduction, before-tax deduction) are picked out by type id rather than OfType.
		/// </summary>
		public IEnumerable<ISuperannuationPayrollCategorySummary> GetSuperannuationPayrollCategorySummary()
		{
			using (var context = this.CreateEFFlatDataContext())
			{
				var stpPhase2 = this.IsRegisterForSTP2(context);

				// A null ContributionBasis is passed on as 0. The row's type is passed alongside
				// it for the mapping.
				return context
					.GetTable<PFPayrollCategory>()
					.Where(payrollCategory => payrollCategory.Type == PSuperannuationExpensePayrollCategory.PSuperannuationExpensePayrollCategory_TypeId ||
											  payrollCategory.Type == PSuperannuationDeductionAfterTaxPayrollCategory.PSuperannuationDeductionAfterTaxPayrollCategory_TypeId ||
											  payrollCategory.Type == PSuperannuationDeductionBeforeTaxPayrollCategory.PSuperannuationDeductionBeforeTaxPayrollCategory_TypeId)
					.Select(payrollCategory => new SuperannuationPayrollCategorySummary(
								payrollCategory.RecordID,
								payrollCategory.Description,
								MapContributionBasisToSuperCategoryBasis(payrollCategory.Type, payrollCategory.ContributionBasis ?? 0),
								(Enums.Payroll.SuperannuationCalculationBasis)payrollCategory.CalculationBasis,
								(Enums.STPCategory)(stpPhase2 ? payrollCategory.Stp2Category : payrollCategory.StpCategory)))
					.ToList()
					.ToList();
			}
		}

		/// <summary>
		/// Entitlements need no STP category, so the registration flag is not read here. Three
		/// constructor arguments are fixed at 0.
		/// </summary>
		public IEnumerable<IEntitlementsPayrollCategorySummary> GetEntitlementsPayrollCategorySummary()
		{
			using (var context = this.CreateEFDataContext())
			{
				return context
					.GetTable<PPayrollCategoryBase>()
					.OfType<PEntitlementPayrollCategory>()
					.Select(payrollCategory => new EntitlementPayrollCategorySummary(
								payrollCategory.RecordID,
								payrollCategory.Description,
								(EntitlementPayrollCategoryType)payrollCategory.CalculationBasis,
								0,
								0,
								0,
								payrollCategory.EndYearCarryOverEntitlement))
					.ToList();
			}
		}

		/// <summary>
		/// The deduction's calculation basis is cast straight to the enum, so stored values must
		/// match its members.
		/// </summary>
		public IEnumerable<IDeductionPayrollCategorySummary> GetDeductionPayrollCategorySummary()
		{
			using (var context = this.CreateEFDataContext())
			{
				var stpPhase2 = this.IsRegisterForSTP2(context);

				return context
					.GetTable<PPayrollCategoryBase>()
					.OfType<PDeductionPayrollCategory>()
					.Select(payrollCategory => new DeductionPayrollCategorySummary(
								payrollCategory.RecordID,
								payrollCategory.Description,
								(Enums.Payroll.DeductionCalculationBasis)payrollCategory.CalculationBasis,
								(Enums.STPCategory)(stpPhase2 ? payrollCategory.Stp2Category : payrollCategory.StpCategory)))
					.ToList();
			}
		}

		/// <summary>
		/// Expense summaries carry no STP category, so this path skips the registration check.
		/// </summary>
		public IEnumerable<IExpensePayrollCategorySummary> GetExpensePayrollCategorySummary()
		{
			using (var context = this.CreateEFDataContext())
			{
				return context
					.GetTable<PPayrollCategoryBase>()
					.OfType<PExpensePayrollCategory>()
					.Select(payrollCategory => new ExpensePayrollCategorySummary(
								payrollCategory.RecordID,
								payrollCategory.Description,
								(Payroll.ExpenseCalculationBasis)payrollCategory.CalculationBasis))
					.ToList();
			}
		}
	}
}
