/*
 * Holds one cash-exceptions row for a job report, covering the event, date, account, amount, memo,
 * journal type, line number and card. Its only computed member, IsBalanceSheet, classifies the row
 * by looking up the account's type in the shared MappingRules table. Because that result is read
 * on each access and never stored, it follows any reassignment of Account.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using VALNEVIK.Huxley.Services.Presentation.BusinessDomainMappingRules;
using System;
using IEntity = VALNEVIK.Huxley.IAPI.Entities.IEntity;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Jobs
{
    [Serializable]
    public class RptJobExceptionsCash : IRptJobExceptionsCash
    {
        #region Implementation of IRptJobExceptionsCash

        public int Id
        {
            get;
            set;
        }

        public int EventId
        {
            get;
            set;
        }

        public DateTime Date
        {
            get; 
            set;
        }

        public string IdNumber
        {
            get; 
            set;
        }

        public IRptAccountSummary Account
        {
            get; 
            set;
        }

        public string Name
        {
            get; 
            set;
        }

        public decimal Amount
        {
            get; 
            set;
        }

        public string Memo
        {
            get; 
            set;
        }

        public bool IsP13
        {
            get; 
            set;
        }

        public Huxley.API.Enums.SourceJournalTypes JournalType
        {
            get; 
            set;
        }

        public bool IsBalanceSheet
        {
            get
            {
                // Without an account there is no type to look up, so the row reports false instead
                // of throwing.
                if(Account == null)
                    return false;
                // The result comes from MappingRules.IsBalanceSheetMapAccount indexed by the
                // account's type. How an unlisted type behaves is decided by that collection, not
                // here.
                return MappingRules.IsBalanceSheetMapAccount[Account.AccountType];
            }
        }

        public int LineNumber
        {
            get; 
            set;
        }

        public int? CardId
        {
            get; 
            set;
        }

        #endregion
    }
}
