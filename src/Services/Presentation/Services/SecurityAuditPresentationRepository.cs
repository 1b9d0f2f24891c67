/*
 * Reads security-audit data for one company file through Entity Framework contexts obtained from
 * the factory. Each public method opens a context in a using block, runs its query and
 * materialises the rows with ToList before the context is disposed. The user audit query maps
 * audit records in a date range to summaries. The journal audit query builds a filtered
 * transaction query and joins it to its lines. It then groups the lines in memory by transaction,
 * giving each line a shared header and its transaction's debit and credit totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.Queries;
using hPresentation = VALNEVIK.Huxley.Presentation.Entities.EF;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TransactionJournals;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public class SecurityAuditPresentationRepository
    {
        /// <summary>
        /// Internal, so only code in this assembly can build one; the company file is handed to the
        /// factory for every context.
        /// </summary>
        internal SecurityAuditPresentationRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Callers wrap the returned context in using, so each query gets its own context, disposed
        /// when the query finishes.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

	    public IEnumerable<IUserAuditSummary> GetUserAuditSummary(DateTime dateFrom, DateTime dateTo)
	    {
		    using (var ctx = CreateEFDataContext())
		    {
			    // ToList runs the query before the using block disposes the context; returning the
			    // bare query would leave callers enumerating against a disposed context.
			    return ctx.GetTable<hPresentation.PUserAudit>()
				    .WhereDateOccurredIsInDateRange(dateFrom, dateTo).Select(t =>
					    new UserAuditSummary
					    {
						    Id = t.RecordID,
						    UserId = t.UserId,
						    UserName = t.UserName,
						    DateOccurred = t.DateOccurred,
						    AuditEventType = (UserAuditEventType)t.EventType,
						    SessionId = t.SessionId
					    }).ToList();
		    }
	    }

        /// <summary>
        /// Returns the lines of the journal transactions whose audit matches the filters, each
        /// with its transaction as Journals. The session range filters on when the audited
        /// operation occurred and the transaction range on the transaction's date; a null bound
        /// or journal type does not filter, and All takes every operation.
        /// </summary>
        public IEnumerable<IRptTransactionJournalSecurityAudit> GetTransactionJournalSecurityAudit(DateTime? sessionFromDate, DateTime? sessionToDate, DateTime? transactionFromDate, DateTime? transactionToDate, int? journalType, SecurityAuditJournalTransactionOperationType operationType)
        {
            using (var ctx = CreateEFDataContext())
            {
                // Each filter below is added only when its value is given, so with every bound
                // null and All the query takes every journal transaction.
                IQueryable<hPresentation.PJournalTransaction> journals = ctx.GetTable<hPresentation.PJournalTransaction>();
                // Both ends of each range are inclusive, comparing with >= and <=.
                if (sessionFromDate.HasValue)
                    journals = journals.Where(j => j.AuditDateOccurred >= sessionFromDate.Value);
                if (sessionToDate.HasValue)
                    journals = journals.Where(j => j.AuditDateOccurred <= sessionToDate.Value);
                if (transactionFromDate.HasValue)
                    journals = journals.Where(j => j.DateOccurred >= transactionFromDate.Value);
                if (transactionToDate.HasValue)
                    journals = journals.Where(j => j.DateOccurred <= transactionToDate.Value);
                if (journalType.HasValue)
                    journals = journals.Where(j => j.JournalType == journalType.Value);
                if (operationType != SecurityAuditJournalTransactionOperationType.All)
                {
                    // The enum is copied to an int local so the query compares it with the integer
                    // AuditOperationType column.
                    var operation = (int)operationType;
                    journals = journals.Where(j => j.AuditOperationType == operation);
                }

                IQueryable<hPresentation.PJournalLine> lines = ctx.GetTable<hPresentation.PJournalLine>();
                // The join is an inner join, so a transaction with no lines drops out; sorting by
                // audit time, then transaction id, then line id keeps each transaction's lines
                // together and in a fixed order.
                var rows = (from line in lines
                            join journal in journals on line.JournalTransactionRecordId equals journal.RecordID
                            orderby journal.AuditDateOccurred, journal.RecordID, line.RecordID
                            select new
                            {
                                // Account and job fields come through navigation properties;
                                // AcctType is cast to int? so a line with no account yields null,
                                // which later becomes 0.
                                LineId = line.RecordID,
                                line.Amount,
                                line.AmountForeign,
                                line.IsCredit,
                                line.JobId,
                                LineMemo = line.Description,
                                AccountId = line.AccountRecordId,
                                AccountType = (int?)line.Account.AcctType,
                                line.Account.Identifier,
                                line.Account.AccountName,
                                Job = line.Job.Identifier,
                                JobName = line.Job.Name,
                                JournalId = journal.RecordID,
                                journal.JournalType,
                                journal.Description,
                                journal.Is13Period,
                                journal.DateOccurred,
                                journal.BusinessEventId,
                                journal.EventIdentifier,
                                journal.ForeignCurrencyId,
                                journal.ForeignCurrencyCode,
                                journal.UserId,
                                journal.User.UserName,
                                journal.SessionId,
                                journal.AuditDateOccurred,
                                journal.AuditOperationType,
                                journal.GroupId
                            }).ToList();

                // From here the work runs in memory over the materialised rows.
                var result = new List<IRptTransactionJournalSecurityAudit>();
                // LINQ to Objects GroupBy keeps groups in first-appearance order, so transactions
                // stay in the sorted audit-time order.
                foreach (var transaction in rows.GroupBy(r => r.JournalId))
                {
                    // Header fields are transaction fields repeated on every line, so the first
                    // line supplies them; a null transaction date falls back to the audit date.
                    var first = transaction.First();
                    var header = new RptJournalsSecurityAudit
                    {
                        Id = first.JournalId,
                        SessionDate = first.AuditDateOccurred,
                        JournalType = (SourceJournalType)first.JournalType,
                        OperationType = (SecurityAuditJournalTransactionOperationType)first.AuditOperationType,
                        UserName = first.UserName,
                        DateOccured = first.DateOccurred ?? first.AuditDateOccurred,
                        Description = first.Description,
                        Is13Period = first.Is13Period
                    };
                    // Totals sum Amount by side over all lines of the transaction, e.g. lines of
                    // 100 debit, 40 credit and 60 credit give TotalDebit 100 and TotalCredit 100,
                    // and every line carries both totals.
                    var totalDebit = transaction.Where(r => !r.IsCredit).Sum(r => r.Amount);
                    var totalCredit = transaction.Where(r => r.IsCredit).Sum(r => r.Amount);

                    // All lines of one transaction share the same header object as Journals and
                    // its date; GroupId falls back to the transaction id when absent, and
                    // Is13Period becomes 1 or 0.
                    result.AddRange(transaction.Select(r => new RptTransactionJournalSecurityAudit
                    {
                        Id = r.LineId,
                        JournalLineId = r.LineId,
                        JournalTransactionId = r.JournalId,
                        GroupId = r.GroupId ?? r.JournalId,
                        BusinessEventId = r.BusinessEventId,
                        AccountId = r.AccountId,
                        AccountType = r.AccountType ?? 0,
                        Identifier = r.Identifier,
                        AccountName = r.AccountName,
                        JournalType = r.JournalType,
                        EventId = r.EventIdentifier,
                        DateOccured = header.DateOccured,
                        Description = r.Description,
                        Memo = r.LineMemo,
                        JobId = r.JobId,
                        Job = r.Job,
                        JobName = r.JobName,
                        Amount = r.Amount,
                        IsCredit = r.IsCredit,
                        AmountValue = new AmountValue(r.Amount, r.AmountForeign, r.ForeignCurrencyId),
                        TotalDebit = totalDebit,
                        TotalCredit = totalCredit,
                        UserId = r.UserId,
                        Name = r.UserName,
                        SessionDate = r.AuditDateOccurred,
                        SessionId = r.SessionId.ToString(),
                        Is13Period = r.Is13Period ? 1 : 0,
                        ForeignCurrencyId = r.ForeignCurrencyId,
                        ForeignCurrencyCode = r.ForeignCurrencyCode,
                        Journals = header
                    }));
                }

                // Lines of each transaction sit consecutively in the result, ordered by line id.
                return result;
            }
        }
    }
}
