/*
 * Describes one settable timesheet export row: employee name and card identifier, date, payroll
 * category, job, customer, hours, notes, start-stop text and tags.
 */
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One timesheet entry as the export writes it.
    /// </summary>
    public interface ITimeSheetDetail
    {
        string EmployeeLastName { get; set; }

        string EmployeeFirstName { get; set; }

        string EmployeeCardIdentifier { get; set; }

        DateTime Date { get; set; }

        string PayrollCategory { get; set; }

        string JobNumber { get; set; }

        string CustomerName { get; set; }

        /// <summary>
        /// Hours is a decimal, so fractional hours such as 7.5 are held exactly.
        /// </summary>
        decimal Hours { get; set; }

        string Notes { get; set; }

        string StartStopDescription { get; set; }

        List<string> TagsList { get; set; }
    }
}
