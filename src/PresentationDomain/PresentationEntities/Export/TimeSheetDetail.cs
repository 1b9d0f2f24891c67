/*
 * Holds one timesheet entry for export: employee names and card identifier, date, payroll
 * category, job, customer, hours, notes, start-stop text and tags.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One timesheet entry as the export writes it.
    /// </summary>
    public class TimeSheetDetail : ITimeSheetDetail
    {
        public string EmployeeLastName { get; set; }

        public string EmployeeFirstName { get; set; }

        public string EmployeeCardIdentifier { get; set; }

        public DateTime Date { get; set; }

        public string PayrollCategory { get; set; }

        public string JobNumber { get; set; }

        public string CustomerName { get; set; }

        /// <summary>
        /// Hours is a decimal with no range check.
        /// </summary>
        public decimal Hours { get; set; }

        public string Notes { get; set; }

        public string StartStopDescription { get; set; }

        /// <summary>
        /// The list is not initialised here, so it is null until set.
        /// </summary>
        public List<string> TagsList { get; set; }
    }
}
