/*
 * Describes a superannuation payroll category for reports: its id, category type id and
 * description, and contribution type text. Values are set once in the constructor and have private
 * setters, so an instance can't be changed from outside the class once built.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using VALNEVIK.Huxley.Services;
    using System;

    [Serializable]
    public class RptSuperannuationCategory : IRptSuperannuationCategory
    {
        public RptSuperannuationCategory(int id,
                                         int categoryTypeId,
                                         string categoryTypeDescription,
                                         string superannuationContributionType)
        {
            this.Id = id;
            this.CategoryTypeId = categoryTypeId;
            this.CategoryTypeDescription = categoryTypeDescription;
            this.SuperannuationContributionType = superannuationContributionType;
        }

        public int Id { get; private set; }
        /// <summary>
        /// The contribution type is kept as plain text, not as a typed value.
        /// </summary>
        public string SuperannuationContributionType { get; private set; }
        public string CategoryTypeDescription { get; private set; }
        public int CategoryTypeId { get; private set; }
    }
}
