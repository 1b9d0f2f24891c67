namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An employee and the superannuation fund the employee belongs to, with the employer's name
    /// and ABN.
    /// </summary>
    public interface IEmployeeSuperFundSummary
    {
        int CardId { get; }

        string CardIdentifier { get; }

        string EmployeeName { get; }

        bool IsActive { get; }

        string TaxFileNumber { get; }

        int? SuperannuationFundId { get; }

        string SuperannuationFundName { get; }

        string SuperannuationFundMembershipNumber { get; }

        string EmployerMembershipNumber { get; }

        string SuperProductId { get; }

        string CompanyName { get; }

        string ABN { get; }
    }
}
