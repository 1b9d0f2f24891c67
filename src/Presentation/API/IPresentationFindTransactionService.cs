/*
 * Declares one search over transactions, returning IFindTransactionDebitCredit rows. Each filter
 * except period13Options is a nullable value or a string: card, date range, journal type, event
 * identifier range, amount range and memo.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Finds the transactions of a company file.
    /// </summary>
    public interface IPresentationFindTransactionService : IService
    {
        IEnumerable<IFindTransactionDebitCredit> FindTransactionsByCard(int? cardId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options);
    }
}
