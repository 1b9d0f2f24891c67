/*
 * A serializable row for a tax code reconciliation exceptions report, describing one transaction
 * line with its account, amounts and tax figures. The parameterless constructor leaves every
 * property at its default. The long constructor copies eighteen arguments one to one into
 * properties. The rest, such as Difference, Amount, IsCredit, SourceType, SubType, CodeType,
 * ModifiedDate and parentData, are left for the caller to assign.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsTaxCodeReconciliation : IRptExceptionsTaxCodeReconciliation
    {
        public RptExceptionsTaxCodeReconciliation()
        {
        }

        public RptExceptionsTaxCodeReconciliation(
            Int32 id,
            String idNumber,
            String source,
            DateTime date,
            String memo,
            Decimal? debit,
            Decimal? credit,
            String jobNumber,
            Decimal? taxCollected,
            Decimal? taxPaid,
            Decimal? actualAccountBalance,
            Int32 taxCodeID,
            Int32? accountRecordID,
            Int32 accountNumber,
            String identifier,
            AccountType accountType,
            String accountName,
            String accountDescription)
        {
            // The id argument goes to Id, not to the separate ID property, so ID stays 0 unless it
            // is set directly.
            Id = id;
            IdNumber = idNumber;
            Source = source;
            Date = date;
            Memo = memo;
            Debit = debit;
            Credit = credit;
            JobNumber = jobNumber;
            TaxCollected = taxCollected;
            TaxPaid = taxPaid;
            ActualAccountBalance = actualAccountBalance;
            TaxCodeID = taxCodeID;
            AccountRecordID = accountRecordID;
            AccountNumber = accountNumber;
            Identifier = identifier;
            AccountType = accountType;
            AccountName = accountName;
            AccountDescription = accountDescription;
        }
        
        public Int32 ID { get; set; }

        public String IdNumber { get; set; }

        public Int32 SourceType { get; set; }

        public String Source { get; set; }

        public DateTime Date { get; set; }

        public String Memo { get; set; }

        /// <summary>
        /// Debit, Credit and the tax amounts are nullable, so a missing value stays null rather
        /// than becoming 0, and consumers must handle null apart from zero.
        /// </summary>
        public Decimal? Debit { get; set; }

        public Decimal? Credit { get; set; }

        public String JobNumber { get; set; }


        /// <summary>
        /// Difference is neither computed here nor set by a constructor, so it stays null until a
        /// caller assigns it.
        /// </summary>
        public Decimal? Difference { get; set; }


        public Decimal? TaxCollected { get; set; }

        public Decimal? TaxPaid { get; set; }

       
        public Decimal? ActualAccountBalance { get; set; }

        public Int32 TaxCodeID { get; set; }

        public Int32? AccountRecordID { get; set; }

        public Boolean IsCredit { get; set; }

        public Decimal? Amount { get; set; }

        public Boolean Is13Period { get; set; }

        /// <summary>
        /// ModifiedDate is held as a string rather than a DateTime, so its format is whatever the
        /// setter supplies.
        /// </summary>
        public String ModifiedDate { get; set; }

        /// <summary>
        /// parentData is not set by either constructor and is null by default.
        /// </summary>
        public IRptExceptionsTaxCodeReconciliationParent parentData { get; set; }

        public Int32 AccountNumber { get; set; }

        public String Identifier { get; set; }

        public String AccountName { get; set; }

        public String AccountDescription { get; set; }

        public SubAccountType SubType { get; set; }

        public AccountType AccountType { get; set; }

        /// <summary>
        /// Id and ID are two distinct properties because C# names are case-sensitive, and only Id
        /// is filled by the constructor.
        /// </summary>
        public Int32 Id { get; set; }

        public TaxCodeType CodeType { get; set; }
    }
}
