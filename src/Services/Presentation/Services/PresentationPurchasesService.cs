/*
 * Exposes one company file's purchase presentation queries as a service, forwarding each call to a
 * PresentationPurchasesRepository built from that file and returning its result unchanged. The
 * service holds no state beyond the company file and the repository. It adds no caching or
 * validation, and the only values it supplies itself are the flags in the discount overloads.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;

	using VALNEVIK.Huxley.API.Configuration;
	using VALNEVIK.Huxley.API.Core;
	using VALNEVIK.Huxley.API.Services.Core;
	using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
	using VALNEVIK.Huxley.Presentation.API;
	using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
	using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
	using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;
	using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
	using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice;
	using VALNEVIK.Huxley.ServiceModel;

	/// <summary>
	/// Defines the <see cref="PresentationPurchasesService" />
	/// </summary>
	[RegisterProfiledType(typeof(IPresentationPurchasesService), ProductCode.Any, ComplianceRegion.Any)]
	[EndpointContract(typeof(IPresentationPurchasesService))]
	public class PresentationPurchasesService : IPresentationPurchasesService
	{
		/// <summary>
		/// The _presentationPurchasesRepository
		/// </summary>
		private readonly PresentationPurchasesRepository _presentationPurchasesRepository;

		/// <summary>
		/// Initializes a new instance of the <see cref="PresentationPurchasesService"/> class.
		/// </summary>
		/// <param name="companyFile">The Company File.</param>
		public PresentationPurchasesService(ICompanyFile companyFile)
		{
			// The company file must be stored before the repository is created, because the
			// repository receives it through this.CompanyFile; reversing these two lines would
			// hand the repository null.
			this.CompanyFile = companyFile;
			this._presentationPurchasesRepository = new PresentationPurchasesRepository(this.CompanyFile);
		}

		/// <summary>
		/// Read through CompanyFile on each access, so it always matches the application that file
		/// currently reports.
		/// </summary>
		public IApplication Application
		{
			get
			{
				return this.CompanyFile.Application;
			}
		}

		/// <summary>
		/// Assigned once in the constructor; the private setter stops callers from replacing the
		/// file while the repository keeps using the one it was built with.
		/// </summary>
		public ICompanyFile CompanyFile { get; private set; }

		/// <summary>
		/// Card, date bounds and status are passed on exactly as given, so a null card or date is
		/// interpreted by the repository, not here.
		/// </summary>
		public IEnumerable<IPurchaseRegisterSummary> GetPurchaseInvoiceSummary(int? cardId, DateTime? from, DateTime? to, InvoiceStatus status)
		{
			return this._presentationPurchasesRepository.GetPurchaseInvoiceSummary(cardId, from, to, status);
		}

		public IEnumerable<IPurchaseRegisterSummary> GetPurchaseOrderSummary(int? cardId, DateTime? from, DateTime? to)
		{
			return this._presentationPurchasesRepository.GetPurchaseOrderSummary(cardId, from, to);
		}

		public IEnumerable<IPurchaseRegisterSummary> GetPurchaseQuoteSummary(int? cardId, DateTime? from, DateTime? to)
		{
			return this._presentationPurchasesRepository.GetPurchaseQuoteSummary(cardId, from, to);
		}

		public IEnumerable<IPurchaseRegisterSummary> GetPurchaseOrderAndQuoteSummary(int? cardId, DateTime? from, DateTime? to)
		{
			return this._presentationPurchasesRepository.GetPurchaseOrderAndQuoteSummary(cardId, from, to);
		}

		/// <summary>
		/// Takes only a card id, with no date range, unlike the summary calls above.
		/// </summary>
		public IEnumerable<IPurchaseRegisterSummary> GetPurchaseReturnsSummary(int? cardId)
		{
			return this._presentationPurchasesRepository.GetPurchaseReturnsSummary(cardId);
		}

		/// <summary>
		/// This call and GetAmountDue each return one plain decimal for a card, computed entirely
		/// in the repository.
		/// </summary>
		public decimal GetOutStandingAmount(int? cardId)
		{
			return this._presentationPurchasesRepository.GetOutStandingAmount(cardId);
		}

		public decimal GetAmountDue(int? cardId)
		{
			return this._presentationPurchasesRepository.GetAmountDue(cardId);
		}

		/// <summary>
		/// includeClosedLines is forwarded unchanged, so whether closed lines appear depends only
		/// on the caller.
		/// </summary>
		public IEnumerable<IBaseBusinessEventSummary> GetEventSummariesForPurchases(int? cardId, bool includeClosedLines)
		{
			return this._presentationPurchasesRepository.GetEventSummariesForPurchases(cardId, includeClosedLines);
		}

		public decimal? GetDiscountOrderTotal(int purchaseOrderId)
		{
			return this._presentationPurchasesRepository.GetDiscountOrderTotal(purchaseOrderId);
		}

		public IOrderTotalPaymentAndGainLoss GetTotalPaymentTowardsOrderInLocalWithOptionalMigratedGainLoss(int purchaseOrderId)
		{
			return this._presentationPurchasesRepository.GetTotalPaymentTowardsOrderInLocalWithOptionalMigratedGainLoss(purchaseOrderId);
		}

		public IPurchaseDiscountSummary GetPurchaseEventDiscountById(int id)
		{
			return this._presentationPurchasesRepository.GetPurchaseEventDiscountById(id);
		}

		public IEnumerable<IPurchaseDiscountSummary> GetPurchaseEventDiscountByIds(IEnumerable<int?> ids)
		{
			return this._presentationPurchasesRepository.GetPurchaseEventDiscountByIds(ids);
		}

		public IPurchaseDiscountSummary GetPurchaseOrderDiscountById(int id)
		{
			return this._presentationPurchasesRepository.GetPurchaseOrderDiscountById(id);
		}

		public IEnumerable<IPurchaseDiscountSummary> GetPurchaseOrderDiscountByIds(IEnumerable<int?> ids)
		{
			return this._presentationPurchasesRepository.GetPurchaseOrderDiscountByIds(ids);
		}

		/// <summary>
		/// Always passes true as the second repository argument, even when categoryId is left at
		/// its null default.
		/// </summary>
		public IEnumerable<IPurchaseDiscountSummary> GetPurchaseOpenDiscountEvents(int cardID, int? categoryId = null)
		{
			return this._presentationPurchasesRepository.GetPurchaseOpenDiscountEvents(cardID, true, categoryId);
		}

		/// <summary>
		/// Passes true with the caller's category id, while the one-argument overload below passes
		/// false and null; the closed-discount pair follows the same pattern.
		/// </summary>
		public IEnumerable<IPurchaseDiscountSummary> GetPurchaseOpenDiscount(int cardID, int? categoryId)
		{
			return this._presentationPurchasesRepository.GetPurchaseOpenDiscount(cardID, true, categoryId);
		}

		/// <summary>
		/// Passes false with a null category, so no category value reaches the repository.
		/// </summary>
		public IEnumerable<IPurchaseDiscountSummary> GetPurchaseOpenDiscount(int cardID)
		{
			return this._presentationPurchasesRepository.GetPurchaseOpenDiscount(cardID, false, null);
		}

		public IEnumerable<IPurchaseDiscountSummary> GetPurchaseClosedDiscount(int cardID, int? categoryId)
		{
			return this._presentationPurchasesRepository.GetPurchaseClosedDiscount(cardID, true, categoryId);
		}

		public IEnumerable<IPurchaseDiscountSummary> GetPurchaseClosedDiscount(int cardID)
		{
			return this._presentationPurchasesRepository.GetPurchaseClosedDiscount(cardID, false, null);
		}

		/// <summary>
		/// These four totals take id lists and return nullable decimals; local and foreign amounts
		/// come from separate calls, each a separate repository query.
		/// </summary>
		public decimal? GetPurchaseEventDiscountAmount(IEnumerable<int> purchaseEventIds)
		{
			return this._presentationPurchasesRepository.GetPurchaseEventDiscountAmount(purchaseEventIds);
		}

		public decimal? GetPurchaseEventDiscountAmountForeign(IEnumerable<int> purchaseEventIds)
		{
			return this._presentationPurchasesRepository.GetPurchaseEventDiscountAmountForeign(purchaseEventIds);
		}

		public decimal? GetPurchaseOrderDiscountAmount(IEnumerable<int> purchaseOrderIds)
		{
			return this._presentationPurchasesRepository.GetPurchaseOrderDiscountAmount(purchaseOrderIds);
		}

		public decimal? GetPurchaseOrderDiscountAmountForeign(IEnumerable<int> purchaseOrderIds)
		{
			return this._presentationPurchasesRepository.GetPurchaseOrderDiscountAmountForeign(purchaseOrderIds);
		}

		/// <summary>
		/// The laser cheque and form calls pass the filter parameters object through untouched, so
		/// date ranges, record limits and sorting are all applied in the repository.
		/// </summary>
		public IEnumerable<IFrmLaserCheque> GetLaserChequeDetails(IFormFilterParameters parameters)
		{
			return this._presentationPurchasesRepository.GetLaserChequeDetails(parameters);
		}

		public IEnumerable<IFrmLaserChequeRegular> GetLaserChequeRegularDetails(IFormFilterParameters parameters)
		{
			return this._presentationPurchasesRepository.GetLaserChequeRegularDetails(parameters);
		}

		public IEnumerable<IFrmLaserChequePayable> GetLaserChequePayableDetails(IFormFilterParameters parameters)
		{
			return this._presentationPurchasesRepository.GetLaserChequePayableDetails(parameters);
		}

		public IEnumerable<IFrmLaserChequeRefund> GetLaserChequeRefundDetails(IFormFilterParameters parameters)
		{
			return this._presentationPurchasesRepository.GetLaserChequeRefundDetails(parameters);
		}

		/// <summary>
		/// Takes a single id and returns one cheque record rather than a list.
		/// </summary>
		public IFrmLaserChequePayCheque GetLaserChequePayChequeDetails(int Id)
		{
			return this._presentationPurchasesRepository.GetLaserChequePayChequeDetails(Id);
		}

		/// <summary>
		/// Spend-money and pay-bill remittance advice come from separate calls, so a caller that
		/// needs both kinds must combine the two lists.
		/// </summary>
		public IEnumerable<IFrmRemittanceAdviceSummary> GetRemittanceAdviceSpendMoney(IFormFilterParameters parameters)
		{
			return this._presentationPurchasesRepository.GetRemittanceAdviceSpendMoney(parameters);
		}

		/// <summary>
		/// Each returned summary carries its own paid-bill lines together with their discounts.
		/// </summary>
		public IEnumerable<IFrmRemittanceAdviceSummary> GetRemittanceAdvicePayBills(IFormFilterParameters parameters)
		{
			return this._presentationPurchasesRepository.GetRemittanceAdvicePayBills(parameters);
		}

		public IEnumerable<IFrmServicePurchaseOrder> GetServicePurchaseOrder(IFormFilterParameters parameters)
		{
			return this._presentationPurchasesRepository.GetServicePurchaseOrder(parameters);
		}

		public IEnumerable<IFrmProfessionalPurchaseOrder> GetProfessionalPurchaseOrder(IFormFilterParameters parameters)
		{
			return this._presentationPurchasesRepository.GetProfessionalPurchaseOrder(parameters);
		}

		/// <summary>
		/// Returns item purchase orders only; the service and professional layouts come from the
		/// two calls above.
		/// </summary>
		public IEnumerable<IFrmItemPurchaseOrder> GetItemPurchaseOrder(IFormFilterParameters parameters)
		{
			return this._presentationPurchasesRepository.GetItemPurchaseOrder(parameters);
		}

		/// <summary>
		/// Item, location and quantity are forwarded as given, without range checks.
		/// </summary>
		public IBuildOrBuySummary GetBuildOrBuySummary(int itemId, int locationId, decimal quantity)
		{
			return this._presentationPurchasesRepository.GetBuildOrBuySummary(itemId, locationId, quantity);
		}
	}
}
