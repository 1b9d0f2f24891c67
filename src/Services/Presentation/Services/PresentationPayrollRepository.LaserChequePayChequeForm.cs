/*
 * Builds the data model for a laser-printed pay cheque from one employee payment event. A single
 * query loads the payment together with its employee card and related rows (addresses, custom
 * fields and lists, pay allocations with banking details, category). It joins that to the
 * employee's payroll details. Company-level values come from `CompanyFile.Company`, which the
 * repository holds across its partial files, and are mapped alongside payment, employee and
 * payroll values into one `FrmLaserChequePayCheque`.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Payroll;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Expects `employeePaymentEventId` to be the record ID of an employee payment event whose
        /// card also has a payroll details row. If either is missing, `First()` throws rather than
        /// returning null.
        /// </summary>
        private FrmLaserChequePayCheque CreateCheque(IEFPresentationContext dataContext, int employeePaymentEventId)
        {
            // The `Include` chains load the related rows in this one query, so the mapping below
            // finds them populated. These are the address, custom field, custom list and
            // allocation data read through `GetCardAddress`, `GetCardCustomFieldValue`,
            // `GetCardCustomListValue` and `EmployeePayAllocation`. The join is an inner join on
            // card ID equal to employee ID, so a payment with no payroll details produces no row.
            var result = (from _payment in
                              dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>()
                                  .Include(x => x.Card).ThenInclude(x => x.CardAddress).ThenInclude(x => x.Address)
                                  .Include(x => x.Card).ThenInclude(x => x.CardCustomFieldValue)
                                  .Include(x => x.Card).ThenInclude(x => x.CardCustomListValue).ThenInclude(x => x.CustomListValue).ThenInclude(x => x.CustomList)
                                  .Include(x => x.Card).ThenInclude(x => x.EmployeePayAllocation).ThenInclude(x => x.BankingDetails)
                                  .Include(x => x.Category)
                          join _payroll in dataContext.GetTable<PEmployeePayrollDetails>()
                          .Include(x => x.SuperannuationFund)
                          .Include(x => x.EmploymentClassification) on _payment.CardId equals _payroll.EmployeeId
                          where _payment.RecordID == employeePaymentEventId
                          select new
                          {
                              // The anonymous pair keeps both sides of the join, since the cheque
                              // needs fields from the payment and from the payroll record.
                              Payment = _payment,
                              Payroll = _payroll
                          }).First();

            var company = CompanyFile.Company;
            var chequePayment = result.Payment;
            var employee = result.Payment.Card;
            // Allocations are matched by `AllocationIndex` values 1, 2 and 3 to `BankAccount1` to
            // `BankAccount3`. For an index with no allocation, `FrmBankAccount` is constructed
            // with null.
            var accountAllocations = employee.EmployeePayAllocation;
            var payroll = result.Payroll;

            // An individual employee with `Name2` "Jane" and `Name` "Smith" gives the name "Jane
            // Smith", and gives "Smith" when `Name2` is empty. A non-individual uses `CompanyName`
            // instead. For non-individuals, `ContactName` comes from address 1, or is empty when
            // that address is absent. For individuals it repeats the employee name. Custom fields
            // and lists use zero-based indexes 0 to 2, while addresses use 1 to 5. `ChequeAmount`
            // and `GrossAmt` both take `CachedAmount`, and `CardId` falls back to 0 when the
            // payment has no card ID.
            var cheque = new FrmLaserChequePayCheque
            {
                Id = chequePayment.RecordID,
                ABN = company.ABN,
                ABNBranch = company.ABNBranch,
                ACN = company.ACN,
                AnnualSalary = payroll.AnnualSalary,
                Category = chequePayment.Category != null ? chequePayment.Category.CategoryDescription : string.Empty,
                ChequeAmount = chequePayment.CachedAmount,
                ChequeNumber = chequePayment.Description,
                CompanyName = company.CompanyName ?? string.Empty,
                Date = chequePayment.DateOccurred,
                Payee = chequePayment.Address,
                EmployeeName = employee.IsIndividual ? string.IsNullOrEmpty(employee.Name2) ? employee.Name : (employee.Name2 + " " + employee.Name) : employee.CompanyName,
                EmployeeSuperAnnuationMembership = payroll.SuperannuationFundMembershipNumber,
                EmployerSuperAnnuationMembership = payroll.SuperannuationFund?.EmployerMembershipNumber,
                EmploymentClassification = payroll.EmploymentClassification?.Description,
                EndingDate = chequePayment.PayPeriodEnd,
                Frequency = payroll.PayFrequency,
                GrossAmt = chequePayment.CachedAmount,
                HourlyRate = payroll.HourlyRate,
                Memo = chequePayment.Memo,
                NoteFromCard = employee.Notes,
                PayPeriodFrom = chequePayment.PayPeriodStart,
                PaymentMethod = chequePayment.EmployeePaymentMethod,
                SalesTaxNumber = company.SalesTaxNO,
                StatementText = chequePayment.Text01,
                SuperannuationFundName = payroll.SuperannuationFund?.Description,
                BankAccount1 = new FrmBankAccount(accountAllocations.FirstOrDefault(a => a.AllocationIndex == 1)),
                BankAccount2 = new FrmBankAccount(accountAllocations.FirstOrDefault(a => a.AllocationIndex == 2)),
                BankAccount3 = new FrmBankAccount(accountAllocations.FirstOrDefault(a => a.AllocationIndex == 3)),
                CardId = chequePayment.CardId ?? 0,
                Addr2Country = employee.GetCardAddress(2)?.Country ?? string.Empty,
                Addr3Country = employee.GetCardAddress(3)?.Country ?? string.Empty,
                Addr4Country = employee.GetCardAddress(4)?.Country ?? string.Empty,
                Addr5Country = employee.GetCardAddress(5)?.Country ?? string.Empty,
                AmountInNumeric = string.Empty,
                CardCustomField1 = employee.GetCardCustomFieldValue(0,string.Empty),
                CardCustomField2 = employee.GetCardCustomFieldValue(1, string.Empty),
                CardCustomField3 = employee.GetCardCustomFieldValue(2, string.Empty),
                CardCustomList1 = employee.GetCardCustomListValue(0, string.Empty),
                CardCustomList2 = employee.GetCardCustomListValue(1, string.Empty),
                CardCustomList3 = employee.GetCardCustomListValue(2, string.Empty),
                CardID = employee.CardIdentifier ?? string.Empty,
                CompanyAddress = CompanyFile.Company?.Address ?? string.Empty,
                CompanyEmail = CompanyFile.Company?.Email ?? string.Empty,
                CompanyFax = CompanyFile.Company?.FaxNumber ?? string.Empty,
                CompanyPhone = CompanyFile.Company?.PhoneNumber ?? string.Empty,
                CompanyTradingName = CompanyFile.Company?.CompanyName ?? string.Empty,
                ContactName = !employee.IsIndividual ? employee.GetCardAddress(1)?.ContactName ?? string.Empty : string.IsNullOrEmpty(employee.Name2) ? employee.Name : (employee.Name2 + " " + employee.Name),
                Country = employee.GetCardAddress(1)?.Country
            };
            // The form is only built and returned. Nothing here writes back to the context.
            return cheque;
        }
    }
}
