/*
 * Describes one account for export, with its record id, number, name, type, balance and parent
 * links, as plain settable properties.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One account as the export writes it.
    /// </summary>
    public class AccountDetails : IAccountDetails
    {
        public int AccountRecordId { get; set; }

        public string AccountNumber { get; set; }

        public string AccountName { get; set; }

        /// <summary>
        /// The header flag is held as a string, not a bool.
        /// </summary>
        public string IsHeader { get; set; }

        public AccountType AccountType { get; set; }

        public decimal CurrentBalance { get; set; }

        /// <summary>
        /// Null for an account with no parent; ParentAccountIdentifier is a separate value that
        /// this class does not keep in step.
        /// </summary>
        public int? ParentAccountRecordId { get; set; }

        public string ParentAccountIdentifier { get; set; }
    }
}
