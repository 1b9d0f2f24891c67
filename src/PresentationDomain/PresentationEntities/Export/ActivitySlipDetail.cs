/*
 * Carries one activity slip's date, employee names, customer, activity, job, units, rate, notes
 * and tags as settable properties for export.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One activity slip as the export writes it.
    /// </summary>
    public class ActivitySlipDetail : IActivitySlipDetail
    {
        public string SlipId { get; set; }

        public DateTime Date { get; set; }

        public string EmployeeLastName { get; set; }

        public string EmployeeFirstName { get; set; }

        public string CustomerName { get; set; }

        public string ActivityId { get; set; }

        public string JobId { get; set; }

        /// <summary>
        /// Units and Rate are stored separately, and the class computes no amount from them.
        /// </summary>
        public decimal Units { get; set; }

        public decimal Rate { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// The list is not initialised here, so it is null until set and readers must allow for
        /// that.
        /// </summary>
        public List<string> TagsList { get; set; }
    }
}
