/*
 * Builds the account lines printed on a laser cheque for one cash payment event. A single static
 * method makes two passes over the same EF context. The first pass turns each event line that has
 * an account into one cheque line. The second pass collects withheld, claimable and post-event tax
 * components into per-account adjustment lines. It then nets those adjustments by account number
 * and appends them to the first list.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPurchasesRepository
    {
        /// <summary>
        /// Returns one line per account-bearing event line, followed by netted tax-component lines.
        /// Every value is read inside the using block, so the result does not depend on the context
        /// after disposal.
        /// </summary>
        private static IEnumerable<IFrmLaserChequeRegularLine> GetLaserChequeRegularLineForCashPayment(ICompanyFile companyFile, int eventId)
        {
            using (var context = DataContextFactory.GetEFContext(companyFile))
            {
                // The ToList before Select loads the filtered lines with their accounts and tax
                // components, so the projection runs in memory on those entities. Each amount is
                // the line amount plus its expensed and post-event component sums. For example,
                // Amount 100 with expensed 10 and post-event 5 gives 115. Lines with no tax
                // transaction or component collection add 0.
                var frmLaserChequeRegularLineData = context.GetTable<PCashPaymentEventLine>().Include(_ => _.Account)
                                                      .Include(_ => _.TaxTransaction).ThenInclude(_ => _.TaxTransactionComponent)
                                                      .Where(_ => _.ParentBusinessEventId == eventId) 
                                                      .Where(line => line.Account !=null).ToList()                                                  
                                                      .Select(line => new FrmLaserChequeRegularLine(
                                                                                                    line.Account.AccountName,
                                                                                                    line.Account.Identifier,
                                                                                                    line.Amount +
                                                                                                        ((line.TaxTransaction != null && line.TaxTransaction.TaxTransactionComponent != null)?
                                                                                                            line.TaxTransaction.TaxTransactionComponent.OfType<PExpensedComponent>().Sum(s=>s.Amount) : 0 
                                                                                                        )  +
                                                                                                        ((line.TaxTransaction != null && line.TaxTransaction.TaxTransactionComponent != null) ?
                                                                                                          line.TaxTransaction.TaxTransactionComponent.
                                                                                                          OfType<PPostEventComponent>().Sum(s=>s.Amount) : 0
                                                                                                        ),
                                                                                                    line.Description,
                                                                                                    line.Account.ChartLevel,
                                                                                                    (AccountType)line.Account.AcctType)).ToList();

                // This list holds one entry per tax component, built from the event's own line
                // collection rather than from the query above.
                var frmLaserChequeRegularLineData2 = new List<FrmLaserChequeRegularLine>();

                // The include path loads event lines, their tax transactions and components, and
                // each component's account, which the loops below need for names and numbers.
                string include = "BusinessEventLine.TaxTransaction.TaxTransactionComponent.Account";
                // First throws if no cash payment event has this record id, so the method fails
                // rather than returning an empty list.
                PCashPaymentEvent bev = context.GetTable<PCashPaymentEvent>().Include(include).Where(paymentEvent => paymentEvent.RecordID == eventId).First();
                // Only lines that are PCashPaymentEventLine are visited. A null line collection
                // yields no iterations.
                foreach (var line in bev.BusinessEventLine != null ? bev.BusinessEventLine.OfType<PCashPaymentEventLine>() : Enumerable.Empty<PCashPaymentEventLine>())
                {
                    // Lines without a tax transaction or component collection contribute nothing
                    // to the second list.
                    if (line.TaxTransaction != null && line.TaxTransaction.TaxTransactionComponent != null)
                    {
                        // Withheld components are added with their sign flipped. A component
                        // without an account gets empty name and number, a null chart level and
                        // account type 0.
                        var wittheldComponents = line.TaxTransaction.TaxTransactionComponent.OfType<PWithheldComponent>();
                        // The loop body runs only when at least one withheld component exists.
                        if (wittheldComponents != null && wittheldComponents.FirstOrDefault() != null)
                        {
                            foreach (var component in wittheldComponents)
                            {
                                frmLaserChequeRegularLineData2.Add(new FrmLaserChequeRegularLine {
                                    AccountName = component.Account != null ? component.Account.AccountName : string.Empty,
                                    AcctNo = component.Account != null ? component.Account.Identifier : string.Empty,
                                    AllocationMemo = string.Empty,
                                    AllocationAmount = -component.Amount,
                                    ChartLevel = component.Account?.ChartLevel,
                                    AccountType = (AccountType)(component.Account !=null ? component.Account.AcctType : 0) });
                            }
                        }
                        // Claimable components keep their stored sign, unlike the withheld and
                        // post-event ones.
                        var claimableComponents = line.TaxTransaction.TaxTransactionComponent.OfType<PClaimableComponent>();
                        if (claimableComponents != null && claimableComponents.FirstOrDefault() != null)
                        {
                            foreach (var component in claimableComponents)
                            {
                                frmLaserChequeRegularLineData2.Add(new FrmLaserChequeRegularLine {
                                    AccountName = component.Account != null ? component.Account.AccountName : string.Empty,
                                    AcctNo = component.Account != null ? component.Account.Identifier : string.Empty,
                                    AllocationMemo = string.Empty,
                                    AllocationAmount = component.Amount,
                                    ChartLevel = component.Account?.ChartLevel,
                                    AccountType = (AccountType)(component.Account != null ? component.Account.AcctType : 0) });
                            }
                        }
                        // Post-event amounts are negated here, while the first pass added them to
                        // the line amount. A post-event amount of 5 therefore appears as +5 inside
                        // the line total and as -5 on the component's account.
                        var postEventComponents = line.TaxTransaction.TaxTransactionComponent.OfType<PPostEventComponent>();
                        if (postEventComponents != null && postEventComponents.FirstOrDefault() != null)
                        {
                            foreach (var component in postEventComponents)
                            {
                                frmLaserChequeRegularLineData2.Add(new FrmLaserChequeRegularLine {
                                    AccountName = component.Account != null ? component.Account.AccountName : string.Empty,
                                    AcctNo = component.Account != null ? component.Account.Identifier : string.Empty,
                                    AllocationMemo = string.Empty,
                                    AllocationAmount = -component.Amount,
                                    ChartLevel = component.Account?.ChartLevel,
                                    AccountType = (AccountType)(component.Account != null ? component.Account.AcctType : 0) });
                            }
                        }
                    }
                }

                // Entries are grouped by account number, with all account-less entries sharing the
                // empty-string key. Groups that net to zero are dropped. For example, -5 and +5 on
                // one account vanish, while -5 and +3 become a single -2 line. Name, chart level
                // and type come from the group's first entry, and the memo is empty.
                var result = frmLaserChequeRegularLineData2.GroupBy(r => r.AcctNo).Where(s => s.Sum(r => r.AllocationAmount) != 0).Select(e => new FrmLaserChequeRegularLine(e.FirstOrDefault().AccountName, e.FirstOrDefault().AcctNo, e.Sum(s => s.AllocationAmount), string.Empty,e.FirstOrDefault().ChartLevel,e.FirstOrDefault().AccountType)).ToList<IFrmLaserChequeRegularLine>();
                // Union appends the netted lines after the regular lines. It drops any entry equal
                // to one already present under the line type's equality.
                return  frmLaserChequeRegularLineData.Union(result).ToList();
            }
        }
    }
}
