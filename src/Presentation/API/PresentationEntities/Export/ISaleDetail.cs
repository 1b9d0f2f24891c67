/*
 * Puts the sale's record id, number, status, layout, date and customer beside the line's account,
 * job, activity and amounts, then the sale's freight amounts and freight tax code.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One line of a sale invoice, order or quote as the export writes it.
    /// </summary>
    public interface ISaleDetail
    {
        /// <summary>
        /// Nullable, as are SaleLayout and CardRecordId.
        /// </summary>
        int? EventRecordId { get; set; }

        string SaleNumber { get; set; }

        string SaleStatus { get; set; }

        int? SaleLayout { get; set; }

        DateTime DateOccurred { get; set; }

        int? CardRecordId { get; set; }

        string CustomerName { get; set; }

        string CustomerPONumber { get; set; }

        string Description { get; set; }

        string AccountId { get; set; }

        decimal Amount { get; set; }

        string JobId { get; set; }

        decimal CachedAmount { get; set; }

        decimal CachedTaxAmount { get; set; }

        decimal AppliedAmount { get; set; }

        /// <summary>
        /// The only nullable amount of the record; the cached, applied and freight amounts are
        /// plain decimals.
        /// </summary>
        decimal? EffectiveTaxAmount { get; set; }

        string Inclusive { get; set; }

        string ActivityId { get; set; }

        decimal FreightAmount { get; set; }

        decimal FreightTaxAmount { get; set; }

        /// <summary>
        /// A numeric id, where AccountId, JobId and ActivityId are strings.
        /// </summary>
        int? FreightTaxCodeId { get; set; }
    }
}
