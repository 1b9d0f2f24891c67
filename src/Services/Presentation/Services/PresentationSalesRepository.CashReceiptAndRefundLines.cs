/*
 * Builds the lines of a receipt form for one business event from the flat presentation tables,
 * filtered by event id and receipt type. For a cash receipt, each cash-receipt line becomes a line
 * with the account's identifier and name. The tax-transaction components those lines reference are
 * then added: withheld components are negated, claimable ones keep their sign, and both are netted
 * per account name. For a receive-refund, each receive-payment line becomes a line with empty
 * account text.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Receipts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Receipts;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationSalesRepository
	{
		private static IEnumerable<IFrmReceiptsLines> GetReceiptsLinesForCashReceipt(
			IEFFlatPresentationContext dc,
			int receiptType,
			int eventId,
			IDictionary<int, AccountInfo> accounts)
		{
			var linesQuery = from bevent in dc.GetTable<PFBusinessEvent>()
							 join line in dc.GetTable<PFBusinessEventLine>()
								 on bevent.RecordID equals line.ParentBusinessEventId
							 where bevent.RecordID == eventId &&
								   bevent.Type == receiptType &&
								   line.Type == PCashReceiptEventLine.PCashReceiptEventLine_TypeId
							 select new { bevent, line };

			var lines = linesQuery
				.Select(x => new
				{
					Amount = x.line.Amount,
					AccountId = x.line.AccountId,
					TaxTransactionId = x.line.TaxTransactionId
				})
				.ToList();

			// Only non-null tax transaction ids are collected, so cash lines without a tax
			// transaction add no component lines.
			var ttIds = lines.Where(a => a.TaxTransactionId != null).Select(a => a.TaxTransactionId).ToList();

			var ttCsQuery = from ttc in dc.GetTable<PFTaxTransactionComponent>()
							where ttIds.Contains(ttc.TaxTransactionId)
							select new
							{
								Type = ttc.Type,
								Amount = ttc.Amount,
								AccountId = ttc.AccountId
							};

			var ttCs = ttCsQuery.ToList();

			// A null AccountId is looked up under key 0, so accounts must contain key 0 and every
			// referenced id, or the dictionary indexer throws.
			var rcLines = lines
				.Select(a => new FrmReceiptsLines(
					a.Amount,
					accounts[a.AccountId ?? 0].Identifier,
					accounts[a.AccountId ?? 0].AccountName,
					null))
				.ToList<IFrmReceiptsLines>();

			var ttCLines = new List<FrmReceiptsLines>();

			// Withheld amounts are negated so they reduce the account total, while claimable
			// amounts in the next loop are added as they are.
			foreach (var tt in ttCs.Where(a => a.Type == PWithheldComponent.PWithheldComponent_TypeId))
			{
				ttCLines.Add(new FrmReceiptsLines
				{
					AllocationAmount = -tt.Amount,
					Invoice_Acc = accounts[tt.AccountId ?? 0].Identifier,
					InvoiceDate_AccName = accounts[tt.AccountId ?? 0].AccountName,
					OriginalAmount = null
				});
			}

			foreach (var tt in ttCs.Where(a => a.Type == PClaimableComponent.PClaimableComponent_TypeId))
			{
				ttCLines.Add(new FrmReceiptsLines
				{
					AllocationAmount = tt.Amount,
					Invoice_Acc = accounts[tt.AccountId ?? 0].Identifier,
					InvoiceDate_AccName = accounts[tt.AccountId ?? 0].AccountName,
					OriginalAmount = null
				});
			}

			// Example: withheld 10 and claimable 10 on one account name sum to -10 + 10 = 0, so
			// that group is dropped. The identifier and original amount are taken from the group's
			// first line.
			var ttFRCLines = ttCLines
				.GroupBy(r => r.InvoiceDate_AccName)
				.Where(s => s.Sum(r => r.AllocationAmount) != 0)
				.Select(g =>
					new FrmReceiptsLines(
						g.Sum(s => s.AllocationAmount),
						g.FirstOrDefault().Invoice_Acc,
						g.FirstOrDefault().InvoiceDate_AccName,
						g.FirstOrDefault().OriginalAmount))
				.ToList<IFrmReceiptsLines>();

			return rcLines.Union(ttFRCLines).ToList();
		}

		private static IEnumerable<IFrmReceiptsLines> GetReceiptsLinesForReceiveRefund(
			IEFFlatPresentationContext dc,
			int receiptType,
			int eventId)
		{
			var lines = from bevent in dc.GetTable<PFBusinessEvent>()
						join line in dc.GetTable<PFBusinessEventLine>()
							on bevent.RecordID equals line.ParentBusinessEventId
						where bevent.RecordID == eventId &&
							  bevent.Type == receiptType &&
							  line.Type == PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId
						select new FrmReceiptsLines(line.Amount, string.Empty, string.Empty, null);

			// ToList runs the query here, so the caller gets a materialized list rather than a
			// deferred query.
			return lines.ToList();
		}
	}
}
