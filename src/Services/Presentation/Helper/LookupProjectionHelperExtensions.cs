/*
 * Turns stored records from the persistence layer into the small lookup objects the presentation
 * layer uses for pick lists and references. Most methods return an expression tree rather than run
 * the mapping, so a query provider can pass it to Select and read only the mapped columns; the
 * ToLookup and ToItemLookup helpers instead map one object already in memory. Each lookup carries
 * the record's ChangeCtr alongside its Id. The only shared state is the static
 * ContributionBasisCategories list, which the payroll category projection reads.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
	using API = VALNEVIK.Huxley.Presentation.API;

	using System;
	using System.Linq;
	using System.Linq.Expressions;

	using VALNEVIK.Huxley.API.Entities;
	using VALNEVIK.Huxley.API.Entities.PayrollAU;
	using VALNEVIK.Huxley.API.Entities.TimeBilling;
	using VALNEVIK.Huxley.API.Enums.Payroll;
	using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
	using VALNEVIK.Huxley.Presentation.Entities.EF;
	using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
	using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups;

	using ItemActivityLookup = VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups.ItemActivityLookup;

	/// <summary>
	/// Each expression-returning method builds a new expression tree per call, so callers can cache
	/// the result or build it fresh; no method here holds state between calls.
	/// </summary>
	internal static class LookupProjectionHelperExtensions
	{
		public static Expression<Func<PCategory, ICategoryLookup>> PCategoryToLookup()
		{
			// The stored flag is inverted: a row with IsInactive false becomes IsActive true, and
			// one with IsInactive true becomes IsActive false.
			return value => new CategoryLookup
			{
				Id = value.RecordID,
				Identifier = value.CategoryNumber,
				IsActive = value.IsInactive == false,
				Name = value.CategoryName,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PTaxCode, ITaxCodeLookup>> PTaxCodeToLookup()
		{
			// The tax code type is passed through as its raw stored value, with no enum
			// conversion, so it keeps whatever value the row holds.
			return value => new TaxCodeLookup
			{
				Id = value.RecordID,
				Code = value.Code,
				Description = value.Description,
				Rate = value.Rate,
				TaxCodeTypeSqlValue = value.TaxCodeType,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PJob, IJobLookup>> PJobToLookup()
		{
			// Visibility comes from the job's IsActive column, while IsHeader is copied unchanged.
			return value => new JobLookup
			{
				Id = value.RecordID,
				Identifier = value.Identifier,
				IsHeader = value.IsHeader,
				IsVisible = value.IsActive,
				Name = value.Name,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PShippingMethod, IShippingMethodLookup>> PShippingMethodToLookup()
		{
			return value => new ShippingMethodLookup
			{
				Id = value.RecordID,
				Description = value.Description,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PReferralSource, IReferralSourceLookup>> PReferralSourceToLookup()
		{
			return value => new ReferralSourceLookup
			{
				Id = value.RecordID,
				Description = value.Description,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PComment, ICommentLookup>> PCommentToLookup()
		{
			return value => new CommentLookup
			{
				Id = value.RecordID,
				Description = value.Description,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PPaymentMethod, IPaymentMethodLookup>> PPaymentMethodToLookup()
		{
			// MethodType is cast straight to PaymentType with no range check, so a stored number
			// with no matching member gives an unnamed enum value instead of an error.
			return value => new PaymentMethodLookup
			{
				Id = value.RecordID,
				Description = value.Description,
				Type = (PaymentType)value.MethodType,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PTaxTable, ITaxTableLookup>> PTaxTableToLookup()
		{
			return value => new TaxTableLookup
			{
				Id = value.RecordID,
				Description = value.Description,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PEmploymentClassification, IEmploymentClassificationLookup>> PEmploymentClassificationToLookup()
		{
			return value => new EmploymentClassificationLookup
			{
				Id = value.RecordID,
				Description = value.Description,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PSuperannuationFund, ISuperannuationFundLookup>> PSuperannuationFundToLookup()
		{
			return value => new SuperannuationFundLookup
			{
				Id = value.RecordID,
				Description = value.Description,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PFPayrollCategory, IPayrollCategoriesLookup>> PFPayrollCategoryToLookup()
		{
			// Two fields depend on the row's Type. A row whose Type equals the wages type ID gets
			// its WageType and every other row gets null. ContributionBasis is kept only when Type
			// is in ContributionBasisCategories, so a wages row gets a WageType but a null basis,
			// while a superannuation expense row gets a basis but a null WageType.
			return value => new PayrollCategoriesLookup
			{
				Id = value.RecordID,
				Description = value.Description,
				Type = (PayrollCategoryType)value.Type,
				WageType =
					value.Type == PWagesPayrollCategory.PWagesPayrollCategory_TypeId ? (WagePayrollCategoryType?)value.WageType : null,
				ContributionBasis = ContributionBasisCategories.Contains(value.Type) ? value.ContributionBasis : null,
				ChangeCtr = value.ChangeCtr
			};
		}

		/// <summary>
		/// Only these three superannuation type IDs carry a ContributionBasis; every other payroll
		/// category type leaves it null in PFPayrollCategoryToLookup. Because this list is read
		/// through Contains inside an expression, the LINQ provider sees it as a constant list, and
		/// a type added here will change which rows return a basis.
		/// </summary>
		private static System.Collections.Generic.List<int> ContributionBasisCategories = new System.Collections.Generic.List<int>
			{
				PSuperannuationDeductionBeforeTaxPayrollCategory.PSuperannuationDeductionBeforeTaxPayrollCategory_TypeId,
				PSuperannuationDeductionAfterTaxPayrollCategory.PSuperannuationDeductionAfterTaxPayrollCategory_TypeId,
				PSuperannuationExpensePayrollCategory.PSuperannuationExpensePayrollCategory_TypeId
			};

		/// <summary>
		/// This is the in-memory counterpart for a wages category. It fixes Type to Wages and
		/// ContributionBasis to null, which gives the same result the expression projection yields
		/// for a wages row.
		/// </summary>
		public static PayrollCategoriesLookup ToLookup(this PWagesPayrollCategory value)
		{
			return new PayrollCategoriesLookup
			{
				Id = value.RecordID,
				Description = value.Description,
				Type = PayrollCategoryType.Wages,
				WageType = (WagePayrollCategoryType?)value.WageType,
				ContributionBasis = null,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PLocation, ILocationLookup>> PLocationToLookup()
		{
			return value => new LocationLookup
			{
				Id = value.RecordID,
				Identifier = value.Identifier,
				Name = value.Name,
				IsVisible = value.IsVisible,
				CanSell = value.CanSell,
				IsPrimary = value.IsPrimary,
				ChangeCtr = value.ChangeCtr
			};
		}

		/// <summary>
		/// This runs on a loaded object, not inside a query. The currency's Name becomes
		/// Description, and both exchange rates are copied as stored.
		/// </summary>
		public static CurrencyLookup ToLookup(this PCurrency value)
		{
			return new CurrencyLookup
			{
				Id = value.RecordID,
				Code = value.Code,
				Description = value.Name,
				ChangeCtr = value.ChangeCtr,
				ManualExchangeRate = value.ManualExchangeRate,
				RetrievedExchangeRate = value.RetrievedExchangeRate
			};
		}

		/// <summary>
		/// The company's own currency format becomes a currency lookup with no record behind it. Id
		/// is 0 and both exchange rates are 1, so converting through this lookup leaves amounts
		/// unchanged.
		/// </summary>
		public static CurrencyLookup ToLookup(this PCompanySettings value)
		{
			return new CurrencyLookup
			{
				Id = 0,
				Code = value.CurrencyFormatCode,
				Description = value.CurrencyFormatName,
				ChangeCtr = value.ChangeCtr,
				ManualExchangeRate = 1,
				RetrievedExchangeRate = 1
			};
		}

		public static CustomListLookup ToLookup(this PCustomList value)
		{
			return new CustomListLookup
			{
				Id = value.RecordID,
				ChangeCtr = value.ChangeCtr,
				ListType = value.ListType,
				ListIndex = value.ListIndex,
				ListName = value.ListName,
			};
		}

		public static CustomFieldLookup ToLookup(this PCustomField value)
		{
			return new CustomFieldLookup
			{
				Id = value.RecordID,
				ChangeCtr = value.ChangeCtr,
				FieldType = value.FieldType,
				FieldIndex = value.FieldIndex,
				FieldName = value.FieldName
			};
		}

		public static Expression<Func<PCustomListValue, ICustomListValueLookup>> PCustomListValueToLookup()
		{
			// ListIndex and ListType are read through the CustomList navigation property. A query
			// provider can resolve this inside the query, but if the expression is compiled and
			// run on objects, each value needs CustomList set or the read throws.
			return value => new CustomListValueLookup
			{
				Id = value.RecordID,
				CustomListID = value.CustomListRecordId,
				Value = value.Value,
				ListIndex = value.CustomList.ListIndex,
				ListType = value.CustomList.ListType,
				ChangeCtr = value.ChangeCtr
			};
		}

		/// <summary>
		/// Each optional sub-record works as a flag: a null soldItem, purchasedItem or
		/// inventoriedItem sets IsSold, IsPurchased or IsInventoried to false. When inventoriedItem
		/// is null, OnHand is 0 and both default location IDs are null. For example, an item passed
		/// with only soldItem gives IsSold true, OnHand 0 and no locations. Only item is read
		/// without a null check.
		/// </summary>
		public static ItemLookup ToItemLookup(
			PItem item,
			PSoldItem soldItem,
			PPurchasedItem purchasedItem,
			PInventoriedItem inventoriedItem)
		{
			return new ItemLookup
			{
				Id = item.RecordID,
				ItemNumber = item.ItemNumber,
				ItemName = item.ItemName,
				ItemDescription = item.ItemDescription,
				IsInactive = item.IsInactive,
				IsPurchased = purchasedItem != null,
				IsSold = soldItem != null,
				IsInventoried = inventoriedItem != null,
				OnHand = inventoriedItem == null ? 0 : (double)inventoriedItem.QuantityOnHandForPurchases,
				AssetAccountId = item.AssetAccountId,
				ExpenseAccountId = item.ExpenseAccountId,
				CostOfSalesAccountId = item.CostOfSalesAccountId,
				IncomeAccountId = item.IncomeAccountId,
				UseDescription = item.UseItemDescriptionOnSalesPurchases,
				DefaultReceiveLocationId = inventoriedItem?.DefaultReceiveLocationId,
				DefaultSellLocationId = inventoriedItem?.DefaultSellLocationId,
				ChangeCtr = item.ChangeCtr
			};
		}

		public static Expression<Func<PPriceLevel, IPriceLevelLookup>> PPriceLevelToLookup()
		{
			return value => new PriceLevelLookup
			{
				Id = value.RecordID,
				Name = value.Name,
				Index = value.LevelIndex,
				IsSystem = value.IsSystem,
				ChangeCtr = value.ChangeCtr
			};
		}

		public static Expression<Func<PActivity, IActivityLookup>> PActivityToLookup()
		{
			// An activity with no stored UnitType is treated as Hours. Any other value is cast to
			// ActivityUnit without a range check.
			return value => new ActivityLookup
			{
				Id = value.RecordID,
				Identifier = value.Identifier,
				IsActive = value.IsVisible,
				Name = value.Name,
				Chargeable = value.Chargeable,
				ChangeCtr = value.ChangeCtr,
				IsHourly = value.UnitType == null 
				? ActivityUnit.Hours
				: (ActivityUnit)value.UnitType ,
			};
		}

		public static Expression<Func<PActivity, IItemActivityLookup>> PActivityToItemActivityLookup()
		{
			// An activity shown in an item-style list is always marked as a time billing sale.
			// OnHand is null rather than 0, because the projection gives activities no stock
			// quantity.
			return activity => new ItemActivityLookup
			{
				Id = activity.RecordID,
				Identifier = activity.Identifier,
				IsActive = activity.IsVisible,
				Name = activity.Name,
				TimeBillingType = API.TimeBillingSaleType.TimeBilling,
				OnHand = null,
				Chargeable = activity.Chargeable,
				ChangeCtr = activity.ChangeCtr
			};
		}

		public static Expression<Func<PUser, IUserLookup>> PUserToLookup()
		{
			// Only the ID, user name and change counter are projected, so no other user column is
			// read by a query that uses this expression.
			return value => new UserLookup
			{
				Id = value.RecordID,
				UserName = value.UserName,
				ChangeCtr = value.ChangeCtr
			};
		}
	}
}
