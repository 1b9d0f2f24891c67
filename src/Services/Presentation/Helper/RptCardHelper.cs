/*
 * Converts card entities (PFCard, PCard) into reporting objects (RptCardSummary, RptCardDetail,
 * RptGISCard), and also formats card names, looks up emails and builds a tag string. The public
 * converters settle two things: whether a null card gives null or an empty object, and which
 * default fills a missing custom field or list value. They then hand off to the private core
 * mappers, which read custom values by zero-based index 0 to 2. The InsertFields overloads set
 * further values on an already mapped object and return that same instance, so calls can be
 * chained.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using CardType = VALNEVIK.Huxley.API.Entities.CardType;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    public static class RptCardHelper
    {
        /// <summary>
        /// Sets only the identity and name values; every other property keeps the default from the
        /// RptCardSummary initializer.
        /// </summary>
        public static RptCardSummary CreateRptCardSummary(int id, bool isIndividual, string companyName, string name, string name2)
        {
            var rpt = new RptCardSummary
            {
                Id = id,
                IsIndividual = isIndividual,
                CompanyName = companyName,
                Name = name,
                Name2 = name2
            };
            return rpt;
        }

        /// <summary>
        /// Never returns null, because a null card becomes an empty summary. Missing custom values
        /// become empty strings and TaxFileNumber stays null.
        /// </summary>
        public static RptCardSummary ToRptCardSummary(this PFCard card)
        {
            return card.ToRptCardSummary(string.Empty, null) ?? new RptCardSummary();
        }

        /// <summary>
        /// Does the same mapping but passes a null card through as null, so callers can tell "no
        /// card" apart from an empty summary.
        /// </summary>
        public static RptCardSummary ToRptCardSummaryOrNull(this PFCard card)
        {
            return card.ToRptCardSummary(string.Empty, null);
        }

        /// <summary>
        /// A missing custom field or list value stays null here instead of becoming an empty
        /// string, while a null card still gives an empty summary.
        /// </summary>
        public static RptCardSummary ToRptCardSummaryWithNullCustomListAndFieldDefaultValues(this PFCard card)
        {
            return card.ToRptCardSummary(null, null) ?? new RptCardSummary();
        }

        /// <summary>
        /// Core summary mapper. It returns null for a null card so each public wrapper can choose
        /// between null and an empty object. Unlike the detail mappers, it sets no Currency.
        /// </summary>
        private static RptCardSummary ToRptCardSummary(this PFCard card, string customListAndFieldDefaultValue, string taxFileNumber)
        {
            if (card == null)
            {
                return null;
            }

            // Takes the first custom field value whose FieldIndex matches. A match whose Value is
            // null also falls back to the default. For example, if the card has only FieldIndex 1
            // = "A" and the default is "", the result is CustomField1 "", CustomField2 "A",
            // CustomField3 "".
            Func<int, string> ff = i => card.CardCustomFieldValue.FirstOrDefault(x => x.FieldIndex == i)?.Value ?? customListAndFieldDefaultValue;

            // Matches on the ListIndex of the list that each chosen value belongs to. The
            // predicate reads CustomListValue.CustomList on every entry without null checks, so
            // every entry needs both loaded.
            Func<int, string> fl = i => card.CardCustomListValue.FirstOrDefault(x => x.CustomListValue.CustomList.ListIndex == i)?.CustomListValue?.Value ?? customListAndFieldDefaultValue;

            // Status copies IsVisible, and Ctype keeps the raw numeric card type next to the enum
            // cast in Type.
            return new RptCardSummary
            {
                Id = card.RecordID,
                Type = (CardType)card.CardType,
                Ctype = (int)card.CardType,
                CardIdentifier = card.CardIdentifier,
                Name = card.Name,
                Name2 = card.Name2,
                CompanyName = card.CompanyName,
                IsIndividual = card.IsIndividual,
                IsVisible = card.IsVisible,
                Notes = card.Notes,
                ForeignCurrencyId = card.ForeignCurrencyId,
                Status = card.IsVisible,
                CustomField1 = ff(0),
                CustomField2 = ff(1),
                CustomField3 = ff(2),
                CustomList1 = fl(0),
                CustomList2 = fl(1),
                CustomList3 = fl(2),
                TaxFileNumber = taxFileNumber
            };
        }

        /// <summary>
        /// Missing custom values become empty strings. A null card still returns null, because no
        /// empty-object fallback is applied here.
        /// </summary>
        public static RptCardSummary ToRptCardSummary(this PFCard card, string taxFileNumber)
        {
            return card.ToRptCardSummary(string.Empty, taxFileNumber);
        }
        
        /// <summary>
        /// A card's name as "last, first" (a company by its company name); null for no card.
        /// </summary>
        public static string GetCardNameLastCommaFirst(this PCard card)
        {
            return card == null ? null : RepositoryHelper.GetCardNameLastCommaFirst2(card.IsIndividual, card.CompanyName, card.Name, card.Name2);
        }

        /// <summary>
        /// Same name formatting as the PCard overload, applied to a PFCard.
        /// </summary>
        public static string GetCardNameLastCommaFirst(this PFCard card)
        {
            return card == null ? null : RepositoryHelper.GetCardNameLastCommaFirst2(card.IsIndividual, card.CompanyName, card.Name, card.Name2);
        }

        /// <summary>
        /// A null card gives an empty summary. Otherwise the full detail mapping, with Currency and
        /// empty-string fallbacks, is returned where a summary is expected.
        /// </summary>
        public static RptCardSummary ToRptCardSummary(this PCard card)
        {
            return card == null
                ? new RptCardSummary()
                : card.ToRptCardDetail();
        }

        public static RptCardSummary ToRptCardSummaryWithDETAIL(this PFCard card)
        {
            return card.ToRptCardSummaryWithDETAIL(string.Empty);
        }

        /// <summary>
        /// The detail mapper handles null by itself; this check makes a null card give a plain
        /// RptCardSummary instead of an empty RptCardDetail.
        /// </summary>
        public static RptCardSummary ToRptCardSummaryWithDETAIL(this PFCard card, string customListAndFieldDefaultValue)
        {
            return card == null
                ? new RptCardSummary()
                : card.ToRptCardDetail(customListAndFieldDefaultValue);
        }
        
        /// <summary>
        /// Overwrites all six custom values, null included, and returns the same instance for
        /// chaining.
        /// </summary>
        public static RptCardSummary InsertFields(this RptCardSummary _this, string customList1, string customList2, string customList3, string customField1, string customField2, string customField3)
        {
            if (_this == null)
            {
                throw new ArgumentNullException("_this");
            }
            _this.CustomList1 = customList1;
            _this.CustomList2 = customList2;
            _this.CustomList3 = customList3;
            _this.CustomField1 = customField1;
            _this.CustomField2 = customField2;
            _this.CustomField3 = customField3;
            return _this;
        }

        /// <summary>
        /// Sets Identifier before the custom values. If _this is null, this overload fails at the
        /// Identifier assignment before the six-value overload can do its own null check.
        /// </summary>
        public static RptCardSummary InsertFields(this RptCardSummary _this, string identifier, string customList1, string customList2, string customList3, string customField1, string customField2, string customField3)
        {
            _this.InsertFields(identifier);
            return _this.InsertFields(customList1, customList2, customList3, customField1, customField2, customField3);
        }

        /// <summary>
        /// Has no null check, so a null _this fails when Identifier is assigned.
        /// </summary>
        public static RptCardSummary InsertFields(this RptCardSummary _this, string identifier)
        {
            _this.Identifier = identifier;
            return _this;
        }
        
        /// <summary>
        /// Sets the balance first and then the identifier, both on the same instance.
        /// </summary>
        public static RptCardSummary InsertFields(this RptCardSummary _this, string identifier, Huxley.API.Core.IAmount currentBalance)
        {
            _this.CurrentBalanceValue = currentBalance;
            return _this.InsertFields(identifier);
        }
        
        /// <summary>
        /// The default parameter "" turns missing custom values into empty strings unless the
        /// caller passes another default. A null card gives an empty RptGISCard.
        /// </summary>
        public static RptGISCard ToRptGISCard(this PFCard card, string customListAndFieldDefaultValue = "")
        {
            return card == null
                ? new RptGISCard()
                : card.ToRptCardDetail(customListAndFieldDefaultValue);
        }
        
        /// <summary>
        /// Replaces the balance and both addresses, even with null, and returns the same instance.
        /// </summary>
        public static RptGISCard InsertFields(this RptGISCard _this, AmountValue currentBalanceValue, IRptAddresses address1, IRptAddresses address2)
        {
            if (_this == null)
            {
                throw new ArgumentNullException("_this");
            }
            _this.CurrentBalanceValue = currentBalanceValue;
            _this.Address1 = address1;
            _this.Address2 = address2;
            return _this;
        }

        /// <summary>
        /// The caller supplies resolved custom values by position: elements 0 to 2 of each array
        /// become custom values 1 to 3. Each array needs at least three elements. A null card
        /// returns an empty detail without reading the arrays.
        /// </summary>
        public static RptCardDetail ToRptCardDetail(this PFCard card, string[] listValues, string[] fieldValues)
        {
            return card == null
                ? new RptCardDetail()
                : new RptCardDetail
                {
                    Id = card.RecordID,
                    Type = (CardType)card.CardType,
                    Ctype = (int)card.CardType,
                    CardIdentifier = card.CardIdentifier,
                    Name = card.Name,
                    Name2 = card.Name2,
                    CompanyName = card.CompanyName,
                    IsIndividual = card.IsIndividual,
                    IsVisible = card.IsVisible,
                    Notes = card.Notes,
                    ForeignCurrencyId = card.ForeignCurrencyId,
                    Status = card.IsVisible,
                    Currency = card.Currency == null ? null : card.Currency.ToRptCurrency(),
                    CustomField1 = fieldValues[0],
                    CustomField2 = fieldValues[1],
                    CustomField3 = fieldValues[2],
                    CustomList1 = listValues[0],
                    CustomList2 = listValues[1],
                    CustomList3 = listValues[2]
                };
        }
        
        public static RptCardDetail ToRptCardDetail(this PFCard card)
        {
            return card.ToRptCardDetail(string.Empty);
        }

        /// <summary>
        /// Core detail mapper. It maps the same values as the summary mapper plus Currency, which
        /// is converted through ToRptCurrency only when present. Every missing or null-valued
        /// custom entry takes the given default.
        /// </summary>
        private static RptCardDetail ToRptCardDetail(this PFCard card, string customListAndFieldDefaultValue)
        {
            if (card == null)
            {
                return new RptCardDetail();
            }

            // Picks the first custom field value for each index 0 to 2; any later duplicates are
            // ignored.
            var cardCustomFieldValue1 = card.CardCustomFieldValue.FirstOrDefault(x => x.FieldIndex == 0);
            var cardCustomFieldValue2 = card.CardCustomFieldValue.FirstOrDefault(x => x.FieldIndex == 1);
            var cardCustomFieldValue3 = card.CardCustomFieldValue.FirstOrDefault(x => x.FieldIndex == 2);
            // Reads CustomListValue.CustomList on every entry, so every entry needs both
            // navigations loaded.
            var customList1 = card.CardCustomListValue.FirstOrDefault(x => x.CustomListValue.CustomList.ListIndex == 0);
            var customList2 = card.CardCustomListValue.FirstOrDefault(x => x.CustomListValue.CustomList.ListIndex == 1);
            var customList3 = card.CardCustomListValue.FirstOrDefault(x => x.CustomListValue.CustomList.ListIndex == 2);

            return new RptCardDetail
            {
                Id = card.RecordID,
                Type = (CardType)card.CardType,
                Ctype = (int)card.CardType,
                CardIdentifier = card.CardIdentifier,
                Name = card.Name,
                Name2 = card.Name2,
                CompanyName = card.CompanyName,
                IsIndividual = card.IsIndividual,
                IsVisible = card.IsVisible,
                Notes = card.Notes,
                ForeignCurrencyId = card.ForeignCurrencyId,
                Status = card.IsVisible,
                Currency = card.Currency == null ? null : card.Currency.ToRptCurrency(),
                CustomField1 = cardCustomFieldValue1?.Value ?? customListAndFieldDefaultValue,
                CustomField2 = cardCustomFieldValue2?.Value ?? customListAndFieldDefaultValue,
                CustomField3 = cardCustomFieldValue3?.Value ?? customListAndFieldDefaultValue,
                CustomList1 = customList1?.CustomListValue?.Value ?? customListAndFieldDefaultValue,
                CustomList2 = customList2?.CustomListValue?.Value ?? customListAndFieldDefaultValue,
                CustomList3 = customList3?.CustomListValue?.Value ?? customListAndFieldDefaultValue
            };
        }

        /// <summary>
        /// The PCard version always falls back to an empty string. A matched list entry is
        /// dereferenced without "?.", so its CustomListValue must be set.
        /// </summary>
        public static RptCardDetail ToRptCardDetail(this PCard card)
        {
            if (card == null)
            {
                return new RptCardDetail();
            }

            var cardCustomFieldValue1 = card.CardCustomFieldValue.FirstOrDefault(x => x.FieldIndex == 0);
            var cardCustomFieldValue2 = card.CardCustomFieldValue.FirstOrDefault(x => x.FieldIndex == 1);
            var cardCustomFieldValue3 = card.CardCustomFieldValue.FirstOrDefault(x => x.FieldIndex == 2);
            var customList1 = card.CardCustomListValue.FirstOrDefault(x => x.CustomListValue.CustomList.ListIndex == 0);
            var customList2 = card.CardCustomListValue.FirstOrDefault(x => x.CustomListValue.CustomList.ListIndex == 1);
            var customList3 = card.CardCustomListValue.FirstOrDefault(x => x.CustomListValue.CustomList.ListIndex == 2);

            return new RptCardDetail
            {
                Id = card.RecordID,
                Type = (CardType)card.CardType,
                Ctype = (int)card.CardType,
                CardIdentifier = card.CardIdentifier,
                Name = card.Name,
                Name2 = card.Name2,
                CompanyName = card.CompanyName,
                IsIndividual = card.IsIndividual,
                IsVisible = card.IsVisible,
                Notes = card.Notes,
                ForeignCurrencyId = card.ForeignCurrencyId,
                Status = card.IsVisible,
                Currency = card.Currency == null ? null : card.Currency.ToRptCurrency(),
                CustomField1 = cardCustomFieldValue1 == null ? string.Empty : cardCustomFieldValue1.Value ?? string.Empty,
                CustomField2 = cardCustomFieldValue2 == null ? string.Empty : cardCustomFieldValue2.Value ?? string.Empty,
                CustomField3 = cardCustomFieldValue3 == null ? string.Empty : cardCustomFieldValue3.Value ?? string.Empty,
                CustomList1 = customList1 == null ? string.Empty : customList1.CustomListValue.Value ?? string.Empty,
                CustomList2 = customList2 == null ? string.Empty : customList2.CustomListValue.Value ?? string.Empty,
                CustomList3 = customList3 == null ? string.Empty : customList3.CustomListValue.Value ?? string.Empty
            };
        }

        /// <summary>
        /// Trims all three parts, turning null into empty, before choosing the form. For example,
        /// ("Smith ", " Ann") gives "Smith, Ann" with a comma and "Smith Ann" without one. A
        /// business card returns its trimmed company name even when that is empty.
        /// </summary>
        public static string FormatCardName(bool isIndividual, string lastName, string firstName, string companyName, bool withComma)
        {
            lastName = lastName != null ? lastName.Trim() : string.Empty;
            firstName = firstName != null ? firstName.Trim() : string.Empty;
            companyName = companyName != null ? companyName.Trim() : string.Empty;
            // Business cards
            if (!isIndividual)
            {
                return companyName;
            }
            // Individual card with empty last name
            if (lastName.IsEmpty())
            {
                return firstName;
            }
            // Individual card with empty first name
            if (firstName.IsEmpty())
            {
                return lastName;
            }
            // Individual card with both first and last names
            return lastName + (withComma ? ", " : " ") + firstName;
        }

        /// <summary>
        /// Uses the first address whose AddressIndex matches and repeats that lookup up to three
        /// times. It returns an empty string when the card, its addresses, the match or the email
        /// is missing. A matched entry must have its Address set.
        /// </summary>
        public static string GetEmailFromCard(PCard card, uint addressIndex)
        {
            return card == null || card.CardAddress == null ? string.Empty :
                card.CardAddress.FirstOrDefault(s => s.AddressIndex == addressIndex) != null && card.CardAddress.First(s => s.AddressIndex == addressIndex).Address.Email != null
                    ? card.CardAddress.First(s => s.AddressIndex == addressIndex).Address.Email
                    : string.Empty;
        }

        public static string GetEmailFromCard(PFCard card, uint addressIndex)
        {
            // The null-conditional chain also turns a missing Address into an empty string.
            return card?.CardAddress?.FirstOrDefault(s => s.AddressIndex == addressIndex)?.Address?.Email ?? string.Empty;
        }

        /// <summary>
        /// Joins the card's tag texts in default string order with no separator, so tags "b", "a",
        /// "c" give "abc". The card must not be null.
        /// </summary>
        public static string GetIdentifierStringByCard(this PFCard card)
        {
            var tags = card.CardTagMapping.Select(tag => tag.Tag.Tag1).ToList();
            // The "" seed makes a card with no tags give an empty string instead of failing in
            // Aggregate.
            return tags.OrderBy(a => a).Aggregate("", (current, str) => current + str);
        }
    }
}
