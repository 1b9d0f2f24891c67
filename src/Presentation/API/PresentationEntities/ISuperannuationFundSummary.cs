namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A superannuation fund, the employer's membership number and the fund's product.
    /// </summary>
    public interface ISuperannuationFundSummary
    {
        int Id { get; }

        string Description { get; }

        string EmployerMembershipNumber { get; }

        string SuperProductId { get; }

        string SuperProductName { get; }
    }
}
