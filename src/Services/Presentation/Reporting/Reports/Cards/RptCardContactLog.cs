/*
 * Holds one contact log entry for a card report as a serializable object implementing
 * IRptCardContactLog. It can be filled property by property after the parameterless constructor,
 * or in one step through the long constructor, which copies each argument into its matching
 * property.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards
{
    [Serializable]
    public class RptCardContactLog : IRptCardContactLog
    {
        public RptCardContactLog()
        {
        }

        /// <summary>
        /// Sets eighteen of the properties. AllValue, CustomListRecId and Card are not parameters
        /// and stay null until assigned afterwards.
        /// </summary>
        public RptCardContactLog(Int32 id, Int32 cardRecID, DateTime contactDate, DateTime? nextContactDate, string notes, string contactName, Int32 elapseTime, string phone1,
            string customList1, string customList2, string customList3, string customField1, string customField2, string customField3, string custName,
            string cardIdentifier, string cType, string identifier)
        {
            this.Id = id;
            this.CardRecID = cardRecID;
            this.ContactDate = contactDate;
            this.NextContactDate = nextContactDate;
            this.Notes = notes;
            this.ContactName = contactName;
            this.ElapseTime = elapseTime;
            this.Phone1 = phone1;
            this.CustomList1 = customList1;
            this.CustomList2 = customList2;
            this.CustomList3 = customList3;
            this.CustomField1 = customField1;
            this.CustomField2 = customField2;
            this.CustomField3 = customField3;
            this.CustName = custName;
            this.CardIdentifier = cardIdentifier;
            this.CType = cType;
            this.Identifier = identifier;
        }

        #region IRptCardContactLog Members

        public int Id { get; set; }

        public int CardRecID { get; set; }

        /// <summary>
        /// ContactDate is non-nullable and reads as DateTime.MinValue if unset, while
        /// NextContactDate may be null.
        /// </summary>
        public DateTime ContactDate { get; set; }

        public DateTime? NextContactDate { get; set; }

        public string Notes { get; set; }

        public string ContactName { get; set; }

        /// <summary>
        /// A plain int count with no unit fixed by this class.
        /// </summary>
        public int ElapseTime { get; set; }

        public string Phone1 { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }

        public string AllValue { get; set; }

        /// <summary>
        /// Nullable, unlike CardRecID, and not set by the long constructor.
        /// </summary>
        public int? CustomListRecId { get; set; }

        public string CustName { get; set; }

        public string CardIdentifier { get; set; }

        public string CType { get; set; }

        public string Identifier { get; set; }

        /// <summary>
        /// Declared with the fully qualified interface name and holds a card summary object, null
        /// unless assigned.
        /// </summary>
        public VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards.IRptCardSummary Card { get; set; }

        #endregion
    }
}
