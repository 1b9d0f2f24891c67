/*
 * Names the employee by last and first name and the customer by name, but refers to the activity
 * and job by string id.
 */
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One activity slip as the export writes it.
    /// </summary>
    public interface IActivitySlipDetail
    {
        string SlipId { get; set; }

        DateTime Date { get; set; }

        string EmployeeLastName { get; set; }

        string EmployeeFirstName { get; set; }

        string CustomerName { get; set; }

        string ActivityId { get; set; }

        string JobId { get; set; }

        decimal Units { get; set; }

        decimal Rate { get; set; }

        string Notes { get; set; }

        /// <summary>
        /// A settable List&lt;string&gt;, so assigning it replaces the whole tag list.
        /// </summary>
        List<string> TagsList { get; set; }
    }
}
