/*
 * Serializable row for the bank deposit slip report. It flattens a deposit event, its account,
 * bank details, each banked event and its payment details and method into prefixed columns. It
 * also carries journal, card, job, category, session and currency references. All members are
 * plain properties that other code fills.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking
{
    using System.Collections.Generic;

    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;

    [Serializable]
    public class RptBankDepositSlip : IRptBankDepositSlip, ILookupKey
    {
        #region Public Properties

        /// <summary>
        /// Columns are grouped by prefix as they stand: DepositEvent_, Acc_, BDetail_, BEvent_,
        /// PDetail_ and PMethod_.
        /// </summary>
        public int DepositEvent_Id { get; set; }

        public DateTime DepositEvent_DateOccured { get; set; }

        public string DepositEvent_Description { get; set; }

        public int? Acc_AccType { get; set; }

        public string Acc_Identifier { get; set; }

        public string Acc_AccName { get; set; }

        public string BDetail_Bank_Number { get; set; }

        public string BDetail_AccNumber { get; set; }

        public string BDetail_AccName { get; set; }

        public DateTime BEvent_DateOccured { get; set; }
        
        public string BEvent_Description { get; set; }

        public string BEvent_Memo { get; set; }

        /// <summary>
        /// Nullable, so a row can lack an amount.
        /// </summary>
        public decimal? BEvent_CachedAmount { get; set; }
        public string PDetail_Notes { get; set; }
        public string PDetail_BankNumber { get; set; }
        public string PDetail_AccountNumber { get; set; }
        public string PDetail_CardNumber { get; set; }
        public string PDetail_Name { get; set; }
        public string PDetail_AccountName { get; set; }
        public string PDatail_CardName { get; set; }
        public string PDetail_AuthCode { get; set; }
        public string PDetail_ChequeNo { get; set; }
        public string PMethod_Description { get; set; }
        public int PDetail_PaymentMethodId { get; set; }

        public int? AccountId { get; set; }

        public int? PaymentID { get; set; }

        public int JournalID { get; set; }

        public int JournalType { get; set; }

        public int CardID { get; set; }

        /// <summary>
        /// A plain auto-property that starts null, so callers must assign a list before reading it.
        /// </summary>
        public IList<int> JobIds { get; set; }

        public int CategoryID { get; set; }

        public int Id { get; set; }

        public string CardName { get; set; }

        public int? UserId { get; set; }

        public int? JournalTransactionRecordID { get; set; }

        public bool Is13period { get; set; }

        public DateTime? SessionDate { get; set; }

        /// <summary>
        /// The id and code sit beside the Currency object, and nothing here keeps them in step with
        /// it.
        /// </summary>
        public int? ForeignCurrencyId { get; set; }

        public string ForeignCurrencyCode { get; set; }

        public IRptCurrency Currency { get; set; }

        #endregion
    }
}
