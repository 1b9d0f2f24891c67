/*
 * Exports transaction journal lines and card records, each inside a ConcurrencyScopeMarshaller
 * scope. Both methods materialise their results before copying ConcurrencyResults into
 * ValidationResults. Card export loads the base cards, passes the same list through a series of
 * enrichment steps, then attaches the created-by-screen option and custom fields.
 */
#nullable enable
using VALNEVIK.Huxley.Core.ValidationFramework;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.DataAccessLayer.Common;
using VALNEVIK.Huxley.IAPI.Security;
using VALNEVIK.Huxley.Presentation;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository
    {
        #region Journals

        /// <summary>
        /// A missing DateFrom or DateTo leaves that end of the range open by using
        /// DateTime.MinValue or DateTime.MaxValue.
        /// </summary>
        public IEnumerable<TransactionJournalDetail> GetTransactionJournalData(ExportFilters filters)
        {
            using (var scope = new ConcurrencyScopeMarshaller(this.ConcurrencyProvider))
            {
                var startDate = filters.DateFrom ?? DateTime.MinValue;
                var endDate = filters.DateTo ?? DateTime.MaxValue;

                // Basic edition is true only when the first settings row exists and has
                // BasicEdition set to true; with no rows it is false.
                var isBasicEdition = this.CompanyFileContext.POSSettingsSpecs.FirstOrDefault()?.BasicEdition == true;

                // The Select is materialised here, so the query and the account formatting run
                // inside the scope and before ValidationResults is set.
                var journals = GetTransactionJournals(this.CompanyFileContext, isBasicEdition, startDate, endDate).Select(l => new TransactionJournalDetail
                {
                    EventId = l.EventDescription,
                    DateOccurred = l.DateOccurred,
                    Memo = l.Memo,
                    CategoryId = l.CategoryNumber,
                    AccountId = this.GetFormattedAccountIdentifier(this.CompanyFileContext, l.Identifier, true),
                    Amount = l.Amount,
                    IsCredit = l.IsCredit ? "Y" : "N",
                    JobId = l.JobId,
                    Description = l.JournalDescription,
                    EventRecordId = l.BusinessEventId,
                    JournalLineId = l.JournalLineId,
                    SourceJournal = l.SourceJournal,
                    CreatedByScreen = l.CreatedByScreen,
                    IsEditable = l.IsEditable,
                    CurrencyId = l.CurrencyId,
                    Rate = l.CurrencyExchangeRate,
                    Is13Period = l.Is13Period
                }).ToList();

                ValidationResults = this.ConcurrencyResults;

                return journals;
            }
        }

        #endregion

        #region Cards

        /// <summary>
        /// Enriches a single list in place, so every Add step sees the cards loaded by GetCards and
        /// the entries added by earlier steps.
        /// </summary>
        public IEnumerable<CardDetails> GetCardData(ExportFilters filters,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var scope = new ConcurrencyScopeMarshaller(this.ConcurrencyProvider))
            {
                var cards = GetCards(this.CompanyFileContext, cancellationToken).ToList();

                this.AddCardImages(cards, cancellationToken);
                this.AddCardNotes(cards);
                this.AddCardPayrollDetails(cards, filters);
                this.AddCardTags(cards);
                this.AddCardTransactionData(cards);
                this.AddCardShippingDetails(cards);
                this.AddCardPayAllocationEmployeeDetails(cards);

                // Maps each card's CreatedByScreen field value to an int, or to null when the
                // value does not parse. ToDictionary throws if two fields share a ParentId.
                var createdByScreenIds = this.CompanyFileContext.PCardFields
                    .Where(f => f.Name == "CreatedByScreen")
                    .Select(f => new { f.ParentId, f.Value })
                    .ToDictionary(x => x.ParentId, x => int.TryParse(x.Value, out var optionId) ? (int?)optionId : null);

                // Cards with no CreatedByScreen field get null.
                cards.ForEach(c => c.CreatedByScreenId = createdByScreenIds.GetValueOr(c.CardId, () => null));

                // Custom fields are applied last, after all other enrichment.
                this.UpdateCardDetailsWithCustomFields(cards);

                ValidationResults = this.ConcurrencyResults;
                // Returns a read-only wrapper over the list.
                return cards.AsReadOnly();
            }
        }

        #endregion
    }
}
