using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// An item and the asset account that its inventory is linked to.
    /// </summary>
    public interface IRptInventoryLinkedAccount
    {
        int Id { get; }

        String ItemNumber { get; }

        String ItemName { get; }

        String ItemDescription { get; }

        Int32? AccountRecordId { get; }

        String AccountIdentifier { get; }

        AccountType AccountType { get; }

        String AccountName { get; }

        Int32 LinkedCodeId { get; }

        String AccountDescription { get; }
    }
}
