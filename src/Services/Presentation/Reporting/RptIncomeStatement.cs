/*
 * Two small data holders: a key type combining an account, an as-of date and a 13-period option,
 * and a flat record of business event fields with nullable ids and amount.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts.Categories;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// As a struct it gets value equality by default, so two keys whose three properties are equal
    /// compare equal.
    /// </summary>
    internal struct AccountBalanceKey
    {
        public PAccount Account { get; set; }

        public DateTime AsOf { get; set; }

        public VALNEVIK.Huxley.API.Enums.Period13Options Options { get; set; }
    }

    public class BusinessEventTemp
    {
        public int? ParentBusinessEventId { get; set; }

        public int RecordID { get; set; }

        public int? AccountId { get; set; }

        public decimal? Amount { get; set; }

        public bool IsCredit { get; set; }

        public int? JobId { get; set; }

        public string JobNumber { get; set; }
    }
}
