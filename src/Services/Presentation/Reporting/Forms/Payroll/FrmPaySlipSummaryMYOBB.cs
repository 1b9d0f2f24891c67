#region Using Directives

using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;
using VALNEVIK.Huxley.Presentation.API;
#endregion Using Directives
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Payroll
{
    /// <summary>
    /// Same shape as FrmPaySlipSummary plus BrandLogo; a field added to one class is not picked up
    /// by the other, so keep them in step by hand.
    /// </summary>
    [Serializable]
    public class FrmPaySlipSummaryMYOBB : IFrmPaySlipSummaryMYOBB
    {
        #region Public Properties
        /// <summary>
        /// These first members have no doc comments, but they match FrmPaySlipSummary one for one
        /// in name and type.
        /// </summary>
        public int Id { get; set; }
        public string CompanyName { get; set; }
        public string ABN { get; set; }
        public string Name { get; set; }
        public string ChequeNumber { get; set; }
        /// <summary>
        /// PaymentDate and the pay period dates are non-nullable, so an unset value is
        /// DateTime.MinValue rather than null, and would print as such.
        /// </summary>
        public DateTime PaymentDate { get; set; }
        /// <summary>
        /// AnnualSalary, GrossPay, NetPay and HourlyRate default to 0 when unset, so a blank figure
        /// and a true zero look the same on the form.
        /// </summary>
        public decimal AnnualSalary { get; set; }
        public DateTime PayPeriodStart { get; set; }
        public DateTime PayPeriodEnd { get; set; }
        public decimal GrossPay { get; set; }
        public decimal NetPay { get; set; }
        public decimal HourlyRate { get; set; }
        public string SuperFund { get; set; }
        public string ClassificationType { get; set; }
        /// <summary>
        /// PaySlipLines may be null if never assigned; anything that iterates it must cope with
        /// null as well as with an empty sequence.
        /// </summary>
        public IEnumerable<IFrmPaySlipLines> PaySlipLines { get; set; }
        public int EmployeeId { get; set; }
        /// <summary>
        /// ABNBranch is a string here, while the payment summary classes hold the payer branch as
        /// an int; convert between them with that in mind.
        /// </summary>
        public string ABNBranch { get; set; }
        /// <summary>
        /// Gets or sets the ACN.
        /// </summary>
        /// <value>
        /// The ACN.
        /// </value>
        public string ACN { get; set; }
        /// <summary>
        /// Gets or sets the first account amount.
        /// </summary>
        /// <value>
        /// The first account amount.
        /// </value>
        public decimal? FirstAccountAmount { get; set; }
        /// <summary>
        /// Gets or sets the name of the first account.
        /// </summary>
        /// <value>
        /// The name of the first account.
        /// </value>
        public string FirstAccountName { get; set; }
        /// <summary>
        /// Gets or sets the first account number.
        /// </summary>
        /// <value>
        /// The first account number.
        /// </value>
        public string FirstAccountNumber { get; set; }
        /// <summary>
        /// Gets or sets the first account BSB number.
        /// </summary>
        /// <value>
        /// The first account BSB number.
        /// </value>
        public string FirstAccountBSBNumber { get; set; }
        /// <summary>
        /// Gets or sets the second account amount.
        /// </summary>
        /// <value>
        /// The second account amount.
        /// </value>
        public decimal? SecondAccountAmount { get; set; }
        /// <summary>
        /// Gets or sets the name of the second account.
        /// </summary>
        /// <value>
        /// The name of the second account.
        /// </value>
        public string SecondAccountName { get; set; }
        /// <summary>
        /// Gets or sets the second account number.
        /// </summary>
        /// <value>
        /// The second account number.
        /// </value>
        public string SecondAccountNumber { get; set; }
        /// <summary>
        /// Gets or sets the second account BSB number.
        /// </summary>
        /// <value>
        /// The second account BSB number.
        /// </value>
        public string SecondAccountBSBNumber { get; set; }
        /// <summary>
        /// Gets or sets the third account amount.
        /// </summary>
        /// <value>
        /// The third account amount.
        /// </value>
        public decimal? ThirdAccountAmount { get; set; }
        /// <summary>
        /// Gets or sets the name of the third account.
        /// </summary>
        /// <value>
        /// The name of the third account.
        /// </value>
        public string ThirdAccountName { get; set; }
        /// <summary>
        /// Gets or sets the third account number.
        /// </summary>
        /// <value>
        /// The third account number.
        /// </value>
        public string ThirdAccountNumber { get; set; }
        /// <summary>
        /// Gets or sets the third account BSB number.
        /// </summary>
        /// <value>
        /// The third account BSB number.
        /// </value>
        public string ThirdAccountBSBNumber { get; set; }

        /// <summary>
        /// Gets or sets the notes from card.
        /// </summary>
        /// <value>
        /// The notes from card.
        /// </value>
        public string NotesFromCard { get; set; }
        /// <summary>
        /// Gets or sets the payment method.
        /// </summary>
        /// <value>
        /// The payment method.
        /// </value>
        public string PaymentMethod { get; set; }
        /// <summary>
        /// Gets or sets the sales tax number.
        /// </summary>
        /// <value>
        /// The sales tax number.
        /// </value>
        public string SalesTaxNumber { get; set; }
        /// <summary>
        /// Gets or sets the statement text.
        /// </summary>
        /// <value>
        /// The statement text.
        /// </value>
        public string StatementText { get; set; }
        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        public string Category { get; set; }
        /// <summary>
        /// Gets or sets the frequency.
        /// </summary>
        /// <value>
        /// The frequency.
        /// </value>
        public string Frequency { get; set; }
        /// <summary>
        /// Gets or sets the memo.
        /// </summary>
        /// <value>
        /// The memo.
        /// </value>
        public string Memo { get; set; }
        /// <summary>
        /// Gets or sets the payee.
        /// </summary>
        /// <value>
        /// The payee.
        /// </value>
        public string Payee { get; set; }
        /// <summary>
        /// Gets or sets the employee member number.
        /// </summary>
        /// <value>
        /// The employee member number.
        /// </value>
        public string EmployeeMemberNumber { get; set; }
        /// <summary>
        /// Gets or sets the employer member number.
        /// </summary>
        /// <value>
        /// The employer member number.
        /// </value>
        public string EmployerMemberNumber { get; set; }
        /// <summary>
        /// Gets or sets the uid.
        /// </summary>
        /// <value>
        /// The uid.
        /// </value>
        public Guid? Uid { get; set; }

        /// <summary>
        /// Gets or sets the STP employment basis.
        /// </summary>
        /// <value>
        /// The STP employment basis.
        /// </value>
        public StpEmploymentBasis? StpEmploymentBasis { get; set; }

        /// <summary>
        /// Gets or sets the employment status.
        /// </summary>
        /// <value>
        /// The employment status.
        /// </value>
        public EmploymentStatus EmploymentStatus { get; set; }

        /// <summary>
        /// Gets or sets the brand logo for the payslip
        /// </summary>
        /// <value>
        /// The byte data of the company brand logo
        /// </value>
        public byte[] BrandLogo { get; set; }
        #endregion
    }

}
