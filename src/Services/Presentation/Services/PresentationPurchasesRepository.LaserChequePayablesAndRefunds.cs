/*
 * Builds the data for laser cheque forms (supplier payments, customer refunds, pay liabilities,
 * cash payments and employee pay) and totals the supplier discounts on bills and purchase orders.
 * NewLaserCheque fills the fields every cheque shares from the payment event, the payee's card and
 * addresses, and the company; each builder then adds the lines for its own event type. The payable
 * and refund builders share one flat EF context across all FormIds and skip ids whose event is not
 * of the expected type. The pay cheque builder and the two static discount methods each open and
 * dispose their own context.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPurchasesRepository
    {
        #region Laser cheques

        /// <summary>
        /// The laser cheque of a supplier payment or cash payment: what every cheque shows, for the
        /// event of the given type with the id. Null when there is no such event.
        /// </summary>
        private FrmLaserCheque GetFrmLaserChequeForEventId(IEFFlatPresentationContext context, int typeId, int id)
        {
            // NewLaserCheque matches on both id and typeId, so an id whose event has a different
            // type also gives null.
            return NewLaserCheque<FrmLaserCheque>(context, typeId, id);
        }

        /// <summary>
        /// The regular laser cheque of a pay liability or cash payment, with one line for each
        /// account it was paid to and the category of the payment.
        /// </summary>
        private FrmLaserChequeRegular GetFrmLaserChequeRegularForEventId(IEFFlatPresentationContext context, int typeId, int id)
        {
            // A null here means no event has both this id and this typeId, so no category or lines
            // are looked up.
            var cheque = NewLaserCheque<FrmLaserChequeRegular>(context, typeId, id);
            if (cheque == null)
            {
                return null;
            }

            // The category is read by id alone, because NewLaserCheque has already checked the
            // type.
            cheque.Category = context.GetTable<PFBusinessEvent>().Where(e => e.RecordID == id).Select(e => e.Category.CategoryNumber).FirstOrDefault();
            // Any typeId other than the pay liability type is treated as a cash payment.
            cheque.LaserChequeRegularLines = typeId == PPayLiabilityEvent.PPayLiabilityEvent_TypeId
                ? GetLaserChequeRegularLineForLiability(CompanyFile, id)
                : GetLaserChequeRegularLineForCashPayment(CompanyFile, id);
            return cheque;
        }

        /// <summary>
        /// One payable laser cheque for each supplier payment in FormIds, in that order, with a
        /// line for each bill and order it paid (as on the remittance advice). Ids that are no
        /// supplier payment are skipped.
        /// </summary>
        internal IEnumerable<IFrmLaserChequePayable> GetLaserChequePayableDetails(IFormFilterParameters parameters)
        {
            var list = new List<IFrmLaserChequePayable>();
            // One context serves every id in the loop and is disposed once all cheques are built.
            using (var context = CreateEfFlatDataContext())
            {
                var localCurrencyCode = string.Empty;
                foreach (var id in parameters.FormIds)
                {
                    // Only pay bill events count, so an id of any other event type is skipped
                    // without an entry in the list.
                    var cheque = NewLaserCheque<FrmLaserChequePayable>(context, PPayBillEvent.PPayBillEvent_TypeId, id);
                    if (cheque == null)
                    {
                        continue;
                    }

                    // First cannot come up empty here, because NewLaserCheque has just found an
                    // event with this RecordID in the same context.
                    var payment = context.GetTable<PFBusinessEvent>().Where(e => e.RecordID == id).Select(e => new { e.CardId, e.ForeignCurrencyId }).First();
                    // Each remittance line is copied field by field into a payable line. Purchase
                    // and Suppliers become PurchaseNo and SuppliersNo.
                    cheque.LaserChequePayableLines = GetRemittancePayBillsLine(CompanyFile, id, payment.CardId, payment.ForeignCurrencyId, localCurrencyCode)
                        .Select(l => (IFrmLaserChequePayableLine)new FrmLaserChequePayableLine
                        {
                            Id = l.Id,
                            AllocationAmount = l.AllocationAmount,
                            Category = l.Category,
                            InvoiceDate = l.InvoiceDate,
                            InvoiceDebitMemos = l.InvoiceDebitMemos,
                            InvoiceDiscounts = l.InvoiceDiscounts,
                            InvoicePayments = l.InvoicePayments,
                            InvoiceTotalAmount = l.InvoiceTotalAmount,
                            InvoiceTotalDebits = l.InvoiceTotalDebits,
                            PurchaseNo = l.Purchase,
                            SuppliersNo = l.Suppliers
                        })
                        .ToList();
                    list.Add(cheque);
                }
            }

            return list;
        }

        /// <summary>
        /// One refund laser cheque for each customer refund in FormIds, in that order, with a line
        /// for each sale the refund paid out. Ids that are no refund are skipped.
        /// </summary>
        internal IEnumerable<IFrmLaserChequeRefund> GetLaserChequeRefundDetails(IFormFilterParameters parameters)
        {
            var list = new List<IFrmLaserChequeRefund>();
            using (var context = CreateEfFlatDataContext())
            {
                foreach (var id in parameters.FormIds)
                {
                    // Only refund events count. Any other id gives null and is skipped.
                    var cheque = NewLaserCheque<FrmLaserChequeRefund>(context, PPayRefundEvent.PPayRefundEvent_TypeId, id);
                    if (cheque == null)
                    {
                        continue;
                    }

                    cheque.Category = context.GetTable<PFBusinessEvent>().Where(e => e.RecordID == id).Select(e => e.Category.CategoryNumber).FirstOrDefault();
                    // Only the refund's lines of the refund-for-sale type are taken, in LineNumber
                    // order. The query reads just the four needed values; the line objects are
                    // built in memory after the first ToList, and LineNumber becomes each line's
                    // Id.
                    cheque.LaserChequeRefundLines = context.GetTable<PFBusinessEventLine>()
                        .Where(l => l.ParentBusinessEventId == id && l.Type == PPayRefundForSaleEventLine.PPayRefundForSaleEventLine_TypeId)
                        .OrderBy(l => l.LineNumber)
                        .Select(l => new { l.LineNumber, l.Amount, l.SaleEvent.Description, l.SaleEvent.DateOccurred })
                        .ToList()
                        .Select(l => (IFrmLaserChequeRefundLine)new FrmLaserChequeRefundLine(l.Amount, l.Description, l.DateOccurred) { Id = l.LineNumber })
                        .ToList();
                    list.Add(cheque);
                }
            }

            return list;
        }

        /// <summary>
        /// The pay cheque of an employee payment: the employee's pay details, the bank accounts the
        /// pay went to and one line for each payroll category paid, with its year-to-date amount.
        /// Null when there is no such payment.
        /// </summary>
        internal IFrmLaserChequePayCheque GetLaserChequePayChequeDetails(int id)
        {
            // The context belongs to this call and is disposed on both the null return and the
            // normal return.
            using (var context = CreateEfFlatDataContext())
            {
                var cheque = NewLaserCheque<FrmLaserChequePayCheque>(context, PEmployeePaymentEvent.PEmployeePaymentEvent_TypeId, id);
                if (cheque == null)
                {
                    return null;
                }

                // Category is included so payment.Category is loaded for the line below. First
                // succeeds because NewLaserCheque found this RecordID.
                var payment = context.GetTable<PFBusinessEvent>().Include(e => e.Category)
                    .First(e => e.RecordID == id);
                // A missing card becomes 0, so the details lookup may find nothing. That is why
                // every read of details below is null-conditional.
                var cardId = payment.CardId ?? 0;
                var details = context.GetTable<PFEmployeePayrollDetails>()
                    .Include(d => d.EmploymentClassification).Include(d => d.SuperannuationFund)
                    .FirstOrDefault(d => d.EmployeeId == cardId);
                cheque.CardId = cardId;
                cheque.Category = payment.Category?.CategoryNumber;
                // Payee was set by NewLaserCheque: the card name, or the payment's Address when
                // there is no card.
                cheque.EmployeeName = cheque.Payee;
                cheque.PayPeriodFrom = payment.PayPeriodStart;
                cheque.EndingDate = payment.PayPeriodEnd;
                cheque.PaymentMethod = payment.EmployeePaymentMethod ?? 0;
                cheque.AnnualSalary = details?.AnnualSalary;
                // Hourly rate and frequency fall back to 0 when there are no payroll details,
                // while AnnualSalary stays null.
                cheque.HourlyRate = details?.HourlyRate ?? 0;
                cheque.Frequency = details?.PayFrequency ?? 0;
                cheque.EmploymentClassification = details?.EmploymentClassification?.Description;
                cheque.SuperannuationFundName = details?.SuperannuationFund?.Description;
                cheque.EmployerSuperAnnuationMembership = details?.SuperannuationFund?.EmployerMembershipNumber;
                cheque.EmployeeSuperAnnuationMembership = details?.SuperannuationFundMembershipNumber;

                // The employee's payments of the calendar year up to this one give the
                // year-to-date amount of each category.
                var yearStart = new DateTime(payment.DateOccurred.Year, 1, 1);
                // This filter uses the nullable payment.CardId, not cardId, and it does not check
                // the event type. The window is inclusive at both ends, so this payment and any
                // others on the same date count. The grouping and sums run in the database; the
                // dictionary is built in memory from the result.
                var yearToDate = context.GetTable<PFEmployeePaymentEventLine>()
                    .Where(l => l.BusinessEvent.CardId == payment.CardId && l.BusinessEvent.DateOccurred >= yearStart && l.BusinessEvent.DateOccurred <= payment.DateOccurred)
                    .GroupBy(l => l.PayrollCategoryId)
                    .Select(g => new { PayrollCategoryId = g.Key, Amount = g.Sum(l => l.Amount) })
                    .ToList()
                    .ToDictionary(y => y.PayrollCategoryId, y => y.Amount);
                // The lines of this payment come in RecordID order, which is the order they are
                // printed on the cheque.
                var lines = context.GetTable<PFEmployeePaymentEventLine>()
                    .Where(l => l.EmployeePaymentEventId == id)
                    .OrderBy(l => l.RecordID)
                    .Select(l => new { l.RecordID, l.PayrollCategoryId, l.Amount, l.Hours, l.PayrollCategory.Description, l.PayrollCategory.Type, l.PayrollCategory.PrintOnPayAdvice })
                    .ToList();
                // Rate is only set when Hours is neither null nor zero, which avoids dividing by
                // zero; for example, 500 for 20 hours gives 25. A line counts as wages or as a
                // deduction by its category type, and ShowOnPayAdvice is true when the category
                // leaves it unset. YTDAmount is null when the line's category has no entry in the
                // year-to-date dictionary.
                cheque.LaserChequePayChequeLines = lines.Select(l => (IFrmLaserChequePayChequeLine)new FrmLaserChequePayChequeLine
                {
                    Id = l.RecordID,
                    PayrollCategoryId = l.PayrollCategoryId,
                    PayrollCategory = l.Description,
                    Type = l.Type,
                    Amount = l.Amount,
                    Hours = l.Hours,
                    Rate = l.Hours != null && l.Hours != 0 ? l.Amount / l.Hours : null,
                    WagesAmount = l.Type == (int)PayrollCategoryType.Wages ? l.Amount : null,
                    DeductionAmount = l.Type == (int)PayrollCategoryType.Deduction ? l.Amount : null,
                    YTDAmount = yearToDate.TryGetValue(l.PayrollCategoryId, out var ytd) ? ytd : null,
                    ShowOnPayAdvice = l.PrintOnPayAdvice ?? true
                }).ToList();
                // Gross counts wages lines only, with a null amount taken as 0. Wages lines of 500
                // and 100 plus a deduction of 50 give 600.
                cheque.GrossAmt = lines.Where(l => l.Type == (int)PayrollCategoryType.Wages).Sum(l => l.Amount ?? 0);

                // Allocations come in AllocationIndex order, and only the first three fill the
                // account slots. Any further allocation is left off the cheque.
                var accounts = context.GetTable<PFEmployeePaymentEventAllocation>()
                    .Where(a => a.EmployeePaymentEventId == id)
                    .OrderBy(a => a.AllocationIndex)
                    .Select(a => new { a.CalculatedAmount, a.BankingDetails.BankNumber, a.BankingDetails.AccountNumber, a.BankingDetails.AccountName })
                    .ToList();
                // Slots with no matching allocation keep their default values. For example, with
                // two allocations the third account slot is left unset.
                if (accounts.Count > 0)
                {
                    cheque.Account1Amount = accounts[0].CalculatedAmount;
                    cheque.Account1BSBNumber = accounts[0].BankNumber;
                    cheque.Account1BankAccountNumber = accounts[0].AccountNumber;
                    cheque.Account1BankAccountName = accounts[0].AccountName;
                }

                if (accounts.Count > 1)
                {
                    cheque.Account2Amount = accounts[1].CalculatedAmount;
                    cheque.Account2BSBNumber = accounts[1].BankNumber;
                    cheque.Account2BankAccountNumber = accounts[1].AccountNumber;
                    cheque.Account2BankAccountName = accounts[1].AccountName;
                }

                if (accounts.Count > 2)
                {
                    cheque.Account3Amount = accounts[2].CalculatedAmount;
                    cheque.Account3BSBNumber = accounts[2].BankNumber;
                    cheque.Account3BankAccountNumber = accounts[2].AccountNumber;
                    cheque.Account3BankAccountName = accounts[2].AccountName;
                }

                return cheque;
            }
        }

        /// <summary>
        /// A laser cheque of the given kind with what every cheque shows: the payment's number,
        /// date, amount and memo, the payee's card, and the company. Null when no event of the type
        /// has the id.
        /// </summary>
        private T NewLaserCheque<T>(IEFFlatPresentationContext context, int typeId, int id) where T : FrmLaserChequeSummary, new()
        {
            // Matching on both RecordID and Type is what makes a wrong id for the cheque kind
            // return null.
            var payment = context.GetTable<PFBusinessEvent>()
                .Where(e => e.RecordID == id && e.Type == typeId)
                .Select(e => new { e.RecordID, e.Description, e.DateOccurred, e.Memo, e.CachedAmount, e.CachedTaxAmount, e.CardId, e.Address })
                .FirstOrDefault();
            if (payment == null)
            {
                return null;
            }

            // With no card, the card-dependent fields below become null and the payee falls back
            // to the payment's Address.
            var card = payment.CardId == null ? null : context.GetCardWithAddressesQuery().FirstOrDefault(c => c.RecordID == payment.CardId);
            // Addresses are ordered by AddressIndex. With no card the list is empty, so the
            // contact and every country field come out null.
            var address = card?.CardAddress.OrderBy(a => a.AddressIndex).Select(a => a.Address).ToList() ?? new List<PFAddress>();
            var company = CompanyFile.Company;
            // Amount and tax are each taken as 0 when null. 100 plus 10 gives 110, which
            // AmountInNumeric shows as "110.00"; 1234.5 becomes "1,234.50", because the invariant
            // N2 format uses a comma group separator and two decimals.
            var amount = (payment.CachedAmount ?? 0) + (payment.CachedTaxAmount ?? 0);
            // Custom fields and lists are read at indexes 0 to 2, with an empty string as the
            // default value.
            return new T
            {
                Id = payment.RecordID,
                ChequeNumber = payment.Description,
                Date = payment.DateOccurred,
                Memo = payment.Memo,
                ChequeAmount = amount,
                AmountInNumeric = amount.ToString("N2", CultureInfo.InvariantCulture),
                Payee = card != null ? card.ToRptCardSummary().CardName : payment.Address,
                CardID = card?.CardIdentifier,
                ContactName = address.FirstOrDefault()?.ContactName,
                Country = address.FirstOrDefault()?.Country,
                Addr2Country = address.Skip(1).FirstOrDefault()?.Country,
                Addr3Country = address.Skip(2).FirstOrDefault()?.Country,
                Addr4Country = address.Skip(3).FirstOrDefault()?.Country,
                Addr5Country = address.Skip(4).FirstOrDefault()?.Country,
                NoteFromCard = card?.Notes,
                CardCustomField1 = card?.GetCardCustomFieldValue(0, string.Empty),
                CardCustomField2 = card?.GetCardCustomFieldValue(1, string.Empty),
                CardCustomField3 = card?.GetCardCustomFieldValue(2, string.Empty),
                CardCustomList1 = card?.GetCardCustomListValue(0, string.Empty),
                CardCustomList2 = card?.GetCardCustomListValue(1, string.Empty),
                CardCustomList3 = card?.GetCardCustomListValue(2, string.Empty),
                ABN = company?.ABN,
                ABNBranch = company?.ABNBranch,
                ACN = company?.ACN,
                CompanyName = company?.CompanyName,
                CompanyAddress = company?.Address,
                CompanyPhone = company?.PhoneNumber,
                CompanyFax = company?.FaxNumber,
                CompanyEmail = company?.Email,
                SalesTaxNumber = company?.SalesTaxNO
            };
        }

        #endregion

        #region Remittance advice discounts

        /// <summary>
        /// The discount the supplier gave on a purchase order: the settled returns applied to the
        /// order by settlements of that supplier, in local or foreign currency. Null when there are
        /// none or the order is unknown.
        /// </summary>
        private static decimal? GetDiscountsForPayBillToPurchaseOrderLine(ICompanyFile companyFile, int? supplierId, int? purchaseOrderId, bool foreignCurrencyAmount = false)
        {
            // The method is static, so it opens its own flat context from the company file given
            // to it rather than using a shared one.
            using (var context = DataContextFactory.GetEFFlatContext(companyFile))
            {
                // Because the null check sits inside the predicate, a null purchaseOrderId matches
                // no lines. The join to the parent settlement event lets the lines be kept only
                // when that event's card is the supplier. The flag picks the foreign or the local
                // amount column.
                var amounts = context.GetTable<PFBusinessEventLine>()
                    .Where(l => l.Type == PSettlePurchaseReturnToPurchaseOrderLine.PSettlePurchaseReturnToPurchaseOrderLine_TypeId &&
                                purchaseOrderId != null && l.PurchaseOrderId == purchaseOrderId)
                    .Join(context.GetTable<PFBusinessEvent>(), l => l.ParentBusinessEventId, e => (int?)e.RecordID, (l, e) => new { l, e })
                    .Where(h => h.e.CardId == supplierId)
                    .Select(h => foreignCurrencyAmount ? h.l.AmountForeign : h.l.Amount)
                    .ToList();
                // Any tells no matching rows, which gives null, apart from rows that sum to zero.
                // Null amounts count as 0, so 5, null and 2.5 give 7.5.
                return amounts.Any() ? amounts.Sum(a => a ?? 0) : (decimal?)null;
            }
        }

        /// <summary>
        /// The discount the supplier gave on a bill: the settled returns applied to the bill by
        /// settlements of that supplier, in local or foreign currency. Null when there are none or
        /// the bill is unknown.
        /// </summary>
        private static decimal? GetDiscountsForPayBillToPurchaseEventLine(ICompanyFile companyFile, int? supplierId, int? purchaseEventId, bool foreignCurrencyAmount = false)
        {
            using (var context = DataContextFactory.GetEFFlatContext(companyFile))
            {
                // The query works as the purchase order one does, but on the settle-return-to-bill
                // line type keyed by PurchaseEventId. A null purchaseEventId matches nothing.
                var amounts = context.GetTable<PFBusinessEventLine>()
                    .Where(l => l.Type == PSettlePurchaseReturnToPurchaseEventLine.PSettlePurchaseReturnToPurchaseEventLine_TypeId &&
                                purchaseEventId != null && l.PurchaseEventId == purchaseEventId)
                    .Join(context.GetTable<PFBusinessEvent>(), l => l.ParentBusinessEventId, e => (int?)e.RecordID, (l, e) => new { l, e })
                    .Where(h => h.e.CardId == supplierId)
                    .Select(h => foreignCurrencyAmount ? h.l.AmountForeign : h.l.Amount)
                    .ToList();
                // As with purchase orders, no matching lines gives null, and null amounts add as
                // 0.
                return amounts.Any() ? amounts.Sum(a => a ?? 0) : (decimal?)null;
            }
        }

        #endregion
    }
}
