/*
 * Copies one employee pay allocation's banking details, amount and allocation type into a
 * serializable bank account entry for payroll forms. A null allocation leaves every property at
 * its default.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;

using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Payroll
{
    [Serializable]
    public class FrmBankAccount : IFrmBankAccount   
    {
        /// <summary>
        /// Private, so outside code can only build an entry from an allocation or null.
        /// </summary>
        private FrmBankAccount() { }
        public FrmBankAccount(PEmployeePayAllocation payAllocation)
        {
            if (payAllocation != null)
            {
                // Only the allocation is null-checked, so BankingDetails must be non-null or a
                // NullReferenceException is thrown here.
                var backInfo = payAllocation.BankingDetails;
                this.BSBNumber = backInfo.BankNumber;
                this.AccountNumber = backInfo.ABAAccountNumber;
                this.AccountName = backInfo.AccountName;
                this.Amount = payAllocation.AllocationAmount;
                this.Type = (AllocationType)payAllocation.AllocationType;
            }
        }

        public string BSBNumber
        {
            get;
            set;
        }

        public string AccountNumber
        {
            get;
            set;
        }

        public string AccountName
        {
            get;
            set;
        }

        public decimal? Amount
        {
            get;
            set;
        }

        public AllocationType Type
        {
            get;
            set;
        }
    }

}
