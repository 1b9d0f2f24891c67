/*
 * Joins an employee card with that employee's superannuation fund membership and the employer's
 * company name and ABN in one settable object. The [Serializable] attribute lets runtime
 * serializers that require it handle the object.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An employee and the superannuation fund the employee belongs to, with the employer's name
    /// and ABN.
    /// </summary>
    [Serializable]
    public class EmployeeSuperFundSummary : IEmployeeSuperFundSummary
    {
        public int CardId { get; set; }

        public string CardIdentifier { get; set; }

        public string EmployeeName { get; set; }

        public bool IsActive { get; set; }

        public string TaxFileNumber { get; set; }

        /// <summary>
        /// Null when no fund id is set; the fund name, membership numbers and product id are
        /// separate strings, and this class does not clear them when the id is null.
        /// </summary>
        public int? SuperannuationFundId { get; set; }

        public string SuperannuationFundName { get; set; }

        public string SuperannuationFundMembershipNumber { get; set; }

        public string EmployerMembershipNumber { get; set; }

        public string SuperProductId { get; set; }

        public string CompanyName { get; set; }

        public string ABN { get; set; }
    }
}
