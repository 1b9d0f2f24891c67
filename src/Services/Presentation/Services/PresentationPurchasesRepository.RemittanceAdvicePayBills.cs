/*
 * Builds remittance advice summaries for pay bill events, one for each requested form id, to feed
 * a reporting form. One EF data context serves every lookup. The local currency code is read once.
 * Each id's event is then loaded with its category and merged with the company's details. Its
 * detail lines come from GetRemittancePayBillsLine. Results keep the order of the ids.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using System.Diagnostics.CodeAnalysis;
using System.Transactions;
using System.Data;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.RemittanceAdvice;
using VALNEVIK.Huxley.VersionIndependent.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPurchasesRepository
    {
        internal IEnumerable<IFrmRemittanceAdviceSummary> GetRemittanceAdvicePayBills(IFormFilterParameters parameters)
        {
            // Ids are processed in their given order, and a repeated id yields a repeated summary.
            var ids = parameters.FormIds;
            var returnList = new List<IFrmRemittanceAdviceSummary>();

            using (var dataContext = CreateEfDataContext())
            {
                // When no local currency is configured, an empty code is passed on to each line
                // lookup rather than null.
                var localCurrencyCode = CompanySettingsHelper.GetLocalCurrency(dataContext)?.Code ?? string.Empty;

                foreach (var id in ids)
                {
                    var company = CompanyFile.Company;
                    // The ToList before Select runs the projection in memory, so the
                    // GetRemittancePayBillsLine call and the Category null check are not
                    // translated to SQL. The cheque amount sums net and tax, e.g. 100 + 10 gives
                    // 110, and the foreign amounts are summed the same way.
                    var summary = dataContext.GetTable<PPayBillEvent>()
                        .Include(_ => _.Category)
                        .Where(payBillEvent => payBillEvent.RecordID == id)
                        .ToList()
                        .Select(payBillEvent => new FrmRemittanceAdviceSummary
                                                    {
                                                        ABN = company.ABN,
                                                        ABNBranch = company.ABNBranch,
                                                        ACN = company.ACN,
                                                        Category = payBillEvent.Category == null ? null : payBillEvent.Category.CategoryNumber,
                                                        ChequeAmount = payBillEvent.CachedAmount + payBillEvent.CachedTaxAmount,
                                                        ChequeAmountForeign = payBillEvent.CachedAmountForeign + payBillEvent.CachedTaxAmountForeign,
                                                        ForeignCurrencyId = payBillEvent.ForeignCurrencyId,
                                                        ChequeNumber = payBillEvent.Description,
                                                        CompanyAddress = company.Address,
                                                        CompanyName = company.CompanyName,
                                                        Date = payBillEvent.DateOccurred,
                                                        Id = payBillEvent.RecordID,
                                                        Memo = payBillEvent.Memo,
                                                        remittanceAdviceLine = GetRemittancePayBillsLine(CompanyFile, id, payBillEvent.CardId, payBillEvent.ForeignCurrencyId, localCurrencyCode),
                                                        Payee = payBillEvent.Address,
                                                        SalesTaxNumber = company.SalesTaxNO
                                                    })
                        .FirstOrDefault();
                    // When no event matches the id, FirstOrDefault yields null and that null is
                    // still added.
                    returnList.Add(summary);
                }

                // Returns a new list holding the same summaries.
                return returnList.ToList();
            }
        }
    }
}
