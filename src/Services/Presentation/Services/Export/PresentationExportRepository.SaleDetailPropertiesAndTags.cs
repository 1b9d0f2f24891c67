/*
 * Fills in export fields of sale details from their quote lines and quote properties, and filters
 * card ids by tag. GetSaleDetailProperties loads the properties of every referenced quote in one
 * call, keyed by quote id. It then changes each SaleDetail in place. Every row gets a formatted
 * account id and an effective tax amount. Only rows with an EventRecordId also get the inclusive
 * flag, layout, activity id and freight values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        private void GetSaleDetailProperties(IEnumerable<(SaleDetail SaleDetail, int? SaleQuoteLine_TaxTransactionId, int? SaleQuoteLine_Type, string SaleQuoteLine_Activity_Identifier, string SaleQuoteLine_Item_ItemNumber)> presentationSaleDetails)
        {
            // Only details with an EventRecordId contribute ids, and the lookup is skipped when
            // none do, which leaves the dictionary empty.
            var saleQuoteIdList = presentationSaleDetails.Where(s => s.SaleDetail.EventRecordId.HasValue).Select(s => s.SaleDetail.EventRecordId.Value).ToList();
            var saleQuotePropertyDic = new Dictionary<int, List<(int SaleQuoteId, string Name, int Type, bool? Bool, int? Int)>>();
            if (saleQuoteIdList.Any())
            {
                saleQuotePropertyDic = GetSaleQuoteProperties(saleQuoteIdList);
            }

            #region Local Function to get SQPIdentifier_Entity based on identifier

            // Returns a quote's properties that match both name and type, or an empty sequence
            // when the quote has no loaded properties.
            IEnumerable<(int SaleQuoteId, string Name, int Type, bool? Bool, int? Int)> saleQuoteProperties(int saleQuoteId, string name, int type)
            {
                if(!saleQuotePropertyDic.TryGetValue(saleQuoteId, out var value))
                {
                    return new List<(int SaleQuoteId, string Name, int Type, bool? Bool, int? Int)>();
                }

                return value.Where(x => x.Name == name && x.Type == type);
            }

            #endregion

            presentationSaleDetails.ForEach(x =>
            {
                x.SaleDetail.AccountId = GetFormattedAccountIdentifier(CompanyFile, x.SaleDetail.AccountId, true);
                x.SaleDetail.EffectiveTaxAmount = GetEffectiveTaxAmount(x.SaleQuoteLine_TaxTransactionId);
                if (!x.SaleDetail.EventRecordId.HasValue)
                {
                    return;
                }

                // When no matching bool property exists, FirstOrDefault yields a default tuple
                // whose Bool is null. That reads as false and gives an empty string, so only a
                // stored true gives "X".
                x.SaleDetail.Inclusive = saleQuoteProperties(x.SaleDetail.EventRecordId.Value, EventPropertyKeys.IsTaxInclusiveOnScreen, PSaleQuotePropertyBool.PSaleQuotePropertyBool_TypeId)
                    .FirstOrDefault()
                    .Bool.GetValueOrDefault() ? "X" : string.Empty;

                // A NonInventory line whose quote has a Layout int property equal to 3 keeps its
                // own line type as its layout, and every other line reports Item.
                x.SaleDetail.SaleLayout = x.SaleQuoteLine_Type.GetValueOrDefault() == (int)SaleQuoteLineTypes.NonInventory && saleQuoteProperties(x.SaleDetail.EventRecordId.Value, Layout, PSaleQuotePropertyInt.PSaleQuotePropertyInt_TypeId).Any(y => y.Int.GetValueOrDefault() == 3) ? x.SaleQuoteLine_Type : (int?)SaleQuoteLineTypes.Item;
                // Activity lines take the activity identifier, and NonInventory lines under the
                // same Layout-3 condition take an empty string. All other lines take the item
                // number.
                x.SaleDetail.ActivityId = x.SaleQuoteLine_Type.GetValueOrDefault() == (int)SaleQuoteLineTypes.Activity ? x.SaleQuoteLine_Activity_Identifier : x.SaleQuoteLine_Type.GetValueOrDefault() == (int)SaleQuoteLineTypes.NonInventory && saleQuoteProperties(x.SaleDetail.EventRecordId.Value, Layout, PSaleQuotePropertyInt.PSaleQuotePropertyInt_TypeId).Any(y => y.Int.GetValueOrDefault() == 3) ? string.Empty : x.SaleQuoteLine_Item_ItemNumber;
                x.SaleDetail.FreightAmount = GetFreightAmount(x.SaleDetail.EventRecordId.Value);
                x.SaleDetail.FreightTaxAmount = GetFreightTaxAmount(x.SaleDetail.EventRecordId.Value);
                x.SaleDetail.FreightTaxCodeId = GetFreightTaxCodeId(x.SaleDetail.EventRecordId.Value);
            });
        }

        /// <summary>
        /// Keeps the distinct ids from cardRecordIdList, in input order, whose cards carry at least
        /// one tag from filterList.
        /// </summary>
        private List<int> GetTagsForCard(IEnumerable<int> cardRecordIdList, List<string> filterList)
        {
            var tags = GetCardTags(cardRecordIdList);
            var cardIds = tags.Where(c => c.tagList.Intersect(filterList).Any()).Select(c => c.cardId).ToList();

            return cardRecordIdList.Intersect(cardIds).ToList();
        }

        /// <summary>
        /// A null cardId is looked up as key 0.
        /// </summary>
        private List<string> GetTagsForCard(Dictionary<int, List<string>> tags, int? cardId)
        {
            return tags.GetValueOr(cardId.GetValueOrDefault(), () => new List<string>());
        }
    }
}
