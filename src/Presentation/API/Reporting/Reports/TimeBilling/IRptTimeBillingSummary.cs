namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// An activity slip with its customer, job, employee and supplier, and the keys it is grouped by.
    /// </summary>
    public interface IRptTimeBillingSummary : IRptActivityDetails
    {
        IRptCardDetails CustomerDetails { get; }

        IRptJobDetails JobDetails { get; }

        IRptCardDetails EmployeeDetails { get; }

        IRptCardDetails SupplierDetails { get; }

        int GroupEmpID { get; }

        int GroupActivityID { get; }

        int? GroupCustomerID { get; }

        int? GroupJobID { get; }

        bool IsHeaderVisible { get; }
    }
}
