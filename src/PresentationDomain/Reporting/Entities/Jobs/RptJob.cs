/*
 * Holds one job for the job reports. Either of two constructors fills it, and each sets a
 * different group of properties. The first sets the customer, status, template, classification and
 * tax-inclusive money. The second sets the job's place in the job tree, its contact, manager,
 * progress and current income, costs and expenses. Properties a constructor does not take keep
 * their defaults. Both constructors store the job's number in Identifier and set IsVisible.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Jobs
{
    /// <summary>
    /// A job as a report shows it, with its place in the job tree and its current totals.
    /// </summary>
    [Serializable]
    public class RptJob : IRptJob
    {
        /// <summary>
        /// Leaves every property at its default (null strings and dates, zero amounts, false
        /// flags), so IsVisible is false until it is set.
        /// </summary>
        public RptJob()
        {
        }

        /// <summary>
        /// A job with its customer, dates, status, template, classification and money; an
        /// inactive job is not visible.
        /// </summary>
        public RptJob(int id, string number, string selectedDescription, string customerNumber, string customerFirstname,
            string customerSurname, bool customerIsOrganisation, bool customerIsEmployee, bool inactive, DateTime startDate,
            DateTime endDate, decimal hoursAllocated, string status, int jobTemplateId, string jobTemplate, int jobClassificationId,
            string jobClassification, decimal revenueInclTax, decimal costInclTax, decimal amountLeftToSpend)
        {
            Id = id;
            // The job number goes into Identifier, the same property the other constructor fills
            // from its identifier parameter.
            Identifier = number;
            SelectedDescription = selectedDescription;
            CustomerNumber = customerNumber;
            CustomerFirstname = customerFirstname;
            CustomerSurname = customerSurname;
            CustomerIsOrganisation = customerIsOrganisation;
            CustomerIsEmployee = customerIsEmployee;
            // Inverted, so a job passed with inactive = true ends up with IsVisible = false.
            IsVisible = !inactive;
            // Each DateTime goes into a nullable property, so through this constructor StartDate
            // and EndDate are never null.
            StartDate = startDate;
            EndDate = endDate;
            HoursAllocated = hoursAllocated;
            Status = status;
            // The ids and the names of the template and classification are kept side by side, and
            // nothing here checks that they match.
            JobTemplateId = jobTemplateId;
            JobTemplate = jobTemplate;
            JobClassificationId = jobClassificationId;
            JobClassification = jobClassification;
            RevenueInclTax = revenueInclTax;
            CostInclTax = costInclTax;
            AmountLeftToSpend = amountLeftToSpend;
        }

        /// <summary>
        /// This constructor sets none of the customer, template, classification, status, hours or
        /// tax-inclusive money properties, which stay at their defaults.
        /// </summary>
        public RptJob(int id, string name, string identifier, string description, string contact, string manager,
            bool isTrackingReimbursements, bool isHeader, bool isVisible, DateTime? startDate, DateTime? endDate,
            double percentCompleted, string subJobOf, int level, string topParentIdentifier, int? linkedCustomerCardId,
            string linkedCustomerName, decimal currentIncome, decimal currentCosts, decimal currentExpenses)
        {
            Id = id;
            Name = name;
            Identifier = identifier;
            Description = description;
            Contact = contact;
            Manager = manager;
            IsTrackingReimbursements = isTrackingReimbursements;
            IsHeader = isHeader;
            // Taken as given, unlike the first constructor, which derives it from an inactive
            // flag.
            IsVisible = isVisible;
            // These dates may be null here, for example a job with no end date set.
            StartDate = startDate;
            EndDate = endDate;
            PercentCompleted = percentCompleted;
            SubJobOf = subJobOf;
            Level = level;
            TopParentIdentifier = topParentIdentifier;
            LinkedCustomerCardId = linkedCustomerCardId;
            LinkedCustomerName = linkedCustomerName;
            CurrentIncome = currentIncome;
            CurrentCosts = currentCosts;
            CurrentExpenses = currentExpenses;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public string Identifier { get; set; }

        public string Description { get; set; }

        public string Contact { get; set; }

        public string Manager { get; set; }

        public bool IsTrackingReimbursements { get; set; }

        public bool IsHeader { get; set; }

        public bool IsVisible { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// A double, unlike the money properties, which are all decimal.
        /// </summary>
        public double PercentCompleted { get; set; }

        /// <summary>The identifier of the parent job; empty for a top-level job.</summary>
        public string SubJobOf { get; set; }

        /// <summary>The depth of the job in the job tree.</summary>
        public int Level { get; set; }

        /// <summary>The identifier of the top ancestor of the job.</summary>
        public string TopParentIdentifier { get; set; }

        /// <summary>
        /// Nullable, and only the second constructor sets it; through the first constructor it
        /// stays null.
        /// </summary>
        public int? LinkedCustomerCardId { get; set; }

        public string LinkedCustomerName { get; set; }

        public decimal CurrentIncome { get; set; }

        public decimal CurrentCosts { get; set; }

        public decimal CurrentExpenses { get; set; }

        public string SelectedDescription { get; set; }

        public string CustomerNumber { get; set; }

        public string CustomerFirstname { get; set; }

        public string CustomerSurname { get; set; }

        public bool CustomerIsOrganisation { get; set; }

        public bool CustomerIsEmployee { get; set; }

        public decimal HoursAllocated { get; set; }

        public string Status { get; set; }

        public int JobTemplateId { get; set; }

        public string JobTemplate { get; set; }

        public int JobClassificationId { get; set; }

        public string JobClassification { get; set; }

        public decimal RevenueInclTax { get; set; }

        public decimal CostInclTax { get; set; }

        public decimal AmountLeftToSpend { get; set; }
    }
}
