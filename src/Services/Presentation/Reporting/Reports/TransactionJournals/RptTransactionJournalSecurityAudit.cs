/*
 * Provides serializable security-audit journal rows: a header with session date, journal type,
 * operation type and user, and transaction lines beneath it. A line links to its header through
 * Journals, which is set only inside this assembly. Debit and Credit look at both IsCredit and the
 * sign of Amount: a negative amount moves to the opposite side as a new AmountValue with its local
 * and foreign values negated.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TransactionJournals
{
    [Serializable]
    public class RptJournalsSecurityAudit : IRptJournalsSecurityAudit
    {
        #region Implementation of ILookupKey

        public int Id { get; set; }

        #endregion

        #region Implementation of IRptJournalsSecurityAudit

        /// <summary>
        /// Non-nullable here, while the line's SessionDate is nullable.
        /// </summary>
        public DateTime SessionDate { get; set; }
        public SourceJournalType JournalType { get; set; }
        public SecurityAuditJournalTransactionOperationType OperationType { get; set; }
        public string UserName { get; set; }
        public DateTime DateOccured { get; set; }
        public string Description { get; set; }
        public bool Is13Period { get; set; }

        #endregion
    }

    [Serializable]
    public class RptTransactionJournalSecurityAudit : IRptTransactionJournalSecurityAudit
    {
        #region Implementation of ILookupKey

        public int Id { get; set; }

        #endregion

        #region Implementation of IRptTransactionJournalSecurityAudit

        public int? BusinessEventId{ get;set; }
        public int? AccountId { get; set; }
        public int JournalTransactionId { get; set; }
        public int JournalType { get; set; }
        public string EventId { get; set; }
        public DateTime DateOccured { get; set; }
        public string Description { get; set; }
        public string Job { get; set; }
        public string JobName { get; set; }
        public int AccountType { get; set; }
        public string Identifier{ get;set; }
        public string AccountName { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// A plain settable int with no rule attached here.
        /// </summary>
        public int GroupId { get; set; }
        public bool IsCredit { get; set; }
        internal int? JobId { get; set; }
        public decimal TotalDebit { get; set; }
        public decimal TotalCredit { get; set; }
        public int? UserId { get; set; }
        public DateTime? SessionDate{ get; set; }
        public string Memo { get; set; }
        public string Name { get; set; }
        public string Payee { get; set; }
        /// <summary>
        /// A string, separate from the nullable SessionDate.
        /// </summary>
        public string SessionId { get; set; }
        public int Is13Period { get; set; }
        public int JournalLineId { get; set; }
        public int? WindowId { get; set; }
        public int? ForeignCurrencyId { get; set; }
        public string ForeignCurrencyCode { get; set; }
        public string CurrencyCode{ get;set; }
        public IRptJournalsSecurityAudit Journals { get; internal set; }
        /// <summary>
        /// Debit and Credit return this object unchanged on the normal side and build a negated
        /// copy on the opposite side.
        /// </summary>
        public IAmount AmountValue
        {
            get; set; }

        /// <summary>
        /// Example: a credit line with Amount -50 returns a new AmountValue holding 50 here, while
        /// Credit returns null. A debit line with Amount 80 returns AmountValue as is. An Amount of
        /// zero counts as non-negative and stays on its own side.
        /// </summary>
        public IAmount Debit
        {
            get
            {
                if (IsCredit)
                {
                    // The sign test uses Amount, not AmountValue, so the two must agree in sign
                    // for the flip to come out right.
                    if (AmountValue != null && Amount < 0)
                        return new AmountValue(-1 * AmountValue.ValueInLocalCurrency, -1 * AmountValue.Value, AmountValue.ForeignCurrencyId);
                    else
                        return null;
                }
              
                if (Amount < 0)
                    return null;
                else 
                    return AmountValue;
            }
        }

        /// <summary>
        /// Example: a debit line with Amount -20 returns null from Debit and a new AmountValue
        /// holding 20 here. A credit line with Amount 30 returns AmountValue here.
        /// </summary>
        public IAmount Credit
        {
            get
            {
                if (IsCredit)
                {
                    if (Amount < 0)
                        return null;
                    else 
                        return AmountValue;
                }

                // Each read builds a fresh object, so two reads do not return the same instance.
                if (AmountValue != null && Amount < 0)
                {
                    return new AmountValue(-1 * AmountValue.ValueInLocalCurrency, -1 * AmountValue.Value, AmountValue.ForeignCurrencyId);
                }

                return null;
            }
        }

        public IRptCurrency Currency { get; set; }
        #endregion
    }
}
