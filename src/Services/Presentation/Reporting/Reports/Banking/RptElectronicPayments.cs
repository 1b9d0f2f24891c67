/*
 * Carries one row of an electronic payments report as a serializable data holder implementing
 * IRptElectronicPayments. It has no logic: every member is an auto-property set by whatever code
 * builds the report. Unset members keep their defaults, which are null for strings and nullable
 * types and zero, false or DateTime.MinValue otherwise. Account details appear twice, once with
 * the Acc prefix and once without.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking
{
    [Serializable]
    public class RptElectronicPayments : IRptElectronicPayments
    {
        #region IRptElectronicPayments Members

        public int Id { get; set; }

        /// <summary>
        /// Non-nullable, so a row with no grandparent reads as 0 rather than null.
        /// </summary>
        public int GrandParentID { get; set; }

        public int? RecordID { get; set; }

        public int? AccountID { get; set; }

        public int? ParentRecordID { get; set; }

        public string PayeeName { get; set; }

        public decimal? Amount { get; set; }

        public short CardType { get; set; }

        public string HeaderDescription { get; set; }

        /// <summary>
        /// HeaderDateOccured and DetailsDateOccured are non-nullable and read as DateTime.MinValue
        /// when unset, unlike the nullable TransactionDate and SessionDate.
        /// </summary>
        public DateTime HeaderDateOccured { get; set; }

        public string DetailsDescription { get; set; }

        public DateTime DetailsDateOccured { get; set; }

        public DateTime? TransactionDate { get; set; }

        public string Text1 { get; set; }

        public string Text2 { get; set; }

        public string Text3 { get; set; }

        public string AccAccountNumber { get; set; }

        public string AccBankNumber { get; set; }

        public string AccAccountName { get; set; }

        public Int16 AccHeaderAccountNumberPrefix { get; set; }

        public string AccHeaderIdentifier { get; set; }

        public string AccHeaderAcountName { get; set; }

        public string AccountNumber { get; set; }

        public string BankNumber { get; set; }

        public string AccountName { get; set; }

        public bool DateOccurredIs13Period { get; set; }

        /// <summary>
        /// ForeignCurrency holds an id as int?, separate from ForeignCurrencyCode and the Currency
        /// object. This class does not keep the three in step.
        /// </summary>
        public int? ForeignCurrency { get; set; }

        public string ForeignCurrencyCode { get; set; }

        public IRptCurrency Currency { get; set; }

        public DateTime? SessionDate { get; set; }

        public int? JournalType { get; set; }

        public int? CardId { get; set; }

        public int? BusinessEventTypeID { get; set; }

        public int? JobsID { get; set; }

        public int? CategoryID { get; set; }

        public string Memo { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Non-nullable index that reads as 0 when not set.
        /// </summary>
        public int PaymentAllocationIndex { get; set; }
        #endregion
    }
}
