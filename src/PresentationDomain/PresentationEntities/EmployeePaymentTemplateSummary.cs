using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An employee's pay as a pay run holds it before it is recorded.
    /// </summary>
    [Serializable]
    public class EmployeePaymentTemplateSummary : IEmployeePaymentTemplateSummary
    {
        public int Id { get; set; }

        public int PayRunId { get; set; }

        public int CardId { get; set; }

        public string EmployeeName { get; set; }

        public string TransactionNumber { get; set; }

        public string Memo { get; set; }

        public decimal NetAmount { get; set; }

        public int EmployeePaymentMethod { get; set; }

        public bool IsActive { get; set; }
    }
}
