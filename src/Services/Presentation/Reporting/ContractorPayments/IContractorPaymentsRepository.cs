/*
 * Looks up payee data records for a given array of supplier ids.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
    using System.Collections.Generic;

    public interface IContractorPaymentsRepository
    {
        IList<PayeeDataRecord> GetPayeeDataRecords(int[] supplierIds);
    }
}
