/*
 * A serializable trial balance row. The five-argument constructor sets the id, type, identifier,
 * name and opening balance, and leaves the period and year-to-date amounts, their display strings
 * and the flags for the caller to set.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{

    [Serializable]
    public class RptTrialBalance : IRptTrialBalance
    {
        #region Constructors

        public RptTrialBalance()
        {
        }

        public RptTrialBalance(
            Int32 id,
            Int32 accountType,
            String identifier,
            String accountName,
            Decimal openingBalance)
        {
            OpeningBalance = openingBalance;
            Identifier = identifier;
            AccountName = accountName;
            // The int is cast straight to AccountType. A C# enum cast never validates, so an
            // undefined number is stored as-is rather than throwing.
            AccountType = (AccountType)accountType;
            Id = id;
        }

        #endregion

        #region Properties

        public Int32 Id { get; set; }

        public AccountType AccountType { get; set; }

        public String Identifier { get; set; }

        public String AccountName { get; set; }

        public Decimal OpeningBalance { get; set; }

        /// <summary>
        /// The numeric amounts and the Display string properties are not linked, so changing Debit
        /// or YTDDebit does not update DisplayDebit or DisplayYTDDebit.
        /// </summary>
        public Decimal? Debit { get; set; }

        public Decimal? Credit { get; set; }

        public Decimal? YTDDebit { get; set; }

        public Decimal? YTDCredit { get; set; }

        public String DisplayDebit { get; set; }

        public String DisplayCredit { get; set; }

        public String DisplayYTDDebit { get; set; }

        public String DisplayYTDCredit { get; set; }

        public Boolean IsBalanceSheetAccount { get; set; }


        public Boolean Is13Period { get; set; }


        public Boolean IsCredit { get; set; }


        public Boolean IsCreditYTD { get; set; }

        
        #endregion
    }
}
