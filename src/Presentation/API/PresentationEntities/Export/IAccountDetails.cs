/*
 * Every member is a settable property, so an export can fill a record one field at a time;
 * IsHeader is text, not a bool.
 */
namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One account as the export writes it.
    /// </summary>
    public interface IAccountDetails
    {
        int AccountRecordId { get; set; }

        string AccountNumber { get; set; }

        string AccountName { get; set; }

        string IsHeader { get; set; }

        AccountType AccountType { get; set; }

        decimal CurrentBalance { get; set; }

        /// <summary>
        /// Nullable, unlike AccountRecordId.
        /// </summary>
        int? ParentAccountRecordId { get; set; }

        string ParentAccountIdentifier { get; set; }
    }
}
