/*
 * Holds a category's id, identifier, name, description and active flag as plain settable
 * properties on a serializable class, with no logic of its own.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Accounts
{
    /// <summary>
    /// A category as the reports list it.
    /// </summary>
    [Serializable]
    public class RptCategorySummary : IRptCategorySummary
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }
    }
}
