/*
 * A serializable row linking an inventory item to an account. All of its setters are internal, so
 * only code in the same assembly can fill it, and it has only the default constructor.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptInventoryLinkedAccount : IRptInventoryLinkedAccount
    {
        public int Id { get; internal set; }

        public String ItemNumber { get; internal set; }

        public String ItemName { get; internal set; }

        public String ItemDescription { get; internal set; }

        /// <summary>
        /// AccountRecordId is nullable, so an item with no linked account record can still produce
        /// a row.
        /// </summary>
        public Int32? AccountRecordId { get; internal set; }

        public String AccountIdentifier { get; internal set; }

        public AccountType AccountType { get; internal set; }

        public String AccountName { get; internal set; }

        public Int32 LinkedCodeId { get; internal set;}

        public String AccountDescription { get; internal set; }
    }
}
