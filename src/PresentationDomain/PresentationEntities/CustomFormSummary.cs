/*
 * Describes a customised form for a list: its id, name, description, template type, and optional
 * category, sub-category and creation date.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A customised form as a list shows it.
    /// </summary>
    public class CustomFormSummary : ICustomFormSummary
    {
        public int Id { get; set; }

        public string FormName { get; set; }

        public string Description { get; set; }

        public int? FormCategory { get; set; }

        public int? FormSubCategory { get; set; }

        /// <summary>
        /// FormTemplateType is required, while both category fields may be null.
        /// </summary>
        public int FormTemplateType { get; set; }

        public DateTime? CreatedDate { get; set; }
    }
}
