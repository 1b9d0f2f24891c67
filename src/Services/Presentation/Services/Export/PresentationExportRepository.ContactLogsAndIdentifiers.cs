/*
 * Builds export data from the presentation contexts: contact log rows joined with their card's
 * name fields and tags, card ids filtered by tag characters, and account identifiers formatted for
 * output. Identifier formatting reads a company preference once and caches it in
 * _useAlphaAccountIdentifiers, so later calls on the same instance reuse the first answer whatever
 * company file is passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export {
    public partial class PresentationExportRepository : BasePresentationRepository {

        /// <summary>
        /// The projection is returned as a deferred query, so rows are read only when the caller
        /// enumerates it.
        /// </summary>
        public IEnumerable<IContactLogDetail> GetContactLogs(IEFPresentationContext dataContext) {
            var tags = GetTags(dataContext);

            // A null card id yields an empty list; otherwise the tag strings of every entry whose
            // key matches are flattened, e.g. key 7 mapped to A and B gives [A, B].
            Func<int?, List<string>> GetTagsForCard = (cardRecordId) => cardRecordId.HasValue ? tags.Where(t => t.Key == cardRecordId).SelectMany(x => x.Value).ToList() : new List<string> { };
            // A missing card turns the name and identifier fields into empty strings; LastName
            // takes Name for individuals and CompanyName otherwise.
            IEnumerable<IContactLogDetail> cls = dataContext.GetTable<PContactLog>()
                .Select(c => new ContactLogDetail {
                    LastName = c.Card == null ? "" : (c.Card.IsIndividual ? c.Card.Name : c.Card.CompanyName),
                    FirstName = c.Card == null ? "" : c.Card.Name2,
                    CardIdentifier = c.Card == null ? "" : c.Card.CardIdentifier,
                    CardId = c.CardRecordId,
                    ContactDate = c.ContactDate,
                    ContactLogRecordId = c.RecordID,
                    ContactName = c.ContactName,
                    ElapseTime = c.ElapseTime,
                    NextContactDate = c.NextContactDate,
                    Notes = c.Notes,
                    RemoveContact = string.Empty,
                    TagsList = GetTagsForCard((int?)c.Card.RecordID)
                });


            return cls;
        }

        public IEnumerable<int> GetSaleCardAfterFilter(IEFFlatPresentationContext dataContext, string tagFilter, IEnumerable<int> cardRecordIdList) {
            // Each distinct character of the filter becomes a one-letter tag, sorted, so "BAB"
            // gives [A, B].
            var filterList = tagFilter.ToCharArray().Distinct().OrderBy(x => x).Select(x => x.ToString()).ToList();
            var cards = dataContext.GetTable<PFCard>().Where(x => cardRecordIdList.Contains(x.RecordID));

            // Tag lists are materialized first, then a card is kept when any of its tags equals a
            // filter tag exactly.
            return (from c in cards.Select(x => new {
                        RecordID = x.RecordID,
                        tagList = x.CardTagMapping.Select(t => t.Tag.Tag1).ToList()
                    }).ToList()
                    where c.tagList.Intersect(filterList).Any()
                    select c.RecordID).ToList();
        }

        /// <summary>
        /// A null account gives an empty string, while a null identifier gives null from the
        /// formatter.
        /// </summary>
        public string GetAccountIdentifier(ICompanyFile cf, PAccount acct, bool stripHyphen) {
            if (acct == null) { return string.Empty; }
            return GetFormattedAccountIdentifier(cf, acct.Identifier, stripHyphen);
        }

        public string GetAccountIdentifier(ICompanyFile cf, PFAccount acct, bool stripHyphen) {
            if (acct == null) { return string.Empty; }
            return GetFormattedAccountIdentifier(cf, acct.Identifier, stripHyphen);
        }

        public string GetFormattedAccountIdentifier(ICompanyFile cf, string currentIdentifier, bool stripHyphen) {
            if (currentIdentifier == null) { return null; }
            // Hyphens stay unless stripping is requested and alpha identifiers are off, so
            // "1-1100" becomes "11100" only in that case.
            if (!stripHyphen || UsingAlphaAccountIdentifierFlag(cf)) {
                return currentIdentifier;
            } else {
                return currentIdentifier.Replace("-", "");
            }
        }
        public bool UsingAlphaAccountIdentifierFlag(ICompanyFile cf) {
            // The preference service is only created on the first call per instance.
            if (!_useAlphaAccountIdentifiers.HasValue) {
                var serv = cf.Application.CreateService<ICompanyPreferencesService>(cf);
                _useAlphaAccountIdentifiers = ((IIntCompanyPreferences)(object)serv.GetPreferences()).UseAlphaAccountIdentifier;
            }
            return _useAlphaAccountIdentifiers.Value;
        }

        private string GetAccountIdentifierForAccount(ICompanyFile cf, PAccount acct, bool stripHyphen) {
            return GetAccountIdentifier(cf, acct, stripHyphen);
        }

        private class Workaround13860<T> {
            public T Value { get; set; }
        }
    }
}
