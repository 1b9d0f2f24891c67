using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll
{
    /// <summary>
    /// A pay slip with the brand logo printed on it.
    /// </summary>
    public interface IFrmPaySlipSummaryMYOBB
    {
        int Id { get; }

        string CompanyName { get; }

        string ABN { get; }

        string Name { get; }

        string ChequeNumber { get; }

        DateTime PaymentDate { get; }

        decimal AnnualSalary { get; }

        DateTime PayPeriodStart { get; }

        DateTime PayPeriodEnd { get; }

        decimal GrossPay { get; }

        decimal NetPay { get; }

        decimal HourlyRate { get; }

        string SuperFund { get; }

        string ClassificationType { get; }

        IEnumerable<IFrmPaySlipLines> PaySlipLines { get; }

        int EmployeeId { get; }

        string ABNBranch { get; }

        string ACN { get; }

        decimal? FirstAccountAmount { get; }

        string FirstAccountName { get; }

        string FirstAccountNumber { get; }

        string FirstAccountBSBNumber { get; }

        decimal? SecondAccountAmount { get; }

        string SecondAccountName { get; }

        string SecondAccountNumber { get; }

        string SecondAccountBSBNumber { get; }

        decimal? ThirdAccountAmount { get; }

        string ThirdAccountName { get; }

        string ThirdAccountNumber { get; }

        string ThirdAccountBSBNumber { get; }

        string NotesFromCard { get; }

        string PaymentMethod { get; }

        string SalesTaxNumber { get; }

        string StatementText { get; }

        string Category { get; }

        string Frequency { get; }

        string Memo { get; }

        string Payee { get; }

        string EmployeeMemberNumber { get; }

        string EmployerMemberNumber { get; }

        Guid? Uid { get; }

        StpEmploymentBasis? StpEmploymentBasis { get; }

        EmploymentStatus EmploymentStatus { get; }

        byte[] BrandLogo { get; }
    }
}
