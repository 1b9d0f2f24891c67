/*
 * Carries a superannuation fund's id, description, employer membership number and product id and
 * name, all set once by the constructor and read-only afterward.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A superannuation fund as the lists show it.
    /// </summary>
    public class SuperannuationFundSummary : ISuperannuationFundSummary
    {
        /// <summary>
        /// Stores each argument unchanged and with no checks, so null strings pass straight through
        /// to the getters.
        /// </summary>
        public SuperannuationFundSummary(int id, string description, string employerMembershipNumber, string superProductId, string superProductName)
        {
            Id = id;
            Description = description;
            EmployerMembershipNumber = employerMembershipNumber;
            SuperProductId = superProductId;
            SuperProductName = superProductName;
        }

        public int Id { get; }

        public string Description { get; }

        public string EmployerMembershipNumber { get; }

        public string SuperProductId { get; }

        public string SuperProductName { get; }
    }
}
