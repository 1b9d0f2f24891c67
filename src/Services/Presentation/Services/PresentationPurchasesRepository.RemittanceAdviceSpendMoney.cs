/*
 * Builds remittance advice summaries for spend-money cash payments, one per requested form id, in
 * the order the ids are given. A single EF context serves the whole call. It supplies the local
 * currency, an account lookup shared by every payment's line builder, and each payment with its
 * category. Each summary combines company details with the payment's amounts, and its lines come
 * from GetRemittanceSpendMoneyLine.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.RemittanceAdvice;
using VALNEVIK.Huxley.Utilities;
using Microsoft.EntityFrameworkCore;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	using LLBLExpression = SD.LLBLGen.Pro.ORMSupportClasses.Expression;

	public partial class PresentationPurchasesRepository
	{
        internal IEnumerable<IFrmRemittanceAdviceSummary> GetRemittanceAdviceSpendMoney(IFormFilterParameters parameters)
        {
            var ids = parameters.FormIds;
            var result = new List<IFrmRemittanceAdviceSummary>();

            using (var context = CreateEfDataContext())
            {
                // Falls back to an empty string when no local currency is set; payments without a
                // foreign currency use this code for their lines.
                var localCurrencyCode = CompanySettingsHelper.GetLocalCurrency(context)?.Code ?? string.Empty;

                var accounts = context.GetTable<PAccount>().Select(a => new AccountInfo(a.RecordID, a.AccountName, a.Identifier)).ToDictionary(a => a.RecordId, a => a);

                // Gives record id 0 an entry with an empty name and identifier; Add throws if an
                // account already uses id 0.
                accounts.Add(0, new AccountInfo(0, string.Empty, string.Empty));

                foreach (var id in ids)
                {
                    var company = CompanyFile.Company;
                    // ToList loads the matching payment before the projection, so the projection,
                    // including the GetRemittanceSpendMoneyLine call, runs in memory rather than
                    // being translated to SQL.
                    var transaction = (from cashPayment in context.GetTable<PCashPaymentEvent>().Include(_ => _.Category).Where(c => c.RecordID == id).ToList()
	                    where cashPayment.RecordID == id
	                    let currencyCode = cashPayment.ForeignCurrencyId.HasValue ? cashPayment.ForeignCurrencyCode : localCurrencyCode
	                    select new FrmRemittanceAdviceSummary {
	                        // Cheque amounts include tax, e.g. an amount of 100 plus tax of 10
	                        // gives 110.
	                        ABN = company.ABN,
	                        ABNBranch = company.ABNBranch,
	                        ACN = company.ACN,
	                        Category = cashPayment.Category?.CategoryNumber ?? string.Empty,
	                        ForeignCurrencyId = cashPayment.ForeignCurrencyId,
	                        ChequeAmount = (decimal?)(cashPayment.CachedAmount + cashPayment.CachedTaxAmount),
	                        ChequeAmountForeign = (decimal?)(cashPayment.CachedAmountForeign + cashPayment.CachedTaxAmountForeign),
	                        ChequeNumber = cashPayment.Description,
	                        CompanyAddress = company.Address,
	                        CompanyName = company.CompanyName,
	                        Date = (DateTime?)cashPayment.DateOccurred,
	                        Id = cashPayment.RecordID,
	                        Memo = cashPayment.Memo,
	                        remittanceAdviceLine = GetRemittanceSpendMoneyLine(CompanyFile, id, accounts, currencyCode, cashPayment.ForeignCurrencyId),
	                        Payee = cashPayment.Address,
	                        SalesTaxNumber = company.SalesTaxNO
	                    }).FirstOrDefault();

                    // When no payment has this id, FirstOrDefault yields null and that null is
                    // added to the result.
                    result.Add(transaction);
                }

                // The list is fully built before the context is disposed, so callers never
                // enumerate a live query.
                return result;
            }
        }
	}
}
