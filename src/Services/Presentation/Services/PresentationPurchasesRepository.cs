/*
 * Computes purchase summary figures for one company file. Each public method opens its own
 * presentation context, runs card-filtered queries, and disposes the context before returning.
 * Amounts are summed in memory. Summary lists are sorted by Id and copied with ToList inside the
 * using block, so callers never enumerate against a disposed context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Core.Enums;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using static VALNEVIK.Huxley.Presentation.Core.DataContextFactory;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	public partial class PresentationPurchasesRepository
	{
		private readonly int[] _transactionComponentTypes = {2, 3, 4};

		internal PresentationPurchasesRepository(ICompanyFile companyFile)
		{
			CompanyFile = companyFile;
		}

		private ICompanyFile CompanyFile { get; }

		/// <summary>
		/// Returns a new context on each call, and the caller owns its disposal, which is why every
		/// public method wraps it in a using block.
		/// </summary>
		private IEFPresentationContext CreateEfDataContext()
		{
			return GetEFContext(CompanyFile);
		}

		private IEFFlatPresentationContext CreateEfFlatDataContext()
		{
			return GetEFFlatContext(CompanyFile);
		}

		#region PurchaseRegister summary

		public decimal GetOutStandingAmount(int? cardId)
		{
			using (
				IEFPresentationContext dataContext = CreateEfDataContext())
			{
				// The returns total is negated, so returns come back as a negative figure, and an
				// empty query gives 0.
				decimal preRegAmount = -GetPuchaseReturnsAmountQuery(dataContext, cardId).Sum();

				return preRegAmount;
			}
		}

		public decimal GetAmountDue(int? cardId)
		{
			using (
				IEFPresentationContext dataContext = CreateEfDataContext())
			{
				decimal eventEntityAmount = GetPurchaseEventAmountDue(dataContext, cardId).Sum();

				decimal orderAmount = GetPurchaseOrderAmount(dataContext, cardId).Sum();

				// Amount due adds event amounts due to what is still unallocated on open orders.
				return eventEntityAmount + orderAmount;
			}
		}

		private static IEnumerable<decimal> GetPurchaseOrderAmount(IEFPresentationContext dataContext,
			int? cardId)
		{
			// For example, CachedAmount 100.004 plus CachedTaxAmount 10 rounds to 110.00, and
			// subtracting AllocatedAmount 30 leaves 80.00.
			return dataContext.GetTable<PPurchaseOrder>().Where(
					purchase => purchase.CardId == cardId
					                                  && purchase.Status == PStatus.Open)
				.Select(purchase => new {purchase, purchaseAmount = Math.Round(purchase.CachedAmount + purchase.CachedTaxAmount, 2)})
				.Select(
					@t => @t.purchaseAmount - @t.purchase.AllocatedAmount)
				.ToList();
		}


		public IEnumerable<IPurchaseRegisterSummary> GetPurchaseOrderSummary(int? cardId, DateTime? fromDate,
			DateTime? toDate)
		{
			using (var dataContext = CreateEfDataContext())
			{
				return
					GetPurchaseOrderSummaryQuery(dataContext, cardId, fromDate, toDate).OrderBy(x => x.Id).ToList();
			}
		}

		#endregion

		#region Purchase Quote Summary

		public IEnumerable<IPurchaseRegisterSummary> GetPurchaseQuoteSummary(int? cardId, DateTime? fromDate,
			DateTime? toDate)
		{
			using (
				IEFPresentationContext dataContext = CreateEfDataContext())
			{
				return GetPurchaseQuoteSummaryQuery(dataContext, cardId, fromDate, toDate).OrderBy(x => x.Id).ToList();

			}
		}

		#endregion
	}
}
