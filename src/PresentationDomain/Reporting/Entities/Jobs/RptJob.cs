using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Jobs
{
    /// <summary>
    /// A job as the reports show it: its customer, dates, status, template, classification and
    /// money.
    /// </summary>
    [Serializable]
    public class RptJob : IRptJob
    {
        public RptJob(int id, string number, string selectedDescription, string customerNumber, string customerFirstname,
            string customerSurname, bool customerIsOrganisation, bool customerIsEmployee, bool inactive, DateTime startDate,
            DateTime endDate, decimal hoursAllocated, string status, int jobTemplateId, string jobTemplate, int jobClassificationId,
            string jobClassification, decimal revenueInclTax, decimal costInclTax, decimal amountLeftToSpend)
        {
            Id = id;
            Number = number;
            SelectedDescription = selectedDescription;
            CustomerNumber = customerNumber;
            CustomerFirstname = customerFirstname;
            CustomerSurname = customerSurname;
            CustomerIsOrganisation = customerIsOrganisation;
            CustomerIsEmployee = customerIsEmployee;
            Inactive = inactive;
            StartDate = startDate;
            EndDate = endDate;
            HoursAllocated = hoursAllocated;
            Status = status;
            JobTemplateId = jobTemplateId;
            JobTemplate = jobTemplate;
            JobClassificationId = jobClassificationId;
            JobClassification = jobClassification;
            RevenueInclTax = revenueInclTax;
            CostInclTax = costInclTax;
            AmountLeftToSpend = amountLeftToSpend;
        }

        public int Id { get; }

        public string Number { get; }

        public string SelectedDescription { get; }

        public string CustomerNumber { get; }

        public string CustomerFirstname { get; }

        public string CustomerSurname { get; }

        public bool CustomerIsOrganisation { get; }

        public bool CustomerIsEmployee { get; }

        public bool Inactive { get; }

        public DateTime StartDate { get; }

        public DateTime EndDate { get; }

        public decimal HoursAllocated { get; }

        public string Status { get; }

        public int JobTemplateId { get; }

        public string JobTemplate { get; }

        public int JobClassificationId { get; }

        public string JobClassification { get; }

        public decimal RevenueInclTax { get; }

        public decimal CostInclTax { get; }

        public decimal AmountLeftToSpend { get; }
    }
}
