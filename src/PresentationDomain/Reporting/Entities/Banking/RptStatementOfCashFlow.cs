using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Banking
{
    /// <summary>
    /// A line of the statement of cash flow: an account, where its movement goes in the statement
    /// and how much it moved over the period.
    /// </summary>
    [Serializable]
    public class RptStatementOfCashFlow : IRptStatementOfCashFlow
    {
        public int Id { get; set; }

        public AccountType AccountType { get; set; }

        public string Identifier { get; set; }

        public string AccountName { get; set; }

        public CashFlowClassification ClassificationForStatementOfCashFlow { get; set; }

        public decimal Balance { get; set; }
    }
}
