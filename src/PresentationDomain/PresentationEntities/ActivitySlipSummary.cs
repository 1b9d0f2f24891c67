/*
 * Carries one activity slip's figures, marked serializable so an instance can be written out
 * whole. Every member is an auto-property, and no total is computed here: each amount is stored
 * exactly as the builder supplies it.
 */
using System;
using VALNEVIK.Huxley.API.Entities.TimeBilling;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An activity slip: the time or units of an activity for a customer, what it comes to and what
    /// of it is billed.
    /// </summary>
    [Serializable]
    public class ActivitySlipSummary : IActivitySlipSummary
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        public int ActivityId { get; set; }

        public string ActivityName { get; set; }

        /// <summary>
        /// Typed with the time-billing ActivityUnit enum, so the meaning of UnitCount depends on
        /// this value.
        /// </summary>
        public ActivityUnit ActivityUnitType { get; set; }

        public string ProviderCardName { get; set; }

        public int? CustomerId { get; set; }

        public string CustomerName { get; set; }

        public int? JobId { get; set; }

        public string JobIdentifier { get; set; }

        public decimal UnitCount { get; set; }

        public decimal Rate { get; set; }

        public decimal Actual { get; set; }

        /// <summary>
        /// Adjustments and already-billed figures come as amount-and-count pairs; nothing here
        /// derives an amount from its count or from Rate.
        /// </summary>
        public decimal AdjustmentAmount { get; set; }

        public decimal AdjustmentCount { get; set; }

        public decimal AlreadyBilledAmount { get; set; }

        public decimal AlreadyBilledCount { get; set; }

        /// <summary>
        /// Billed, Billable and Bill are three separate stored values, and setting one does not
        /// change the others.
        /// </summary>
        public decimal Billed { get; set; }

        public decimal Billable { get; set; }

        public decimal Bill { get; set; }

        /// <summary>
        /// An int, unlike the decimal amounts around it.
        /// </summary>
        public int Tax { get; set; }

        public string Notes { get; set; }
    }
}
