/*
 * Produces the transaction journal export list, read through the presentation export repository on
 * a flat data context opened per call. GetAllItems returns every journal, and GetItems takes a
 * positional criteria array where index 0 and 1 are from and to dates and index 2 names a journal
 * category mapped to one or more SourceJournals codes. When a category is given, the filtered
 * records are materialized and their Description is cleared in place where it repeats Memo, and
 * for spend money and inventory journals also according to the account type looked up through the
 * account service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Entities;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.ServiceModel;
using AccountType = VALNEVIK.Huxley.API.Entities.AccountType;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    [RegisterProfiledType(typeof(ITransactionJournalPresentationExportService))]
    [EndpointContract(typeof(ITransactionJournalPresentationExportService))]
    public class TransactionJournalPresentationExportService : PresentationExportService<ITransactionJournalDetail>,
                                                               ITransactionJournalPresentationExportService
    {
        public TransactionJournalPresentationExportService(ICompanyFile companyFile) : base(companyFile)
        {
        }

        /// <summary>
        /// Both public methods create their own context here and dispose it at the end of their
        /// using block.
        /// </summary>
        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        public override IEnumerable<ITransactionJournalDetail> GetAllItems()
        {
            using (var context = CreateEFFlatDataContext())
            {
                // ToList runs the query before the using block disposes the context.
                return new PresentationExportRepository(CompanyFile).GetTransactionJournals(context).ToList();
            }
        }

        /// <summary>
        /// Adds the date bounds as deferred Where steps; comparing only the Date parts makes both
        /// ends whole-day inclusive, so a journal at any time on the to day is kept, and a missing,
        /// null or unparseable value leaves that side open.
        /// </summary>
        private IEnumerable<ITransactionJournalDetail> FilterByDate(object[] criterias, IEnumerable<ITransactionJournalDetail> items)
        {
            DateTime from;
            DateTime to;
            var noOfCriteria = criterias.Length;
            if (noOfCriteria > 0 && criterias[0] != null && DateTime.TryParse(criterias[0].ToString(), out from))
            {
                items = items.Where(j => j.DateOccurred.Date >= from.Date);
            }
            if (noOfCriteria > 1 && criterias[1] != null && DateTime.TryParse(criterias[1].ToString(), out to))
            {
                items = items.Where(j => j.DateOccurred.Date <= to.Date);
            }
            return items;
        }

        /// <summary>
        /// No minimum criteria length is required: an empty array skips every filter and returns
        /// all journals.
        /// </summary>
        public override IEnumerable<ITransactionJournalDetail> GetItems(object[] criterias)
        {
            using (var context = CreateEFFlatDataContext())
            {
                IEnumerable<ITransactionJournalDetail> items =
                    new PresentationExportRepository(CompanyFile).
                        GetTransactionJournals(context);
                var noOfCriteria = criterias.Length;
                items = FilterByDate(criterias, items);

                // With no category (absent, null or "N/A") journals are returned date-filtered
                // with Description untouched; a category not in the switch skips the source filter
                // but still runs the Description clean-up below.
                if (noOfCriteria > 2 && criterias[2] != null && criterias[2].ToString() != "N/A")
                {
                    // These flags choose the account-type passes below: Spend Money (FilterSpend)
                    // and Disbursements (FilterTransfer) lead to the spend money pass, Inventory
                    // to the inventory pass, and All to both.
                    bool FilterSpend = false, FilterInventory = false, FilterTransfer = false, FilterAll = false;
                    switch (criterias[2].ToString())
                    {
                        case "General":
                            items = items.Where(j => j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.General);
                            break;
                        case "Sales":
                            // Sales also takes in SaleReceivable journals.
                            items =
                                items.Where(
                                    j =>
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.Sales ||
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.SaleReceivable);
                            break;
                        case "Purchases":
                            items = items.Where(j => j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.Purchases);
                            break;
                        case "Disbursements":
                            // Disbursements is the union of the sources listed separately below as
                            // Transfer Money, Spend Money, Employee Paycheques, Pay Bills and
                            // Customer Refunds.
                            items =
                                items.Where(
                                    j =>
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.SpendMoney ||
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.MoneyTransfer ||
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.EmployeeSpendPayment ||
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.PurchasePayment ||
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.SaleRefund);
                            FilterTransfer = true;
                            break;
                        case "Transfer Money":
                            items =
                                items.Where(
                                    j => j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.MoneyTransfer);
                            break;
                        case "Spend Money":
                            items =
                                items.Where(
                                    j => j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.SpendMoney);
                            FilterSpend = true;
                            break;
                        case "Employee Paycheques":
                            items =
                                items.Where(
                                    j =>
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.EmployeeSpendPayment);
                            break;
                        case "Pay Bills":
                            items =
                                items.Where(
                                    j => j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.PurchasePayment);
                            break;
                        case "Customer Refunds":
                            items =
                                items.Where(
                                    j => j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.SaleRefund);
                            break;
                        case "Receipts":
                            // Receipts is the union of Receive Money, Receive Payments and
                            // Supplier Refunds.
                            items =
                                items.Where(
                                    j =>
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.MiscellaneousReceipt ||
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.SaleReceipt ||
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.PayableRefund);
                            break;
                        case "Receive Money":
                            items =
                                items.Where(
                                    j => j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.MiscellaneousReceipt);
                            break;
                        case "Receive Payments":
                            items =
                                items.Where(j => j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.SaleReceipt);
                            break;
                        case "Supplier Refunds":
                            items =
                                items.Where(
                                    j => j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.PayableRefund);
                            break;
                        case "Inventory":
                            items =
                                items.Where(
                                    j =>
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.InventoryAdjustment ||
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.Assemblies ||
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.Manufacture);
                            FilterInventory = true;
                            break;
                        case "All":
                            // All applies no source filter; it only materializes the list and
                            // turns on both account-type passes.
                            items = items.ToList();
                            FilterAll = true;
                            break;
                    }

                    // Memo and Description show the same results
                    IAccountService accountservice = CompanyFile.Application.CreateService<IAccountService>(CompanyFile);

                    // Materialized once so the loops below change Description on the same
                    // instances that are returned; for example Memo "Rent" with Description "Rent"
                    // is exported with an empty Description.
                    items = items.ToList();
                    foreach (var item in items)
                    {
                        if (item.Memo == item.Description)
                        {
                            item.Description = "";
                        }
                    }

                    // Among spend money journals, those posted to a Header account have
                    // Description cleared; rows with no account id, or whose lookup returns null,
                    // are left as they are, and one lookup is made per matching row.
                    if (FilterSpend || FilterAll || FilterTransfer)//Filter the spend money and all
                    {
                        var filteritem = items.Where(j => j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.SpendMoney);
                        foreach (var item in filteritem)
                        {
                            if (!string.IsNullOrEmpty(item.AccountId))
                            {
                                IAccount account = accountservice.GetAccountByIdentifier(item.AccountId);
                                if (account != null)
                                {
                                    if (account.AccountType == AccountType.Header)
                                        item.Description = "";
                                }
                            }
                        }
                    }

                    if (FilterInventory || FilterAll)//Filter the inventory and all
                    {
                        // Inventory adjustment, assembly and manufacture journals lose Description
                        // when their account is a Detail account, the opposite account type from
                        // the spend money pass.
                        var filteritem = items.Where(j => j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.InventoryAdjustment ||
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.Assemblies ||
                                    j.SourceJournal.GetValueOrDefault() == (int)SourceJournals.Manufacture);
                        foreach (var item in filteritem)
                        {
                            if (!string.IsNullOrEmpty(item.AccountId))
                            {
                                IAccount account = accountservice.GetAccountByIdentifier(item.AccountId);
                                if (account != null)
                                {
                                    if (account.AccountType == AccountType.Detail)
                                        item.Description = "";
                                }
                            }
                        }
                    }
                }
                // Materializes the result, including the date-only path, before the context is
                // disposed.
                return items.ToList();
            }
        }
    }
}
