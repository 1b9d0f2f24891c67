/*
 * Reads lookup lists, user preferences, recurring transaction templates and custom field and list
 * metadata from a company file, and turns each row into a report object such as RptReferralSource
 * or RptCustomField. Every query method opens its own EF presentation context from the stored
 * company file, runs its query inside a using block and materialises the results with ToList
 * before the context is disposed. Recurring transactions go down through three levels: a public
 * list or to-do method, a private dispatcher that turns numeric transaction and status codes into
 * template types, and a per-type fetch. Helpers that take an open context and an action ID work
 * out a template's journal layout from its line templates, or its card name from its card.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Services;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using CustomFieldType = VALNEVIK.Huxley.API.Entities.CustomFieldType;
using CustomListType = VALNEVIK.Huxley.API.Entities.CustomListType;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationCommonReportsRepository
    {
        /// <summary>
        /// The constructor only stores the company file and opens no context, so creating the
        /// repository does no database work; each query method opens its own context later.
        /// </summary>
        internal PresentationCommonReportsRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// The company file that every EF context is created from; in this code it is assigned only
        /// by the constructor.
        /// </summary>
        private ICompanyFile CompanyFile { get; set; }

        #region Private Methods

        /// <summary>
        /// Each call returns a new context through DataContextFactory. The caller owns it and must
        /// dispose it, which every method here does with a using block.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        #endregion

        #region public methods

        public IEnumerable<IRptCurrency> GetCurrencyList()
        {
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                // ToList runs the query while the context is still open. Returning the deferred
                // Select instead would enumerate it after the using block had disposed the
                // context. Each currency row goes through RptCurrencyHelper.ToRptCurrency, and an
                // empty table gives an empty list, not null.
                return context.GetTable <PCurrency>().Select(item => RptCurrencyHelper.ToRptCurrency(item)).ToList();
            }
        }

        public IEnumerable<IRptReferralSource> GetReferralSourceList()
        {
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                // Same pattern as the currency list: each referral source row is wrapped by the
                // RptReferralSource constructor and materialised before disposal.
                return context.GetTable<PReferralSource>().Select(item => new RptReferralSource(item)).ToList();
            }
        }

        /// <summary>
        /// Returns every shipping method row wrapped in RptShippingMethod, materialised inside the
        /// using block for the same disposal reason as the other list methods.
        /// </summary>
        public IEnumerable<IRptShippingMethod> GetShippingMethodList()
        {
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                return context.GetTable<PShippingMethod>().Select( item => new RptShippingMethod(item)).ToList();
            }
        }

        public IRptUserPreferences GetUserPreferences(int userId)
        {
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                // FirstOrDefault returns null when no preferences row has this user ID. If several
                // rows match, the query has no ordering, so which one comes back is not defined.
                return (from upref in context.GetTable<PUserPreferences>() where upref.UserRecordId == userId select new RptUserPreferences(upref)).FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets a collection of recurring transactions with next due date before as Of Date and the frequency is not 'none'.
        /// </summary>        
        /// <returns></returns>
        public IEnumerable<IRptRecurringTransaction> GetToDoRecurringTransactionsList(int transactionType, DateTime asOfDate)
        {
            // Maps the to-do type code to a dispatcher code: 0 becomes -1 (journal, transfer,
            // spend and receive money), 1 becomes 5 (sales) and 2 becomes 6 (purchases). Any other
            // value matches no case and gives an empty list. Every branch asks for status 0 (all
            // statuses), with layout off and card names on.
            using (CreateEFDataContext())
            {
                List<IRptRecurringTransaction>  RecurringTransactions     = new List<IRptRecurringTransaction>();
                new PresentationService(CompanyFile);                                 


                switch (transactionType)
                {
                    case 0:
                        // The due test is inclusive, so an item due exactly on asOfDate is kept
                        // and one due a day later is dropped. Schedules whose frequency is
                        // OneTimeOnly are left out whatever their due date.
                        RecurringTransactions.AddRange(GetRecurringTransactionsList(-1, 0, false, true)
                            .Where(x => (x.NextDue <= asOfDate && x.Frequency != ScheduleFrequency.OneTimeOnly)));
                        break;
                    case 1:
                        RecurringTransactions.AddRange(GetRecurringTransactionsList(5, 0 ,false, true)
                            .Where(x => (x.NextDue <= asOfDate && x.Frequency != ScheduleFrequency.OneTimeOnly)));
                        break;
                    case 2:
                        RecurringTransactions.AddRange(GetRecurringTransactionsList(6, 0, false, true)
                            .Where(x => (x.NextDue <= asOfDate && x.Frequency != ScheduleFrequency.OneTimeOnly)));
                        break;

                }

                // The list is copied and wrapped read-only, so callers cannot add or remove
                // entries.
                return RecurringTransactions.ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// Gets a collection of recurring transaction.
        /// </summary>
        /// <param name="transactionType"></param>
        /// <param name="statusType"></param>
        /// <param name="getLayout"></param>
        /// <returns></returns>
        public IEnumerable<IRptRecurringTransaction> GetRecurringTransactionsList(int transactionType, int statusType, bool getLayout)
        {
            // This public overload always passes getCardName as false, so card names are filled in
            // only on the to-do path, which calls the private overload directly.
            return GetRecurringTransactionsList(transactionType, statusType, getLayout, false);
        }

        /// <summary>
        /// Gets a collection of recurring transaction
        /// </summary>
        /// <returns></returns>
        private IEnumerable<IRptRecurringTransaction> GetRecurringTransactionsList(int transactionType, int statusType, bool getLayout, bool getCardName)
        {
            // Dispatcher codes: -2 is sales and purchases filtered by status, -1 the four money
            // and journal types, 0 all ten template types, 1 to 4 one money or journal type each,
            // 5 sales only and 6 purchases only. Any other code gives an empty read-only list.
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                List<IRptRecurringTransaction> RecurringTransactions = new List<IRptRecurringTransaction>();

                switch (transactionType)
                {
                    case -2:
                        // In the sale and purchase branches, statusType 0 includes all three
                        // kinds, 3 selects events (Sale or Purchase), 2 orders and 1 quotes. Any
                        // other status value adds nothing. For example, code -2 with status 2
                        // yields SaleOrder entries followed by PurchaseOrder entries.
                        if (statusType == 0 || statusType == 3)
                        {
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateSaleEventFromTemplateAction>(TemplateType.Sale, getLayout, getCardName));
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreatePurchaseEventFromTemplateAction>(TemplateType.Purchase, getLayout, getCardName));
                            
                        }
                        if (statusType == 0 || statusType == 2)
                        {
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateSaleOrderFromTemplateAction>(TemplateType.SaleOrder, getLayout, getCardName));
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreatePurchaseOrderFromTemplateAction>(TemplateType.PurchaseOrder, getLayout, getCardName));
                        }
                        if (statusType == 0 || statusType == 1)
                        {
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateSaleQuoteFromTemplateAction>(TemplateType.SaleQuote, getLayout, getCardName));
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreatePurchaseQuoteFromTemplateAction>(TemplateType.PurchaseQuote, getLayout, getCardName));
                        }
                        break;
                    // Codes -1 and 0 to 4 ignore statusType and use the one-argument overload, so
                    // layout and card name are never requested for these types, even when
                    // getLayout is true.
                    case -1:
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateGeneralAccountingEventFromTemplateAction>(TemplateType.GeneralJournalTransaction));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateTransferMoneyEventFromTemplateAction>(TemplateType.TransferMoney));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateCashPaymentEventFromTemplateAction>(TemplateType.SpendMoney));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateCashReceiptEventFromTemplateAction>(TemplateType.ReceiveMoney));
                        break;
                    // Code 0 adds all ten template types in this fixed order. Unlike -2, it
                    // applies no status filter and passes no layout or card-name flags, even for
                    // sale and purchase types.
                    case 0:
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateGeneralAccountingEventFromTemplateAction>(TemplateType.GeneralJournalTransaction));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateTransferMoneyEventFromTemplateAction>(TemplateType.TransferMoney));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateCashPaymentEventFromTemplateAction>(TemplateType.SpendMoney));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateCashReceiptEventFromTemplateAction>(TemplateType.ReceiveMoney));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateSaleEventFromTemplateAction>(TemplateType.Sale));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateSaleOrderFromTemplateAction>(TemplateType.SaleOrder));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateSaleQuoteFromTemplateAction>(TemplateType.SaleQuote));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreatePurchaseEventFromTemplateAction>(TemplateType.Purchase));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreatePurchaseOrderFromTemplateAction>(TemplateType.PurchaseOrder));
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreatePurchaseQuoteFromTemplateAction>(TemplateType.PurchaseQuote));
                        break;
                    case 1:
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateGeneralAccountingEventFromTemplateAction>(TemplateType.GeneralJournalTransaction));
                        break;
                    case 2:
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateTransferMoneyEventFromTemplateAction>(TemplateType.TransferMoney));
                        break;
                    case 3:
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateCashPaymentEventFromTemplateAction>(TemplateType.SpendMoney));
                        break;
                    case 4:
                        RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateCashReceiptEventFromTemplateAction>(TemplateType.ReceiveMoney));
                        break;
                    // Sales only, filtered by status. With status 0 the output order is events,
                    // then orders, then quotes.
                    case 5:
                        if (statusType == 0 || statusType == 3)
                        {
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateSaleEventFromTemplateAction>(TemplateType.Sale, getLayout, getCardName));                             
                        }
                        if (statusType == 0 || statusType == 2)
                        {
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateSaleOrderFromTemplateAction>(TemplateType.SaleOrder, getLayout, getCardName));
                        }
                        if (statusType == 0 || statusType == 1)
                        {
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreateSaleQuoteFromTemplateAction>(TemplateType.SaleQuote, getLayout, getCardName));
                        }
                        break;
                    // Purchases only, mirroring code 5 with the same status meanings and order.
                    case 6:
                        if (statusType == 0 || statusType == 3)
                        {
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreatePurchaseEventFromTemplateAction>(TemplateType.Purchase, getLayout, getCardName));
                        }
                        if (statusType == 0 || statusType == 2)
                        {
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreatePurchaseOrderFromTemplateAction>(TemplateType.PurchaseOrder, getLayout, getCardName));
                        }
                        if (statusType == 0 || statusType == 1)
                        {
                            RecurringTransactions.AddRange(GetRecurringTransactionsByType<PCreatePurchaseQuoteFromTemplateAction>(TemplateType.PurchaseQuote, getLayout, getCardName));
                        }
                        break;

                }

                // Entries appear in the order of the AddRange calls above, grouped by template
                // type. The list is copied and wrapped read-only before return.
                return RecurringTransactions.ToList().AsReadOnly();
            }

        }

        /// <summary>
        /// Gets a collection of recurring transaction.
        /// </summary>
        /// <typeparam name="T">Type of PCreateFromTemplateAction</typeparam>
        /// <param name="templateType">Template Type</param>
        /// <returns></returns>
        private IEnumerable<IRptRecurringTransaction> GetRecurringTransactionsByType<T>(TemplateType templateType) where T : PCreateFromTemplateAction
        {
            // Both flags default to false, so results from this overload carry no layout or card
            // name.
            return GetRecurringTransactionsByType<T>(templateType, false, false);
        }

        /// <summary>
        /// Probes the sale event template's lines in a fixed order, item, then professional, then
        /// miscellaneous, then time billing, and returns the first kind found. For example, a
        /// template holding professional and time-billing lines yields Professional. The result is
        /// 0 when nothing matches, including when no action has this ID.
        /// </summary>
        private Int16 GetSaleEventTemplateLayoutByActionId(IEFPresentationContext dataContext, Int32 actionId)
        {
            Int16 layout = 0;

            // Any over l.Any is true when the line-template collection of any matching action
            // holds a line of the tested subtype.
            IQueryable<ICollection<PSaleEventLineTemplateBase>> itemLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleEventFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleEventTemplate.BusinessEventLineTemplate);

            if (itemLineTemplates.Any(l => l.Any(x => x is PSaleEventItemLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Item);
                return layout;
            }
            // Each probe builds and runs its own query, so an item template costs one query and a
            // template with no recognised lines costs four.
            IQueryable<ICollection<PSaleEventLineTemplateBase>> professionalLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleEventFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleEventTemplate.BusinessEventLineTemplate);

            if (professionalLineTemplates.Any(l => l.Any(x => x is PSaleEventProfessionalLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Professional);
                return layout;
            }
            IQueryable<ICollection<PSaleEventLineTemplateBase>> miscellaneousLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleEventFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleEventTemplate.BusinessEventLineTemplate);

            if (miscellaneousLineTemplates.Any(l => l.Any(x => x is PSaleEventMiscellaneousLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Miscellaneous);
                return layout;
            }
            IQueryable<ICollection<PSaleEventLineTemplateBase>> timeBillingLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleEventFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleEventTemplate.BusinessEventLineTemplate);

            if (timeBillingLineTemplates.Any(l => l.Any(x => x is PSaleEventTimeBillingLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.TimeBilling);
                return layout;
            }
            // The 0 returned when no probe matched is the initial value; this code casts no
            // JournalTabSetLayout member to it.
            return layout;
        }

        /// <summary>
        /// Same precedence and 0 fallback as the sale event version, but it reads the
        /// SaleOrderLineTemplate collection of a sale order template.
        /// </summary>
        private Int16 GetSaleOrderTemplateLayoutByActionId(IEFPresentationContext dataContext, Int32 actionId)
        {
            Int16 layout = 0;

            IQueryable<ICollection<PSaleOrderLineTemplateBase>> itemLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleOrderFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleOrderTemplate.SaleOrderLineTemplate);

            if (itemLineTemplates.Any(l => l.Any(x => x is PSaleOrderItemLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Item);
                return layout;
            }
            IQueryable<ICollection<PSaleOrderLineTemplateBase>> professionalLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleOrderFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleOrderTemplate.SaleOrderLineTemplate);

            if (professionalLineTemplates.Any(l => l.Any(x => x is PSaleOrderProfessionalLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Professional);
                return layout;
            }
            IQueryable<ICollection<PSaleOrderLineTemplateBase>> miscellaneousLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleOrderFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleOrderTemplate.SaleOrderLineTemplate);

            if (miscellaneousLineTemplates.Any(l => l.Any(x => x is PSaleOrderMiscellaneousLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Miscellaneous);
                return layout;
            }
            IQueryable<ICollection<PSaleOrderLineTemplateBase>> timeBillingLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleOrderFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleOrderTemplate.SaleOrderLineTemplate);

            if (timeBillingLineTemplates.Any(l => l.Any(x => x is PSaleOrderTimeBillingLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.TimeBilling);
                return layout;
            }
            return layout;
        }

        /// <summary>
        /// Same four-step precedence for sale quote templates, read from SaleQuoteLineTemplate.
        /// </summary>
        private Int16 GetSaleQuoteTemplateLayoutByActionId(IEFPresentationContext dataContext, Int32 actionId)
        {
            Int16 layout = 0;

            IQueryable<ICollection<PSaleQuoteLineTemplateBase>> itemLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleQuoteFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleQuoteTemplate.SaleQuoteLineTemplate);

            if (itemLineTemplates.Any(l => l.Any(x => x is PSaleQuoteItemLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Item);
                return layout;
            }
            IQueryable<ICollection<PSaleQuoteLineTemplateBase>> professionalLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleQuoteFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleQuoteTemplate.SaleQuoteLineTemplate);

            if (professionalLineTemplates.Any(l => l.Any(x => x is PSaleQuoteProfessionalLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Professional);
                return layout;
            }
            IQueryable<ICollection<PSaleQuoteLineTemplateBase>> miscellaneousLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleQuoteFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleQuoteTemplate.SaleQuoteLineTemplate);

            if (miscellaneousLineTemplates.Any(l => l.Any(x => x is PSaleQuoteMiscellaneousLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Miscellaneous);
                return layout;
            }
            IQueryable<ICollection<PSaleQuoteLineTemplateBase>> timeBillingLineTemplates = dataContext.GetTable<PAction>().OfType<PCreateSaleQuoteFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleQuoteTemplate.SaleQuoteLineTemplate);

            if (timeBillingLineTemplates.Any(l => l.Any(x => x is PSaleQuoteTimeBillingLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.TimeBilling);
                return layout;
            }
            return layout;
        }

        /// <summary>
        /// Purchase events are probed for only three kinds: item, professional and miscellaneous.
        /// This method never returns TimeBilling, and a template with none of these three kinds
        /// gives 0.
        /// </summary>
        private Int16 GetPurchaseEventTemplateLayoutByActionId(IEFPresentationContext dataContext, Int32 actionId)
        {
            Int16 layout = 0;

            IQueryable<ICollection<PPurchaseEventLineTemplateBase>> itemLineTemplates = dataContext.GetTable<PAction>().OfType<PCreatePurchaseEventFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseEventTemplate.BusinessEventLineTemplate);

            if (itemLineTemplates.Any(l => l.Any(x => x is PPurchaseEventItemLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Item);
                return layout;
            }
            IQueryable<ICollection<PPurchaseEventLineTemplateBase>> professionalLineTemplates = dataContext.GetTable<PAction>().OfType<PCreatePurchaseEventFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseEventTemplate.BusinessEventLineTemplate);

            if (professionalLineTemplates.Any(l => l.Any(x => x is PPurchaseEventProfessionalLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Professional);
                return layout;
            }
            IQueryable<ICollection<PPurchaseEventLineTemplateBase>> miscellaneousLineTemplates = dataContext.GetTable<PAction>().OfType<PCreatePurchaseEventFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseEventTemplate.BusinessEventLineTemplate);

            if (miscellaneousLineTemplates.Any(l => l.Any(x => x is PPurchaseEventMiscellaneousLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Miscellaneous);
                return layout;
            }
            // Reached when none of the three probes matched, including when the action ID has no
            // purchase event action.
            return layout;
        }

        /// <summary>
        /// Purchase order version, with the same three probes and precedence as purchase events.
        /// </summary>
        private Int16 GetPurchaseOrderTemplateLayoutByActionId(IEFPresentationContext dataContext, Int32 actionId)
        {
            Int16 layout = 0;

            IQueryable<ICollection<PPurchaseOrderLineTemplateBase>> itemLineTemplates = dataContext.GetTable<PAction>().OfType<PCreatePurchaseOrderFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseOrderTemplate.PurchaseOrderLineTemplate);

            if (itemLineTemplates.Any(l => l.Any(x => x is PPurchaseOrderItemLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Item);
                return layout;
            }
            IQueryable<ICollection<PPurchaseOrderLineTemplateBase>> professionalLineTemplates = dataContext.GetTable<PAction>().OfType<PCreatePurchaseOrderFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseOrderTemplate.PurchaseOrderLineTemplate);

            if (professionalLineTemplates.Any(l => l.Any(x => x is PPurchaseOrderProfessionalLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Professional);
                return layout;
            }
            IQueryable<ICollection<PPurchaseOrderLineTemplateBase>> miscellaneousLineTemplates = dataContext.GetTable<PAction>().OfType<PCreatePurchaseOrderFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseOrderTemplate.PurchaseOrderLineTemplate);

            if (miscellaneousLineTemplates.Any(l => l.Any(x => x is PPurchaseOrderMiscellaneousLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Miscellaneous);
                return layout;
            }
            return layout;
        }

        /// <summary>
        /// Purchase quote version, with the same three probes and precedence as purchase events.
        /// </summary>
        private Int16 GetPurchaseQuoteTemplateLayoutByActionId(IEFPresentationContext dataContext, Int32 actionId)
        {
            Int16 layout = 0;

            IQueryable<ICollection<PPurchaseQuoteLineTemplateBase>> itemLineTemplates = dataContext.GetTable<PAction>().OfType<PCreatePurchaseQuoteFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseQuoteTemplate.PurchaseQuoteLineTemplate);

            if (itemLineTemplates.Any(l => l.Any(x => x is PPurchaseQuoteItemLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Item);
                return layout;
            }
            IQueryable<ICollection<PPurchaseQuoteLineTemplateBase>> professionalLineTemplates = dataContext.GetTable<PAction>().OfType<PCreatePurchaseQuoteFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseQuoteTemplate.PurchaseQuoteLineTemplate);

            if (professionalLineTemplates.Any(l => l.Any(x => x is PPurchaseQuoteProfessionalLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Professional);
                return layout;
            }
            IQueryable<ICollection<PPurchaseQuoteLineTemplateBase>> miscellaneousLineTemplates = dataContext.GetTable<PAction>().OfType<PCreatePurchaseQuoteFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseQuoteTemplate.PurchaseQuoteLineTemplate);

            if (miscellaneousLineTemplates.Any(l => l.Any(x => x is PPurchaseQuoteMiscellaneousLineTemplate)))
            {
                layout = (Int16)(JournalTabSetLayout.Miscellaneous);
                return layout;
            }
            return layout;
        }    

        /// <summary>
        /// Finds the action with this ID among actions of the given template type, takes its
        /// template's Card, wraps it in RptCardTaxSummary and reads CardName. Only the six sale and
        /// purchase template types are handled; any other template type leaves the result as
        /// String.Empty.
        /// </summary>
        private string GetTemplateCardNameByActionId(IEFPresentationContext dataContext, TemplateType templateType, Int32 actionId)
        {
            string cardName = String.Empty;

            switch (templateType)
            {
                case TemplateType.Sale:

                    // When no action of this type has the ID, FirstOrDefault yields null, and that
                    // null is what the RptCardTaxSummary constructor receives.
                    RptCardTaxSummary rptCardTaxSummarySale = new RptCardTaxSummary(dataContext.GetTable<PAction>().OfType<PCreateSaleEventFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleEventTemplate.Card).FirstOrDefault());
                    cardName = rptCardTaxSummarySale.CardName;
                    break;

                case TemplateType.SaleOrder:

                    RptCardTaxSummary rptCardTaxSummarySaleOrder = new RptCardTaxSummary(dataContext.GetTable<PAction>().OfType<PCreateSaleOrderFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleOrderTemplate.Card).FirstOrDefault());
                    cardName = rptCardTaxSummarySaleOrder.CardName;
                    break;

                case TemplateType.SaleQuote:

                    RptCardTaxSummary rptCardTaxSummarySaleQuote = new RptCardTaxSummary(dataContext.GetTable<PAction>().OfType<PCreateSaleQuoteFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.SaleQuoteTemplate.Card).FirstOrDefault());
                    cardName = rptCardTaxSummarySaleQuote.CardName;
                    break;

                // The purchase cases mirror the sale ones. Each queries its own action subtype and
                // template navigation property.
                case TemplateType.Purchase:

                    RptCardTaxSummary rptCardTaxSummaryPurchase = new RptCardTaxSummary(dataContext.GetTable<PAction>().OfType<PCreatePurchaseEventFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseEventTemplate.Card).FirstOrDefault());
                    cardName = rptCardTaxSummaryPurchase.CardName;
                    break;

                case TemplateType.PurchaseOrder:

                    RptCardTaxSummary rptCardTaxSummaryPurchaseOrder = new RptCardTaxSummary(dataContext.GetTable<PAction>().OfType<PCreatePurchaseOrderFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseOrderTemplate.Card).FirstOrDefault());
                    cardName = rptCardTaxSummaryPurchaseOrder.CardName;
                    break;

                case TemplateType.PurchaseQuote:

                    RptCardTaxSummary rptCardTaxSummaryPurchaseQuote = new RptCardTaxSummary(dataContext.GetTable<PAction>().OfType<PCreatePurchaseQuoteFromTemplateAction>().Where(l => l.RecordID == actionId).Select(l => l.PurchaseQuoteTemplate.Card).FirstOrDefault());
                    cardName = rptCardTaxSummaryPurchaseQuote.CardName;
                    break;
            }

            // Holds String.Empty only when no case matched; in the six handled cases it is
            // whatever CardName the summary returns.
            return cardName;
        }

        /// <summary>
        /// Collection of custom fields that contains field name and the index of the field on the field list.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IRptCustomField> GetCustomFields(params CustomFieldType[] fieldTypes)
        {
            // A null fieldTypes makes the null check false for every row, giving an empty list.
            // Calling with no arguments passes an empty params array, which also matches nothing.
            // Cast<Int32> turns the enum values into ints to compare with the stored integer
            // FieldType, and the select casts that int back to CustomFieldType.
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                return context.GetTable<PCustomField>()
                    .Where(c => (fieldTypes != null && fieldTypes.Cast<Int32>().ToList().Contains (c.FieldType)))
                    .Select(c => new RptCustomField
                    {
                        FieldType = (CustomFieldType)c.FieldType,
                        FieldIndex = c.FieldIndex,
                        Label = c.FieldName
                    }).ToList();
                            
            }
        }

        /// <summary>
        /// Collection of custom fields on custom lists that contains field name and the index of the field on the field list.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IRptCustomList> GetCustomLists(params CustomListType[] listTypes)
        {
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                // Same filter pattern as GetCustomFields, applied to ListType. A null or empty
                // listTypes gives an empty list, and each matching list yields its type, index and
                // name as the label.
                return context.GetTable<PCustomList>()
                        .Where(c => (listTypes != null && listTypes.Cast<Int32>().ToList().Contains(c.ListType)))
                        .Select(c => new RptCustomList
                        {
                            ListType = (CustomListType)c.ListType,
                            ListIndex = c.ListIndex,
                            Label = c.ListName
                        }).ToList();
              
            }
        }

        /// <summary>
        /// Collection of custom list values on custom lists that contains field name and the index of the field on the field list.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IRptCustomListValue> GetCustomListValues(params CustomListType[] listTypes)
        {
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                // The two tables are joined on the list's RecordID matching the value's
                // CustomListRecordId.
                IEFCoreDataSource<PCustomList> customroles = context.GetTable<PCustomList>();
                IEFCoreDataSource<PCustomListValue> customroleaccounts = context.GetTable<PCustomListValue>();

                // The inner join means a list with no stored values adds no rows here, and a list
                // with n values adds n rows, each repeating that list's type and index.
                List<RptCustomListValue> result = (from c in customroles
                                                   join v in customroleaccounts on c.RecordID equals v.CustomListRecordId
                                                   where listTypes != null &&
                                                          listTypes.Cast<Int32>().ToList().Contains(c.ListType)
                                                   select new RptCustomListValue
                                                   {
                                                       // The stored integer ListType is cast back to the
                                                       // enum, so callers can group values by the same
                                                       // CustomListType they passed in.
                                                       ListType = (CustomListType)c.ListType,
                                                       ListIndex = c.ListIndex,
                                                       Value = v.Value
                                                   }).ToList();

                // After the stored values, three blank entries with indices 0, 1 and 2 are
                // appended for each requested list type. For example, one list type with two
                // stored values returns 2 + 3 = 5 entries. A type that appears twice in listTypes
                // gets its blanks added twice.
                foreach (CustomListType customListType in listTypes)
                {
                    //initialize list with empty custom list value
                    result.Add(new RptCustomListValue { ListIndex = 0, ListType = customListType, Value = "" });
                    // Blanks are added for indices 0, 1 and 2 whether or not the query returned
                    // values for those indices, so the same index can appear both with a real
                    // value and with an empty string.
                    result.Add(new RptCustomListValue { ListIndex = 1, ListType = customListType, Value = "" });
                    result.Add(new RptCustomListValue { ListIndex = 2, ListType = customListType, Value = "" });
                }

                // The result is already a materialised List, so it stays usable after the using
                // block disposes the context.
                return result;

            }

        }
        #endregion
    }
}
