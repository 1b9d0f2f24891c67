using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.DataAccessLayer.LLBLGen.Repositories;
using VALNEVIK.Huxley.Services.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.ServiceModel;

using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	/// <summary>
	///   Service for the PresentationFindTransaction.
	/// </summary>
	[RegisterProfiledType(typeof(IPresentationFindTransactionService))]
	[EndpointContract(typeof(IPresentationFindTransactionService))]
	public class PresentationFindTransactionService : Service, IPresentationFindTransactionService
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="PresentationFindTransactionService" /> class.
		/// </summary>
		/// <param name="companyFile"> A reference to the company file.</param>
		public PresentationFindTransactionService(Huxley.API.Core.ICompanyFile companyFile)
			: base(companyFile)
		{
		}

		#endregion

		/// <summary>
		/// Find transactions by card.
		/// </summary>
		/// <param name="cardId"> Card id.</param>
		/// <param name="dateFrom"> Start date.</param>
		/// <param name="dateTo"> End date.</param>
		/// <param name="sourceJournalType"> Source journal type.</param>
		/// <param name="eventIdFrom"> Event Id from.</param>
		/// <param name="eventIdTo"> Event Id to.</param>
		/// <param name="amountFrom"> Amount from.</param>
		/// <param name="amountTo"> Amount to.</param>
		/// <param name="memo"> Memo.</param>
		/// <param name="period13Options"> Period options.</param>
		/// <returns>
		/// The list of transactions.
		/// </returns>
		public IEnumerable<VALNEVIK.Huxley.Presentation.API.PresentationEntities.IFindTransactionDebitCredit> FindTransactionsByCard(
			int? cardId, DateTime? dateFrom, DateTime? dateTo, Huxley.API.SourceJournalType? sourceJournalType,
			string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo,
			Huxley.API.Enums.Period13Options period13Options)
		{
			// The adapter context is disposed when this block exits, so whatever is returned must
			// not depend on it afterwards.
			using (IAdapterContext adapterContext = AdapterContextFactory.CreateAdapterContext(this.CompanyFile.Connection))
			{
				// The event id range is passed through to the repository, which uses it with the
				// other filters; it does not go through the where-clause builders shown above.
				return PresentationFindTransactionRepository.FindTransactionsByCard(
					adapterContext, cardId, dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo,
					amountFrom, amountTo, memo, period13Options);
			}
		}
	}
}
