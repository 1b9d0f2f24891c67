/*
 * Builds the entity model that the presentation data context lays over the company file tables.
 * The private sets below enter every class of each table-per-hierarchy family into the model.
 * OnModelCreating then runs the extension hook and declares two keyless query types. It registers
 * the properties without [Mapped] for each class, gives each hierarchy the Type value of every
 * class, marks the shared columns that must be non-nullable and declares each relationship with
 * its foreign key. It ends by rewriting columns typed datetime to timestamp and adding the
 * property-to-field mappings.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    internal partial class HuxleyPresentationDataContext
    {
        // Every class of a hierarchy is a set of the context, so that EF Core 3.1 has the whole
        // hierarchy in the model before it follows navigations; a class met first through a
        // navigation, below a base that is not there yet, makes its discriminator convention throw.
        private DbSet<PCreateFromTemplateAction> PCreateFromTemplateAction { get; set; }
        /// <summary>
        /// Type 13 in the PAction hierarchy below, and its prompt twin on the next line is 14.
        /// Every prompt class in this group takes its creator's value plus one, from the sale order
        /// pair 1/2 up to the transfer money pair 19/20.
        /// </summary>
        private DbSet<PCreateCashPaymentEventFromTemplateAction> PCreateCashPaymentEventFromTemplateAction { get; set; }
        private DbSet<PPromptUserToCreateCashPaymentEventFromTemplateAction> PPromptUserToCreateCashPaymentEventFromTemplateAction { get; set; }
        private DbSet<PCreateCashReceiptEventFromTemplateAction> PCreateCashReceiptEventFromTemplateAction { get; set; }
        private DbSet<PPromptUserToCreateCashReceiptEventFromTemplateAction> PPromptUserToCreateCashReceiptEventFromTemplateAction { get; set; }
        private DbSet<PCreateGeneralAccountingEventFromTemplateAction> PCreateGeneralAccountingEventFromTemplateAction { get; set; }
        private DbSet<PPromptUserToCreateGeneralAccountingEventFromTemplateAction> PPromptUserToCreateGeneralAccountingEventFromTemplateAction { get; set; }
        private DbSet<PCreatePurchaseEventFromTemplateAction> PCreatePurchaseEventFromTemplateAction { get; set; }
        private DbSet<PPromptUserToCreatePurchaseEventFromTemplateAction> PPromptUserToCreatePurchaseEventFromTemplateAction { get; set; }
        /// <summary>
        /// Type 5, the same number that CreateFromTemplateActionType.PurchaseOrder holds. That
        /// class's SaleOrder 1, SaleQuote 3, PurchaseQuote 7, SaleEvent 9 and TransferMoneyEvent 19
        /// also equal the creator values of the matching classes here, so the two lists read the
        /// same numbers.
        /// </summary>
        private DbSet<PCreatePurchaseOrderFromTemplateAction> PCreatePurchaseOrderFromTemplateAction { get; set; }
        private DbSet<PPromptUserToCreatePurchaseOrderFromTemplateAction> PPromptUserToCreatePurchaseOrderFromTemplateAction { get; set; }
        private DbSet<PCreatePurchaseQuoteFromTemplateAction> PCreatePurchaseQuoteFromTemplateAction { get; set; }
        private DbSet<PPromptUserToCreatePurchaseQuoteFromTemplateAction> PPromptUserToCreatePurchaseQuoteFromTemplateAction { get; set; }
        private DbSet<PCreateSaleEventFromTemplateAction> PCreateSaleEventFromTemplateAction { get; set; }
        private DbSet<PPromptUserToCreateSaleEventFromTemplateAction> PPromptUserToCreateSaleEventFromTemplateAction { get; set; }
        private DbSet<PCreateSaleOrderFromTemplateAction> PCreateSaleOrderFromTemplateAction { get; set; }
        private DbSet<PPromptUserToCreateSaleOrderFromTemplateAction> PPromptUserToCreateSaleOrderFromTemplateAction { get; set; }
        private DbSet<PCreateSaleQuoteFromTemplateAction> PCreateSaleQuoteFromTemplateAction { get; set; }
        private DbSet<PPromptUserToCreateSaleQuoteFromTemplateAction> PPromptUserToCreateSaleQuoteFromTemplateAction { get; set; }
        private DbSet<PCreateTransferMoneyEventFromTemplateAction> PCreateTransferMoneyEventFromTemplateAction { get; set; }
        private DbSet<PPromptUserToCreateMoneyTransferEventFromTemplateAction> PPromptUserToCreateMoneyTransferEventFromTemplateAction { get; set; }
        /// <summary>
        /// From here to PTransferMoneyEvent the classes sit in the PBusinessEvent hierarchy and
        /// share its table. A row's Type, which is 9 for this one, picks the class that EF Core
        /// builds when it reads the row.
        /// </summary>
        private DbSet<PBuildItemEvent> PBuildItemEvent { get; set; }
        /// <summary>
        /// Type 3; PBaseTransferEventTemplate has the same number among the event templates.
        /// </summary>
        private DbSet<PBaseTransferEvent> PBaseTransferEvent { get; set; }
        private DbSet<PCashPaymentEvent> PCashPaymentEvent { get; set; }
        private DbSet<PCashReceiptEvent> PCashReceiptEvent { get; set; }
        /// <summary>
        /// Type 17. Its lines are not PBusinessEventLine rows but the separate
        /// PEmployeePaymentEventLineBase hierarchy, which reaches the payment through
        /// EmployeePaymentEventId.
        /// </summary>
        private DbSet<PEmployeePaymentEvent> PEmployeePaymentEvent { get; set; }
        /// <summary>
        /// Type 14, the value that BusinessEventTypes.PPayBillEvent also holds.
        /// </summary>
        private DbSet<PPayBillEvent> PPayBillEvent { get; set; }
        private DbSet<PPayLiabilityEvent> PPayLiabilityEvent { get; set; }
        private DbSet<PPayRefundEvent> PPayRefundEvent { get; set; }
        private DbSet<PPaySuperannuationEvent> PPaySuperannuationEvent { get; set; }
        /// <summary>
        /// Type 7. In the relationships, a bill points at its order through SourcePurchaseOrderId
        /// and at its quote through SourcePurchaseQuoteId.
        /// </summary>
        private DbSet<PPurchaseEvent> PPurchaseEvent { get; set; }
        private DbSet<PReceiveItemEvent> PReceiveItemEvent { get; set; }
        private DbSet<PReceivePaymentEvent> PReceivePaymentEvent { get; set; }
        private DbSet<PReceiveRefundEvent> PReceiveRefundEvent { get; set; }
        /// <summary>
        /// Type 6, the same value that PDraftSaleEvent has in the PDraftEntity hierarchy and
        /// PSaleEventTemplate has among the templates.
        /// </summary>
        private DbSet<PSaleEvent> PSaleEvent { get; set; }
        private DbSet<PSettlePurchaseReturnEvent> PSettlePurchaseReturnEvent { get; set; }
        private DbSet<PSettleSaleReturnEvent> PSettleSaleReturnEvent { get; set; }
        private DbSet<PGeneralAccountingEvent> PGeneralAccountingEvent { get; set; }
        private DbSet<PInventoryAdjustmentEvent> PInventoryAdjustmentEvent { get; set; }
        /// <summary>
        /// Type 20, while PTransferMoneyEventTemplate is 9 among the templates.
        /// </summary>
        private DbSet<PTransferMoneyEvent> PTransferMoneyEvent { get; set; }
        /// <summary>
        /// First of the PBusinessEventLine classes, with Type 4. The cash payment line classes
        /// after it take 24, 64, 63, 77, 57, 28, 7, 8, 33 and 34, in the order the sets are listed.
        /// </summary>
        private DbSet<PCashPaymentEventLineBase> PCashPaymentEventLineBase { get; set; }
        /// <summary>
        /// The electronic payment line classes reach another event through OriginalEventId. Which
        /// event type that key points into depends on the line's class, and so on its Type.
        /// </summary>
        private DbSet<PCashPaymentEventElectronicPaymentLine> PCashPaymentEventElectronicPaymentLine { get; set; }
        private DbSet<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine> PCashPaymentEventElectronicPaymentFromEmployeePaymentLine { get; set; }
        private DbSet<PCashPaymentEventElectronicPaymentFromPayBillLine> PCashPaymentEventElectronicPaymentFromPayBillLine { get; set; }
        private DbSet<PCashPaymentEventElectronicPaymentFromPayLiabilityLine> PCashPaymentEventElectronicPaymentFromPayLiabilityLine { get; set; }
        private DbSet<PCashPaymentEventElectronicPaymentFromCashPaymentLine> PCashPaymentEventElectronicPaymentFromCashPaymentLine { get; set; }
        private DbSet<PCashPaymentEventElectronicPaymentPurchaseEventLine> PCashPaymentEventElectronicPaymentPurchaseEventLine { get; set; }
        private DbSet<PCashPaymentEventFinanceChargeLine> PCashPaymentEventFinanceChargeLine { get; set; }
        private DbSet<PCashPaymentEventLine> PCashPaymentEventLine { get; set; }
        private DbSet<PCashPaymentEventRoundingLine> PCashPaymentEventRoundingLine { get; set; }
        private DbSet<PCashPaymentEventAdjustmentLine> PCashPaymentEventAdjustmentLine { get; set; }
        /// <summary>
        /// Type 25 as an event line and 23 as a template. It reaches its event through
        /// ParentBusinessEventId, but the event's collection of it is BuildEventLine.
        /// </summary>
        private DbSet<PBuildItemEventLine> PBuildItemEventLine { get; set; }
        /// <summary>
        /// Type 3. The cash receipt classes that follow include the bank deposit lines, numbered
        /// 23, 48 to 56, 65, 68 and 78.
        /// </summary>
        private DbSet<PCashReceiptEventLineBase> PCashReceiptEventLineBase { get; set; }
        private DbSet<PCashReceiptEventAdjustmentLine> PCashReceiptEventAdjustmentLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositLine> PCashReceiptEventBankDepositLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromBuildItemLine> PCashReceiptEventBankDepositFromBuildItemLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromCashPaymentLine> PCashReceiptEventBankDepositFromCashPaymentLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromCashReceiptLine> PCashReceiptEventBankDepositFromCashReceiptLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromGeneralAccountingLine> PCashReceiptEventBankDepositFromGeneralAccountingLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromInventoryAdjustmentLine> PCashReceiptEventBankDepositFromInventoryAdjustmentLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromPayBillLine> PCashReceiptEventBankDepositFromPayBillLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromPayRefundLine> PCashReceiptEventBankDepositFromPayRefundLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromPurchaseLine> PCashReceiptEventBankDepositFromPurchaseLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromReceivePaymentLine> PCashReceiptEventBankDepositFromReceivePaymentLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromReceiveRefundLine> PCashReceiptEventBankDepositFromReceiveRefundLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromSaleLine> PCashReceiptEventBankDepositFromSaleLine { get; set; }
        private DbSet<PCashReceiptEventBankDepositFromTransferMoneyLine> PCashReceiptEventBankDepositFromTransferMoneyLine { get; set; }
        private DbSet<PCashReceiptEventFinanceChargeLine> PCashReceiptEventFinanceChargeLine { get; set; }
        private DbSet<PCashReceiptEventLine> PCashReceiptEventLine { get; set; }
        private DbSet<PCashReceiptEventRoundingLine> PCashReceiptEventRoundingLine { get; set; }
        /// <summary>
        /// General accounting lines are 2, with adjustment 38 and rounding 37; the general
        /// accounting line template is also 2.
        /// </summary>
        private DbSet<PGeneralAccountingEventLine> PGeneralAccountingEventLine { get; set; }
        private DbSet<PGeneralAccountingEventAdjustmentLine> PGeneralAccountingEventAdjustmentLine { get; set; }
        private DbSet<PGeneralAccountingEventRoundingLine> PGeneralAccountingEventRoundingLine { get; set; }
        /// <summary>
        /// Type 26. Both this line and its template (24) reach their item and location through
        /// ItemId and LocationId.
        /// </summary>
        private DbSet<PInventoryAdjustmentEventLine> PInventoryAdjustmentEventLine { get; set; }
        /// <summary>
        /// Type 79. The discriminator writes this value through
        /// BusinessEventTypes.PPayBillEventLineBase rather than as a number, so changing that
        /// member changes the stored value.
        /// </summary>
        private DbSet<PPayBillEventLineBase> PPayBillEventLineBase { get; set; }
        /// <summary>
        /// Types 58 and 59 (this set and the next) are the same numbers as
        /// BusinessEventTypes.PPayBillToPurchaseEventLine and PPayBillToPurchaseOrderLine. The
        /// first points at a purchase event by PurchaseEventId, the second at a purchase order by
        /// PurchaseOrderId.
        /// </summary>
        private DbSet<PPayBillToPurchaseEventLine> PPayBillToPurchaseEventLine { get; set; }
        private DbSet<PPayBillToPurchaseOrderLine> PPayBillToPurchaseOrderLine { get; set; }
        /// <summary>
        /// Type 80; the six pay liability line classes after it take 70 to 75.
        /// </summary>
        private DbSet<PPayLiabilityEventLineBase> PPayLiabilityEventLineBase { get; set; }
        private DbSet<PPayLiabilityEventDeductionLine> PPayLiabilityEventDeductionLine { get; set; }
        private DbSet<PPayLiabilityEventExpenseLine> PPayLiabilityEventExpenseLine { get; set; }
        private DbSet<PPayLiabilityEventSuperannuationDeductionAfterTaxLine> PPayLiabilityEventSuperannuationDeductionAfterTaxLine { get; set; }
        private DbSet<PPayLiabilityEventSuperannuationDeductionBeforeTaxLine> PPayLiabilityEventSuperannuationDeductionBeforeTaxLine { get; set; }
        private DbSet<PPayLiabilityEventSuperannuationExpenseLine> PPayLiabilityEventSuperannuationExpenseLine { get; set; }
        private DbSet<PPayLiabilityEventTaxLine> PPayLiabilityEventTaxLine { get; set; }
        private DbSet<PPayRefundForSaleEventLine> PPayRefundForSaleEventLine { get; set; }
        private DbSet<PPaySuperannuationEventLine> PPaySuperannuationEventLine { get; set; }
        /// <summary>
        /// Type 10. All twelve purchase line values (10, 11, 13 to 16, 31, 32, 40, 42, 67, 84) are
        /// also members of BusinessEventLineType, so the two lists share every purchase line
        /// number.
        /// </summary>
        private DbSet<PPurchaseEventLineBase> PPurchaseEventLineBase { get; set; }
        private DbSet<PPurchaseEventFinancialLine> PPurchaseEventFinancialLine { get; set; }
        private DbSet<PPurchaseEventAdjustmentLine> PPurchaseEventAdjustmentLine { get; set; }
        private DbSet<PPurchaseEventFreightLine> PPurchaseEventFreightLine { get; set; }
        private DbSet<PPurchaseEventItemLine> PPurchaseEventItemLine { get; set; }
        private DbSet<PPurchaseEventLine> PPurchaseEventLine { get; set; }
        private DbSet<PPurchaseEventMiscellaneousLine> PPurchaseEventMiscellaneousLine { get; set; }
        private DbSet<PPurchaseEventProfessionalLine> PPurchaseEventProfessionalLine { get; set; }
        private DbSet<PPurchaseEventRoundingLine> PPurchaseEventRoundingLine { get; set; }
        private DbSet<PPurchaseEventHeaderLine> PPurchaseEventHeaderLine { get; set; }
        /// <summary>
        /// Type 67, while PSaleEventHistoricalLine is 66.
        /// </summary>
        private DbSet<PPurchaseEventHistoricalLine> PPurchaseEventHistoricalLine { get; set; }
        private DbSet<PPurchaseEventSubTotalLine> PPurchaseEventSubTotalLine { get; set; }
        private DbSet<PReceiveItemEventLine> PReceiveItemEventLine { get; set; }
        /// <summary>
        /// Type 81; lines that pay a sale are 43 and lines that pay a sale order are 44.
        /// </summary>
        private DbSet<PReceivePaymentEventLineBase> PReceivePaymentEventLineBase { get; set; }
        private DbSet<PReceivePaymentToSaleEventLine> PReceivePaymentToSaleEventLine { get; set; }
        private DbSet<PReceivePaymentToSaleOrderLine> PReceivePaymentToSaleOrderLine { get; set; }
        private DbSet<PReceiveRefundForPurchaseEventLine> PReceiveRefundForPurchaseEventLine { get; set; }
        /// <summary>
        /// Type 9. The draft sale line classes reuse 9, 17, 19, 20, 21, 22 and 85 in their own
        /// table for the classes of the same name.
        /// </summary>
        private DbSet<PSaleEventLineBase> PSaleEventLineBase { get; set; }
        private DbSet<PSaleEventFinancialLine> PSaleEventFinancialLine { get; set; }
        private DbSet<PSaleEventFreightLine> PSaleEventFreightLine { get; set; }
        private DbSet<PSaleEventItemLine> PSaleEventItemLine { get; set; }
        private DbSet<PSaleEventLine> PSaleEventLine { get; set; }
        private DbSet<PSaleEventMiscellaneousLine> PSaleEventMiscellaneousLine { get; set; }
        private DbSet<PSaleEventProfessionalLine> PSaleEventProfessionalLine { get; set; }
        private DbSet<PSaleEventRoundingLine> PSaleEventRoundingLine { get; set; }
        /// <summary>
        /// Type 18, both as a line and as a template; in the relationships it names its activity
        /// through ActivityId.
        /// </summary>
        private DbSet<PSaleEventTimeBillingLine> PSaleEventTimeBillingLine { get; set; }
        private DbSet<PSaleEventHeaderLine> PSaleEventHeaderLine { get; set; }
        private DbSet<PSaleEventHistoricalLine> PSaleEventHistoricalLine { get; set; }
        private DbSet<PSaleEventSubTotalLine> PSaleEventSubTotalLine { get; set; }
        /// <summary>
        /// Type 82, with lines to a purchase event at 61 and to a purchase order at 62. The
        /// sale-side base is 83, with 46 and 47.
        /// </summary>
        private DbSet<PSettlePurchaseReturnEventLineBase> PSettlePurchaseReturnEventLineBase { get; set; }
        private DbSet<PSettlePurchaseReturnToPurchaseEventLine> PSettlePurchaseReturnToPurchaseEventLine { get; set; }
        private DbSet<PSettlePurchaseReturnToPurchaseOrderLine> PSettlePurchaseReturnToPurchaseOrderLine { get; set; }
        private DbSet<PSettleSaleReturnEventLineBase> PSettleSaleReturnEventLineBase { get; set; }
        private DbSet<PSettleSaleReturnToSaleEventLine> PSettleSaleReturnToSaleEventLine { get; set; }
        private DbSet<PSettleSaleReturnToSaleOrderLine> PSettleSaleReturnToSaleOrderLine { get; set; }
        /// <summary>
        /// Type 76 as an event line but 30 as a template.
        /// </summary>
        private DbSet<PTransferMoneyEventLine> PTransferMoneyEventLine { get; set; }
        /// <summary>
        /// First of the PBusinessEventLineTemplate classes. The cash payment templates (4, 7, 8),
        /// the cash receipt templates (3, 5, 6) and the general accounting template (2) keep the
        /// numbers of their event lines.
        /// </summary>
        private DbSet<PCashPaymentEventLineTemplateBase> PCashPaymentEventLineTemplateBase { get; set; }
        private DbSet<PCashPaymentEventFinanceChargeLineTemplate> PCashPaymentEventFinanceChargeLineTemplate { get; set; }
        private DbSet<PCashPaymentEventLineTemplate> PCashPaymentEventLineTemplate { get; set; }
        /// <summary>
        /// Type 23, where the build event line is 25. The inventory adjustment (24 against 26),
        /// receive item (25 against 27) and transfer money (30 against 76) templates differ from
        /// their lines in the same way.
        /// </summary>
        private DbSet<PBuildItemEventLineTemplate> PBuildItemEventLineTemplate { get; set; }
        private DbSet<PCashReceiptEventLineTemplateBase> PCashReceiptEventLineTemplateBase { get; set; }
        private DbSet<PCashReceiptEventFinanceChargeLineTemplate> PCashReceiptEventFinanceChargeLineTemplate { get; set; }
        private DbSet<PCashReceiptEventLineTemplate> PCashReceiptEventLineTemplate { get; set; }
        private DbSet<PGeneralAccountingEventLineTemplate> PGeneralAccountingEventLineTemplate { get; set; }
        private DbSet<PInventoryAdjustmentEventLineTemplate> PInventoryAdjustmentEventLineTemplate { get; set; }
        private DbSet<PPurchaseEventLineTemplateBase> PPurchaseEventLineTemplateBase { get; set; }
        /// <summary>
        /// Type 31, where the purchase financial event line is 84. The miscellaneous (27) and
        /// professional (29) templates also differ from their lines (40, 42), while freight 16,
        /// item 13, plain 11, header 14 and subtotal 15 match.
        /// </summary>
        private DbSet<PPurchaseEventFinancialLineTemplate> PPurchaseEventFinancialLineTemplate { get; set; }
        private DbSet<PPurchaseEventFreightLineTemplate> PPurchaseEventFreightLineTemplate { get; set; }
        private DbSet<PPurchaseEventItemLineTemplate> PPurchaseEventItemLineTemplate { get; set; }
        private DbSet<PPurchaseEventLineTemplate> PPurchaseEventLineTemplate { get; set; }
        private DbSet<PPurchaseEventMiscellaneousLineTemplate> PPurchaseEventMiscellaneousLineTemplate { get; set; }
        private DbSet<PPurchaseEventProfessionalLineTemplate> PPurchaseEventProfessionalLineTemplate { get; set; }
        private DbSet<PPurchaseEventHeaderLineTemplate> PPurchaseEventHeaderLineTemplate { get; set; }
        private DbSet<PPurchaseEventSubTotalLineTemplate> PPurchaseEventSubTotalLineTemplate { get; set; }
        private DbSet<PReceiveItemEventLineTemplate> PReceiveItemEventLineTemplate { get; set; }
        private DbSet<PSaleEventLineTemplateBase> PSaleEventLineTemplateBase { get; set; }
        /// <summary>
        /// Type 32, against 85 for the event line. The sale miscellaneous (26) and professional
        /// (28) templates likewise differ from their lines at 39 and 41.
        /// </summary>
        private DbSet<PSaleEventFinancialLineTemplate> PSaleEventFinancialLineTemplate { get; set; }
        private DbSet<PSaleEventFreightLineTemplate> PSaleEventFreightLineTemplate { get; set; }
        private DbSet<PSaleEventItemLineTemplate> PSaleEventItemLineTemplate { get; set; }
        private DbSet<PSaleEventLineTemplate> PSaleEventLineTemplate { get; set; }
        private DbSet<PSaleEventMiscellaneousLineTemplate> PSaleEventMiscellaneousLineTemplate { get; set; }
        private DbSet<PSaleEventProfessionalLineTemplate> PSaleEventProfessionalLineTemplate { get; set; }
        private DbSet<PSaleEventTimeBillingLineTemplate> PSaleEventTimeBillingLineTemplate { get; set; }
        private DbSet<PSaleEventHeaderLineTemplate> PSaleEventHeaderLineTemplate { get; set; }
        private DbSet<PSaleEventSubTotalLineTemplate> PSaleEventSubTotalLineTemplate { get; set; }
        private DbSet<PTransferMoneyEventLineTemplate> PTransferMoneyEventLineTemplate { get; set; }
        /// <summary>
        /// Type 3 among the PBusinessEventTemplate classes. Values 1 to 7 match the PBusinessEvent
        /// classes of the same name part, and after that they part: transfer money 9 (event 20),
        /// build item 10 (event 9) and inventory adjustment 11 (event 10).
        /// </summary>
        private DbSet<PBaseTransferEventTemplate> PBaseTransferEventTemplate { get; set; }
        private DbSet<PCashPaymentEventTemplate> PCashPaymentEventTemplate { get; set; }
        private DbSet<PCashReceiptEventTemplate> PCashReceiptEventTemplate { get; set; }
        /// <summary>
        /// Type 7, the value that BusinessEventTemplateType.PurchaseOrder holds.
        /// </summary>
        private DbSet<PPurchaseEventTemplate> PPurchaseEventTemplate { get; set; }
        private DbSet<PSaleEventTemplate> PSaleEventTemplate { get; set; }
        private DbSet<PTransferMoneyEventTemplate> PTransferMoneyEventTemplate { get; set; }
        private DbSet<PBuildItemEventTemplate> PBuildItemEventTemplate { get; set; }
        private DbSet<PGeneralAccountingEventTemplate> PGeneralAccountingEventTemplate { get; set; }
        private DbSet<PInventoryAdjustmentEventTemplate> PInventoryAdjustmentEventTemplate { get; set; }
        /// <summary>
        /// All nine property hierarchies here number their classes alike: Int 1, String 2, Float 3,
        /// Bool 4, DateTime 5 and the base 6. These are the company, draft entity, event, event
        /// template, purchase order, purchase quote, sale order, sale quote and user properties.
        /// </summary>
        private DbSet<PCompanyPropertyBool> PCompanyPropertyBool { get; set; }
        private DbSet<PCompanyPropertyDateTime> PCompanyPropertyDateTime { get; set; }
        private DbSet<PCompanyPropertyFloat> PCompanyPropertyFloat { get; set; }
        private DbSet<PCompanyPropertyInt> PCompanyPropertyInt { get; set; }
        private DbSet<PCompanyPropertyString> PCompanyPropertyString { get; set; }
        /// <summary>
        /// Type 6 in the PDraftEntity hierarchy, whose base class is 1.
        /// </summary>
        private DbSet<PDraftSaleEvent> PDraftSaleEvent { get; set; }
        /// <summary>
        /// Type 9, with the financial (85), freight (22), item (19), plain (17), header (20) and
        /// subtotal (21) draft line classes following it.
        /// </summary>
        private DbSet<PDraftSaleEventLineBase> PDraftSaleEventLineBase { get; set; }
        private DbSet<PDraftSaleEventFinancialLine> PDraftSaleEventFinancialLine { get; set; }
        private DbSet<PDraftSaleEventFreightLine> PDraftSaleEventFreightLine { get; set; }
        private DbSet<PDraftSaleEventItemLine> PDraftSaleEventItemLine { get; set; }
        private DbSet<PDraftSaleEventLine> PDraftSaleEventLine { get; set; }
        private DbSet<PDraftSaleEventHeaderLine> PDraftSaleEventHeaderLine { get; set; }
        private DbSet<PDraftSaleEventSubTotalLine> PDraftSaleEventSubTotalLine { get; set; }
        private DbSet<PDraftEntityPropertyBool> PDraftEntityPropertyBool { get; set; }
        private DbSet<PDraftEntityPropertyDateTime> PDraftEntityPropertyDateTime { get; set; }
        private DbSet<PDraftEntityPropertyFloat> PDraftEntityPropertyFloat { get; set; }
        private DbSet<PDraftEntityPropertyInt> PDraftEntityPropertyInt { get; set; }
        /// <summary>
        /// This spelling is used in the sets, the unmapped-property calls and the discriminator
        /// alike, so a rename has to reach all three.
        /// </summary>
        private DbSet<PDraftEntiyyPropertyString> PDraftEntiyyPropertyString { get; set; }
        /// <summary>
        /// The employee payment event line classes form their own hierarchy under
        /// PEmployeePaymentEventLineBase (10), apart from PBusinessEventLine. The numbers are
        /// Financial 11, Deduction 3, Expense 5, FinancialAndHourly 13, HourlyWages 6, plain 1,
        /// superannuation 8, 7 and 9, Tax 2, Hourly 12 and Entitlement 4.
        /// </summary>
        private DbSet<PEmployeePaymentEventFinancialLine> PEmployeePaymentEventFinancialLine { get; set; }
        private DbSet<PEmployeePaymentEventDeductionLine> PEmployeePaymentEventDeductionLine { get; set; }
        private DbSet<PEmployeePaymentEventExpenseLine> PEmployeePaymentEventExpenseLine { get; set; }
        private DbSet<PEmployeePaymentEventFinancialAndHourlyLine> PEmployeePaymentEventFinancialAndHourlyLine { get; set; }
        private DbSet<PEmployeePaymentEventHourlyWagesLine> PEmployeePaymentEventHourlyWagesLine { get; set; }
        private DbSet<PEmployeePaymentEventLine> PEmployeePaymentEventLine { get; set; }
        private DbSet<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine> PEmployeePaymentEventSuperannuationDeductionAfterTaxLine { get; set; }
        private DbSet<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine> PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine { get; set; }
        private DbSet<PEmployeePaymentEventSuperannuationExpenseLine> PEmployeePaymentEventSuperannuationExpenseLine { get; set; }
        private DbSet<PEmployeePaymentEventTaxLine> PEmployeePaymentEventTaxLine { get; set; }
        private DbSet<PEmployeePaymentEventHourlyLine> PEmployeePaymentEventHourlyLine { get; set; }
        private DbSet<PEmployeePaymentEventEntitlementLine> PEmployeePaymentEventEntitlementLine { get; set; }
        /// <summary>
        /// The template line classes repeat the event line numbers one for one. A template class
        /// and the event line class with the same name part therefore carry the same Type.
        /// </summary>
        private DbSet<PEmployeePaymentTemplateFinancialLine> PEmployeePaymentTemplateFinancialLine { get; set; }
        private DbSet<PEmployeePaymentTemplateDeductionLine> PEmployeePaymentTemplateDeductionLine { get; set; }
        private DbSet<PEmployeePaymentTemplateExpenseLine> PEmployeePaymentTemplateExpenseLine { get; set; }
        private DbSet<PEmployeePaymentTemplateFinancialAndHourlyLine> PEmployeePaymentTemplateFinancialAndHourlyLine { get; set; }
        private DbSet<PEmployeePaymentTemplateHourlyWagesLine> PEmployeePaymentTemplateHourlyWagesLine { get; set; }
        private DbSet<PEmployeePaymentTemplateLine> PEmployeePaymentTemplateLine { get; set; }
        private DbSet<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine> PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine { get; set; }
        private DbSet<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine> PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine { get; set; }
        private DbSet<PEmployeePaymentTemplateSuperannuationExpenseLine> PEmployeePaymentTemplateSuperannuationExpenseLine { get; set; }
        private DbSet<PEmployeePaymentTemplateTaxLine> PEmployeePaymentTemplateTaxLine { get; set; }
        private DbSet<PEmployeePaymentTemplateHourlyLine> PEmployeePaymentTemplateHourlyLine { get; set; }
        private DbSet<PEmployeePaymentTemplateEntitlementLine> PEmployeePaymentTemplateEntitlementLine { get; set; }
        /// <summary>
        /// Type 5 here, while entitlement payment lines are 4. The payroll details hierarchy has
        /// its own scheme, with the base at 15, Financial at 16 and SettableFinancial at 17, so its
        /// numbers cannot be copied from the payment lines.
        /// </summary>
        private DbSet<PEmployeePayrollDetailsEntitlementLine> PEmployeePayrollDetailsEntitlementLine { get; set; }
        private DbSet<PEmployeePayrollDetailsFinancialLine> PEmployeePayrollDetailsFinancialLine { get; set; }
        private DbSet<PEmployeePayrollDetailsDeductionLine> PEmployeePayrollDetailsDeductionLine { get; set; }
        private DbSet<PEmployeePayrollDetailsExpensesLine> PEmployeePayrollDetailsExpensesLine { get; set; }
        private DbSet<PEmployeePayrollDetailsSettableFinancialLine> PEmployeePayrollDetailsSettableFinancialLine { get; set; }
        private DbSet<PEmployeePayrollDetailsHourlyWagesLine> PEmployeePayrollDetailsHourlyWagesLine { get; set; }
        private DbSet<PEmployeePayrollDetailsLine> PEmployeePayrollDetailsLine { get; set; }
        /// <summary>
        /// The user defined classes take 4, 6, 12, 13 and 14, beside 3, 5, 9, 10 and 11 for their
        /// standard namesakes.
        /// </summary>
        private DbSet<PEmployeePayrollDetailsUserDefinedDeductionLine> PEmployeePayrollDetailsUserDefinedDeductionLine { get; set; }
        private DbSet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine> PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine { get; set; }
        private DbSet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine> PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine { get; set; }
        private DbSet<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine> PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine { get; set; }
        private DbSet<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine> PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine { get; set; }
        private DbSet<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine> PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine { get; set; }
        private DbSet<PEmployeePayrollDetailsSuperannuationExpenseLine> PEmployeePayrollDetailsSuperannuationExpenseLine { get; set; }
        private DbSet<PEmployeePayrollDetailsTaxLine> PEmployeePayrollDetailsTaxLine { get; set; }
        private DbSet<PEmployeePayrollDetailsUserDefinedEntitlementLine> PEmployeePayrollDetailsUserDefinedEntitlementLine { get; set; }
        private DbSet<PEventPropertyBool> PEventPropertyBool { get; set; }
        private DbSet<PEventPropertyDateTime> PEventPropertyDateTime { get; set; }
        private DbSet<PEventPropertyFloat> PEventPropertyFloat { get; set; }
        private DbSet<PEventPropertyInt> PEventPropertyInt { get; set; }
        private DbSet<PEventPropertyString> PEventPropertyString { get; set; }
        private DbSet<PEventTemplatePropertyBool> PEventTemplatePropertyBool { get; set; }
        private DbSet<PEventTemplatePropertyDateTime> PEventTemplatePropertyDateTime { get; set; }
        private DbSet<PEventTemplatePropertyFloat> PEventTemplatePropertyFloat { get; set; }
        private DbSet<PEventTemplatePropertyInt> PEventTemplatePropertyInt { get; set; }
        private DbSet<PEventTemplatePropertyString> PEventTemplatePropertyString { get; set; }
        /// <summary>
        /// Type 2 under PIdentifierSequence, which is 1.
        /// </summary>
        private DbSet<PAccountIdentifierSequence> PAccountIdentifierSequence { get; set; }
        /// <summary>
        /// Type 2, as is PInventoryAdjustQuantityEventLine in the line hierarchy. Move events and
        /// move lines are both 3, and both bases are 1.
        /// </summary>
        private DbSet<PInventoryAdjustQuantityEvent> PInventoryAdjustQuantityEvent { get; set; }
        private DbSet<PInventoryMoveEvent> PInventoryMoveEvent { get; set; }
        private DbSet<PInventoryAdjustQuantityEventLine> PInventoryAdjustQuantityEventLine { get; set; }
        private DbSet<PInventoryMoveEventLine> PInventoryMoveEventLine { get; set; }
        /// <summary>
        /// Type 11 in the PPayrollCategoryBase hierarchy, whose base is 12. The classes after it
        /// run PPayrollCategory 13, Deduction 3, Entitlement 4, Expense 5, Superannuation 14,
        /// SuperannuationDeduction 15, its after-tax and before-tax forms 9 and 8,
        /// SuperannuationExpense 10, Tax 7, Wages 2 and WagesGroup 6.
        /// </summary>
        private DbSet<PHourlyGroupPayrollCategory> PHourlyGroupPayrollCategory { get; set; }
        private DbSet<PPayrollCategory> PPayrollCategory { get; set; }
        private DbSet<PDeductionPayrollCategory> PDeductionPayrollCategory { get; set; }
        private DbSet<PEntitlementPayrollCategory> PEntitlementPayrollCategory { get; set; }
        private DbSet<PExpensePayrollCategory> PExpensePayrollCategory { get; set; }
        private DbSet<PSuperannuationPayrollCategory> PSuperannuationPayrollCategory { get; set; }
        private DbSet<PSuperannuationDeductionPayrollCategory> PSuperannuationDeductionPayrollCategory { get; set; }
        private DbSet<PSuperannuationDeductionAfterTaxPayrollCategory> PSuperannuationDeductionAfterTaxPayrollCategory { get; set; }
        private DbSet<PSuperannuationDeductionBeforeTaxPayrollCategory> PSuperannuationDeductionBeforeTaxPayrollCategory { get; set; }
        private DbSet<PSuperannuationExpensePayrollCategory> PSuperannuationExpensePayrollCategory { get; set; }
        private DbSet<PTaxPayrollCategory> PTaxPayrollCategory { get; set; }
        private DbSet<PWagesPayrollCategory> PWagesPayrollCategory { get; set; }
        private DbSet<PWagesGroupPayrollCategory> PWagesGroupPayrollCategory { get; set; }
        /// <summary>
        /// Purchase order lines have their own table and numbers: base 1, Header 2, SubTotal 3,
        /// Financial 4, plain 5, Freight 6, Item 7, Rounding 8, Adjustment 9, Miscellaneous 10 and
        /// Professional 11. Purchase quote lines repeat these exactly.
        /// </summary>
        private DbSet<PPurchaseOrderFinancialLine> PPurchaseOrderFinancialLine { get; set; }
        /// <summary>
        /// Type 9, the value that BusinessEventLineType.PurchaseOrderAdjustmentLine holds.
        /// </summary>
        private DbSet<PPurchaseOrderAdjustmentLine> PPurchaseOrderAdjustmentLine { get; set; }
        private DbSet<PPurchaseOrderFreightLine> PPurchaseOrderFreightLine { get; set; }
        private DbSet<PPurchaseOrderItemLine> PPurchaseOrderItemLine { get; set; }
        private DbSet<PPurchaseOrderLine> PPurchaseOrderLine { get; set; }
        private DbSet<PPurchaseOrderMiscellaneousLine> PPurchaseOrderMiscellaneousLine { get; set; }
        private DbSet<PPurchaseOrderProfessionalLine> PPurchaseOrderProfessionalLine { get; set; }
        private DbSet<PPurchaseOrderRoundingLine> PPurchaseOrderRoundingLine { get; set; }
        private DbSet<PPurchaseOrderHeaderLine> PPurchaseOrderHeaderLine { get; set; }
        private DbSet<PPurchaseOrderSubTotalLine> PPurchaseOrderSubTotalLine { get; set; }
        /// <summary>
        /// As templates, miscellaneous and professional are 8 and 9, not the 10 and 11 of purchase
        /// order lines, and the other templates keep the line numbers. Purchase quote templates use
        /// the same numbers.
        /// </summary>
        private DbSet<PPurchaseOrderFinancialLineTemplate> PPurchaseOrderFinancialLineTemplate { get; set; }
        private DbSet<PPurchaseOrderFreightLineTemplate> PPurchaseOrderFreightLineTemplate { get; set; }
        private DbSet<PPurchaseOrderItemLineTemplate> PPurchaseOrderItemLineTemplate { get; set; }
        private DbSet<PPurchaseOrderLineTemplate> PPurchaseOrderLineTemplate { get; set; }
        private DbSet<PPurchaseOrderMiscellaneousLineTemplate> PPurchaseOrderMiscellaneousLineTemplate { get; set; }
        private DbSet<PPurchaseOrderProfessionalLineTemplate> PPurchaseOrderProfessionalLineTemplate { get; set; }
        private DbSet<PPurchaseOrderHeaderLineTemplate> PPurchaseOrderHeaderLineTemplate { get; set; }
        private DbSet<PPurchaseOrderSubTotalLineTemplate> PPurchaseOrderSubTotalLineTemplate { get; set; }
        private DbSet<PPurchaseOrderPropertyBool> PPurchaseOrderPropertyBool { get; set; }
        private DbSet<PPurchaseOrderPropertyDateTime> PPurchaseOrderPropertyDateTime { get; set; }
        private DbSet<PPurchaseOrderPropertyFloat> PPurchaseOrderPropertyFloat { get; set; }
        private DbSet<PPurchaseOrderPropertyInt> PPurchaseOrderPropertyInt { get; set; }
        private DbSet<PPurchaseOrderPropertyString> PPurchaseOrderPropertyString { get; set; }
        private DbSet<PPurchaseQuoteFinancialLine> PPurchaseQuoteFinancialLine { get; set; }
        private DbSet<PPurchaseQuoteAdjustmentLine> PPurchaseQuoteAdjustmentLine { get; set; }
        private DbSet<PPurchaseQuoteFreightLine> PPurchaseQuoteFreightLine { get; set; }
        private DbSet<PPurchaseQuoteItemLine> PPurchaseQuoteItemLine { get; set; }
        private DbSet<PPurchaseQuoteLine> PPurchaseQuoteLine { get; set; }
        private DbSet<PPurchaseQuoteMiscellaneousLine> PPurchaseQuoteMiscellaneousLine { get; set; }
        private DbSet<PPurchaseQuoteProfessionalLine> PPurchaseQuoteProfessionalLine { get; set; }
        private DbSet<PPurchaseQuoteRoundingLine> PPurchaseQuoteRoundingLine { get; set; }
        private DbSet<PPurchaseQuoteHeaderLine> PPurchaseQuoteHeaderLine { get; set; }
        private DbSet<PPurchaseQuoteSubTotalLine> PPurchaseQuoteSubTotalLine { get; set; }
        private DbSet<PPurchaseQuoteFinancialLineTemplate> PPurchaseQuoteFinancialLineTemplate { get; set; }
        private DbSet<PPurchaseQuoteFreightLineTemplate> PPurchaseQuoteFreightLineTemplate { get; set; }
        private DbSet<PPurchaseQuoteItemLineTemplate> PPurchaseQuoteItemLineTemplate { get; set; }
        private DbSet<PPurchaseQuoteLineTemplate> PPurchaseQuoteLineTemplate { get; set; }
        private DbSet<PPurchaseQuoteMiscellaneousLineTemplate> PPurchaseQuoteMiscellaneousLineTemplate { get; set; }
        private DbSet<PPurchaseQuoteProfessionalLineTemplate> PPurchaseQuoteProfessionalLineTemplate { get; set; }
        private DbSet<PPurchaseQuoteHeaderLineTemplate> PPurchaseQuoteHeaderLineTemplate { get; set; }
        private DbSet<PPurchaseQuoteSubTotalLineTemplate> PPurchaseQuoteSubTotalLineTemplate { get; set; }
        private DbSet<PPurchaseQuotePropertyBool> PPurchaseQuotePropertyBool { get; set; }
        private DbSet<PPurchaseQuotePropertyDateTime> PPurchaseQuotePropertyDateTime { get; set; }
        private DbSet<PPurchaseQuotePropertyFloat> PPurchaseQuotePropertyFloat { get; set; }
        private DbSet<PPurchaseQuotePropertyInt> PPurchaseQuotePropertyInt { get; set; }
        private DbSet<PPurchaseQuotePropertyString> PPurchaseQuotePropertyString { get; set; }
        /// <summary>
        /// The employee and the company payment summary fields number their kinds the same way:
        /// Standard 1, Nameable 2, Superannuation 3, FringeBenefit 4, ExemptFringeBenefit 5 and
        /// base 6.
        /// </summary>
        private DbSet<PExemptFringeBenefitEmployeePaymentSummaryField> PExemptFringeBenefitEmployeePaymentSummaryField { get; set; }
        private DbSet<PFringeBenefitEmployeePaymentSummaryField> PFringeBenefitEmployeePaymentSummaryField { get; set; }
        private DbSet<PNameableEmployeePaymentSummaryField> PNameableEmployeePaymentSummaryField { get; set; }
        private DbSet<PStandardEmployeePaymentSummaryField> PStandardEmployeePaymentSummaryField { get; set; }
        private DbSet<PSuperannuationEmployeePaymentSummaryField> PSuperannuationEmployeePaymentSummaryField { get; set; }
        private DbSet<PExemptFringeBenefitPaymentSummaryField> PExemptFringeBenefitPaymentSummaryField { get; set; }
        private DbSet<PFringeBenefitPaymentSummaryField> PFringeBenefitPaymentSummaryField { get; set; }
        private DbSet<PStandardPaymentSummaryField> PStandardPaymentSummaryField { get; set; }
        private DbSet<PNameablePaymentSummaryField> PNameablePaymentSummaryField { get; set; }
        private DbSet<PSuperannuationPaymentSummaryField> PSuperannuationPaymentSummaryField { get; set; }
        /// <summary>
        /// Sale order lines are Financial 4, plain 5, Freight 6, TimeBilling 7, Item 8, Rounding 9,
        /// Adjustment 10, Miscellaneous 11, Professional 12, Header 2 and SubTotal 3. Sale quote
        /// lines repeat this scheme.
        /// </summary>
        private DbSet<PSaleOrderFinancialLine> PSaleOrderFinancialLine { get; set; }
        private DbSet<PSaleOrderAdjustmentLine> PSaleOrderAdjustmentLine { get; set; }
        private DbSet<PSaleOrderFreightLine> PSaleOrderFreightLine { get; set; }
        private DbSet<PSaleOrderItemLine> PSaleOrderItemLine { get; set; }
        private DbSet<PSaleOrderLine> PSaleOrderLine { get; set; }
        private DbSet<PSaleOrderMiscellaneousLine> PSaleOrderMiscellaneousLine { get; set; }
        private DbSet<PSaleOrderProfessionalLine> PSaleOrderProfessionalLine { get; set; }
        private DbSet<PSaleOrderRoundingLine> PSaleOrderRoundingLine { get; set; }
        /// <summary>
        /// Type 7. Because TimeBilling takes 7, item, rounding, adjustment, miscellaneous and
        /// professional sit one above their purchase order numbers; for example, item is 8 here and
        /// 7 there.
        /// </summary>
        private DbSet<PSaleOrderTimeBillingLine> PSaleOrderTimeBillingLine { get; set; }
        private DbSet<PSaleOrderHeaderLine> PSaleOrderHeaderLine { get; set; }
        private DbSet<PSaleOrderSubTotalLine> PSaleOrderSubTotalLine { get; set; }
        /// <summary>
        /// Sale order templates are TimeBilling 7, Item 8, Miscellaneous 9 and Professional 10,
        /// with the rest as on the lines. Sale quote templates use the same numbers for the classes
        /// they have.
        /// </summary>
        private DbSet<PSaleOrderFinancialLineTemplate> PSaleOrderFinancialLineTemplate { get; set; }
        private DbSet<PSaleOrderFreightLineTemplate> PSaleOrderFreightLineTemplate { get; set; }
        private DbSet<PSaleOrderItemLineTemplate> PSaleOrderItemLineTemplate { get; set; }
        private DbSet<PSaleOrderLineTemplate> PSaleOrderLineTemplate { get; set; }
        private DbSet<PSaleOrderMiscellaneousLineTemplate> PSaleOrderMiscellaneousLineTemplate { get; set; }
        private DbSet<PSaleOrderProfessionalLineTemplate> PSaleOrderProfessionalLineTemplate { get; set; }
        private DbSet<PSaleOrderTimeBillingLineTemplate> PSaleOrderTimeBillingLineTemplate { get; set; }
        private DbSet<PSaleOrderHeaderLineTemplate> PSaleOrderHeaderLineTemplate { get; set; }
        private DbSet<PSaleOrderSubTotalLineTemplate> PSaleOrderSubTotalLineTemplate { get; set; }
        private DbSet<PSaleOrderPropertyBool> PSaleOrderPropertyBool { get; set; }
        private DbSet<PSaleOrderPropertyDateTime> PSaleOrderPropertyDateTime { get; set; }
        private DbSet<PSaleOrderPropertyFloat> PSaleOrderPropertyFloat { get; set; }
        private DbSet<PSaleOrderPropertyInt> PSaleOrderPropertyInt { get; set; }
        private DbSet<PSaleOrderPropertyString> PSaleOrderPropertyString { get; set; }
        private DbSet<PSaleQuoteFinancialLine> PSaleQuoteFinancialLine { get; set; }
        private DbSet<PSaleQuoteAdjustmentLine> PSaleQuoteAdjustmentLine { get; set; }
        private DbSet<PSaleQuoteFreightLine> PSaleQuoteFreightLine { get; set; }
        private DbSet<PSaleQuoteItemLine> PSaleQuoteItemLine { get; set; }
        private DbSet<PSaleQuoteLine> PSaleQuoteLine { get; set; }
        private DbSet<PSaleQuoteMiscellaneousLine> PSaleQuoteMiscellaneousLine { get; set; }
        private DbSet<PSaleQuoteProfessionalLine> PSaleQuoteProfessionalLine { get; set; }
        private DbSet<PSaleQuoteRoundingLine> PSaleQuoteRoundingLine { get; set; }
        private DbSet<PSaleQuoteTimeBillingLine> PSaleQuoteTimeBillingLine { get; set; }
        private DbSet<PSaleQuoteHeaderLine> PSaleQuoteHeaderLine { get; set; }
        private DbSet<PSaleQuoteSubTotalLine> PSaleQuoteSubTotalLine { get; set; }
        private DbSet<PSaleQuoteFinancialLineTemplate> PSaleQuoteFinancialLineTemplate { get; set; }
        private DbSet<PSaleQuoteFreightLineTemplate> PSaleQuoteFreightLineTemplate { get; set; }
        private DbSet<PSaleQuoteItemLineTemplate> PSaleQuoteItemLineTemplate { get; set; }
        private DbSet<PSaleQuoteMiscellaneousLineTemplate> PSaleQuoteMiscellaneousLineTemplate { get; set; }
        private DbSet<PSaleQuoteProfessionalLineTemplate> PSaleQuoteProfessionalLineTemplate { get; set; }
        private DbSet<PSaleQuoteTimeBillingLineTemplate> PSaleQuoteTimeBillingLineTemplate { get; set; }
        private DbSet<PSaleQuoteHeaderLineTemplate> PSaleQuoteHeaderLineTemplate { get; set; }
        private DbSet<PSaleQuoteSubTotalLineTemplate> PSaleQuoteSubTotalLineTemplate { get; set; }
        private DbSet<PSaleQuotePropertyBool> PSaleQuotePropertyBool { get; set; }
        private DbSet<PSaleQuotePropertyDateTime> PSaleQuotePropertyDateTime { get; set; }
        private DbSet<PSaleQuotePropertyFloat> PSaleQuotePropertyFloat { get; set; }
        private DbSet<PSaleQuotePropertyInt> PSaleQuotePropertyInt { get; set; }
        private DbSet<PSaleQuotePropertyString> PSaleQuotePropertyString { get; set; }
        /// <summary>
        /// Schedules are single event 1, periodic 2, sub-periodic 3 and the base 4.
        /// </summary>
        private DbSet<PPeriodicSchedule> PPeriodicSchedule { get; set; }
        private DbSet<PSubPeriodicSchedule> PSubPeriodicSchedule { get; set; }
        private DbSet<PSingleEventSchedule> PSingleEventSchedule { get; set; }
        /// <summary>
        /// Tax transaction components are base 1, claimable 2, withheld 3, expensed 4, post event 5
        /// and non-postable 6.
        /// </summary>
        private DbSet<PClaimableComponent> PClaimableComponent { get; set; }
        private DbSet<PExpensedComponent> PExpensedComponent { get; set; }
        private DbSet<PNonPostableComponent> PNonPostableComponent { get; set; }
        private DbSet<PPostEventComponent> PPostEventComponent { get; set; }
        private DbSet<PWithheldComponent> PWithheldComponent { get; set; }
        private DbSet<PUserPropertyBool> PUserPropertyBool { get; set; }
        private DbSet<PUserPropertyDateTime> PUserPropertyDateTime { get; set; }
        private DbSet<PUserPropertyFloat> PUserPropertyFloat { get; set; }
        private DbSet<PUserPropertyInt> PUserPropertyInt { get; set; }
        private DbSet<PUserPropertyString> PUserPropertyString { get; set; }

        /// <summary>
        /// The model of the company file tables: only [Mapped] properties are columns, and each
        /// relationship uses the foreign key that its navigation setter writes; each class
        /// hierarchy shares one table told apart by the value its constructors store in Type.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Runs before every other step in this method, so any setting below on the same
            // entity, property or relationship is applied after whatever it configures.
            OnModelCreatingExtension(modelBuilder);

            // Read-only query types, filled through FromSql; they have no key and no table.
            modelBuilder.Entity<BusinessInsightsCustomersOwingSummary>().HasNoKey().ToView(null);
            // Keyless entities are never tracked, so rows of both these types can be read but not
            // saved through the context.
            modelBuilder.Entity<BusinessInsightsSuppliersOwedSummary>().HasNoKey().ToView(null);

            // Properties without [Mapped] are no columns. A class whose base is an entity leaves
            // the inherited properties to the base.
            RegisterUnmappedProperties<PAccount>(modelBuilder, true);
            // In these calls, true goes to the hierarchy roots and to classes in no hierarchy, and
            // false goes to the classes that a discriminator below places under a root. A new
            // entity class needs its own call here.
            RegisterUnmappedProperties<PAccountBalance>(modelBuilder, true);
            RegisterUnmappedProperties<PAccountBalanceForeign>(modelBuilder, true);
            RegisterUnmappedProperties<PAccountBankDetail>(modelBuilder, true);
            RegisterUnmappedProperties<PAccountBudget>(modelBuilder, true);
            // false, because it is Type 2 under PIdentifierSequence, which is passed true further
            // down.
            RegisterUnmappedProperties<PAccountIdentifierSequence>(modelBuilder, false);
            RegisterUnmappedProperties<PAccountRegister>(modelBuilder, true);
            RegisterUnmappedProperties<PAccountingProperties>(modelBuilder, true);
            // true, because PAction heads the action hierarchy; its creator and prompt classes are
            // passed false.
            RegisterUnmappedProperties<PAction>(modelBuilder, true);
            RegisterUnmappedProperties<PActivity>(modelBuilder, true);
            RegisterUnmappedProperties<PActivitySlip>(modelBuilder, true);
            RegisterUnmappedProperties<PActivitySlipTransaction>(modelBuilder, true);
            RegisterUnmappedProperties<PActivitySlipTransactionLine>(modelBuilder, true);
            RegisterUnmappedProperties<PActivityTransaction>(modelBuilder, true);
            RegisterUnmappedProperties<PActivityTransactionLine>(modelBuilder, true);
            RegisterUnmappedProperties<PAddress>(modelBuilder, true);
            RegisterUnmappedProperties<PAuditHistory>(modelBuilder, true);
            RegisterUnmappedProperties<PBank>(modelBuilder, true);
            RegisterUnmappedProperties<PBankFeedAccount>(modelBuilder, true);
            RegisterUnmappedProperties<PBankFeedCategorySuggestionDismissal>(modelBuilder, true);
            RegisterUnmappedProperties<PBankFeedEvent>(modelBuilder, true);
            RegisterUnmappedProperties<PBankFeedImportInformation>(modelBuilder, true);
            RegisterUnmappedProperties<PBankFeedJournalLine>(modelBuilder, true);
            RegisterUnmappedProperties<PBankFeedRecordSuggestionDismissal>(modelBuilder, true);
            RegisterUnmappedProperties<PBankFeedRule>(modelBuilder, true);
            RegisterUnmappedProperties<PBankFeedRuleAccount>(modelBuilder, true);
            RegisterUnmappedProperties<PBankFeedRuleAllocation>(modelBuilder, true);
            RegisterUnmappedProperties<PBankFeedRuleCondition>(modelBuilder, true);
            RegisterUnmappedProperties<PBankFeedTransaction>(modelBuilder, true);
            RegisterUnmappedProperties<PBankingDetails>(modelBuilder, true);
            // false, because it is Type 3 under PBusinessEvent.
            RegisterUnmappedProperties<PBaseTransferEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PBaseTransferEventTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PBaslinkOptions>(modelBuilder, true);
            // false, because it is Type 9 under PBusinessEvent.
            RegisterUnmappedProperties<PBuildItemEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PBuildItemEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PBuildItemEventLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PBuildItemEventTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PBusinessCalendar>(modelBuilder, true);
            // true for the root of the event hierarchy; each event class, such as build item, cash
            // payment or sale, is passed false.
            RegisterUnmappedProperties<PBusinessEvent>(modelBuilder, true);
            RegisterUnmappedProperties<PBusinessEventLifeTimeEvent>(modelBuilder, true);
            // true for the line root. Its line bases, such as PCashPaymentEventLineBase, are
            // passed false despite their Base suffix, because they sit under it.
            RegisterUnmappedProperties<PBusinessEventLine>(modelBuilder, true);
            // true for the line template root; PCashPaymentEventLineTemplateBase and the other
            // template bases are passed false.
            RegisterUnmappedProperties<PBusinessEventLineTemplate>(modelBuilder, true);
            // true for the root of the event templates; PBaseTransferEventTemplate and the other
            // template classes are passed false.
            RegisterUnmappedProperties<PBusinessEventTemplate>(modelBuilder, true);
            RegisterUnmappedProperties<PCalendarDay>(modelBuilder, true);
            RegisterUnmappedProperties<PCalendarEvent>(modelBuilder, true);
            RegisterUnmappedProperties<PCard>(modelBuilder, true);
            RegisterUnmappedProperties<PCardAddress>(modelBuilder, true);
            RegisterUnmappedProperties<PCardBalanceAndHistory>(modelBuilder, true);
            RegisterUnmappedProperties<PCardBalanceForeign>(modelBuilder, true);
            RegisterUnmappedProperties<PCardCustomFieldValue>(modelBuilder, true);
            RegisterUnmappedProperties<PCardCustomListValue>(modelBuilder, true);
            RegisterUnmappedProperties<PCardImage>(modelBuilder, true);
            RegisterUnmappedProperties<PCardRegister>(modelBuilder, true);
            RegisterUnmappedProperties<PCardTagMapping>(modelBuilder, true);
            // false, because it is Type 4 under PBusinessEvent.
            RegisterUnmappedProperties<PCashPaymentEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventAdjustmentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventElectronicPaymentFromCashPaymentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventElectronicPaymentFromPayBillLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventElectronicPaymentFromPayLiabilityLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventElectronicPaymentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventElectronicPaymentPurchaseEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventFinanceChargeLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventFinanceChargeLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventLine>(modelBuilder, false);
            // false even though its name ends in Base, because it is Type 4 under
            // PBusinessEventLine rather than a root of its own.
            RegisterUnmappedProperties<PCashPaymentEventLineBase>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventLineTemplateBase>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventRoundingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashPaymentEventTemplate>(modelBuilder, false);
            // false, because it is Type 5 under PBusinessEvent.
            RegisterUnmappedProperties<PCashReceiptEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventAdjustmentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromBuildItemLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromCashPaymentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromCashReceiptLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromGeneralAccountingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromInventoryAdjustmentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromPayBillLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromPayRefundLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromPurchaseLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromReceivePaymentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromReceiveRefundLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromSaleLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositFromTransferMoneyLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventBankDepositLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventFinanceChargeLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventFinanceChargeLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventLineBase>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventLineTemplateBase>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventRoundingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PCashReceiptEventTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PCategory>(modelBuilder, true);
            RegisterUnmappedProperties<PCategoryBalance>(modelBuilder, true);
            RegisterUnmappedProperties<PCategoryCache>(modelBuilder, true);
            RegisterUnmappedProperties<PCategoryRegister>(modelBuilder, true);
            RegisterUnmappedProperties<PChangeNotification>(modelBuilder, true);
            // false, because it is Type 2 under PTaxTransactionComponent.
            RegisterUnmappedProperties<PClaimableComponent>(modelBuilder, false);
            RegisterUnmappedProperties<PComment>(modelBuilder, true);
            RegisterUnmappedProperties<PCompanyDefaultAccount>(modelBuilder, true);
            RegisterUnmappedProperties<PCompanyDefaultForm>(modelBuilder, true);
            RegisterUnmappedProperties<PCompanyImages>(modelBuilder, true);
            RegisterUnmappedProperties<PCompanyInfo>(modelBuilder, true);
            RegisterUnmappedProperties<PCompanyPreferences>(modelBuilder, true);
            // true for the root of the company property classes, whose five typed variants follow
            // with false.
            RegisterUnmappedProperties<PCompanyProperty>(modelBuilder, true);
            RegisterUnmappedProperties<PCompanyPropertyBool>(modelBuilder, false);
            RegisterUnmappedProperties<PCompanyPropertyDateTime>(modelBuilder, false);
            RegisterUnmappedProperties<PCompanyPropertyFloat>(modelBuilder, false);
            RegisterUnmappedProperties<PCompanyPropertyInt>(modelBuilder, false);
            RegisterUnmappedProperties<PCompanyPropertyString>(modelBuilder, false);
            RegisterUnmappedProperties<PCompanySendEmailProfile>(modelBuilder, true);
            RegisterUnmappedProperties<PCompanySettings>(modelBuilder, true);
            RegisterUnmappedProperties<PConsolidatedTaxCode>(modelBuilder, true);
            RegisterUnmappedProperties<PContactLog>(modelBuilder, true);
            RegisterUnmappedProperties<PCreateCashPaymentEventFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PCreateCashReceiptEventFromTemplateAction>(modelBuilder, false);
            // false, because it is Type 22 under PAction, like the specific creator classes around
            // it.
            RegisterUnmappedProperties<PCreateFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PCreateGeneralAccountingEventFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PCreatePurchaseEventFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PCreatePurchaseOrderFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PCreatePurchaseQuoteFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PCreateSaleEventFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PCreateSaleOrderFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PCreateSaleQuoteFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PCreateTransferMoneyEventFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PCurrency>(modelBuilder, true);
            RegisterUnmappedProperties<PCustomField>(modelBuilder, true);
            RegisterUnmappedProperties<PCustomForm>(modelBuilder, true);
            RegisterUnmappedProperties<PCustomList>(modelBuilder, true);
            RegisterUnmappedProperties<PCustomListValue>(modelBuilder, true);
            RegisterUnmappedProperties<PCustomReport>(modelBuilder, true);
            RegisterUnmappedProperties<PCustomerSellingDetails>(modelBuilder, true);
            RegisterUnmappedProperties<PDataValidation>(modelBuilder, true);
            RegisterUnmappedProperties<PDbVersionInfo>(modelBuilder, true);
            RegisterUnmappedProperties<PDeductionPayrollCategory>(modelBuilder, false);
            // true for each of the three draft roots, PDraftEntity, PDraftEntityLine and
            // PDraftEntityProperty; their subclasses follow with false.
            RegisterUnmappedProperties<PDraftEntity>(modelBuilder, true);
            RegisterUnmappedProperties<PDraftEntityLine>(modelBuilder, true);
            RegisterUnmappedProperties<PDraftEntityProperty>(modelBuilder, true);
            RegisterUnmappedProperties<PDraftEntityPropertyBool>(modelBuilder, false);
            RegisterUnmappedProperties<PDraftEntityPropertyDateTime>(modelBuilder, false);
            RegisterUnmappedProperties<PDraftEntityPropertyFloat>(modelBuilder, false);
            RegisterUnmappedProperties<PDraftEntityPropertyInt>(modelBuilder, false);
            RegisterUnmappedProperties<PDraftEntiyyPropertyString>(modelBuilder, false);
            // false, because it is Type 6 under PDraftEntity.
            RegisterUnmappedProperties<PDraftSaleEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PDraftSaleEventFinancialLine>(modelBuilder, false);
            RegisterUnmappedProperties<PDraftSaleEventFreightLine>(modelBuilder, false);
            RegisterUnmappedProperties<PDraftSaleEventHeaderLine>(modelBuilder, false);
            RegisterUnmappedProperties<PDraftSaleEventItemLine>(modelBuilder, false);
            RegisterUnmappedProperties<PDraftSaleEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PDraftSaleEventLineBase>(modelBuilder, false);
            RegisterUnmappedProperties<PDraftSaleEventSubTotalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEInvoiceEvent>(modelBuilder, true);
            RegisterUnmappedProperties<PElectronicReportingSpecification>(modelBuilder, true);
            RegisterUnmappedProperties<PElectronicReportingSpecificationDataTemplate>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePayAllocation>(modelBuilder, true);
            // true, because no hierarchy here includes PEmployeePayEvent. PEmployeePaymentEvent on
            // the next line is false, as Type 17 under PBusinessEvent.
            RegisterUnmappedProperties<PEmployeePayEvent>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePaymentEvent>(modelBuilder, false);
            // true, because the allocation class appears in none of the discriminators below.
            RegisterUnmappedProperties<PEmployeePaymentEventAllocation>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePaymentEventDeductionLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentEventEntitlementLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentEventExpenseLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentEventFinancialAndHourlyLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentEventFinancialLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentEventFinancialLineJobAllocation>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePaymentEventHourlyLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentEventHourlyWagesLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentEventLine>(modelBuilder, false);
            // true even though it is named Base, because it heads its own hierarchy (Type 10) and
            // is not part of PBusinessEventLine.
            RegisterUnmappedProperties<PEmployeePaymentEventLineBase>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentEventSuperannuationExpenseLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentEventTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentEventTimeAllocation>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePaymentSummary>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePaymentTemplate>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePaymentTemplateAllocation>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePaymentTemplateDeductionLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentTemplateEntitlementLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentTemplateExpenseLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentTemplateFinancialAndHourlyLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentTemplateFinancialLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentTemplateHourlyLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentTemplateHourlyWagesLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentTemplateLine>(modelBuilder, false);
            // true for the root of the template line hierarchy (Type 10), matching the event line
            // root above.
            RegisterUnmappedProperties<PEmployeePaymentTemplateLineBase>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePaymentTemplateLineJobAllocation>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentTemplateSuperannuationExpenseLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentTemplateTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePaymentTemplateTimeAllocation>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePayrollCategoryRegister>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePayrollCategoryRegisters>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePayrollDetails>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePayrollDetailsDeductionLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsEntitlementAccrual>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePayrollDetailsEntitlementLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsExpensesLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsFinancialLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsHourlyWagesLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsLine>(modelBuilder, false);
            // true for the root of the payroll details line hierarchy (Type 15).
            RegisterUnmappedProperties<PEmployeePayrollDetailsLineBase>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePayrollDetailsSettableFinancialLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsSuperannuationExpenseLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsUserDefinedDeductionLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsUserDefinedEntitlementLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine>(modelBuilder, false);
            RegisterUnmappedProperties<PEmployeePayrollHistory>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeePayrollHistoryPayrollCategory>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployeeTerminationDetails>(modelBuilder, true);
            RegisterUnmappedProperties<PEmployerExpenseCategory>(modelBuilder, true);
            RegisterUnmappedProperties<PEmploymentClassification>(modelBuilder, true);
            RegisterUnmappedProperties<PEntitlementPayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PEtpDetails>(modelBuilder, true);
            RegisterUnmappedProperties<PEventLog>(modelBuilder, true);
            // true for the event property root; the five typed classes after it are passed false.
            RegisterUnmappedProperties<PEventProperty>(modelBuilder, true);
            RegisterUnmappedProperties<PEventPropertyBool>(modelBuilder, false);
            RegisterUnmappedProperties<PEventPropertyDateTime>(modelBuilder, false);
            RegisterUnmappedProperties<PEventPropertyFloat>(modelBuilder, false);
            RegisterUnmappedProperties<PEventPropertyInt>(modelBuilder, false);
            RegisterUnmappedProperties<PEventPropertyString>(modelBuilder, false);
            RegisterUnmappedProperties<PEventTemplateProperty>(modelBuilder, true);
            RegisterUnmappedProperties<PEventTemplatePropertyBool>(modelBuilder, false);
            RegisterUnmappedProperties<PEventTemplatePropertyDateTime>(modelBuilder, false);
            RegisterUnmappedProperties<PEventTemplatePropertyFloat>(modelBuilder, false);
            RegisterUnmappedProperties<PEventTemplatePropertyInt>(modelBuilder, false);
            RegisterUnmappedProperties<PEventTemplatePropertyString>(modelBuilder, false);
            RegisterUnmappedProperties<PExemptFringeBenefitEmployeePaymentSummaryField>(modelBuilder, false);
            RegisterUnmappedProperties<PExemptFringeBenefitPaymentSummaryField>(modelBuilder, false);
            RegisterUnmappedProperties<PExemptPayrollCategoryMap>(modelBuilder, true);
            RegisterUnmappedProperties<PExpensePayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PExpensedComponent>(modelBuilder, false);
            RegisterUnmappedProperties<PFileData>(modelBuilder, true);
            RegisterUnmappedProperties<PFormPaymentSettings>(modelBuilder, true);
            RegisterUnmappedProperties<PFormTemplateSettings>(modelBuilder, true);
            RegisterUnmappedProperties<PFringeBenefitEmployeePaymentSummaryField>(modelBuilder, false);
            RegisterUnmappedProperties<PFringeBenefitPaymentSummaryField>(modelBuilder, false);
            // false, because it is Type 2 under PBusinessEvent.
            RegisterUnmappedProperties<PGeneralAccountingEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PGeneralAccountingEventAdjustmentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PGeneralAccountingEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PGeneralAccountingEventLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PGeneralAccountingEventRoundingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PGeneralAccountingEventTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PGroupPayrollCategoryMap>(modelBuilder, true);
            // false, because it is Type 11 under PPayrollCategoryBase.
            RegisterUnmappedProperties<PHourlyGroupPayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PIBoxSuperannuationFund>(modelBuilder, true);
            // true for PIdentifier, which is in no hierarchy here. PIdentifierSequence on the next
            // line is also true, as a root.
            RegisterUnmappedProperties<PIdentifier>(modelBuilder, true);
            RegisterUnmappedProperties<PIdentifierSequence>(modelBuilder, true);
            RegisterUnmappedProperties<PInventoriedItem>(modelBuilder, true);
            // false, because it is Type 2 under PNonFinancialInventoryEvent; the move event, Type
            // 3, is also false.
            RegisterUnmappedProperties<PInventoryAdjustQuantityEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PInventoryAdjustQuantityEventLine>(modelBuilder, false);
            // false, because it is Type 10 under PBusinessEvent.
            RegisterUnmappedProperties<PInventoryAdjustmentEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PInventoryAdjustmentEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PInventoryAdjustmentEventLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PInventoryAdjustmentEventTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PInventoryCustomListValue>(modelBuilder, true);
            RegisterUnmappedProperties<PInventoryMoveEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PInventoryMoveEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PInventoryPool>(modelBuilder, true);
            RegisterUnmappedProperties<PInventoryTransaction>(modelBuilder, true);
            RegisterUnmappedProperties<PInvoicePaymentSchedule>(modelBuilder, true);
            RegisterUnmappedProperties<PItem>(modelBuilder, true);
            RegisterUnmappedProperties<PItemActivity>(modelBuilder, true);
            RegisterUnmappedProperties<PItemAutoBuild>(modelBuilder, true);
            RegisterUnmappedProperties<PItemAutoBuildLine>(modelBuilder, true);
            RegisterUnmappedProperties<PItemCustomFieldValue>(modelBuilder, true);
            RegisterUnmappedProperties<PItemHistoryLine>(modelBuilder, true);
            RegisterUnmappedProperties<PItemImage>(modelBuilder, true);
            RegisterUnmappedProperties<PItemRegister>(modelBuilder, true);
            RegisterUnmappedProperties<PJob>(modelBuilder, true);
            RegisterUnmappedProperties<PJobBalance>(modelBuilder, true);
            RegisterUnmappedProperties<PJobBudget>(modelBuilder, true);
            RegisterUnmappedProperties<PJobCache>(modelBuilder, true);
            RegisterUnmappedProperties<PJobRegister>(modelBuilder, true);
            RegisterUnmappedProperties<PJournalLine>(modelBuilder, true);
            RegisterUnmappedProperties<PJournalTransaction>(modelBuilder, true);
            RegisterUnmappedProperties<PLicence>(modelBuilder, true);
            RegisterUnmappedProperties<PLinkedDocument>(modelBuilder, true);
            RegisterUnmappedProperties<PLinkedPayrollCategoryMap>(modelBuilder, true);
            RegisterUnmappedProperties<PLiveCardRegistration>(modelBuilder, true);
            RegisterUnmappedProperties<PLocation>(modelBuilder, true);
            RegisterUnmappedProperties<PLoginSession>(modelBuilder, true);
            RegisterUnmappedProperties<PNZGSTReturnOptions>(modelBuilder, true);
            RegisterUnmappedProperties<PNameableEmployeePaymentSummaryField>(modelBuilder, false);
            RegisterUnmappedProperties<PNameablePaymentSummaryField>(modelBuilder, false);
            // true for both non-financial inventory roots, the event and its line; their
            // adjust-quantity and move classes are passed false.
            RegisterUnmappedProperties<PNonFinancialInventoryEvent>(modelBuilder, true);
            RegisterUnmappedProperties<PNonFinancialInventoryEventLine>(modelBuilder, true);
            RegisterUnmappedProperties<PNonPostableComponent>(modelBuilder, false);
            RegisterUnmappedProperties<POscBankAccount>(modelBuilder, true);
            RegisterUnmappedProperties<POscBankStatement>(modelBuilder, true);
            RegisterUnmappedProperties<POscBankStatementLine>(modelBuilder, true);
            RegisterUnmappedProperties<POscConfigSetting>(modelBuilder, true);
            RegisterUnmappedProperties<POscConnectionLog>(modelBuilder, true);
            RegisterUnmappedProperties<POscKeyStore>(modelBuilder, true);
            RegisterUnmappedProperties<POscMessage>(modelBuilder, true);
            RegisterUnmappedProperties<POscProperty>(modelBuilder, true);
            RegisterUnmappedProperties<POscSignatory>(modelBuilder, true);
            RegisterUnmappedProperties<POscSingleUserControl>(modelBuilder, true);
            // false, because the pay bill event is Type 14 under PBusinessEvent.
            RegisterUnmappedProperties<PPayBillEvent>(modelBuilder, false);
            // false even with Base in its name, because it is Type 79 under PBusinessEventLine.
            RegisterUnmappedProperties<PPayBillEventLineBase>(modelBuilder, false);
            RegisterUnmappedProperties<PPayBillToPurchaseEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPayBillToPurchaseOrderLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPayLiabilityDetails>(modelBuilder, true);
            // false, because it is Type 19 under PBusinessEvent.
            RegisterUnmappedProperties<PPayLiabilityEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PPayLiabilityEventDeductionLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPayLiabilityEventExpenseLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPayLiabilityEventLineBase>(modelBuilder, false);
            RegisterUnmappedProperties<PPayLiabilityEventSuperannuationDeductionAfterTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPayLiabilityEventSuperannuationDeductionBeforeTaxLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPayLiabilityEventSuperannuationExpenseLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPayLiabilityEventTaxLine>(modelBuilder, false);
            // false, because it is Type 12 under PBusinessEvent.
            RegisterUnmappedProperties<PPayRefundEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PPayRefundForSaleEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPayRun>(modelBuilder, true);
            RegisterUnmappedProperties<PPayRunCustomListValue>(modelBuilder, true);
            RegisterUnmappedProperties<PPayRunDocument>(modelBuilder, true);
            RegisterUnmappedProperties<PPayRunEmployeeClassification>(modelBuilder, true);
            RegisterUnmappedProperties<PPayRunTimesheetSelection>(modelBuilder, true);
            // false, because it is Type 18 under PBusinessEvent.
            RegisterUnmappedProperties<PPaySuperannuationEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PPaySuperannuationEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPaymentDetails>(modelBuilder, true);
            RegisterUnmappedProperties<PPaymentMethod>(modelBuilder, true);
            RegisterUnmappedProperties<PPaymentSummaryCompanyContactDetails>(modelBuilder, true);
            RegisterUnmappedProperties<PPaymentSummaryCompanyDetails>(modelBuilder, true);
            RegisterUnmappedProperties<PPaymentSummaryProviderContactDetails>(modelBuilder, true);
            RegisterUnmappedProperties<PPaymentSummaryProviderDetails>(modelBuilder, true);
            RegisterUnmappedProperties<PPaymentSummarySession>(modelBuilder, true);
            // false for PPayrollCategory (Type 13), but true on the next line for
            // PPayrollCategoryBase, the root of the payroll category hierarchy.
            RegisterUnmappedProperties<PPayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PPayrollCategoryBase>(modelBuilder, true);
            RegisterUnmappedProperties<PPayrollHistory>(modelBuilder, true);
            RegisterUnmappedProperties<PPayrollLeave>(modelBuilder, true);
            RegisterUnmappedProperties<PPayrollSettings>(modelBuilder, true);
            RegisterUnmappedProperties<PPayrollTax>(modelBuilder, true);
            RegisterUnmappedProperties<PPeriodicActivityHistory>(modelBuilder, true);
            // false, because it is Type 2 under PSchedule.
            RegisterUnmappedProperties<PPeriodicSchedule>(modelBuilder, false);
            // false, because it is Type 5 under PTaxTransactionComponent.
            RegisterUnmappedProperties<PPostEventComponent>(modelBuilder, false);
            RegisterUnmappedProperties<PPriceLevel>(modelBuilder, true);
            RegisterUnmappedProperties<PProcessPayrollEmployeeFilter>(modelBuilder, true);
            RegisterUnmappedProperties<PProfitSplit>(modelBuilder, true);
            RegisterUnmappedProperties<PProfitSplitAllocation>(modelBuilder, true);
            RegisterUnmappedProperties<PPromptUserToCreateCashPaymentEventFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PPromptUserToCreateCashReceiptEventFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PPromptUserToCreateGeneralAccountingEventFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PPromptUserToCreateMoneyTransferEventFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PPromptUserToCreatePurchaseEventFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PPromptUserToCreatePurchaseOrderFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PPromptUserToCreatePurchaseQuoteFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PPromptUserToCreateSaleEventFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PPromptUserToCreateSaleOrderFromTemplateAction>(modelBuilder, false);
            RegisterUnmappedProperties<PPromptUserToCreateSaleQuoteFromTemplateAction>(modelBuilder, false);
            // false, because it is Type 7 under PBusinessEvent.
            RegisterUnmappedProperties<PPurchaseEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventAdjustmentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventFinancialLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventFinancialLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventFreightLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventFreightLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventHeaderLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventHeaderLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventHistoricalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventItemLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventItemLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventLine>(modelBuilder, false);
            // false despite the Base suffix, because it is Type 10 under PBusinessEventLine.
            RegisterUnmappedProperties<PPurchaseEventLineBase>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventLineTemplate>(modelBuilder, false);
            // false, because it is Type 10 under PBusinessEventLineTemplate.
            RegisterUnmappedProperties<PPurchaseEventLineTemplateBase>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventMiscellaneousLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventMiscellaneousLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventProfessionalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventProfessionalLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventRoundingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventSubTotalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventSubTotalLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseEventTemplate>(modelBuilder, false);
            // true, because purchase orders are in no hierarchy here. Only their lines, line
            // templates and properties are, each with its own root passed true below.
            RegisterUnmappedProperties<PPurchaseOrder>(modelBuilder, true);
            RegisterUnmappedProperties<PPurchaseOrderAdjustmentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderFinancialLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderFinancialLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderFreightLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderFreightLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderHeaderLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderHeaderLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderItemLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderItemLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderLine>(modelBuilder, false);
            // true for the root of the purchase order lines (Type 1), unlike the purchase event
            // line base above.
            RegisterUnmappedProperties<PPurchaseOrderLineBase>(modelBuilder, true);
            RegisterUnmappedProperties<PPurchaseOrderLineTemplate>(modelBuilder, false);
            // true for the root of the purchase order line templates.
            RegisterUnmappedProperties<PPurchaseOrderLineTemplateBase>(modelBuilder, true);
            RegisterUnmappedProperties<PPurchaseOrderMiscellaneousLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderMiscellaneousLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderProfessionalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderProfessionalLineTemplate>(modelBuilder, false);
            // true for the root of the purchase order properties.
            RegisterUnmappedProperties<PPurchaseOrderProperty>(modelBuilder, true);
            RegisterUnmappedProperties<PPurchaseOrderPropertyBool>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderPropertyDateTime>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderPropertyFloat>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderPropertyInt>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderPropertyString>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderRoundingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderSubTotalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseOrderSubTotalLineTemplate>(modelBuilder, false);
            // true, because the purchase order template class appears in none of the
            // discriminators.
            RegisterUnmappedProperties<PPurchaseOrderTemplate>(modelBuilder, true);
            // true. Purchase quotes have the same three roots as purchase orders: lines, line
            // templates and properties.
            RegisterUnmappedProperties<PPurchaseQuote>(modelBuilder, true);
            RegisterUnmappedProperties<PPurchaseQuoteAdjustmentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteFinancialLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteFinancialLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteFreightLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteFreightLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteHeaderLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteHeaderLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteItemLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteItemLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteLineBase>(modelBuilder, true);
            RegisterUnmappedProperties<PPurchaseQuoteLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteLineTemplateBase>(modelBuilder, true);
            RegisterUnmappedProperties<PPurchaseQuoteMiscellaneousLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteMiscellaneousLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteProfessionalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteProfessionalLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteProperty>(modelBuilder, true);
            RegisterUnmappedProperties<PPurchaseQuotePropertyBool>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuotePropertyDateTime>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuotePropertyFloat>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuotePropertyInt>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuotePropertyString>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteRoundingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteSubTotalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteSubTotalLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PPurchaseQuoteTemplate>(modelBuilder, true);
            RegisterUnmappedProperties<PPurchasedItem>(modelBuilder, true);
            // false, because it is Type 8 under PBusinessEvent.
            RegisterUnmappedProperties<PReceiveItemEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PReceiveItemEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PReceiveItemEventLineTemplate>(modelBuilder, false);
            // false, because it is Type 11 under PBusinessEvent.
            RegisterUnmappedProperties<PReceivePaymentEvent>(modelBuilder, false);
            // false, because it is Type 81 under PBusinessEventLine.
            RegisterUnmappedProperties<PReceivePaymentEventLineBase>(modelBuilder, false);
            RegisterUnmappedProperties<PReceivePaymentToSaleEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PReceivePaymentToSaleOrderLine>(modelBuilder, false);
            // false, because it is Type 15 under PBusinessEvent.
            RegisterUnmappedProperties<PReceiveRefundEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PReceiveRefundForPurchaseEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PReferralSource>(modelBuilder, true);
            RegisterUnmappedProperties<PReportBatch>(modelBuilder, true);
            RegisterUnmappedProperties<PReportBatchLine>(modelBuilder, true);
            // true for both reportable summary field roots, employee and company; their five kinds
            // are passed false.
            RegisterUnmappedProperties<PReportableEmployeePaymentSummaryField>(modelBuilder, true);
            RegisterUnmappedProperties<PReportablePaymentSummaryField>(modelBuilder, true);
            RegisterUnmappedProperties<PReportablePaymentSummaryFieldPayrollCategoryMap>(modelBuilder, true);
            RegisterUnmappedProperties<PRole>(modelBuilder, true);
            RegisterUnmappedProperties<PRoleEntitlement>(modelBuilder, true);
            // false, because it is Type 6 under PBusinessEvent.
            RegisterUnmappedProperties<PSaleEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventFinancialLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventFinancialLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventFreightLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventFreightLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventHeaderLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventHeaderLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventHistoricalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventItemLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventItemLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventLine>(modelBuilder, false);
            // false, because it is Type 9 under PBusinessEventLine.
            RegisterUnmappedProperties<PSaleEventLineBase>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventLineTemplateBase>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventMiscellaneousLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventMiscellaneousLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventProfessionalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventProfessionalLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventRoundingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventSubTotalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventSubTotalLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventTimeBillingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleEventTimeBillingLineTemplate>(modelBuilder, false);
            // true, as for purchase orders. Sale orders sit in no hierarchy, while their line,
            // line template and property roots are passed true below.
            RegisterUnmappedProperties<PSaleOrder>(modelBuilder, true);
            RegisterUnmappedProperties<PSaleOrderAdjustmentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderFinancialLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderFinancialLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderFreightLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderFreightLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderHeaderLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderHeaderLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderItemLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderItemLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderLine>(modelBuilder, false);
            // true for the root of the sale order lines (Type 1).
            RegisterUnmappedProperties<PSaleOrderLineBase>(modelBuilder, true);
            RegisterUnmappedProperties<PSaleOrderLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderLineTemplateBase>(modelBuilder, true);
            RegisterUnmappedProperties<PSaleOrderMiscellaneousLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderMiscellaneousLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderProfessionalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderProfessionalLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderProperty>(modelBuilder, true);
            RegisterUnmappedProperties<PSaleOrderPropertyBool>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderPropertyDateTime>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderPropertyFloat>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderPropertyInt>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderPropertyString>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderRoundingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderSubTotalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderSubTotalLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderTemplate>(modelBuilder, true);
            RegisterUnmappedProperties<PSaleOrderTimeBillingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleOrderTimeBillingLineTemplate>(modelBuilder, false);
            // true, because sale quotes, like sale orders, are outside the hierarchies.
            RegisterUnmappedProperties<PSaleQuote>(modelBuilder, true);
            RegisterUnmappedProperties<PSaleQuoteAdjustmentLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteFinancialLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteFinancialLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteFreightLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteFreightLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteHeaderLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteHeaderLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteItemLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteItemLineTemplate>(modelBuilder, false);
            // true for the sale quote line root, and on the next line for the line template root.
            RegisterUnmappedProperties<PSaleQuoteLineBase>(modelBuilder, true);
            RegisterUnmappedProperties<PSaleQuoteLineTemplateBase>(modelBuilder, true);
            RegisterUnmappedProperties<PSaleQuoteMiscellaneousLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteMiscellaneousLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteProfessionalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteProfessionalLineTemplate>(modelBuilder, false);
            // true for the root of the sale quote properties.
            RegisterUnmappedProperties<PSaleQuoteProperty>(modelBuilder, true);
            RegisterUnmappedProperties<PSaleQuotePropertyBool>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuotePropertyDateTime>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuotePropertyFloat>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuotePropertyInt>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuotePropertyString>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteRoundingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteSubTotalLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteSubTotalLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteTemplate>(modelBuilder, true);
            RegisterUnmappedProperties<PSaleQuoteTimeBillingLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSaleQuoteTimeBillingLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PSavedSelectedItem>(modelBuilder, true);
            // true for the root of the schedules; the periodic, sub-periodic and single event
            // schedules are passed false.
            RegisterUnmappedProperties<PSchedule>(modelBuilder, true);
            RegisterUnmappedProperties<PScheduleAction>(modelBuilder, true);
            RegisterUnmappedProperties<PSequenceNumber>(modelBuilder, true);
            RegisterUnmappedProperties<PSession>(modelBuilder, true);
            // false, because it is Type 16 under PBusinessEvent. Its line base (82) and its two
            // line classes follow, also false.
            RegisterUnmappedProperties<PSettlePurchaseReturnEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PSettlePurchaseReturnEventLineBase>(modelBuilder, false);
            RegisterUnmappedProperties<PSettlePurchaseReturnToPurchaseEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSettlePurchaseReturnToPurchaseOrderLine>(modelBuilder, false);
            // false, because it is Type 13 under PBusinessEvent.
            RegisterUnmappedProperties<PSettleSaleReturnEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PSettleSaleReturnEventLineBase>(modelBuilder, false);
            RegisterUnmappedProperties<PSettleSaleReturnToSaleEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PSettleSaleReturnToSaleOrderLine>(modelBuilder, false);
            RegisterUnmappedProperties<PShippingMethod>(modelBuilder, true);
            RegisterUnmappedProperties<PSingleEventSchedule>(modelBuilder, false);
            RegisterUnmappedProperties<PSoldItem>(modelBuilder, true);
            RegisterUnmappedProperties<PSoldItemPriceMatrixLine>(modelBuilder, true);
            RegisterUnmappedProperties<PStandardEmployeePaymentSummaryField>(modelBuilder, false);
            RegisterUnmappedProperties<PStandardPaymentSummaryField>(modelBuilder, false);
            RegisterUnmappedProperties<PStatePayrollTax>(modelBuilder, true);
            RegisterUnmappedProperties<PStatePayrollTaxPayrollCategory>(modelBuilder, true);
            RegisterUnmappedProperties<PSubPeriodicSchedule>(modelBuilder, false);
            RegisterUnmappedProperties<PSuperPortalEventInfo>(modelBuilder, true);
            RegisterUnmappedProperties<PSuperPortalEventLineInfo>(modelBuilder, true);
            // false for the superannuation deduction classes, which are Types 9, 8 and 15 under
            // PPayrollCategoryBase.
            RegisterUnmappedProperties<PSuperannuationDeductionAfterTaxPayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PSuperannuationDeductionBeforeTaxPayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PSuperannuationDeductionPayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PSuperannuationEmployeePaymentSummaryField>(modelBuilder, false);
            RegisterUnmappedProperties<PSuperannuationExpensePayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PSuperannuationFund>(modelBuilder, true);
            RegisterUnmappedProperties<PSuperannuationPaymentSummaryField>(modelBuilder, false);
            RegisterUnmappedProperties<PSuperannuationPayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PSupplierBuyingDetails>(modelBuilder, true);
            RegisterUnmappedProperties<PSupplierPaymentDetails>(modelBuilder, true);
            RegisterUnmappedProperties<PSyncInformation>(modelBuilder, true);
            RegisterUnmappedProperties<PTag>(modelBuilder, true);
            RegisterUnmappedProperties<PTaxCode>(modelBuilder, true);
            RegisterUnmappedProperties<PTaxCodeCollectedAccount>(modelBuilder, true);
            RegisterUnmappedProperties<PTaxCodePaidAccount>(modelBuilder, true);
            // false, because it is Type 7 under PPayrollCategoryBase.
            RegisterUnmappedProperties<PTaxPayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PTaxTable>(modelBuilder, true);
            RegisterUnmappedProperties<PTaxTableData>(modelBuilder, true);
            RegisterUnmappedProperties<PTaxTableLine>(modelBuilder, true);
            RegisterUnmappedProperties<PTaxTransaction>(modelBuilder, true);
            // true for the root of the tax components; the claimable, expensed, non-postable, post
            // event and withheld components are passed false.
            RegisterUnmappedProperties<PTaxTransactionComponent>(modelBuilder, true);
            RegisterUnmappedProperties<PTerm>(modelBuilder, true);
            RegisterUnmappedProperties<PTimeBillingTaskRegister>(modelBuilder, true);
            RegisterUnmappedProperties<PTimeBillingTaskRegisters>(modelBuilder, true);
            RegisterUnmappedProperties<PTimeSheetEntryTransaction>(modelBuilder, true);
            RegisterUnmappedProperties<PTimeSheetEntryTransactionLine>(modelBuilder, true);
            RegisterUnmappedProperties<PTimesheet>(modelBuilder, true);
            RegisterUnmappedProperties<PTimesheetEntry>(modelBuilder, true);
            // false, because it is Type 20 under PBusinessEvent.
            RegisterUnmappedProperties<PTransferMoneyEvent>(modelBuilder, false);
            RegisterUnmappedProperties<PTransferMoneyEventLine>(modelBuilder, false);
            RegisterUnmappedProperties<PTransferMoneyEventLineTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PTransferMoneyEventTemplate>(modelBuilder, false);
            RegisterUnmappedProperties<PUnitOfMeasure>(modelBuilder, true);
            RegisterUnmappedProperties<PUser>(modelBuilder, true);
            RegisterUnmappedProperties<PUserAudit>(modelBuilder, true);
            RegisterUnmappedProperties<PUserData>(modelBuilder, true);
            RegisterUnmappedProperties<PUserPreferences>(modelBuilder, true);
            RegisterUnmappedProperties<PUserPrintFormsUsed>(modelBuilder, true);
            // true for the root of the user property classes.
            RegisterUnmappedProperties<PUserProperty>(modelBuilder, true);
            RegisterUnmappedProperties<PUserPropertyBool>(modelBuilder, false);
            RegisterUnmappedProperties<PUserPropertyDateTime>(modelBuilder, false);
            RegisterUnmappedProperties<PUserPropertyFloat>(modelBuilder, false);
            RegisterUnmappedProperties<PUserPropertyInt>(modelBuilder, false);
            RegisterUnmappedProperties<PUserPropertyString>(modelBuilder, false);
            RegisterUnmappedProperties<PUserRole>(modelBuilder, true);
            RegisterUnmappedProperties<PWagesGroupPayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PWagesPayrollCategory>(modelBuilder, false);
            RegisterUnmappedProperties<PWithheldComponent>(modelBuilder, false);
            // true. Its PPeriodicActivityHistory rows point at it through YearlyActivityHistoryId.
            RegisterUnmappedProperties<PYearlyActivityHistory>(modelBuilder, true);

            // Class hierarchies: one table each, the Type column holds the type value that each
            // class sets in its constructor.
            modelBuilder.Entity<PAction>().HasDiscriminator(e => e.Type)
                .HasValue<PAction>(21)
                .HasValue<PCreateFromTemplateAction>(22)
                .HasValue<PCreateCashPaymentEventFromTemplateAction>(13)
                .HasValue<PPromptUserToCreateCashPaymentEventFromTemplateAction>(14)
                .HasValue<PCreateCashReceiptEventFromTemplateAction>(15)
                .HasValue<PPromptUserToCreateCashReceiptEventFromTemplateAction>(16)
                .HasValue<PCreateGeneralAccountingEventFromTemplateAction>(17)
                .HasValue<PPromptUserToCreateGeneralAccountingEventFromTemplateAction>(18)
                .HasValue<PCreatePurchaseEventFromTemplateAction>(11)
                .HasValue<PPromptUserToCreatePurchaseEventFromTemplateAction>(12)
                .HasValue<PCreatePurchaseOrderFromTemplateAction>(5)
                .HasValue<PPromptUserToCreatePurchaseOrderFromTemplateAction>(6)
                .HasValue<PCreatePurchaseQuoteFromTemplateAction>(7)
                .HasValue<PPromptUserToCreatePurchaseQuoteFromTemplateAction>(8)
                .HasValue<PCreateSaleEventFromTemplateAction>(9)
                .HasValue<PPromptUserToCreateSaleEventFromTemplateAction>(10)
                .HasValue<PCreateSaleOrderFromTemplateAction>(1)
                .HasValue<PPromptUserToCreateSaleOrderFromTemplateAction>(2)
                .HasValue<PCreateSaleQuoteFromTemplateAction>(3)
                .HasValue<PPromptUserToCreateSaleQuoteFromTemplateAction>(4)
                .HasValue<PCreateTransferMoneyEventFromTemplateAction>(19)
                .HasValue<PPromptUserToCreateMoneyTransferEventFromTemplateAction>(20);
            // Reading a row builds the class mapped to its Type, so a row with 7 comes back as a
            // PPurchaseEvent and one with 1 as a plain PBusinessEvent. The numbers are unique only
            // within this table: 6 is PSaleEvent here but PCompanyProperty in the company property
            // table.
            modelBuilder.Entity<PBusinessEvent>().HasDiscriminator(e => e.Type)
                .HasValue<PBusinessEvent>(1)
                .HasValue<PBuildItemEvent>(9)
                .HasValue<PBaseTransferEvent>(3)
                .HasValue<PCashPaymentEvent>(4)
                .HasValue<PCashReceiptEvent>(5)
                .HasValue<PEmployeePaymentEvent>(17)
                .HasValue<PPayBillEvent>(14)
                .HasValue<PPayLiabilityEvent>(19)
                .HasValue<PPayRefundEvent>(12)
                .HasValue<PPaySuperannuationEvent>(18)
                .HasValue<PPurchaseEvent>(7)
                .HasValue<PReceiveItemEvent>(8)
                .HasValue<PReceivePaymentEvent>(11)
                .HasValue<PReceiveRefundEvent>(15)
                .HasValue<PSaleEvent>(6)
                .HasValue<PSettlePurchaseReturnEvent>(16)
                .HasValue<PSettleSaleReturnEvent>(13)
                .HasValue<PGeneralAccountingEvent>(2)
                .HasValue<PInventoryAdjustmentEvent>(10)
                .HasValue<PTransferMoneyEvent>(20);
            // Type 79 (PBusinessEventLine_TypeIds) has no class: EF Core 3.1 maps one value per class,
            // so rows of that type are not read through this hierarchy.
            modelBuilder.Entity<PBusinessEventLine>().HasDiscriminator(e => e.Type)
                .HasValue<PBusinessEventLine>(1)
                .HasValue<PCashPaymentEventLineBase>(4)
                .HasValue<PCashPaymentEventElectronicPaymentLine>(24)
                .HasValue<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine>(64)
                .HasValue<PCashPaymentEventElectronicPaymentFromPayBillLine>(63)
                .HasValue<PCashPaymentEventElectronicPaymentFromPayLiabilityLine>(77)
                .HasValue<PCashPaymentEventElectronicPaymentFromCashPaymentLine>(57)
                .HasValue<PCashPaymentEventElectronicPaymentPurchaseEventLine>(28)
                .HasValue<PCashPaymentEventFinanceChargeLine>(7)
                .HasValue<PCashPaymentEventLine>(8)
                .HasValue<PCashPaymentEventRoundingLine>(33)
                .HasValue<PCashPaymentEventAdjustmentLine>(34)
                .HasValue<PBuildItemEventLine>(25)
                .HasValue<PCashReceiptEventLineBase>(3)
                .HasValue<PCashReceiptEventAdjustmentLine>(36)
                .HasValue<PCashReceiptEventBankDepositLine>(23)
                .HasValue<PCashReceiptEventBankDepositFromBuildItemLine>(53)
                .HasValue<PCashReceiptEventBankDepositFromCashPaymentLine>(49)
                .HasValue<PCashReceiptEventBankDepositFromCashReceiptLine>(48)
                .HasValue<PCashReceiptEventBankDepositFromGeneralAccountingLine>(52)
                .HasValue<PCashReceiptEventBankDepositFromInventoryAdjustmentLine>(54)
                .HasValue<PCashReceiptEventBankDepositFromPayBillLine>(65)
                .HasValue<PCashReceiptEventBankDepositFromPayRefundLine>(56)
                .HasValue<PCashReceiptEventBankDepositFromPurchaseLine>(51)
                .HasValue<PCashReceiptEventBankDepositFromReceivePaymentLine>(55)
                .HasValue<PCashReceiptEventBankDepositFromReceiveRefundLine>(68)
                .HasValue<PCashReceiptEventBankDepositFromSaleLine>(50)
                .HasValue<PCashReceiptEventBankDepositFromTransferMoneyLine>(78)
                .HasValue<PCashReceiptEventFinanceChargeLine>(5)
                .HasValue<PCashReceiptEventLine>(6)
                .HasValue<PCashReceiptEventRoundingLine>(35)
                .HasValue<PGeneralAccountingEventLine>(2)
                .HasValue<PGeneralAccountingEventAdjustmentLine>(38)
                .HasValue<PGeneralAccountingEventRoundingLine>(37)
                .HasValue<PInventoryAdjustmentEventLine>(26)
                .HasValue<PPayBillEventLineBase>(((int)(BusinessEventTypes.PPayBillEventLineBase)))
                .HasValue<PPayBillToPurchaseEventLine>(58)
                .HasValue<PPayBillToPurchaseOrderLine>(59)
                .HasValue<PPayLiabilityEventLineBase>(80)
                .HasValue<PPayLiabilityEventDeductionLine>(70)
                .HasValue<PPayLiabilityEventExpenseLine>(71)
                .HasValue<PPayLiabilityEventSuperannuationDeductionAfterTaxLine>(72)
                .HasValue<PPayLiabilityEventSuperannuationDeductionBeforeTaxLine>(73)
                .HasValue<PPayLiabilityEventSuperannuationExpenseLine>(74)
                .HasValue<PPayLiabilityEventTaxLine>(75)
                .HasValue<PPayRefundForSaleEventLine>(45)
                .HasValue<PPaySuperannuationEventLine>(69)
                .HasValue<PPurchaseEventLineBase>(10)
                .HasValue<PPurchaseEventFinancialLine>(84)
                .HasValue<PPurchaseEventAdjustmentLine>(32)
                .HasValue<PPurchaseEventFreightLine>(16)
                .HasValue<PPurchaseEventItemLine>(13)
                .HasValue<PPurchaseEventLine>(11)
                .HasValue<PPurchaseEventMiscellaneousLine>(40)
                .HasValue<PPurchaseEventProfessionalLine>(42)
                .HasValue<PPurchaseEventRoundingLine>(31)
                .HasValue<PPurchaseEventHeaderLine>(14)
                .HasValue<PPurchaseEventHistoricalLine>(67)
                .HasValue<PPurchaseEventSubTotalLine>(15)
                .HasValue<PReceiveItemEventLine>(27)
                .HasValue<PReceivePaymentEventLineBase>(81)
                .HasValue<PReceivePaymentToSaleEventLine>(43)
                .HasValue<PReceivePaymentToSaleOrderLine>(44)
                .HasValue<PReceiveRefundForPurchaseEventLine>(60)
                .HasValue<PSaleEventLineBase>(9)
                .HasValue<PSaleEventFinancialLine>(85)
                .HasValue<PSaleEventFreightLine>(22)
                .HasValue<PSaleEventItemLine>(19)
                .HasValue<PSaleEventLine>(17)
                .HasValue<PSaleEventMiscellaneousLine>(39)
                .HasValue<PSaleEventProfessionalLine>(41)
                .HasValue<PSaleEventRoundingLine>(29)
                .HasValue<PSaleEventTimeBillingLine>(18)
                .HasValue<PSaleEventHeaderLine>(20)
                .HasValue<PSaleEventHistoricalLine>(66)
                .HasValue<PSaleEventSubTotalLine>(21)
                .HasValue<PSettlePurchaseReturnEventLineBase>(82)
                .HasValue<PSettlePurchaseReturnToPurchaseEventLine>(61)
                .HasValue<PSettlePurchaseReturnToPurchaseOrderLine>(62)
                .HasValue<PSettleSaleReturnEventLineBase>(83)
                .HasValue<PSettleSaleReturnToSaleEventLine>(46)
                .HasValue<PSettleSaleReturnToSaleOrderLine>(47)
                .HasValue<PTransferMoneyEventLine>(76);
            // A value means something only within this table. 10 is PPurchaseEventLineTemplateBase
            // here but PPurchaseEventLineBase in the line table, and 31 is the purchase financial
            // template here but the purchase rounding line there.
            modelBuilder.Entity<PBusinessEventLineTemplate>().HasDiscriminator(e => e.Type)
                .HasValue<PBusinessEventLineTemplate>(1)
                .HasValue<PCashPaymentEventLineTemplateBase>(4)
                .HasValue<PCashPaymentEventFinanceChargeLineTemplate>(7)
                .HasValue<PCashPaymentEventLineTemplate>(8)
                .HasValue<PBuildItemEventLineTemplate>(23)
                .HasValue<PCashReceiptEventLineTemplateBase>(3)
                .HasValue<PCashReceiptEventFinanceChargeLineTemplate>(5)
                .HasValue<PCashReceiptEventLineTemplate>(6)
                .HasValue<PGeneralAccountingEventLineTemplate>(2)
                .HasValue<PInventoryAdjustmentEventLineTemplate>(24)
                .HasValue<PPurchaseEventLineTemplateBase>(10)
                .HasValue<PPurchaseEventFinancialLineTemplate>(31)
                .HasValue<PPurchaseEventFreightLineTemplate>(16)
                .HasValue<PPurchaseEventItemLineTemplate>(13)
                .HasValue<PPurchaseEventLineTemplate>(11)
                .HasValue<PPurchaseEventMiscellaneousLineTemplate>(27)
                .HasValue<PPurchaseEventProfessionalLineTemplate>(29)
                .HasValue<PPurchaseEventHeaderLineTemplate>(14)
                .HasValue<PPurchaseEventSubTotalLineTemplate>(15)
                .HasValue<PReceiveItemEventLineTemplate>(25)
                .HasValue<PSaleEventLineTemplateBase>(9)
                .HasValue<PSaleEventFinancialLineTemplate>(32)
                .HasValue<PSaleEventFreightLineTemplate>(22)
                .HasValue<PSaleEventItemLineTemplate>(19)
                .HasValue<PSaleEventLineTemplate>(17)
                .HasValue<PSaleEventMiscellaneousLineTemplate>(26)
                .HasValue<PSaleEventProfessionalLineTemplate>(28)
                .HasValue<PSaleEventTimeBillingLineTemplate>(18)
                .HasValue<PSaleEventHeaderLineTemplate>(20)
                .HasValue<PSaleEventSubTotalLineTemplate>(21)
                .HasValue<PTransferMoneyEventLineTemplate>(30);
            // Type 8 (PBaseTransferEventTemplate_TypeIds) has no class: EF Core 3.1 maps one value per class,
            // so rows of that type are not read through this hierarchy.
            modelBuilder.Entity<PBusinessEventTemplate>().HasDiscriminator(e => e.Type)
                .HasValue<PBusinessEventTemplate>(1)
                .HasValue<PBaseTransferEventTemplate>(3)
                .HasValue<PCashPaymentEventTemplate>(4)
                .HasValue<PCashReceiptEventTemplate>(5)
                .HasValue<PPurchaseEventTemplate>(7)
                .HasValue<PSaleEventTemplate>(6)
                .HasValue<PTransferMoneyEventTemplate>(9)
                .HasValue<PBuildItemEventTemplate>(10)
                .HasValue<PGeneralAccountingEventTemplate>(2)
                .HasValue<PInventoryAdjustmentEventTemplate>(11);
            // Company property rows come back as the typed class their Type names (1 to 5), or as
            // the base class for 6.
            modelBuilder.Entity<PCompanyProperty>().HasDiscriminator(e => e.Type)
                .HasValue<PCompanyProperty>(6)
                .HasValue<PCompanyPropertyBool>(4)
                .HasValue<PCompanyPropertyDateTime>(5)
                .HasValue<PCompanyPropertyFloat>(3)
                .HasValue<PCompanyPropertyInt>(1)
                .HasValue<PCompanyPropertyString>(2);
            // Only two classes are mapped: a draft row with Type 6 is read as a PDraftSaleEvent,
            // and one with 1 as a plain PDraftEntity. Any other Type value falls outside this
            // mapping.
            modelBuilder.Entity<PDraftEntity>().HasDiscriminator(e => e.Type)
                .HasValue<PDraftEntity>(1)
                .HasValue<PDraftSaleEvent>(6);
            // The draft line numbers copy those of the sale event lines, so each of these seven
            // numbers names the same class in both tables.
            modelBuilder.Entity<PDraftEntityLine>().HasDiscriminator(e => e.Type)
                .HasValue<PDraftEntityLine>(1)
                .HasValue<PDraftSaleEventLineBase>(9)
                .HasValue<PDraftSaleEventFinancialLine>(85)
                .HasValue<PDraftSaleEventFreightLine>(22)
                .HasValue<PDraftSaleEventItemLine>(19)
                .HasValue<PDraftSaleEventLine>(17)
                .HasValue<PDraftSaleEventHeaderLine>(20)
                .HasValue<PDraftSaleEventSubTotalLine>(21);
            // The same scheme as the other property tables. Rows with Type 2 come back as
            // PDraftEntiyyPropertyString.
            modelBuilder.Entity<PDraftEntityProperty>().HasDiscriminator(e => e.Type)
                .HasValue<PDraftEntityProperty>(6)
                .HasValue<PDraftEntityPropertyBool>(4)
                .HasValue<PDraftEntityPropertyDateTime>(5)
                .HasValue<PDraftEntityPropertyFloat>(3)
                .HasValue<PDraftEntityPropertyInt>(1)
                .HasValue<PDraftEntiyyPropertyString>(2);
            // Type 1 is the plain PEmployeePaymentEventLine, while 10 is the base, so a row with
            // 10 comes back as the base class itself.
            modelBuilder.Entity<PEmployeePaymentEventLineBase>().HasDiscriminator(e => e.Type)
                .HasValue<PEmployeePaymentEventLineBase>(10)
                .HasValue<PEmployeePaymentEventFinancialLine>(11)
                .HasValue<PEmployeePaymentEventDeductionLine>(3)
                .HasValue<PEmployeePaymentEventExpenseLine>(5)
                .HasValue<PEmployeePaymentEventFinancialAndHourlyLine>(13)
                .HasValue<PEmployeePaymentEventHourlyWagesLine>(6)
                .HasValue<PEmployeePaymentEventLine>(1)
                .HasValue<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>(8)
                .HasValue<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>(7)
                .HasValue<PEmployeePaymentEventSuperannuationExpenseLine>(9)
                .HasValue<PEmployeePaymentEventTaxLine>(2)
                .HasValue<PEmployeePaymentEventHourlyLine>(12)
                .HasValue<PEmployeePaymentEventEntitlementLine>(4);
            // The same thirteen numbers as the event lines above, class for class, so both lists
            // give the same number to each class name part.
            modelBuilder.Entity<PEmployeePaymentTemplateLineBase>().HasDiscriminator(e => e.Type)
                .HasValue<PEmployeePaymentTemplateLineBase>(10)
                .HasValue<PEmployeePaymentTemplateFinancialLine>(11)
                .HasValue<PEmployeePaymentTemplateDeductionLine>(3)
                .HasValue<PEmployeePaymentTemplateExpenseLine>(5)
                .HasValue<PEmployeePaymentTemplateFinancialAndHourlyLine>(13)
                .HasValue<PEmployeePaymentTemplateHourlyWagesLine>(6)
                .HasValue<PEmployeePaymentTemplateLine>(1)
                .HasValue<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine>(8)
                .HasValue<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine>(7)
                .HasValue<PEmployeePaymentTemplateSuperannuationExpenseLine>(9)
                .HasValue<PEmployeePaymentTemplateTaxLine>(2)
                .HasValue<PEmployeePaymentTemplateHourlyLine>(12)
                .HasValue<PEmployeePaymentTemplateEntitlementLine>(4);
            // A separate scheme from the payment lines, running 1 to 17 with the base at 15. The
            // user defined classes sit at 4, 6 and 12 to 14.
            modelBuilder.Entity<PEmployeePayrollDetailsLineBase>().HasDiscriminator(e => e.Type)
                .HasValue<PEmployeePayrollDetailsLineBase>(15)
                .HasValue<PEmployeePayrollDetailsEntitlementLine>(5)
                .HasValue<PEmployeePayrollDetailsFinancialLine>(16)
                .HasValue<PEmployeePayrollDetailsDeductionLine>(3)
                .HasValue<PEmployeePayrollDetailsExpensesLine>(7)
                .HasValue<PEmployeePayrollDetailsSettableFinancialLine>(17)
                .HasValue<PEmployeePayrollDetailsHourlyWagesLine>(8)
                .HasValue<PEmployeePayrollDetailsLine>(1)
                .HasValue<PEmployeePayrollDetailsUserDefinedDeductionLine>(4)
                .HasValue<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine>(14)
                .HasValue<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine>(13)
                .HasValue<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine>(12)
                .HasValue<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine>(11)
                .HasValue<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine>(10)
                .HasValue<PEmployeePayrollDetailsSuperannuationExpenseLine>(9)
                .HasValue<PEmployeePayrollDetailsTaxLine>(2)
                .HasValue<PEmployeePayrollDetailsUserDefinedEntitlementLine>(6);
            // Event properties use the shared property numbering; the relationships hang every
            // class of this table off its event through BusinessEventId.
            modelBuilder.Entity<PEventProperty>().HasDiscriminator(e => e.Type)
                .HasValue<PEventProperty>(6)
                .HasValue<PEventPropertyBool>(4)
                .HasValue<PEventPropertyDateTime>(5)
                .HasValue<PEventPropertyFloat>(3)
                .HasValue<PEventPropertyInt>(1)
                .HasValue<PEventPropertyString>(2);
            modelBuilder.Entity<PEventTemplateProperty>().HasDiscriminator(e => e.Type)
                .HasValue<PEventTemplateProperty>(6)
                .HasValue<PEventTemplatePropertyBool>(4)
                .HasValue<PEventTemplatePropertyDateTime>(5)
                .HasValue<PEventTemplatePropertyFloat>(3)
                .HasValue<PEventTemplatePropertyInt>(1)
                .HasValue<PEventTemplatePropertyString>(2);
            // A row with Type 2 is read as a PAccountIdentifierSequence and reaches its account
            // through AccountId; a row with 1 is a plain PIdentifierSequence.
            modelBuilder.Entity<PIdentifierSequence>().HasDiscriminator(e => e.Type)
                .HasValue<PIdentifierSequence>(1)
                .HasValue<PAccountIdentifierSequence>(2);
            // Events and their lines number alike: base 1, adjust quantity 2, move 3.
            modelBuilder.Entity<PNonFinancialInventoryEvent>().HasDiscriminator(e => e.Type)
                .HasValue<PNonFinancialInventoryEvent>(1)
                .HasValue<PInventoryAdjustQuantityEvent>(2)
                .HasValue<PInventoryMoveEvent>(3);
            modelBuilder.Entity<PNonFinancialInventoryEventLine>().HasDiscriminator(e => e.Type)
                .HasValue<PNonFinancialInventoryEventLine>(1)
                .HasValue<PInventoryAdjustQuantityEventLine>(2)
                .HasValue<PInventoryMoveEventLine>(3);
            // The base is 12 and PPayrollCategory is 13. Only the deduction, entitlement, expense
            // and superannuation classes get the calculation basis links configured below, so a
            // row's Type decides whether it has them.
            modelBuilder.Entity<PPayrollCategoryBase>().HasDiscriminator(e => e.Type)
                .HasValue<PPayrollCategoryBase>(12)
                .HasValue<PHourlyGroupPayrollCategory>(11)
                .HasValue<PPayrollCategory>(13)
                .HasValue<PDeductionPayrollCategory>(3)
                .HasValue<PEntitlementPayrollCategory>(4)
                .HasValue<PExpensePayrollCategory>(5)
                .HasValue<PSuperannuationPayrollCategory>(14)
                .HasValue<PSuperannuationDeductionPayrollCategory>(15)
                .HasValue<PSuperannuationDeductionAfterTaxPayrollCategory>(9)
                .HasValue<PSuperannuationDeductionBeforeTaxPayrollCategory>(8)
                .HasValue<PSuperannuationExpensePayrollCategory>(10)
                .HasValue<PTaxPayrollCategory>(7)
                .HasValue<PWagesPayrollCategory>(2)
                .HasValue<PWagesGroupPayrollCategory>(6);
            // Order line numbers 1 to 11. Each row is read back as the class its number names, and
            // every class reaches its order through ParentPurchaseOrderId, which is configured on
            // the base.
            modelBuilder.Entity<PPurchaseOrderLineBase>().HasDiscriminator(e => e.Type)
                .HasValue<PPurchaseOrderLineBase>(1)
                .HasValue<PPurchaseOrderFinancialLine>(4)
                .HasValue<PPurchaseOrderAdjustmentLine>(9)
                .HasValue<PPurchaseOrderFreightLine>(6)
                .HasValue<PPurchaseOrderItemLine>(7)
                .HasValue<PPurchaseOrderLine>(5)
                .HasValue<PPurchaseOrderMiscellaneousLine>(10)
                .HasValue<PPurchaseOrderProfessionalLine>(11)
                .HasValue<PPurchaseOrderRoundingLine>(8)
                .HasValue<PPurchaseOrderHeaderLine>(2)
                .HasValue<PPurchaseOrderSubTotalLine>(3);
            // The templates carry 1 to 9, with no rounding or adjustment class, and miscellaneous
            // and professional are 8 and 9 here.
            modelBuilder.Entity<PPurchaseOrderLineTemplateBase>().HasDiscriminator(e => e.Type)
                .HasValue<PPurchaseOrderLineTemplateBase>(1)
                .HasValue<PPurchaseOrderFinancialLineTemplate>(4)
                .HasValue<PPurchaseOrderFreightLineTemplate>(6)
                .HasValue<PPurchaseOrderItemLineTemplate>(7)
                .HasValue<PPurchaseOrderLineTemplate>(5)
                .HasValue<PPurchaseOrderMiscellaneousLineTemplate>(8)
                .HasValue<PPurchaseOrderProfessionalLineTemplate>(9)
                .HasValue<PPurchaseOrderHeaderLineTemplate>(2)
                .HasValue<PPurchaseOrderSubTotalLineTemplate>(3);
            modelBuilder.Entity<PPurchaseOrderProperty>().HasDiscriminator(e => e.Type)
                .HasValue<PPurchaseOrderProperty>(6)
                .HasValue<PPurchaseOrderPropertyBool>(4)
                .HasValue<PPurchaseOrderPropertyDateTime>(5)
                .HasValue<PPurchaseOrderPropertyFloat>(3)
                .HasValue<PPurchaseOrderPropertyInt>(1)
                .HasValue<PPurchaseOrderPropertyString>(2);
            // Identical numbers to the purchase order lines, class for class.
            modelBuilder.Entity<PPurchaseQuoteLineBase>().HasDiscriminator(e => e.Type)
                .HasValue<PPurchaseQuoteLineBase>(1)
                .HasValue<PPurchaseQuoteFinancialLine>(4)
                .HasValue<PPurchaseQuoteAdjustmentLine>(9)
                .HasValue<PPurchaseQuoteFreightLine>(6)
                .HasValue<PPurchaseQuoteItemLine>(7)
                .HasValue<PPurchaseQuoteLine>(5)
                .HasValue<PPurchaseQuoteMiscellaneousLine>(10)
                .HasValue<PPurchaseQuoteProfessionalLine>(11)
                .HasValue<PPurchaseQuoteRoundingLine>(8)
                .HasValue<PPurchaseQuoteHeaderLine>(2)
                .HasValue<PPurchaseQuoteSubTotalLine>(3);
            // Identical numbers to the purchase order templates, class for class.
            modelBuilder.Entity<PPurchaseQuoteLineTemplateBase>().HasDiscriminator(e => e.Type)
                .HasValue<PPurchaseQuoteLineTemplateBase>(1)
                .HasValue<PPurchaseQuoteFinancialLineTemplate>(4)
                .HasValue<PPurchaseQuoteFreightLineTemplate>(6)
                .HasValue<PPurchaseQuoteItemLineTemplate>(7)
                .HasValue<PPurchaseQuoteLineTemplate>(5)
                .HasValue<PPurchaseQuoteMiscellaneousLineTemplate>(8)
                .HasValue<PPurchaseQuoteProfessionalLineTemplate>(9)
                .HasValue<PPurchaseQuoteHeaderLineTemplate>(2)
                .HasValue<PPurchaseQuoteSubTotalLineTemplate>(3);
            modelBuilder.Entity<PPurchaseQuoteProperty>().HasDiscriminator(e => e.Type)
                .HasValue<PPurchaseQuoteProperty>(6)
                .HasValue<PPurchaseQuotePropertyBool>(4)
                .HasValue<PPurchaseQuotePropertyDateTime>(5)
                .HasValue<PPurchaseQuotePropertyFloat>(3)
                .HasValue<PPurchaseQuotePropertyInt>(1)
                .HasValue<PPurchaseQuotePropertyString>(2);
            // Both summary field tables use the same numbers. An employee field points at its
            // company field through ReportablePaymentSummaryFieldId.
            modelBuilder.Entity<PReportableEmployeePaymentSummaryField>().HasDiscriminator(e => e.Type)
                .HasValue<PReportableEmployeePaymentSummaryField>(6)
                .HasValue<PExemptFringeBenefitEmployeePaymentSummaryField>(5)
                .HasValue<PFringeBenefitEmployeePaymentSummaryField>(4)
                .HasValue<PNameableEmployeePaymentSummaryField>(2)
                .HasValue<PStandardEmployeePaymentSummaryField>(1)
                .HasValue<PSuperannuationEmployeePaymentSummaryField>(3);
            modelBuilder.Entity<PReportablePaymentSummaryField>().HasDiscriminator(e => e.Type)
                .HasValue<PReportablePaymentSummaryField>(6)
                .HasValue<PExemptFringeBenefitPaymentSummaryField>(5)
                .HasValue<PFringeBenefitPaymentSummaryField>(4)
                .HasValue<PStandardPaymentSummaryField>(1)
                .HasValue<PNameablePaymentSummaryField>(2)
                .HasValue<PSuperannuationPaymentSummaryField>(3);
            // TimeBilling takes 7, so item (8), rounding (9), adjustment (10), miscellaneous (11)
            // and professional (12) are one above their purchase order numbers.
            modelBuilder.Entity<PSaleOrderLineBase>().HasDiscriminator(e => e.Type)
                .HasValue<PSaleOrderLineBase>(1)
                .HasValue<PSaleOrderFinancialLine>(4)
                .HasValue<PSaleOrderAdjustmentLine>(10)
                .HasValue<PSaleOrderFreightLine>(6)
                .HasValue<PSaleOrderItemLine>(8)
                .HasValue<PSaleOrderLine>(5)
                .HasValue<PSaleOrderMiscellaneousLine>(11)
                .HasValue<PSaleOrderProfessionalLine>(12)
                .HasValue<PSaleOrderRoundingLine>(9)
                .HasValue<PSaleOrderTimeBillingLine>(7)
                .HasValue<PSaleOrderHeaderLine>(2)
                .HasValue<PSaleOrderSubTotalLine>(3);
            // Sale order templates are TimeBilling 7, item 8, miscellaneous 9 and professional 10.
            modelBuilder.Entity<PSaleOrderLineTemplateBase>().HasDiscriminator(e => e.Type)
                .HasValue<PSaleOrderLineTemplateBase>(1)
                .HasValue<PSaleOrderFinancialLineTemplate>(4)
                .HasValue<PSaleOrderFreightLineTemplate>(6)
                .HasValue<PSaleOrderItemLineTemplate>(8)
                .HasValue<PSaleOrderLineTemplate>(5)
                .HasValue<PSaleOrderMiscellaneousLineTemplate>(9)
                .HasValue<PSaleOrderProfessionalLineTemplate>(10)
                .HasValue<PSaleOrderTimeBillingLineTemplate>(7)
                .HasValue<PSaleOrderHeaderLineTemplate>(2)
                .HasValue<PSaleOrderSubTotalLineTemplate>(3);
            modelBuilder.Entity<PSaleOrderProperty>().HasDiscriminator(e => e.Type)
                .HasValue<PSaleOrderProperty>(6)
                .HasValue<PSaleOrderPropertyBool>(4)
                .HasValue<PSaleOrderPropertyDateTime>(5)
                .HasValue<PSaleOrderPropertyFloat>(3)
                .HasValue<PSaleOrderPropertyInt>(1)
                .HasValue<PSaleOrderPropertyString>(2);
            // The same twelve numbers as the sale order lines.
            modelBuilder.Entity<PSaleQuoteLineBase>().HasDiscriminator(e => e.Type)
                .HasValue<PSaleQuoteLineBase>(1)
                .HasValue<PSaleQuoteFinancialLine>(4)
                .HasValue<PSaleQuoteAdjustmentLine>(10)
                .HasValue<PSaleQuoteFreightLine>(6)
                .HasValue<PSaleQuoteItemLine>(8)
                .HasValue<PSaleQuoteLine>(5)
                .HasValue<PSaleQuoteMiscellaneousLine>(11)
                .HasValue<PSaleQuoteProfessionalLine>(12)
                .HasValue<PSaleQuoteRoundingLine>(9)
                .HasValue<PSaleQuoteTimeBillingLine>(7)
                .HasValue<PSaleQuoteHeaderLine>(2)
                .HasValue<PSaleQuoteSubTotalLine>(3);
            // Type 5 (PSaleQuoteFinancialLineTemplate_TypeIds) has no class: EF Core 3.1 maps one value per class,
            // so rows of that type are not read through this hierarchy.
            modelBuilder.Entity<PSaleQuoteLineTemplateBase>().HasDiscriminator(e => e.Type)
                .HasValue<PSaleQuoteLineTemplateBase>(1)
                .HasValue<PSaleQuoteFinancialLineTemplate>(4)
                .HasValue<PSaleQuoteFreightLineTemplate>(6)
                .HasValue<PSaleQuoteItemLineTemplate>(8)
                .HasValue<PSaleQuoteMiscellaneousLineTemplate>(9)
                .HasValue<PSaleQuoteProfessionalLineTemplate>(10)
                .HasValue<PSaleQuoteTimeBillingLineTemplate>(7)
                .HasValue<PSaleQuoteHeaderLineTemplate>(2)
                .HasValue<PSaleQuoteSubTotalLineTemplate>(3);
            modelBuilder.Entity<PSaleQuoteProperty>().HasDiscriminator(e => e.Type)
                .HasValue<PSaleQuoteProperty>(6)
                .HasValue<PSaleQuotePropertyBool>(4)
                .HasValue<PSaleQuotePropertyDateTime>(5)
                .HasValue<PSaleQuotePropertyFloat>(3)
                .HasValue<PSaleQuotePropertyInt>(1)
                .HasValue<PSaleQuotePropertyString>(2);
            // Type 4 rows are read as the PSchedule base, and rows with 1 to 3 as the single
            // event, periodic and sub-periodic schedules.
            modelBuilder.Entity<PSchedule>().HasDiscriminator(e => e.Type)
                .HasValue<PSchedule>(4)
                .HasValue<PPeriodicSchedule>(2)
                .HasValue<PSubPeriodicSchedule>(3)
                .HasValue<PSingleEventSchedule>(1);
            // Components reach their tax transaction, tax code and currency on the base class. The
            // claimable, post event and withheld components also have an account link configured
            // below.
            modelBuilder.Entity<PTaxTransactionComponent>().HasDiscriminator(e => e.Type)
                .HasValue<PTaxTransactionComponent>(1)
                .HasValue<PClaimableComponent>(2)
                .HasValue<PExpensedComponent>(4)
                .HasValue<PNonPostableComponent>(6)
                .HasValue<PPostEventComponent>(5)
                .HasValue<PWithheldComponent>(3);
            // User property rows hang off their user through UserId, with every typed class read
            // back by the shared property numbering.
            modelBuilder.Entity<PUserProperty>().HasDiscriminator(e => e.Type)
                .HasValue<PUserProperty>(6)
                .HasValue<PUserPropertyBool>(4)
                .HasValue<PUserPropertyDateTime>(5)
                .HasValue<PUserPropertyFloat>(3)
                .HasValue<PUserPropertyInt>(1)
                .HasValue<PUserPropertyString>(2);

            // Columns that several classes of a hierarchy share must agree on nullability: where
            // one class has a non-nullable property, the nullable ones of the others are required.
            modelBuilder.Entity<PCashReceiptEvent>().Property(e => e.DeliveryIntention).IsRequired();
            // The same rule applies to PReceivePaymentEvent (Type 11) as to PCashReceiptEvent
            // (Type 5) above; both live in the PBusinessEvent table.
            modelBuilder.Entity<PReceivePaymentEvent>().Property(e => e.DeliveryIntention).IsRequired();
            // DeliveryAction is made required on the same two event classes as DeliveryIntention.
            modelBuilder.Entity<PCashReceiptEvent>().Property(e => e.DeliveryAction).IsRequired();
            modelBuilder.Entity<PReceivePaymentEvent>().Property(e => e.DeliveryAction).IsRequired();
            // PercentDiscount is required on both the purchase event line (11) and the sale event
            // line (17), which share the PBusinessEventLine table.
            modelBuilder.Entity<PPurchaseEventLine>().Property(e => e.PercentDiscount).IsRequired();
            modelBuilder.Entity<PSaleEventLine>().Property(e => e.PercentDiscount).IsRequired();
            // The purchase order line (Type 5) lives in the purchase order line table, not the
            // event line table, so it gets its own call.
            modelBuilder.Entity<PPurchaseOrderLine>().Property(e => e.PercentDiscount).IsRequired();
            // UnitCount is required for the purchase order line template (Type 5) in the purchase
            // order template line table.
            modelBuilder.Entity<PPurchaseOrderLineTemplate>().Property(e => e.UnitCount).IsRequired();
            // The sale order line (Type 5) has UnitCount, UnitAmount, UnitAmountForeign and
            // PercentDiscount made required over these lines.
            modelBuilder.Entity<PSaleOrderLine>().Property(e => e.UnitCount).IsRequired();
            modelBuilder.Entity<PSaleOrderLine>().Property(e => e.UnitAmount).IsRequired();
            // UnitAmountForeign is required on both the item line (8) and the plain line (5) of
            // the sale order line table.
            modelBuilder.Entity<PSaleOrderItemLine>().Property(e => e.UnitAmountForeign).IsRequired();
            modelBuilder.Entity<PSaleOrderLine>().Property(e => e.UnitAmountForeign).IsRequired();
            modelBuilder.Entity<PSaleOrderLine>().Property(e => e.PercentDiscount).IsRequired();
            // The sale order line template, Type 5 in its own table.
            modelBuilder.Entity<PSaleOrderLineTemplate>().Property(e => e.UnitCount).IsRequired();
            // The sale quote item line (Type 8) gets the same call as the sale order item line.
            modelBuilder.Entity<PSaleQuoteItemLine>().Property(e => e.UnitAmountForeign).IsRequired();

            // PUser.Action holds PCreateFromTemplateAction, a subclass, over the key of PAction.User:
            // EF Core 3.1 takes one relationship per key, so the reference stays and this collection
            // is left out.
            modelBuilder.Entity<PUser>().Ignore(e => e.Action);

            // Relationships, keyed by the foreign key that each navigation setter writes.
            modelBuilder.Entity<PAccount>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            // ParentPtr is the key of ParentPtrAccount, and that principal lists the accounts
            // pointing at it in Record.
            modelBuilder.Entity<PAccount>().HasOne(e => e.ParentPtrAccount).WithMany(e => e.Record).HasForeignKey(e => e.ParentPtr);
            modelBuilder.Entity<PAccount>().HasOne(e => e.TaxCode).WithMany(e => e.Account).HasForeignKey(e => e.TaxCodeRecordId);
            // One-to-one. The generic argument makes PAccountBalance the dependent that holds
            // AccountId, so the model allows one balance row per account, reached from the account
            // as AccountBalance.
            modelBuilder.Entity<PAccountBalance>().HasOne(e => e.Account).WithOne(e => e.AccountBalance).HasForeignKey<PAccountBalance>(e => e.AccountId);
            // WithMany() takes no argument because the currency side keeps no collection, so the
            // link can be navigated only from the balance. Most Currency links here follow this
            // shape; PCard is the one listed in PCurrency.Card.
            modelBuilder.Entity<PAccountBalance>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            // Unlike PAccountBalance, foreign balances can be many per account.
            modelBuilder.Entity<PAccountBalanceForeign>().HasOne(e => e.Account).WithMany(e => e.AccountBalanceForeign).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PAccountBalanceForeign>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            // PAccountBankDetail links an account to banking details, and both sides keep a
            // collection of these rows.
            modelBuilder.Entity<PAccountBankDetail>().HasOne(e => e.Account).WithMany(e => e.AccountBankDetail).HasForeignKey(e => e.AccountRecordId);
            modelBuilder.Entity<PAccountBankDetail>().HasOne(e => e.BankingDetails).WithMany(e => e.AccountBankDetail).HasForeignKey(e => e.BankingDetailsId);
            modelBuilder.Entity<PAccountBudget>().HasOne(e => e.Account).WithMany(e => e.AccountBudget).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PAccountBudget>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            // Configured on PAccountIdentifierSequence only, so a plain PIdentifierSequence row
            // (Type 1) has no account link.
            modelBuilder.Entity<PAccountIdentifierSequence>().HasOne(e => e.Account).WithMany(e => e.AccountIdentifierSequence).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PAccountRegister>().HasOne(e => e.Account).WithMany(e => e.AccountRegister).HasForeignKey(e => e.AccountId);
            // PUser keeps no collection of actions because PUser.Action is ignored above, so
            // WithMany() takes no argument here. Every action class reaches its user through
            // UserId on the base.
            modelBuilder.Entity<PAction>().HasOne(e => e.User).WithMany().HasForeignKey(e => e.UserId);
            // The activity's income account, keyed by IncomeAccountId; the account's collection is
            // named Activity.
            modelBuilder.Entity<PActivity>().HasOne(e => e.Account).WithMany(e => e.Activity).HasForeignKey(e => e.IncomeAccountId);
            modelBuilder.Entity<PActivity>().HasOne(e => e.TaxCode).WithMany(e => e.Activity).HasForeignKey(e => e.SoldTaxCodeId);
            // An activity slip links to the activity, the card (ProviderCardId), the customer, the
            // job and the hourly salary payroll category over these lines.
            modelBuilder.Entity<PActivitySlip>().HasOne(e => e.Activity).WithMany(e => e.ActivitySlip).HasForeignKey(e => e.ActivityId);
            // Card (ProviderCardId) and, on the next line, Customer (CustomerId) are kept apart by
            // their separate inverses, ActivitySlip and Record.
            modelBuilder.Entity<PActivitySlip>().HasOne(e => e.Card).WithMany(e => e.ActivitySlip).HasForeignKey(e => e.ProviderCardId);
            modelBuilder.Entity<PActivitySlip>().HasOne(e => e.Customer).WithMany(e => e.Record).HasForeignKey(e => e.CustomerId);
            modelBuilder.Entity<PActivitySlip>().HasOne(e => e.Job).WithMany(e => e.ActivitySlip).HasForeignKey(e => e.JobId);
            // The payroll category side keeps no collection here. PPayrollCategoryBase configures
            // an ActivitySlip collection on the same HourlySalaryPayrollCategoryId near the end of
            // the list.
            modelBuilder.Entity<PActivitySlip>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.HourlySalaryPayrollCategoryId);
            modelBuilder.Entity<PActivitySlipTransaction>().HasOne(e => e.Card).WithMany(e => e.ActivitySlipTransaction).HasForeignKey(e => e.CustomerId);
            // An activity slip transaction line joins a slip to a transaction, and both keep a
            // collection of the lines.
            modelBuilder.Entity<PActivitySlipTransactionLine>().HasOne(e => e.ActivitySlip).WithMany(e => e.ActivitySlipTransactionLine).HasForeignKey(e => e.ActivitySlipId);
            modelBuilder.Entity<PActivitySlipTransactionLine>().HasOne(e => e.ActivitySlipTransaction).WithMany(e => e.ActivitySlipTransactionLine).HasForeignKey(e => e.ActivitySlipTransactionId);
            modelBuilder.Entity<PActivityTransactionLine>().HasOne(e => e.Activity).WithMany(e => e.ActivityTransactionLine).HasForeignKey(e => e.ActivityId);
            modelBuilder.Entity<PActivityTransactionLine>().HasOne(e => e.ActivityTransaction).WithMany(e => e.ActivityTransactionLine).HasForeignKey(e => e.ActivityTransactionId);
            modelBuilder.Entity<PBankFeedAccount>().HasOne(e => e.Account).WithMany(e => e.BankFeedAccount).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PBankFeedAccount>().HasOne(e => e.Bank).WithMany(e => e.BankFeedAccount).HasForeignKey(e => e.BankId);
            modelBuilder.Entity<PBankFeedCategorySuggestionDismissal>().HasOne(e => e.Account).WithMany(e => e.BankFeedCategorySuggestionDismissal).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PBankFeedCategorySuggestionDismissal>().HasOne(e => e.BankFeedTransaction).WithMany(e => e.BankFeedCategorySuggestionDismissal).HasForeignKey(e => e.BankFeedTransactionId);
            // The bank feed rows form a chain: the account has feed events, and each event has
            // transactions.
            modelBuilder.Entity<PBankFeedEvent>().HasOne(e => e.BankFeedAccount).WithMany(e => e.BankFeedEvent).HasForeignKey(e => e.BankFeedAccountId);
            // One-to-one with the bank feed event, where the import information is the dependent
            // holding BankFeedEventId.
            modelBuilder.Entity<PBankFeedImportInformation>().HasOne(e => e.BankFeedEvent).WithOne(e => e.BankFeedImportInformation).HasForeignKey<PBankFeedImportInformation>(e => e.BankFeedEventId);
            // A second one-to-one, this time with the user, so the model allows one import
            // information row per user through UserId.
            modelBuilder.Entity<PBankFeedImportInformation>().HasOne(e => e.User).WithOne(e => e.BankFeedImportInformation).HasForeignKey<PBankFeedImportInformation>(e => e.UserId);
            modelBuilder.Entity<PBankFeedJournalLine>().HasOne(e => e.BankFeedTransaction).WithMany(e => e.BankFeedJournalLine).HasForeignKey(e => e.BankFeedTransactionId);
            // Each PBankFeedJournalLine pairs a bank feed transaction with a journal line.
            modelBuilder.Entity<PBankFeedJournalLine>().HasOne(e => e.JournalLine).WithMany(e => e.BankFeedJournalLine).HasForeignKey(e => e.JournalLineId);
            modelBuilder.Entity<PBankFeedRecordSuggestionDismissal>().HasOne(e => e.BankFeedTransaction).WithMany(e => e.BankFeedRecordSuggestionDismissal).HasForeignKey(e => e.BankFeedTransactionId);
            modelBuilder.Entity<PBankFeedRecordSuggestionDismissal>().HasOne(e => e.BusinessEvent).WithMany(e => e.BankFeedRecordSuggestionDismissal).HasForeignKey(e => e.BusinessEventId);
            modelBuilder.Entity<PBankFeedRule>().HasOne(e => e.Card).WithMany(e => e.BankFeedRule).HasForeignKey(e => e.CardId);
            // A bank feed rule names a card and a category; its accounts, allocations and
            // conditions hang off it in the lines below.
            modelBuilder.Entity<PBankFeedRule>().HasOne(e => e.Category).WithMany(e => e.BankFeedRule).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PBankFeedRuleAccount>().HasOne(e => e.Account).WithMany(e => e.BankFeedRuleAccount).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PBankFeedRuleAccount>().HasOne(e => e.BankFeedRule).WithMany(e => e.BankFeedRuleAccount).HasForeignKey(e => e.BankFeedRuleId);
            modelBuilder.Entity<PBankFeedRuleAllocation>().HasOne(e => e.Account).WithMany(e => e.BankFeedRuleAllocation).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PBankFeedRuleAllocation>().HasOne(e => e.BankFeedRule).WithMany(e => e.BankFeedRuleAllocation).HasForeignKey(e => e.BankFeedRuleId);
            modelBuilder.Entity<PBankFeedRuleAllocation>().HasOne(e => e.Job).WithMany(e => e.BankFeedRuleAllocation).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PBankFeedRuleAllocation>().HasOne(e => e.TaxCode).WithMany(e => e.BankFeedRuleAllocation).HasForeignKey(e => e.TaxCodeId);
            modelBuilder.Entity<PBankFeedRuleCondition>().HasOne(e => e.BankFeedRule).WithMany(e => e.BankFeedRuleCondition).HasForeignKey(e => e.BankFeedRuleId);
            modelBuilder.Entity<PBankFeedTransaction>().HasOne(e => e.BankFeedEvent).WithMany(e => e.BankFeedTransaction).HasForeignKey(e => e.BankFeedEventId);
            // The transfer event's account, whose collection of these events is named
            // BusinessEvent.
            modelBuilder.Entity<PBaseTransferEvent>().HasOne(e => e.Account).WithMany(e => e.BusinessEvent).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PBaseTransferEvent>().HasOne(e => e.Card).WithMany(e => e.BaseTransferEvent).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PBaseTransferEventTemplate>().HasOne(e => e.Card).WithMany(e => e.BusinessEventTemplate).HasForeignKey(e => e.CardId);
            // Build lines reach their event through ParentBusinessEventId like the other event
            // lines do, but the inverse is BuildEventLine rather than BusinessEventLine.
            modelBuilder.Entity<PBuildItemEventLine>().HasOne(e => e.BuildItemEvent).WithMany(e => e.BuildEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PBuildItemEventLine>().HasOne(e => e.Item).WithMany(e => e.BuildItemEventLine).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PBuildItemEventLine>().HasOne(e => e.Location).WithMany(e => e.BuildItemEventLines).HasForeignKey(e => e.LocationId);
            modelBuilder.Entity<PBuildItemEventLineTemplate>().HasOne(e => e.Item).WithMany(e => e.BuildItemEventLineTemplate).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PBuildItemEventLineTemplate>().HasOne(e => e.Location).WithMany(e => e.BuildItemEventLineTemplate).HasForeignKey(e => e.LocationId);
            // The template an event was made from, keyed by SourceTemplateId; the template lists
            // its events in BusinessEvent.
            modelBuilder.Entity<PBusinessEvent>().HasOne(e => e.BusinessEventTemplate).WithMany(e => e.BusinessEvent).HasForeignKey(e => e.SourceTemplateId);
            modelBuilder.Entity<PBusinessEvent>().HasOne(e => e.Category).WithMany(e => e.BusinessEvent).HasForeignKey(e => e.CategoryId);
            // ConnectedBusinessEventId is the key of ConnectedBusinessEvent, whose
            // ConnectedBusinessEvents collection lists the events that point at it.
            modelBuilder.Entity<PBusinessEvent>().HasOne(e => e.ConnectedBusinessEvent).WithMany(e => e.ConnectedBusinessEvents).HasForeignKey(e => e.ConnectedBusinessEventId);
            modelBuilder.Entity<PBusinessEvent>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PBusinessEvent>().HasOne(e => e.CustomerPayment).WithMany(e => e.BusinessEventCustomerPayment).HasForeignKey(e => e.CustomerPaymentId);
            // ReversalBusinessEventId is the key of ReversalBusinessEvent, and that principal
            // lists its dependents in Record.
            modelBuilder.Entity<PBusinessEvent>().HasOne(e => e.ReversalBusinessEvent).WithMany(e => e.Record).HasForeignKey(e => e.ReversalBusinessEventId);
            modelBuilder.Entity<PBusinessEvent>().HasOne(e => e.Session).WithMany(e => e.BusinessEvent).HasForeignKey(e => e.SessionId);
            modelBuilder.Entity<PBusinessEventLifeTimeEvent>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLifeTimeEvent).HasForeignKey(e => e.BusinessEventId);
            // Configured on the PBusinessEventLine root, so lines of every event type share these
            // account, job and tax transaction links.
            modelBuilder.Entity<PBusinessEventLine>().HasOne(e => e.Account).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PBusinessEventLine>().HasOne(e => e.Job).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PBusinessEventLine>().HasOne(e => e.TaxTransaction).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.TaxTransactionId);
            // Line templates have the same three links, except that the third goes to a tax code
            // rather than a tax transaction.
            modelBuilder.Entity<PBusinessEventLineTemplate>().HasOne(e => e.Account).WithMany(e => e.BusinessEventLineTemplate).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PBusinessEventLineTemplate>().HasOne(e => e.Job).WithMany(e => e.BusinessEventLineTemplate).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PBusinessEventLineTemplate>().HasOne(e => e.TaxCode).WithMany(e => e.BusinessEventLineTemplate).HasForeignKey(e => e.TaxCodeId);
            modelBuilder.Entity<PBusinessEventTemplate>().HasOne(e => e.Category).WithMany(e => e.BusinessEventTemplate).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PBusinessEventTemplate>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PBusinessEventTemplate>().HasOne(e => e.Session).WithMany(e => e.BusinessEventTemplate).HasForeignKey(e => e.SessionId);
            // This Currency link has an inverse: PCurrency lists its cards in Card.
            modelBuilder.Entity<PCard>().HasOne(e => e.Currency).WithMany(e => e.Card).HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PCard>().HasOne(e => e.PaymentDetails).WithMany(e => e.Card).HasForeignKey(e => e.PaymentDetailsId);
            // PCardAddress joins cards and addresses, and each side keeps the join rows.
            modelBuilder.Entity<PCardAddress>().HasOne(e => e.Address).WithMany(e => e.CardAddress).HasForeignKey(e => e.AddressRecordId);
            modelBuilder.Entity<PCardAddress>().HasOne(e => e.Card).WithMany(e => e.CardAddress).HasForeignKey(e => e.CardRecordId);
            modelBuilder.Entity<PCardBalanceAndHistory>().HasOne(e => e.Card).WithMany(e => e.CardBalanceAndHistory).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PCardBalanceForeign>().HasOne(e => e.Card).WithMany(e => e.CardBalanceForeign).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PCardBalanceForeign>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            // Custom field and custom list values hang off the card through CardRecordId, and the
            // list values also point at the chosen PCustomListValue.
            modelBuilder.Entity<PCardCustomFieldValue>().HasOne(e => e.Card).WithMany(e => e.CardCustomFieldValue).HasForeignKey(e => e.CardRecordId);
            modelBuilder.Entity<PCardCustomListValue>().HasOne(e => e.Card).WithMany(e => e.CardCustomListValue).HasForeignKey(e => e.CardRecordId);
            modelBuilder.Entity<PCardCustomListValue>().HasOne(e => e.CustomListValue).WithMany(e => e.CardCustomListValue).HasForeignKey(e => e.CustomListValueId);
            modelBuilder.Entity<PCardImage>().HasOne(e => e.Card).WithMany(e => e.CardImage).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PCardRegister>().HasOne(e => e.Card).WithMany(e => e.CardRegister).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PCardTagMapping>().HasOne(e => e.Card).WithMany(e => e.CardTagMapping).HasForeignKey(e => e.CardId);
            // PCardTagMapping joins cards and tags.
            modelBuilder.Entity<PCardTagMapping>().HasOne(e => e.Tag).WithMany(e => e.CardTagMapping).HasForeignKey(e => e.TagId);
            // LinkedRefundId is the key of Refund. PPayRefundEvent also configures a
            // CashPaymentEvent collection on the same key near the end of the list.
            modelBuilder.Entity<PCashPaymentEvent>().HasOne(e => e.Refund).WithMany().HasForeignKey(e => e.LinkedRefundId);
            // Each electronic payment class reaches the event named by OriginalEventId, and the
            // event's collection of it is called ElectronicRecord.
            modelBuilder.Entity<PCashPaymentEventElectronicPaymentFromCashPaymentLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.ElectronicRecord).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.ElectronicRecord).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashPaymentEventElectronicPaymentFromPayBillLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.ElectronicRecord).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashPaymentEventElectronicPaymentFromPayLiabilityLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.ElectronicRecord).HasForeignKey(e => e.OriginalEventId);
            // The same key, OriginalEventId, points at a purchase event here, with the inverse
            // CashPaymentEventElectronicPaymentPurchaseEventLine.
            modelBuilder.Entity<PCashPaymentEventElectronicPaymentPurchaseEventLine>().HasOne(e => e.PurchaseEvent).WithMany(e => e.CashPaymentEventElectronicPaymentPurchaseEventLine).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashPaymentEventLineBase>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            // Template lines reach their template through BusinessEventTemplateId. The cash
            // receipt, general accounting, purchase, sale and transfer template lines repeat this
            // on their own bases.
            modelBuilder.Entity<PCashPaymentEventLineTemplateBase>().HasOne(e => e.BusinessEventTemplate).WithMany(e => e.BusinessEventLineTemplate).HasForeignKey(e => e.BusinessEventTemplateId);
            modelBuilder.Entity<PCashPaymentEventTemplate>().HasOne(e => e.Account).WithMany(e => e.CashPaymentEventTemplate).HasForeignKey(e => e.AccountId);
            // Cash receipts carry payment details, as the receive payment and receive refund
            // events do further down.
            modelBuilder.Entity<PCashReceiptEvent>().HasOne(e => e.PaymentDetails).WithMany(e => e.BusinessEvent).HasForeignKey(e => e.PaymentDetailsId);
            modelBuilder.Entity<PCashReceiptEvent>().HasOne(e => e.Refund).WithMany().HasForeignKey(e => e.LinkedRefundId);
            // Each bank deposit class names an event through OriginalEventId, with an inverse
            // named after the class on that event.
            modelBuilder.Entity<PCashReceiptEventBankDepositFromBuildItemLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.CashReceiptEventBankDepositFromBuildItemLine).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashReceiptEventBankDepositFromCashPaymentLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.CashReceiptEventBankDepositFromCashPaymentLine).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashReceiptEventBankDepositFromCashReceiptLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.CashReceiptEventBankDepositFromCashReceiptLine).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashReceiptEventBankDepositFromGeneralAccountingLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.CashReceiptEventBankDepositFromGeneralAccountingLine).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashReceiptEventBankDepositFromInventoryAdjustmentLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.CashReceiptEventBankDepositFromInventoryAdjustmentLine).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashReceiptEventBankDepositFromPayBillLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.CashReceiptEventBankDepositFromPayBillLine).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashReceiptEventBankDepositFromPayRefundLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.CashReceiptEventBankDepositFromPayRefundLine).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashReceiptEventBankDepositFromPurchaseLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.CashReceiptEventBankDepositFromPurchaseLine).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashReceiptEventBankDepositFromReceivePaymentLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.CashReceiptEventBankDepositFromReceivePaymentLine).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashReceiptEventBankDepositFromReceiveRefundLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.CashReceiptEventBankDepositFromReceiveRefundLine).HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashReceiptEventBankDepositFromSaleLine>().HasOne(e => e.OriginalEvent).WithMany(e => e.CashReceiptEventBankDepositFromSaleLine).HasForeignKey(e => e.OriginalEventId);
            // The transfer money deposit line is the one deposit class whose event keeps no
            // collection of it.
            modelBuilder.Entity<PCashReceiptEventBankDepositFromTransferMoneyLine>().HasOne(e => e.OriginalEvent).WithMany().HasForeignKey(e => e.OriginalEventId);
            modelBuilder.Entity<PCashReceiptEventLineBase>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PCashReceiptEventLineTemplateBase>().HasOne(e => e.BusinessEventTemplate).WithMany(e => e.BusinessEventLineTemplate).HasForeignKey(e => e.BusinessEventTemplateId);
            modelBuilder.Entity<PCashReceiptEventTemplate>().HasOne(e => e.Account).WithMany(e => e.CashReceiptEventTemplate).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PCashReceiptEventTemplate>().HasOne(e => e.PaymentDetails).WithMany(e => e.BusinessEventTemplate).HasForeignKey(e => e.PaymentDetailsId);
            modelBuilder.Entity<PCategoryBalance>().HasOne(e => e.Account).WithMany(e => e.CategoryBalance).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PCategoryBalance>().HasOne(e => e.Category).WithMany(e => e.CategoryBalance).HasForeignKey(e => e.CategoryId);
            // One-to-one, so a category has at most one PCategoryCache, keyed by CategoryId.
            modelBuilder.Entity<PCategoryCache>().HasOne(e => e.Category).WithOne(e => e.CategoryCache).HasForeignKey<PCategoryCache>(e => e.CategoryId);
            modelBuilder.Entity<PCategoryRegister>().HasOne(e => e.Account).WithMany(e => e.CategoryRegister).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PCategoryRegister>().HasOne(e => e.Category).WithMany(e => e.CategoryRegister).HasForeignKey(e => e.CategoryId);
            // Claimable components post to an account, which lists them in
            // ClaimableTaxTransactionComponent.
            modelBuilder.Entity<PClaimableComponent>().HasOne(e => e.Account).WithMany(e => e.ClaimableTaxTransactionComponent).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PCompanyDefaultAccount>().HasOne(e => e.Account).WithMany(e => e.CompanyDefaultAccount).HasForeignKey(e => e.AccountRecordId);
            // Six preference links, each with its own inverse or with none, so EF Core keeps every
            // reference a separate relationship.
            modelBuilder.Entity<PCompanyPreferences>().HasOne(e => e.DefaultCustomerTaxStatusTaxCode).WithMany(e => e.Record).HasForeignKey(e => e.DefaultCustomerTaxStatusTaxCodeId);
            modelBuilder.Entity<PCompanyPreferences>().HasOne(e => e.DefaultSendEmailProfile).WithMany().HasForeignKey(e => e.DefaultSendEmailProfileId);
            modelBuilder.Entity<PCompanyPreferences>().HasOne(e => e.DefaultSupplierFreightTaxCode).WithMany(e => e.CompanyPreferences_SupplierFreightTaxCode).HasForeignKey(e => e.DefaultSupplierFreightTaxCodeId);
            modelBuilder.Entity<PCompanyPreferences>().HasOne(e => e.DefaultSupplierTaxStatusTaxCode).WithMany(e => e.CompanyPreferences_SupplierTaxStatusTaxCode).HasForeignKey(e => e.DefaultSupplierTaxStatusTaxCodeId);
            modelBuilder.Entity<PCompanyPreferences>().HasOne(e => e.PriceLevel).WithMany(e => e.CompanyPreferences).HasForeignKey(e => e.DefaultCustomerPriceLevelId);
            modelBuilder.Entity<PCompanyPreferences>().HasOne(e => e.TaxCode).WithMany(e => e.CompanyPreferences).HasForeignKey(e => e.DefaultCustomerFreightTaxCodeId);
            // Seven settings links follow. The four keyed by an AccountRecordId column each use
            // their own inverse (CompanySettings, CompanySettings_DefCustomerAccount,
            // CompanySettings_DefSupplierAccount, CompanySettings_SuperPayAccount), so EF Core
            // does not merge them.
            modelBuilder.Entity<PCompanySettings>().HasOne(e => e.Account).WithMany(e => e.CompanySettings).HasForeignKey(e => e.ACHPaymentAccountRecordId);
            modelBuilder.Entity<PCompanySettings>().HasOne(e => e.Card).WithMany(e => e.CompanySettings).HasForeignKey(e => e.DefaultSalespersonRecordId);
            modelBuilder.Entity<PCompanySettings>().HasOne(e => e.DefaultCustomerAccountRecord).WithMany(e => e.CompanySettings_DefCustomerAccount).HasForeignKey(e => e.DefaultCustomerAccountRecordId);
            modelBuilder.Entity<PCompanySettings>().HasOne(e => e.DefaultSupplierAccountRecord).WithMany(e => e.CompanySettings_DefSupplierAccount).HasForeignKey(e => e.DefaultSupplierAccountRecordId);
            modelBuilder.Entity<PCompanySettings>().HasOne(e => e.DefaultSupplierPaymentMethodRecord).WithMany(e => e.Record).HasForeignKey(e => e.DefaultSupplierPaymentMethodRecordId);
            modelBuilder.Entity<PCompanySettings>().HasOne(e => e.PaymentMethod).WithMany(e => e.CompanySettings).HasForeignKey(e => e.DefaultCustomerPaymentMethodRecordId);
            modelBuilder.Entity<PCompanySettings>().HasOne(e => e.SuperPaymentAccountRecord).WithMany(e => e.CompanySettings_SuperPayAccount).HasForeignKey(e => e.SuperPaymentAccountRecordId);
            // Two links from a consolidated tax code row, the element (TaxCodeElementRecordId) and
            // the owner (TaxCodeOwnerRecordId), kept apart by their inverses.
            modelBuilder.Entity<PConsolidatedTaxCode>().HasOne(e => e.TaxCode).WithMany(e => e.ConsolidatedTaxCode).HasForeignKey(e => e.TaxCodeElementRecordId);
            modelBuilder.Entity<PConsolidatedTaxCode>().HasOne(e => e.TaxCodeOwnerRecord).WithMany(e => e.ConsoliDatedTaxCode_Owner_TaxCode).HasForeignKey(e => e.TaxCodeOwnerRecordId);
            modelBuilder.Entity<PContactLog>().HasOne(e => e.Card).WithMany(e => e.ContactLog).HasForeignKey(e => e.CardRecordId);
            // Creator actions name their template through EventTemplateId. Which template table
            // that key refers to depends on the creator class, and so on the action's Type, which
            // is 13 here.
            modelBuilder.Entity<PCreateCashPaymentEventFromTemplateAction>().HasOne(e => e.CashPaymentEventTemplate).WithMany(e => e.CreateCashPaymentEventFromTemplateAction).HasForeignKey(e => e.EventTemplateId);
            modelBuilder.Entity<PCreateCashReceiptEventFromTemplateAction>().HasOne(e => e.CashReceiptEventTemplate).WithMany(e => e.CreateCashReceiptEventFromTemplateAction).HasForeignKey(e => e.EventTemplateId);
            modelBuilder.Entity<PCreateGeneralAccountingEventFromTemplateAction>().HasOne(e => e.GeneralAccountingEventTemplate).WithMany(e => e.CreateGeneralAccountingEventFromTemplateAction).HasForeignKey(e => e.EventTemplateId);
            modelBuilder.Entity<PCreatePurchaseEventFromTemplateAction>().HasOne(e => e.PurchaseEventTemplate).WithMany(e => e.CreatePurchaseEventFromTemplateAction).HasForeignKey(e => e.EventTemplateId);
            // The order and quote creators use their own keys (PurchaseOrderTemplateId,
            // PurchaseQuoteTemplateId, SaleOrderTemplateId, SaleQuoteTemplateId) and inverses
            // named Action.
            modelBuilder.Entity<PCreatePurchaseOrderFromTemplateAction>().HasOne(e => e.PurchaseOrderTemplate).WithMany(e => e.Action).HasForeignKey(e => e.PurchaseOrderTemplateId);
            modelBuilder.Entity<PCreatePurchaseQuoteFromTemplateAction>().HasOne(e => e.PurchaseQuoteTemplate).WithMany(e => e.Action).HasForeignKey(e => e.PurchaseQuoteTemplateId);
            modelBuilder.Entity<PCreateSaleEventFromTemplateAction>().HasOne(e => e.SaleEventTemplate).WithMany(e => e.CreateSaleEventFromTemplateAction).HasForeignKey(e => e.EventTemplateId);
            modelBuilder.Entity<PCreateSaleOrderFromTemplateAction>().HasOne(e => e.SaleOrderTemplate).WithMany(e => e.Action).HasForeignKey(e => e.SaleOrderTemplateId);
            modelBuilder.Entity<PCreateSaleQuoteFromTemplateAction>().HasOne(e => e.SaleQuoteTemplate).WithMany(e => e.Action).HasForeignKey(e => e.SaleQuoteTemplateId);
            modelBuilder.Entity<PCreateTransferMoneyEventFromTemplateAction>().HasOne(e => e.TransferMoneyEventTemplate).WithMany(e => e.CreateTransferMoneyEventFromTemplateAction).HasForeignKey(e => e.EventTemplateId);
            // Two links to users, ModifiedBy and CreatedBy, each with its own inverse; custom
            // reports do the same a few lines down.
            modelBuilder.Entity<PCustomForm>().HasOne(e => e.ModifiedByUser).WithMany(e => e.Record).HasForeignKey(e => e.ModifiedBy);
            modelBuilder.Entity<PCustomForm>().HasOne(e => e.User).WithMany(e => e.CustomForm).HasForeignKey(e => e.CreatedBy);
            // Each list value belongs to one custom list through CustomListRecordId.
            modelBuilder.Entity<PCustomListValue>().HasOne(e => e.CustomList).WithMany(e => e.CustomListValue).HasForeignKey(e => e.CustomListRecordId);
            modelBuilder.Entity<PCustomReport>().HasOne(e => e.ModifiedByUser).WithMany(e => e.CustomReport_ModifiedUser).HasForeignKey(e => e.ModifiedBy);
            modelBuilder.Entity<PCustomReport>().HasOne(e => e.User).WithMany(e => e.CustomReport).HasForeignKey(e => e.CreatedBy);
            // The selling details of a customer card gather eight links besides the card: income
            // account, comment, freight tax code, price level, salesperson, shipping method, tax
            // code and terms.
            modelBuilder.Entity<PCustomerSellingDetails>().HasOne(e => e.Account).WithMany(e => e.CustomerSellingDetails).HasForeignKey(e => e.IncomeAccountId);
            modelBuilder.Entity<PCustomerSellingDetails>().HasOne(e => e.Card).WithMany(e => e.CustomerSellingDetails).HasForeignKey(e => e.CustomerId);
            modelBuilder.Entity<PCustomerSellingDetails>().HasOne(e => e.Comment).WithMany(e => e.CustomerSellingDetails).HasForeignKey(e => e.CommentId);
            modelBuilder.Entity<PCustomerSellingDetails>().HasOne(e => e.FreightTaxCode).WithMany(e => e.CustomerSellingDetails_TaxCode1).HasForeignKey(e => e.FreightTaxCodeId);
            modelBuilder.Entity<PCustomerSellingDetails>().HasOne(e => e.PriceLevel).WithMany(e => e.CustomerSellingDetails).HasForeignKey(e => e.PriceLevelId);
            modelBuilder.Entity<PCustomerSellingDetails>().HasOne(e => e.SalesPerson).WithMany(e => e.CustomerSellingDetails_Employee).HasForeignKey(e => e.SalesPersonId);
            modelBuilder.Entity<PCustomerSellingDetails>().HasOne(e => e.ShippingMethod).WithMany(e => e.CustomerSellingDetails).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PCustomerSellingDetails>().HasOne(e => e.TaxCode).WithMany(e => e.CustomerSellingDetails).HasForeignKey(e => e.TaxCodeId);
            modelBuilder.Entity<PCustomerSellingDetails>().HasOne(e => e.Term).WithMany(e => e.CustomerSellingDetails).HasForeignKey(e => e.TermsId);
            // A deduction category names two other categories, a calculation basis and a limit,
            // with separate inverses; the expense category has the same pair further down.
            modelBuilder.Entity<PDeductionPayrollCategory>().HasOne(e => e.CalculationBasisPayrollCategory).WithMany(e => e.DeductionPayrollCategoryCalculation).HasForeignKey(e => e.CalculationBasisPayrollCategoryId);
            modelBuilder.Entity<PDeductionPayrollCategory>().HasOne(e => e.LimitPayrollCategory).WithMany(e => e.DeductionPayrollCategoryLimit).HasForeignKey(e => e.LimitPayrollCategoryId);
            // From here to the draft line links, the principal sides keep no collection of drafts,
            // so drafts are reached only from the draft side. The exception is the property
            // collection, DraftEntityProperty.
            modelBuilder.Entity<PDraftEntity>().HasOne(e => e.Account).WithMany().HasForeignKey(e => e.AccountId);
            // FinalisedEntityId is the key of the BusinessEvent reference.
            modelBuilder.Entity<PDraftEntity>().HasOne(e => e.BusinessEvent).WithMany().HasForeignKey(e => e.FinalisedEntityId);
            modelBuilder.Entity<PDraftEntity>().HasOne(e => e.Card).WithMany().HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PDraftEntity>().HasOne(e => e.Category).WithMany().HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PDraftEntity>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PDraftEntityLine>().HasOne(e => e.Account).WithMany().HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PDraftEntityLine>().HasOne(e => e.Job).WithMany().HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PDraftEntityLine>().HasOne(e => e.TaxCode).WithMany().HasForeignKey(e => e.TaxCodeId);
            modelBuilder.Entity<PDraftEntityProperty>().HasOne(e => e.DraftEntity).WithMany(e => e.DraftEntityProperty).HasForeignKey(e => e.DraftEntityId);
            modelBuilder.Entity<PDraftSaleEvent>().HasOne(e => e.ShippingMethod).WithMany().HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PDraftSaleEvent>().HasOne(e => e.Term).WithMany().HasForeignKey(e => e.TermsId);
            modelBuilder.Entity<PDraftSaleEventItemLine>().HasOne(e => e.Item).WithMany().HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PDraftSaleEventItemLine>().HasOne(e => e.Location).WithMany().HasForeignKey(e => e.LocationId);
            // Draft sale lines reach their draft through ParentDraftEntityId. The same key backs
            // the DraftEntityLine collection of PDraftSaleEvent at the end of the list.
            modelBuilder.Entity<PDraftSaleEventLineBase>().HasOne(e => e.DraftEntity).WithMany().HasForeignKey(e => e.ParentDraftEntityId);
            modelBuilder.Entity<PEInvoiceEvent>().HasOne(e => e.BusinessEvent).WithMany(e => e.EInvoiceEvent).HasForeignKey(e => e.BusinessEventId);
            modelBuilder.Entity<PElectronicReportingSpecification>().HasOne(e => e.ElectronicReportingSpecificationDataTemplate).WithMany(e => e.ElectronicReportingSpecification).HasForeignKey(e => e.ElectronicReportingSpecificationDataTemplateId);
            modelBuilder.Entity<PElectronicReportingSpecificationDataTemplate>().HasOne(e => e.PaymentSummaryCompanyContactDetails).WithMany(e => e.ElectronicReportingSpecificationDataTemplate).HasForeignKey(e => e.CompanyContactDetailsId);
            modelBuilder.Entity<PElectronicReportingSpecificationDataTemplate>().HasOne(e => e.PaymentSummaryCompanyDetails).WithMany(e => e.ElectronicReportingSpecificationDataTemplate).HasForeignKey(e => e.CompanyDetailsId);
            modelBuilder.Entity<PElectronicReportingSpecificationDataTemplate>().HasOne(e => e.PaymentSummaryProviderContactDetails).WithMany(e => e.ElectronicReportingSpecificationDataTemplate).HasForeignKey(e => e.ProviderContactDetailsId);
            modelBuilder.Entity<PElectronicReportingSpecificationDataTemplate>().HasOne(e => e.PaymentSummaryProviderDetails).WithMany(e => e.ElectronicReportingSpecificationDataTemplate).HasForeignKey(e => e.ProviderCompanyDetailsId);
            modelBuilder.Entity<PEmployeePayAllocation>().HasOne(e => e.BankingDetails).WithMany(e => e.EmployeePayAllocation).HasForeignKey(e => e.BankingDetailsId);
            // Employee pay allocations hang off the card by EmployeeId and off banking details by
            // BankingDetailsId.
            modelBuilder.Entity<PEmployeePayAllocation>().HasOne(e => e.Card).WithMany(e => e.EmployeePayAllocation).HasForeignKey(e => e.EmployeeId);
            modelBuilder.Entity<PEmployeePayEvent>().HasOne(e => e.EmployeePaymentEvent).WithMany(e => e.EmployeePayEvent).HasForeignKey(e => e.EmployeePaymentEventId);
            // An employee payment event points at an activity slip transaction and at a timesheet
            // entry transaction through separate keys.
            modelBuilder.Entity<PEmployeePaymentEvent>().HasOne(e => e.ActivitySlipTransaction).WithMany(e => e.EmployeePaymentEvent).HasForeignKey(e => e.ActivitySlipTransactionId);
            modelBuilder.Entity<PEmployeePaymentEvent>().HasOne(e => e.TimeSheetEntryTransaction).WithMany(e => e.EmployeePaymentEvent).HasForeignKey(e => e.TimeSheetEntryTransactionId);
            modelBuilder.Entity<PEmployeePaymentEventAllocation>().HasOne(e => e.BankingDetails).WithMany(e => e.EmployeePaymentEventAllocation).HasForeignKey(e => e.BankingDetailsId);
            modelBuilder.Entity<PEmployeePaymentEventAllocation>().HasOne(e => e.EmployeePaymentEvent).WithMany(e => e.EmployeePaymentEventAllocation).HasForeignKey(e => e.EmployeePaymentEventId);
            // The payroll category side of these payment line links keeps no collection.
            // PPayrollCategoryBase configures an EmployeePaymentEventLine collection on
            // PayrollCategoryId at the end of the list.
            modelBuilder.Entity<PEmployeePaymentEventDeductionLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentEventEntitlementLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            // Expense lines have an expense account as well as a payroll category.
            modelBuilder.Entity<PEmployeePaymentEventExpenseLine>().HasOne(e => e.ExpenseAccount).WithMany(e => e.EmployeePaymentEventExpenseLineExpenseAccount).HasForeignKey(e => e.ExpenseAccountId);
            modelBuilder.Entity<PEmployeePaymentEventExpenseLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentEventFinancialLine>().HasOne(e => e.Account).WithMany(e => e.EmployeePaymentEventLine).HasForeignKey(e => e.AccountId);
            // The job allocations of a payment line, keyed by EmployeePaymentLineId.
            modelBuilder.Entity<PEmployeePaymentEventFinancialLineJobAllocation>().HasOne(e => e.EmployeePaymentEventLine).WithMany(e => e.EmployeePaymentEventFinancialLineJobAllocation).HasForeignKey(e => e.EmployeePaymentLineId);
            modelBuilder.Entity<PEmployeePaymentEventFinancialLineJobAllocation>().HasOne(e => e.Job).WithMany(e => e.EmployeePaymentEventFinancialLineJobAllocation).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PEmployeePaymentEventHourlyWagesLine>().HasOne(e => e.EntitlementPayrollCategory).WithMany().HasForeignKey(e => e.EntitlementPayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentEventHourlyWagesLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentEventLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            // Configured on the line root, so each of the thirteen line classes (Types 1 to 13)
            // reaches its payment through EmployeePaymentEventId.
            modelBuilder.Entity<PEmployeePaymentEventLineBase>().HasOne(e => e.EmployeePaymentEvent).WithMany(e => e.EmployeePaymentEventLine).HasForeignKey(e => e.EmployeePaymentEventId);
            modelBuilder.Entity<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>().HasOne(e => e.PayrollCategory).WithMany(e => e.EmployeePaymentEventSuperannuationDeductionAfterTaxLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>().HasOne(e => e.PayrollCategory).WithMany(e => e.EmployeePaymentEventSuperannuationDeductionBeforeTaxLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentEventSuperannuationExpenseLine>().HasOne(e => e.ExpenseAccount).WithMany(e => e.EmployeePaymentEventSuperannuationExpenseLine).HasForeignKey(e => e.ExpenseAccountId);
            modelBuilder.Entity<PEmployeePaymentEventSuperannuationExpenseLine>().HasOne(e => e.PayrollCategory).WithMany(e => e.EmployeePaymentEventSuperannuationExpenseLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentEventTaxLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            // Time allocations tie a payment to slips and timesheet entries; the payment is
            // reached here through a BusinessEvent reference keyed by EmployeePaymentEventId.
            modelBuilder.Entity<PEmployeePaymentEventTimeAllocation>().HasOne(e => e.ActivitySlip).WithMany(e => e.EmployeePaymentEventTimeAllocation).HasForeignKey(e => e.ActivitySlipId);
            modelBuilder.Entity<PEmployeePaymentEventTimeAllocation>().HasOne(e => e.BusinessEvent).WithMany(e => e.EmployeePaymentEventTimeAllocation).HasForeignKey(e => e.EmployeePaymentEventId);
            modelBuilder.Entity<PEmployeePaymentEventTimeAllocation>().HasOne(e => e.TimesheetEntry).WithMany(e => e.EmployeePaymentEventTimeAllocation).HasForeignKey(e => e.TimeSheetId);
            // A payment summary ties together payroll details, EtpDetails and a payment summary
            // session.
            modelBuilder.Entity<PEmployeePaymentSummary>().HasOne(e => e.EmployeePayrollDetails).WithMany(e => e.EmployeePaymentSummary).HasForeignKey(e => e.EmployeePayrollDetailsId);
            modelBuilder.Entity<PEmployeePaymentSummary>().HasOne(e => e.EtpDetails).WithMany(e => e.EmployeePaymentSummary).HasForeignKey(e => e.EtpDetailsId);
            modelBuilder.Entity<PEmployeePaymentSummary>().HasOne(e => e.PaymentSummarySession).WithMany(e => e.EmployeePaymentSummary).HasForeignKey(e => e.PaymentSummarySessionId);
            modelBuilder.Entity<PEmployeePaymentTemplate>().HasOne(e => e.Card).WithMany(e => e.EmployeePaymentTemplate).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PEmployeePaymentTemplate>().HasOne(e => e.Category).WithMany(e => e.EmployeePaymentTemplate).HasForeignKey(e => e.CategoryId);
            // Templates can belong to a pay run, through PayRunId.
            modelBuilder.Entity<PEmployeePaymentTemplate>().HasOne(e => e.PayRun).WithMany(e => e.EmployeePaymentTemplate).HasForeignKey(e => e.PayRunId);
            modelBuilder.Entity<PEmployeePaymentTemplateAllocation>().HasOne(e => e.BankingDetails).WithMany(e => e.EmployeePaymentTemplateAllocation).HasForeignKey(e => e.BankingDetailsId);
            modelBuilder.Entity<PEmployeePaymentTemplateAllocation>().HasOne(e => e.EmployeePaymentTemplate).WithMany(e => e.EmployeePaymentTemplateAllocation).HasForeignKey(e => e.EmployeePaymentTemplateId);
            modelBuilder.Entity<PEmployeePaymentTemplateDeductionLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentTemplateEntitlementLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentTemplateExpenseLine>().HasOne(e => e.ExpenseAccount).WithMany(e => e.EmployeePaymentTemplateExpenseLineExpenseAccount).HasForeignKey(e => e.ExpenseAccountId);
            modelBuilder.Entity<PEmployeePaymentTemplateExpenseLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentTemplateFinancialLine>().HasOne(e => e.Account).WithMany(e => e.EmployeePaymentTemplateLine).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PEmployeePaymentTemplateHourlyWagesLine>().HasOne(e => e.EntitlementPayrollCategory).WithMany().HasForeignKey(e => e.EntitlementPayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentTemplateHourlyWagesLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentTemplateLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            // Configured on the template line root, so the thirteen template line classes reach
            // their template through EmployeePaymentTemplateId.
            modelBuilder.Entity<PEmployeePaymentTemplateLineBase>().HasOne(e => e.EmployeePaymentTemplate).WithMany(e => e.EmployeePaymentTemplateLine).HasForeignKey(e => e.EmployeePaymentTemplateId);
            modelBuilder.Entity<PEmployeePaymentTemplateLineJobAllocation>().HasOne(e => e.EmployeePaymentTemplateLine).WithMany(e => e.EmployeePaymentTemplateLineJobAllocation).HasForeignKey(e => e.EmployeePaymentTemplateLineId);
            modelBuilder.Entity<PEmployeePaymentTemplateLineJobAllocation>().HasOne(e => e.Job).WithMany(e => e.EmployeePaymentTemplateLineJobAllocation).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine>().HasOne(e => e.PayrollCategory).WithMany(e => e.EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine>().HasOne(e => e.PayrollCategory).WithMany(e => e.EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentTemplateSuperannuationExpenseLine>().HasOne(e => e.ExpenseAccount).WithMany(e => e.EmployeePaymentTemplateSuperannuationExpenseLine).HasForeignKey(e => e.ExpenseAccountId);
            modelBuilder.Entity<PEmployeePaymentTemplateSuperannuationExpenseLine>().HasOne(e => e.PayrollCategory).WithMany(e => e.EmployeePaymentTemplateSuperannuationExpenseLine).HasForeignKey(e => e.PayrollCategoryId);
            // Here the navigation is TaxPayrollCategory, where the event tax line uses
            // PayrollCategory; both keep PayrollCategoryId as their key.
            modelBuilder.Entity<PEmployeePaymentTemplateTaxLine>().HasOne(e => e.TaxPayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePaymentTemplateTimeAllocation>().HasOne(e => e.ActivitySlip).WithMany(e => e.EmployeePaymentTemplateTimeAllocation).HasForeignKey(e => e.ActivitySlipId);
            modelBuilder.Entity<PEmployeePaymentTemplateTimeAllocation>().HasOne(e => e.EmployeePaymentTemplate).WithMany(e => e.EmployeePaymentTemplateTimeAllocation).HasForeignKey(e => e.EmployeePaymentTemplateId);
            modelBuilder.Entity<PEmployeePaymentTemplateTimeAllocation>().HasOne(e => e.TimesheetEntry).WithMany(e => e.EmployeePaymentTemplateTimeAllocation).HasForeignKey(e => e.TimeSheetId);
            // PEmployeePayrollCategoryRegister rows belong to a PEmployeePayrollCategoryRegisters
            // row, which in turn belongs to payroll details and a category.
            modelBuilder.Entity<PEmployeePayrollCategoryRegister>().HasOne(e => e.EmployeePayrollCategoryRegisters).WithMany(e => e.EmployeePayrollCategoryRegister).HasForeignKey(e => e.EmployeePayrollCategoryRegistersId);
            modelBuilder.Entity<PEmployeePayrollCategoryRegisters>().HasOne(e => e.EmployeePayrollDetails).WithMany(e => e.EmployeePayrollCategoryRegisters).HasForeignKey(e => e.EmployeePayrollDetailsId);
            modelBuilder.Entity<PEmployeePayrollCategoryRegisters>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            // Payroll details carry seven links: wages expense account, employee card, category,
            // termination details, employment classification, superannuation fund and tax table.
            modelBuilder.Entity<PEmployeePayrollDetails>().HasOne(e => e.Account).WithMany(e => e.EmployeePayrollDetails).HasForeignKey(e => e.WagesExpenseAccountId);
            modelBuilder.Entity<PEmployeePayrollDetails>().HasOne(e => e.Card).WithMany(e => e.EmployeePayrollDetails).HasForeignKey(e => e.EmployeeId);
            modelBuilder.Entity<PEmployeePayrollDetails>().HasOne(e => e.Category).WithMany(e => e.EmployeePayrollDetails).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PEmployeePayrollDetails>().HasOne(e => e.EmployeeTerminationDetails).WithMany(e => e.EmployeePayrollDetails).HasForeignKey(e => e.TerminationDetailsId);
            modelBuilder.Entity<PEmployeePayrollDetails>().HasOne(e => e.EmploymentClassification).WithMany(e => e.EmployeePayrollDetails).HasForeignKey(e => e.EmploymentClassificationId);
            modelBuilder.Entity<PEmployeePayrollDetails>().HasOne(e => e.SuperannuationFund).WithMany(e => e.EmployeePayrollDetails).HasForeignKey(e => e.SuperannuationFundId);
            modelBuilder.Entity<PEmployeePayrollDetails>().HasOne(e => e.TaxTable).WithMany(e => e.EmployeePayrollDetails).HasForeignKey(e => e.TaxTableId);
            // Each payroll details line class names its category through PayrollCategoryId, under
            // a navigation named for its kind, such as DeductionPayrollCategory or
            // EntitlementPayrollCategory.
            modelBuilder.Entity<PEmployeePayrollDetailsDeductionLine>().HasOne(e => e.DeductionPayrollCategory).WithMany(e => e.EmployeePayrollDetailsDeductionLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsEntitlementAccrual>().HasOne(e => e.EmployeePayrollDetails).WithMany(e => e.EmployeePayrollDetailsEntitlementAccrual).HasForeignKey(e => e.EmployeePayrollDetailsId);
            modelBuilder.Entity<PEmployeePayrollDetailsEntitlementAccrual>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.EntitlementPayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsEntitlementLine>().HasOne(e => e.EntitlementPayrollCategory).WithMany(e => e.EmployeePayrollDetailsEntitlementLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsExpensesLine>().HasOne(e => e.ExpensesPayrollCategory).WithMany(e => e.EmployeePayrollDetailsExpensesLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsFinancialLine>().HasOne(e => e.Job).WithMany(e => e.EmployeePayrollDetailsLine).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PEmployeePayrollDetailsHourlyWagesLine>().HasOne(e => e.WagesPayrollCategory).WithMany(e => e.EmployeePayrollDetailsHourlyWagesLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsLine>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            // Configured on the root, so all seventeen payroll details line classes reach their
            // details through EmployeePayrollDetailsId.
            modelBuilder.Entity<PEmployeePayrollDetailsLineBase>().HasOne(e => e.EmployeePayrollDetails).WithMany(e => e.EmployeePayrollDetailsLine).HasForeignKey(e => e.EmployeePayrollDetailsId);
            modelBuilder.Entity<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine>().HasOne(e => e.SuperannuationDeductionAfterTaxPayrollCategory).WithMany(e => e.EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine>().HasOne(e => e.SuperannuationDeductionBeforeTaxPayrollCategory).WithMany(e => e.EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsSuperannuationExpenseLine>().HasOne(e => e.SuperannuationExpensePayrollCategory).WithMany(e => e.EmployeePayrollDetailsSuperannuationExpenseLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsTaxLine>().HasOne(e => e.TaxPayrollCategory).WithMany(e => e.EmployeePayrollDetailsTaxLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsUserDefinedDeductionLine>().HasOne(e => e.DeductionPayrollCategory).WithMany(e => e.EmployeePayrollDetailsUserDefinedDeductionLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsUserDefinedEntitlementLine>().HasOne(e => e.EntitlementPayrollCategory).WithMany(e => e.EmployeePayrollDetailsUserDefinedEntitlementLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine>().HasOne(e => e.SuperannuationDeductionAfterTaxPayrollCategory).WithMany(e => e.EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine>().HasOne(e => e.SuperannuationDeductionBeforeTaxPayrollCategory).WithMany(e => e.EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine>().HasOne(e => e.SuperannuationExpensePayrollCategory).WithMany(e => e.EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine).HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEmployeePayrollHistoryPayrollCategory>().HasOne(e => e.EmployeePayrollHistory).WithMany(e => e.EmployeePayrollHistoryPayrollCategory).HasForeignKey(e => e.EmployeePayrollHistoryId);
            modelBuilder.Entity<PEmployeePayrollHistoryPayrollCategory>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PEntitlementPayrollCategory>().HasOne(e => e.CalculationBasisPayrollCategory).WithMany(e => e.EntitlementPayrollCategoryCalculation).HasForeignKey(e => e.CalculationBasisPayrollCategoryId);
            // Properties of an event, every typed class included, hang off the event by
            // BusinessEventId.
            modelBuilder.Entity<PEventProperty>().HasOne(e => e.BusinessEvent).WithMany(e => e.EventProperty).HasForeignKey(e => e.BusinessEventId);
            modelBuilder.Entity<PEventTemplateProperty>().HasOne(e => e.BusinessEventTemplate).WithMany(e => e.EventTemplateProperty).HasForeignKey(e => e.BusinessEventTemplateId);
            // The exempt category map has two category keys, ExemptPayrollCategoryId and
            // SourcePayrollCategoryId, kept apart by their inverses.
            modelBuilder.Entity<PExemptPayrollCategoryMap>().HasOne(e => e.ExemptPayrollCategory).WithMany(e => e.ExemptPayrollCategoryMap_ExemptPayrollCategoryId).HasForeignKey(e => e.ExemptPayrollCategoryId);
            modelBuilder.Entity<PExemptPayrollCategoryMap>().HasOne(e => e.PayrollCategoryBase).WithMany(e => e.ExemptPayrollCategoryMap).HasForeignKey(e => e.SourcePayrollCategoryId);
            modelBuilder.Entity<PExpensePayrollCategory>().HasOne(e => e.CalculationBasisPayrollCategory).WithMany(e => e.ExpensepayrollCategoryCalculationBasis).HasForeignKey(e => e.CalculationBasisPayrollCategoryId);
            modelBuilder.Entity<PExpensePayrollCategory>().HasOne(e => e.ExpenseAccount).WithMany(e => e.ExpensePayrollCategoryExpenseAccount).HasForeignKey(e => e.ExpenseAccountId);
            modelBuilder.Entity<PExpensePayrollCategory>().HasOne(e => e.LimitPayrollCategory).WithMany(e => e.ExpensepayrollCategoryLimit).HasForeignKey(e => e.LimitPayrollCategoryId);
            modelBuilder.Entity<PFormPaymentSettings>().HasOne(e => e.BankingDetails).WithMany(e => e.FormPaymentSettings).HasForeignKey(e => e.BankingDetailsId);
            modelBuilder.Entity<PGeneralAccountingEventLine>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PGeneralAccountingEventLineTemplate>().HasOne(e => e.BusinessEventTemplate).WithMany(e => e.BusinessEventLineTemplate).HasForeignKey(e => e.BusinessEventTemplateId);
            // In the group map, MemberPayrollCategoryId and ParentGroupPayrollCategoryId each
            // point at a category, each with its own inverse.
            modelBuilder.Entity<PGroupPayrollCategoryMap>().HasOne(e => e.MemberPayrollCategory).WithMany(e => e.GroupPayrollCategoryMap_PayrollCategory1).HasForeignKey(e => e.MemberPayrollCategoryId);
            modelBuilder.Entity<PGroupPayrollCategoryMap>().HasOne(e => e.PayrollCategory).WithMany(e => e.GroupPayrollCategoryMap).HasForeignKey(e => e.ParentGroupPayrollCategoryId);
            modelBuilder.Entity<PIdentifierSequence>().HasOne(e => e.SequenceNumber).WithMany(e => e.IdentifierSequence).HasForeignKey(e => e.SequenceNumberId);
            modelBuilder.Entity<PInventoriedItem>().HasOne(e => e.DefaultReceiveLocation).WithMany(e => e.DefaultSaleLocations).HasForeignKey(e => e.DefaultReceiveLocationId);
            modelBuilder.Entity<PInventoriedItem>().HasOne(e => e.Item).WithMany(e => e.InventoriedItem).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PInventoriedItem>().HasOne(e => e.Location).WithMany(e => e.DefaultReceiveLocations).HasForeignKey(e => e.DefaultSellLocationId);
            // Adjustment lines reach their event through ParentBusinessEventId, with the inverse
            // AdjustmentInventoryEventLine.
            modelBuilder.Entity<PInventoryAdjustmentEventLine>().HasOne(e => e.InventoryAdjustmentEvent).WithMany(e => e.AdjustmentInventoryEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PInventoryAdjustmentEventLine>().HasOne(e => e.Item).WithMany(e => e.InventoryAdjustmentEventLine).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PInventoryAdjustmentEventLine>().HasOne(e => e.Location).WithMany(e => e.InventoryAdjustmentEventLines).HasForeignKey(e => e.LocationId);
            modelBuilder.Entity<PInventoryAdjustmentEventLineTemplate>().HasOne(e => e.Item).WithMany(e => e.InventoryAdjustmentEventLineTemplate).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PInventoryAdjustmentEventLineTemplate>().HasOne(e => e.Location).WithMany(e => e.InventoryAdjustmentEventLineTemplate).HasForeignKey(e => e.LocationId);
            modelBuilder.Entity<PInventoryCustomListValue>().HasOne(e => e.CustomListValue).WithMany(e => e.InventoryCustomListValue).HasForeignKey(e => e.CustomListValueId);
            modelBuilder.Entity<PInventoryCustomListValue>().HasOne(e => e.Item).WithMany(e => e.InventoryCustomListValue).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PInventoryPool>().HasOne(e => e.Item).WithMany(e => e.InventoryPool).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PInventoryPool>().HasOne(e => e.Location).WithMany(e => e.InventoryPool).HasForeignKey(e => e.LocationId);
            // Inventory transactions carry seven links: asset account (AssetAccountId), business
            // event, cost of sales account, pool, item, non-financial event and reversed
            // transaction.
            modelBuilder.Entity<PInventoryTransaction>().HasOne(e => e.Account).WithMany(e => e.InventoryTransaction).HasForeignKey(e => e.AssetAccountId);
            modelBuilder.Entity<PInventoryTransaction>().HasOne(e => e.BusinessEvent).WithMany(e => e.InventoryTransaction).HasForeignKey(e => e.BusinessEventId);
            modelBuilder.Entity<PInventoryTransaction>().HasOne(e => e.CostOfSalesAccount).WithMany(e => e.InventoryTransaction_AccountCostOfSales).HasForeignKey(e => e.CostOfSalesAccountId);
            modelBuilder.Entity<PInventoryTransaction>().HasOne(e => e.InventoryPool).WithMany(e => e.InventoryTransaction).HasForeignKey(e => e.InventoryPoolId);
            modelBuilder.Entity<PInventoryTransaction>().HasOne(e => e.Item).WithMany(e => e.InventoryTransaction).HasForeignKey(e => e.ItemId);
            // Both BusinessEventId and NonFinancialInventoryEventId are configured as keys on the
            // same transaction.
            modelBuilder.Entity<PInventoryTransaction>().HasOne(e => e.NonFinancialInventoryEvent).WithMany(e => e.InventoryTransaction).HasForeignKey(e => e.NonFinancialInventoryEventId);
            modelBuilder.Entity<PInventoryTransaction>().HasOne(e => e.ReversedTransaction).WithMany(e => e.Record).HasForeignKey(e => e.ReversedTransactionId);
            // Payment schedule rows belong to a sale through BusinessEventId.
            modelBuilder.Entity<PInvoicePaymentSchedule>().HasOne(e => e.SaleEvent).WithMany(e => e.InvoicePaymentSchedule).HasForeignKey(e => e.BusinessEventId);
            // Four account links on an item (asset, cost of sales, expense and income), each with
            // its own inverse so that EF Core does not pair one with another.
            modelBuilder.Entity<PItem>().HasOne(e => e.Account).WithMany(e => e.Item).HasForeignKey(e => e.AssetAccountId);
            modelBuilder.Entity<PItem>().HasOne(e => e.CostOfSalesAccount).WithMany(e => e.Item_CostOfSalesAccount).HasForeignKey(e => e.CostOfSalesAccountId);
            modelBuilder.Entity<PItem>().HasOne(e => e.ExpenseAccount).WithMany(e => e.Item_ExpenseAccount).HasForeignKey(e => e.ExpenseAccountId);
            modelBuilder.Entity<PItem>().HasOne(e => e.IncomeAccount).WithMany(e => e.Item_IncomeAccount).HasForeignKey(e => e.IncomeAccountId);
            modelBuilder.Entity<PItemActivity>().HasOne(e => e.Item).WithMany(e => e.ItemActivity).HasForeignKey(e => e.ItemId);
            // The built inventoried item owns the auto-build, and each build line names a
            // component inventoried item and its build through BuiltItemId.
            modelBuilder.Entity<PItemAutoBuild>().HasOne(e => e.InventoriedItem).WithMany(e => e.ItemAutoBuild).HasForeignKey(e => e.BuiltInventoriedItemId);
            modelBuilder.Entity<PItemAutoBuildLine>().HasOne(e => e.InventoriedItem).WithMany(e => e.ItemAutoBuildLine).HasForeignKey(e => e.ComponentInventoriedItemId);
            modelBuilder.Entity<PItemAutoBuildLine>().HasOne(e => e.ItemAutoBuild).WithMany(e => e.ItemAutoBuildLine).HasForeignKey(e => e.BuiltItemId);
            modelBuilder.Entity<PItemCustomFieldValue>().HasOne(e => e.Item).WithMany(e => e.ItemCustomFieldValue).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PItemHistoryLine>().HasOne(e => e.Item).WithMany(e => e.ItemHistoryLine).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PItemImage>().HasOne(e => e.Item).WithMany(e => e.ItemImage).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PItemRegister>().HasOne(e => e.Item).WithMany(e => e.ItemRegister).HasForeignKey(e => e.ItemId);
            // A job's customer card, keyed by CustomerCardId.
            modelBuilder.Entity<PJob>().HasOne(e => e.Card).WithMany(e => e.Job).HasForeignKey(e => e.CustomerCardId);
            // ParentPtr keys ParentPtrJob, and the principal lists its dependents in Record, the
            // same shape as for accounts.
            modelBuilder.Entity<PJob>().HasOne(e => e.ParentPtrJob).WithMany(e => e.Record).HasForeignKey(e => e.ParentPtr);
            modelBuilder.Entity<PJobBalance>().HasOne(e => e.Account).WithMany(e => e.JobBalance).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PJobBalance>().HasOne(e => e.Job).WithMany(e => e.JobBalance).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PJobBudget>().HasOne(e => e.Account).WithMany(e => e.JobBudget).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PJobBudget>().HasOne(e => e.Job).WithMany(e => e.JobBudget).HasForeignKey(e => e.JobId);
            // One-to-one, so a job has at most one PJobCache.
            modelBuilder.Entity<PJobCache>().HasOne(e => e.Job).WithOne(e => e.JobCache).HasForeignKey<PJobCache>(e => e.JobId);
            modelBuilder.Entity<PJobRegister>().HasOne(e => e.Account).WithMany(e => e.JobRegister).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PJobRegister>().HasOne(e => e.Job).WithMany(e => e.JobRegister).HasForeignKey(e => e.JobId);
            // Journal lines post to an account by AccountRecordId, carry a job and belong to a
            // journal transaction.
            modelBuilder.Entity<PJournalLine>().HasOne(e => e.Account).WithMany(e => e.JournalLine).HasForeignKey(e => e.AccountRecordId);
            modelBuilder.Entity<PJournalLine>().HasOne(e => e.Job).WithMany(e => e.JournalLine).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PJournalLine>().HasOne(e => e.JournalTransaction).WithMany(e => e.JournalLine).HasForeignKey(e => e.JournalTransactionRecordId);
            // Journal transactions point at their business event, currency, group and user.
            modelBuilder.Entity<PJournalTransaction>().HasOne(e => e.BusinessEvent).WithMany(e => e.JournalTransaction).HasForeignKey(e => e.BusinessEventId);
            modelBuilder.Entity<PJournalTransaction>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PJournalTransaction>().HasOne(e => e.Group).WithMany(e => e.Record).HasForeignKey(e => e.GroupId);
            modelBuilder.Entity<PJournalTransaction>().HasOne(e => e.User).WithMany(e => e.JournalTransaction).HasForeignKey(e => e.UserId);
            // The linked map is keyed here by LinkedHourlyWagesPayrollCategoryId, and
            // PWagesPayrollCategory configures a collection on the same key at the end of the
            // list.
            modelBuilder.Entity<PLinkedPayrollCategoryMap>().HasOne(e => e.LinkedHourlyWagesPayrollCategory).WithMany().HasForeignKey(e => e.LinkedHourlyWagesPayrollCategoryId);
            modelBuilder.Entity<PLinkedPayrollCategoryMap>().HasOne(e => e.PayrollCategory).WithMany(e => e.LinkedPayrollCategoryMap).HasForeignKey(e => e.ParentPayrollCategoryId);
            modelBuilder.Entity<PLiveCardRegistration>().HasOne(e => e.Card).WithMany(e => e.LiveCardRegistration).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PLocation>().HasOne(e => e.Address).WithMany(e => e.Location).HasForeignKey(e => e.AddressRecordId);
            modelBuilder.Entity<PLoginSession>().HasOne(e => e.User).WithMany(e => e.LoginSession).HasForeignKey(e => e.UserId);
            // Two GST adjustment accounts, input and output, kept apart by their inverses.
            modelBuilder.Entity<PNZGSTReturnOptions>().HasOne(e => e.Account).WithMany(e => e.NZGSTReturnOptions).HasForeignKey(e => e.GSTInputTaxAdjustmentAccountId);
            modelBuilder.Entity<PNZGSTReturnOptions>().HasOne(e => e.GSTOutputTaxAdjustmentAccount).WithMany(e => e.NZGSTReturnOptions_OutputTaxAccount).HasForeignKey(e => e.GSTOutputTaxAdjustmentAccountId);
            modelBuilder.Entity<PNonFinancialInventoryEvent>().HasOne(e => e.Category).WithMany(e => e.NonFinancialInventoryEvent).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PNonFinancialInventoryEventLine>().HasOne(e => e.Item).WithMany(e => e.NonFinancialInventoryEventLine).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PNonFinancialInventoryEventLine>().HasOne(e => e.Job).WithMany(e => e.NonFinancialInventoryEventLine).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PNonFinancialInventoryEventLine>().HasOne(e => e.Location).WithMany(e => e.NonFinancialInventoryEventLine).HasForeignKey(e => e.LocationId);
            // Non-financial lines belong to their event through NonFinancialInventoryEventId.
            modelBuilder.Entity<PNonFinancialInventoryEventLine>().HasOne(e => e.NonFinancialInventoryEvent).WithMany(e => e.NonFinancialInventoryEventLine).HasForeignKey(e => e.NonFinancialInventoryEventId);
            modelBuilder.Entity<POscBankStatement>().HasOne(e => e.OscBankAccount).WithMany(e => e.OscBankStatement).HasForeignKey(e => e.OscBankAccountId);
            modelBuilder.Entity<POscBankStatementLine>().HasOne(e => e.OscBankStatement).WithMany(e => e.OscBankStatementLine).HasForeignKey(e => e.OscBankStatementId);
            // Pay bill lines reach their event on the line base. Their gain/loss account below
            // lists them in PayBillEventLine, while the other payment and return line bases use
            // WithMany() for that account.
            modelBuilder.Entity<PPayBillEventLineBase>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PPayBillEventLineBase>().HasOne(e => e.GainLossAccount).WithMany(e => e.PayBillEventLine).HasForeignKey(e => e.GainLossAccountId);
            // The purchase event that a Type 58 line points at, which lists these lines in
            // PayBillToPurchaseEventLine.
            modelBuilder.Entity<PPayBillToPurchaseEventLine>().HasOne(e => e.PurchaseEvent).WithMany(e => e.PayBillToPurchaseEventLine).HasForeignKey(e => e.PurchaseEventId);
            // Type 59 lines point at a purchase order instead.
            modelBuilder.Entity<PPayBillToPurchaseOrderLine>().HasOne(e => e.PurchaseOrder).WithMany(e => e.PayBillToPurchaseOrderLine).HasForeignKey(e => e.PurchaseOrderId);
            // Pay liability details point at the employee payment, the payment line and the parent
            // event line. The payment line classes list them through the HasMany calls at the end
            // of the list.
            modelBuilder.Entity<PPayLiabilityDetails>().HasOne(e => e.EmployeePaymentEvent).WithMany(e => e.PayLiabilityDetails).HasForeignKey(e => e.EmployeePaymentEventId);
            modelBuilder.Entity<PPayLiabilityDetails>().HasOne(e => e.EmployeePaymentEventLine).WithMany().HasForeignKey(e => e.EmployeePaymentEventLineId);
            modelBuilder.Entity<PPayLiabilityDetails>().HasOne(e => e.ParentBusinessEventLine).WithMany(e => e.Record).HasForeignKey(e => e.ParentBusinessEventLineId);
            // Configured on the pay liability line base, Type 80.
            modelBuilder.Entity<PPayLiabilityEventLineBase>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PPayLiabilityEventLineBase>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PPayRefundForSaleEventLine>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PPayRefundForSaleEventLine>().HasOne(e => e.GainLossAccount).WithMany().HasForeignKey(e => e.GainLossAccountId);
            modelBuilder.Entity<PPayRefundForSaleEventLine>().HasOne(e => e.SaleEvent).WithMany(e => e.PayRefundForSaleEventLine).HasForeignKey(e => e.SaleEventId);
            // A pay run points at an employee card and at an employee filter.
            modelBuilder.Entity<PPayRun>().HasOne(e => e.Card).WithMany(e => e.PayRun).HasForeignKey(e => e.EmployeeId);
            modelBuilder.Entity<PPayRun>().HasOne(e => e.ProcessPayrollEmployeeFilter).WithMany(e => e.PayRun).HasForeignKey(e => e.ProcessPayrollEmployeeFilterId);
            // The employee filter holds custom list values and employment classifications through
            // two join classes.
            modelBuilder.Entity<PPayRunCustomListValue>().HasOne(e => e.CustomListValue).WithMany(e => e.PayRunCustomListValue).HasForeignKey(e => e.CustomListValueId);
            modelBuilder.Entity<PPayRunCustomListValue>().HasOne(e => e.ProcessPayrollEmployeeFilter).WithMany(e => e.PayRunCustomListValue).HasForeignKey(e => e.ProcessPayrollEmployeeFilterId);
            modelBuilder.Entity<PPayRunEmployeeClassification>().HasOne(e => e.EmploymentClassification).WithMany(e => e.PayRunEmployeeClassification).HasForeignKey(e => e.EmploymentClassificationId);
            modelBuilder.Entity<PPayRunEmployeeClassification>().HasOne(e => e.ProcessPayrollEmployeeFilter).WithMany(e => e.PayRunEmployeeClassification).HasForeignKey(e => e.ProcessPayrollEmployeeFilterId);
            modelBuilder.Entity<PPayRunTimesheetSelection>().HasOne(e => e.Card).WithMany(e => e.PayRunTimesheetSelection).HasForeignKey(e => e.EmployeeId);
            modelBuilder.Entity<PPayRunTimesheetSelection>().HasOne(e => e.PayRun).WithMany(e => e.PayRunTimesheetSelection).HasForeignKey(e => e.PayRunId);
            // Superannuation payment lines link the employee payment and its line, the pay
            // superannuation event (by ParentBusinessEventId) and the fund.
            modelBuilder.Entity<PPaySuperannuationEventLine>().HasOne(e => e.EmployeePaymentEvent).WithMany(e => e.PaySuperannuationEventLine).HasForeignKey(e => e.EmployeePaymentEventId);
            modelBuilder.Entity<PPaySuperannuationEventLine>().HasOne(e => e.EmployeePaymentEventLine).WithMany(e => e.PaySuperannuationEventLine).HasForeignKey(e => e.EmployeePaymentEventLineId);
            modelBuilder.Entity<PPaySuperannuationEventLine>().HasOne(e => e.PaySuperannuationEvent).WithMany(e => e.PaySuperannuationEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PPaySuperannuationEventLine>().HasOne(e => e.SuperannuationFund).WithMany(e => e.PaySuperannuationEventLine).HasForeignKey(e => e.SuperannuationFundId);
            modelBuilder.Entity<PPaymentDetails>().HasOne(e => e.PaymentMethod).WithMany(e => e.PaymentDetails).HasForeignKey(e => e.PaymentMethodId);
            modelBuilder.Entity<PPaymentSummarySession>().HasOne(e => e.ElectronicReportingSpecification).WithMany(e => e.PaymentSummarySession).HasForeignKey(e => e.ElectronicReportingSpecificationId);
            modelBuilder.Entity<PPayrollCategory>().HasOne(e => e.Account).WithMany(e => e.PayrollCategory).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PPayrollHistory>().HasOne(e => e.Card).WithMany(e => e.PayrollHistory).HasForeignKey(e => e.EmpCardRecordId);
            // Payroll settings name the active pay run and the active state payroll tax row.
            modelBuilder.Entity<PPayrollSettings>().HasOne(e => e.PayRun).WithMany(e => e.PayrollSettings).HasForeignKey(e => e.ActivePayRunId);
            modelBuilder.Entity<PPayrollSettings>().HasOne(e => e.StatePayrollTax).WithMany(e => e.PayrollSettings).HasForeignKey(e => e.ActiveStatePayrollTaxRecordId);
            modelBuilder.Entity<PPeriodicActivityHistory>().HasOne(e => e.YearlyActivityHistory).WithMany(e => e.PeriodicActivityHistory).HasForeignKey(e => e.YearlyActivityHistoryId);
            modelBuilder.Entity<PPostEventComponent>().HasOne(e => e.Account).WithMany(e => e.PostEventTaxTransactionComponent).HasForeignKey(e => e.AccountId);
            // Profit split allocations name a current earnings account and a retained earnings
            // account, neither with an inverse.
            modelBuilder.Entity<PProfitSplitAllocation>().HasOne(e => e.CurrentEarningsAccount).WithMany().HasForeignKey(e => e.CurrentEarningsAccountRecordId);
            modelBuilder.Entity<PProfitSplitAllocation>().HasOne(e => e.ProfitSplit).WithMany(e => e.ProfitSplitAllocation).HasForeignKey(e => e.ProfitSplitRecordId);
            modelBuilder.Entity<PProfitSplitAllocation>().HasOne(e => e.RetainedEarningsAccount).WithMany().HasForeignKey(e => e.RetainedEarningsAccountRecordId);
            // A purchase event keeps separate keys for its source order and its source quote.
            modelBuilder.Entity<PPurchaseEvent>().HasOne(e => e.PurchaseOrder).WithMany(e => e.PurchaseEvent).HasForeignKey(e => e.SourcePurchaseOrderId);
            modelBuilder.Entity<PPurchaseEvent>().HasOne(e => e.PurchaseQuote).WithMany(e => e.PurchaseEvent).HasForeignKey(e => e.SourcePurchaseQuoteId);
            modelBuilder.Entity<PPurchaseEvent>().HasOne(e => e.ShippingMethod).WithMany(e => e.PurchaseEvent).HasForeignKey(e => e.ShippingMethodId);
            // The same shipping method and terms pair appears on purchase templates, orders,
            // quotes and their templates.
            modelBuilder.Entity<PPurchaseEvent>().HasOne(e => e.Term).WithMany(e => e.PurchaseEvent).HasForeignKey(e => e.TermsId);
            modelBuilder.Entity<PPurchaseEventItemLine>().HasOne(e => e.Item).WithMany(e => e.PurchaseEventItemLine).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PPurchaseEventItemLine>().HasOne(e => e.Location).WithMany(e => e.PurchaseEventItemLines).HasForeignKey(e => e.LocationId);
            modelBuilder.Entity<PPurchaseEventItemLineTemplate>().HasOne(e => e.Item).WithMany(e => e.PurchaseEventItemLineTemplate).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PPurchaseEventItemLineTemplate>().HasOne(e => e.Location).WithMany(e => e.PurchaseEventItemLineTemplate).HasForeignKey(e => e.LocationId);
            // Purchase event lines reach their event on the line base.
            modelBuilder.Entity<PPurchaseEventLineBase>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PPurchaseEventLineTemplateBase>().HasOne(e => e.BusinessEventTemplate).WithMany(e => e.BusinessEventLineTemplate).HasForeignKey(e => e.BusinessEventTemplateId);
            modelBuilder.Entity<PPurchaseEventTemplate>().HasOne(e => e.ShippingMethod).WithMany(e => e.PurchaseEventTemplate).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PPurchaseEventTemplate>().HasOne(e => e.Term).WithMany(e => e.PurchaseEventTemplate).HasForeignKey(e => e.TermsId);
            modelBuilder.Entity<PPurchaseOrder>().HasOne(e => e.BackOrderedPurchaseEvent).WithMany(e => e.PurchaseBackOrder_PurchaseEvent).HasForeignKey(e => e.BackOrderedPurchaseEventId);
            modelBuilder.Entity<PPurchaseOrder>().HasOne(e => e.Card).WithMany(e => e.PurchaseOrder).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PPurchaseOrder>().HasOne(e => e.Category).WithMany(e => e.PurchaseOrder).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PPurchaseOrder>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            // Orders point at their source template (SourceTemplateId) and their originating quote
            // (OriginatingQuoteId).
            modelBuilder.Entity<PPurchaseOrder>().HasOne(e => e.PurchaseOrderTemplate).WithMany(e => e.PurchaseOrder).HasForeignKey(e => e.SourceTemplateId);
            modelBuilder.Entity<PPurchaseOrder>().HasOne(e => e.PurchaseQuote).WithMany(e => e.PurchaseOrder).HasForeignKey(e => e.OriginatingQuoteId);
            modelBuilder.Entity<PPurchaseOrder>().HasOne(e => e.ShippingMethod).WithMany(e => e.PurchaseOrder).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PPurchaseOrder>().HasOne(e => e.Term).WithMany(e => e.PurchaseOrder).HasForeignKey(e => e.TermsId);
            // Financial order lines carry account, job and tax transaction links, as event lines
            // do.
            modelBuilder.Entity<PPurchaseOrderFinancialLine>().HasOne(e => e.Account).WithMany(e => e.PurchaseOrderLine).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PPurchaseOrderFinancialLine>().HasOne(e => e.Job).WithMany(e => e.PurchaseOrderLine).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PPurchaseOrderFinancialLine>().HasOne(e => e.TaxTransaction).WithMany(e => e.PurchaseOrderLine).HasForeignKey(e => e.TaxTransactionId);
            modelBuilder.Entity<PPurchaseOrderFinancialLineTemplate>().HasOne(e => e.Account).WithMany(e => e.PurchaseOrderLineTemplate).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PPurchaseOrderFinancialLineTemplate>().HasOne(e => e.Job).WithMany(e => e.PurchaseOrderLineTemplate).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PPurchaseOrderFinancialLineTemplate>().HasOne(e => e.TaxCode).WithMany(e => e.PurchaseOrderLineTemplate).HasForeignKey(e => e.TaxCodeId);
            modelBuilder.Entity<PPurchaseOrderItemLine>().HasOne(e => e.Item).WithMany(e => e.PurchaseOrderItemLine).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PPurchaseOrderItemLine>().HasOne(e => e.Location).WithMany(e => e.PurchaseOrderLine).HasForeignKey(e => e.LocationId);
            modelBuilder.Entity<PPurchaseOrderItemLineTemplate>().HasOne(e => e.Item).WithMany(e => e.PurchaseOrderItemLineTemplate).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PPurchaseOrderItemLineTemplate>().HasOne(e => e.Location).WithMany(e => e.PurchaseOrderItemLineTemplate).HasForeignKey(e => e.LocationId);
            // Plain order lines (Type 5) name an activity through ActivityId.
            modelBuilder.Entity<PPurchaseOrderLine>().HasOne(e => e.Activity).WithMany(e => e.PurchaseOrderLine).HasForeignKey(e => e.ActivityId);
            // Configured on the order line root, so all eleven line classes (Types 1 to 11) reach
            // their order through ParentPurchaseOrderId.
            modelBuilder.Entity<PPurchaseOrderLineBase>().HasOne(e => e.PurchaseOrder).WithMany(e => e.PurchaseOrderLine).HasForeignKey(e => e.ParentPurchaseOrderId);
            modelBuilder.Entity<PPurchaseOrderLineTemplate>().HasOne(e => e.Activity).WithMany(e => e.PurchaseOrderLineTemplate).HasForeignKey(e => e.ActivityId);
            // Configured on the template line root, so the nine template classes (Types 1 to 9)
            // reach their order template through ParentPurchaseOrderTemplateId.
            modelBuilder.Entity<PPurchaseOrderLineTemplateBase>().HasOne(e => e.PurchaseOrderTemplate).WithMany(e => e.PurchaseOrderLineTemplate).HasForeignKey(e => e.ParentPurchaseOrderTemplateId);
            // Order properties, every typed class included, hang off the order by PurchaseOrderId.
            modelBuilder.Entity<PPurchaseOrderProperty>().HasOne(e => e.PurchaseOrder).WithMany(e => e.PurchaseOrderProperty).HasForeignKey(e => e.PurchaseOrderId);
            modelBuilder.Entity<PPurchaseOrderTemplate>().HasOne(e => e.Card).WithMany(e => e.PurchaseOrderTemplate).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PPurchaseOrderTemplate>().HasOne(e => e.Category).WithMany(e => e.PurchaseOrderTemplate).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PPurchaseOrderTemplate>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PPurchaseOrderTemplate>().HasOne(e => e.ShippingMethod).WithMany(e => e.PurchaseOrderTemplate).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PPurchaseOrderTemplate>().HasOne(e => e.Term).WithMany(e => e.PurchaseOrderTemplate).HasForeignKey(e => e.TermsId);
            modelBuilder.Entity<PPurchaseQuote>().HasOne(e => e.Card).WithMany(e => e.PurchaseQuote).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PPurchaseQuote>().HasOne(e => e.Category).WithMany(e => e.PurchaseQuote).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PPurchaseQuote>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PPurchaseQuote>().HasOne(e => e.PurchaseQuoteTemplate).WithMany(e => e.PurchaseQuote).HasForeignKey(e => e.SourceTemplateId);
            modelBuilder.Entity<PPurchaseQuote>().HasOne(e => e.ShippingMethod).WithMany(e => e.PurchaseQuote).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PPurchaseQuote>().HasOne(e => e.Term).WithMany(e => e.PurchaseQuote).HasForeignKey(e => e.TermsId);
            modelBuilder.Entity<PPurchaseQuoteFinancialLine>().HasOne(e => e.Account).WithMany(e => e.PurchaseQuoteLine).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PPurchaseQuoteFinancialLine>().HasOne(e => e.Job).WithMany(e => e.PurchaseQuoteLine).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PPurchaseQuoteFinancialLine>().HasOne(e => e.TaxTransaction).WithMany(e => e.PurchaseQuoteLine).HasForeignKey(e => e.TaxTransactionId);
            modelBuilder.Entity<PPurchaseQuoteFinancialLineTemplate>().HasOne(e => e.Account).WithMany(e => e.PurchaseQuoteLineTemplate).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PPurchaseQuoteFinancialLineTemplate>().HasOne(e => e.Job).WithMany(e => e.PurchaseQuoteLineTemplate).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PPurchaseQuoteFinancialLineTemplate>().HasOne(e => e.TaxCode).WithMany(e => e.PurchaseQuoteLineTemplate).HasForeignKey(e => e.TaxCodeId);
            modelBuilder.Entity<PPurchaseQuoteItemLine>().HasOne(e => e.Item).WithMany(e => e.PurchaseQuoteItemLine).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PPurchaseQuoteItemLineTemplate>().HasOne(e => e.Item).WithMany(e => e.PurchaseQuoteItemLineTemplate).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PPurchaseQuoteLine>().HasOne(e => e.Activity).WithMany(e => e.PurchaseQuoteLine).HasForeignKey(e => e.ActivityId);
            // Configured on the quote line root, so the eleven quote line classes reach their
            // quote through ParentPurchaseQuoteId.
            modelBuilder.Entity<PPurchaseQuoteLineBase>().HasOne(e => e.PurchaseQuote).WithMany(e => e.PurchaseQuoteLine).HasForeignKey(e => e.ParentPurchaseQuoteId);
            modelBuilder.Entity<PPurchaseQuoteLineTemplate>().HasOne(e => e.Activity).WithMany(e => e.PurchaseQuoteLineTemplate).HasForeignKey(e => e.ActivityId);
            modelBuilder.Entity<PPurchaseQuoteLineTemplateBase>().HasOne(e => e.PurchaseQuoteTemplate).WithMany(e => e.PurchaseQuoteLineTemplate).HasForeignKey(e => e.ParentPurchaseQuoteTemplateId);
            modelBuilder.Entity<PPurchaseQuoteProperty>().HasOne(e => e.PurchaseQuote).WithMany(e => e.PurchaseQuoteProperty).HasForeignKey(e => e.PurchaseQuoteId);
            modelBuilder.Entity<PPurchaseQuoteTemplate>().HasOne(e => e.Card).WithMany(e => e.PurchaseQuoteTemplate).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PPurchaseQuoteTemplate>().HasOne(e => e.Category).WithMany(e => e.PurchaseQuoteTemplate).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PPurchaseQuoteTemplate>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PPurchaseQuoteTemplate>().HasOne(e => e.ShippingMethod).WithMany(e => e.PurchaseQuoteTemplate).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PPurchaseQuoteTemplate>().HasOne(e => e.Term).WithMany(e => e.PurchaseQuoteTemplate).HasForeignKey(e => e.TermsId);
            // Purchased item details link the supplier card (SupplierId), the item and the buy tax
            // code.
            modelBuilder.Entity<PPurchasedItem>().HasOne(e => e.Card).WithMany(e => e.PurchasedItem).HasForeignKey(e => e.SupplierId);
            modelBuilder.Entity<PPurchasedItem>().HasOne(e => e.Item).WithMany(e => e.PurchasedItem).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PPurchasedItem>().HasOne(e => e.TaxCode).WithMany(e => e.PurchasedItem).HasForeignKey(e => e.BuyTaxCodeId);
            // Receive item events point at an order through SourcePurchaseOrderId.
            modelBuilder.Entity<PReceiveItemEvent>().HasOne(e => e.PurchaseOrder).WithMany(e => e.ReceiveItemEvent).HasForeignKey(e => e.SourcePurchaseOrderId);
            modelBuilder.Entity<PReceiveItemEventLine>().HasOne(e => e.Item).WithMany(e => e.ReceiveItemEventLine).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PReceiveItemEventLine>().HasOne(e => e.Location).WithMany(e => e.ReceiveItemEventLines).HasForeignKey(e => e.LocationId);
            // A received item line points at a purchase order item line through
            // PurchaseOrderItemLineId.
            modelBuilder.Entity<PReceiveItemEventLine>().HasOne(e => e.PurchaseOrderItemLine).WithMany(e => e.ReceiveItemEventLine).HasForeignKey(e => e.PurchaseOrderItemLineId);
            // Receive lines reach their event through ParentBusinessEventId, with the inverse
            // ReceiveItemEventLine.
            modelBuilder.Entity<PReceiveItemEventLine>().HasOne(e => e.ReceiveItemEvent).WithMany(e => e.ReceiveItemEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PReceiveItemEventLineTemplate>().HasOne(e => e.Item).WithMany(e => e.ReceiveItemEventLineTemplate).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PReceiveItemEventLineTemplate>().HasOne(e => e.Location).WithMany(e => e.ReceiveItemEventLineTemplates).HasForeignKey(e => e.LocationId);
            modelBuilder.Entity<PReceivePaymentEvent>().HasOne(e => e.PaymentDetails).WithMany(e => e.ReceivePaymentEvent).HasForeignKey(e => e.PaymentDetailsId);
            modelBuilder.Entity<PReceivePaymentEventLineBase>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PReceivePaymentEventLineBase>().HasOne(e => e.GainLossAccount).WithMany().HasForeignKey(e => e.GainLossAccountId);
            // Type 43 lines point at a sale and Type 44 lines at a sale order.
            modelBuilder.Entity<PReceivePaymentToSaleEventLine>().HasOne(e => e.SaleEvent).WithMany(e => e.ReceivePaymentToSaleEventLine).HasForeignKey(e => e.SaleEventId);
            modelBuilder.Entity<PReceivePaymentToSaleOrderLine>().HasOne(e => e.SaleOrder).WithMany(e => e.ReceivePaymentToSaleOrderLine).HasForeignKey(e => e.SaleOrderId);
            modelBuilder.Entity<PReceiveRefundEvent>().HasOne(e => e.PaymentDetails).WithMany(e => e.ReceiveRefundEvent).HasForeignKey(e => e.PaymentDetailsId);
            modelBuilder.Entity<PReceiveRefundForPurchaseEventLine>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PReceiveRefundForPurchaseEventLine>().HasOne(e => e.GainLossAccount).WithMany().HasForeignKey(e => e.GainLossAccountId);
            // Refund lines for purchases (Type 60) point at a purchase event.
            modelBuilder.Entity<PReceiveRefundForPurchaseEventLine>().HasOne(e => e.PurchaseEvent).WithMany(e => e.ReceiveRefundForPurchaseEventLine).HasForeignKey(e => e.PurchaseEventId);
            modelBuilder.Entity<PReportBatchLine>().HasOne(e => e.ReportBatch).WithMany(e => e.ReportBatchLine).HasForeignKey(e => e.BatchId);
            // Employee summary fields belong to an employee summary and name their company field.
            // The field side keeps its typed collections through the HasMany calls at the end of
            // the list.
            modelBuilder.Entity<PReportableEmployeePaymentSummaryField>().HasOne(e => e.EmployeePaymentSummary).WithMany(e => e.ReportableEmployeePaymentSummaryField).HasForeignKey(e => e.EmployeePaymentSummaryId);
            modelBuilder.Entity<PReportableEmployeePaymentSummaryField>().HasOne(e => e.ReportablePaymentSummaryField).WithMany().HasForeignKey(e => e.ReportablePaymentSummaryFieldId);
            modelBuilder.Entity<PReportablePaymentSummaryField>().HasOne(e => e.ElectronicReportingSpecificationDataTemplate).WithMany(e => e.ReportablePaymentSummaryField).HasForeignKey(e => e.ElectronicReportingSpecificationDataTemplateId);
            modelBuilder.Entity<PReportablePaymentSummaryFieldPayrollCategoryMap>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PReportablePaymentSummaryFieldPayrollCategoryMap>().HasOne(e => e.ReportablePaymentSummaryField).WithMany(e => e.ReportablePaymentSummaryFieldPayrollCategoryMap).HasForeignKey(e => e.ReportablePaymentSummaryFieldId);
            // Role entitlements belong to a role.
            modelBuilder.Entity<PRoleEntitlement>().HasOne(e => e.Role).WithMany(e => e.RoleEntitlement).HasForeignKey(e => e.RoleId);
            // A sale carries eight links: activity slip transaction, activity transaction,
            // referral source, source order, source quote, salesperson, shipping method and terms.
            modelBuilder.Entity<PSaleEvent>().HasOne(e => e.ActivitySlipTransaction).WithMany(e => e.SaleEvent).HasForeignKey(e => e.ActivitySlipTransactionId);
            modelBuilder.Entity<PSaleEvent>().HasOne(e => e.ActivityTransaction).WithMany(e => e.SaleEvent).HasForeignKey(e => e.ActivityTransactionId);
            modelBuilder.Entity<PSaleEvent>().HasOne(e => e.ReferralSource).WithMany(e => e.BusinessEvent).HasForeignKey(e => e.ReferralSourceId);
            modelBuilder.Entity<PSaleEvent>().HasOne(e => e.SaleOrder).WithMany(e => e.SaleEvent).HasForeignKey(e => e.SourceSaleOrderId);
            modelBuilder.Entity<PSaleEvent>().HasOne(e => e.SaleQuote).WithMany(e => e.SaleEvent).HasForeignKey(e => e.SourceSaleQuoteId);
            // The salesperson's inverse, BusinessEventSalesperson_Card, keeps this card link apart
            // from the card's other collections.
            modelBuilder.Entity<PSaleEvent>().HasOne(e => e.SalesPerson).WithMany(e => e.BusinessEventSalesperson_Card).HasForeignKey(e => e.SalesPersonId);
            modelBuilder.Entity<PSaleEvent>().HasOne(e => e.ShippingMethod).WithMany(e => e.SaleEvent).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PSaleEvent>().HasOne(e => e.Term).WithMany(e => e.SaleEvent).HasForeignKey(e => e.TermsId);
            modelBuilder.Entity<PSaleEventItemLine>().HasOne(e => e.Item).WithMany(e => e.SaleEventItemLine).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PSaleEventItemLine>().HasOne(e => e.Location).WithMany(e => e.SaleEventItemLines).HasForeignKey(e => e.LocationId);
            modelBuilder.Entity<PSaleEventItemLineTemplate>().HasOne(e => e.Item).WithMany(e => e.SaleEventItemLineTemplate).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PSaleEventItemLineTemplate>().HasOne(e => e.Location).WithMany(e => e.SaleEventItemLineTemplate).HasForeignKey(e => e.LocationId);
            // Sale event lines reach their event on the line base.
            modelBuilder.Entity<PSaleEventLineBase>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PSaleEventLineTemplateBase>().HasOne(e => e.BusinessEventTemplate).WithMany(e => e.BusinessEventLineTemplate).HasForeignKey(e => e.BusinessEventTemplateId);
            modelBuilder.Entity<PSaleEventTemplate>().HasOne(e => e.ReferralSource).WithMany(e => e.SaleEventTemplate).HasForeignKey(e => e.ReferralSourceId);
            modelBuilder.Entity<PSaleEventTemplate>().HasOne(e => e.SalesPerson).WithMany(e => e.BusinessEventTemplateSalesperson_Card).HasForeignKey(e => e.SalesPersonId);
            modelBuilder.Entity<PSaleEventTemplate>().HasOne(e => e.ShippingMethod).WithMany(e => e.SaleEventTemplate).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PSaleEventTemplate>().HasOne(e => e.Term).WithMany(e => e.SaleEventTemplate).HasForeignKey(e => e.TermsId);
            // Time billing lines name their activity, and the activity lists them in
            // BusinessEventLine.
            modelBuilder.Entity<PSaleEventTimeBillingLine>().HasOne(e => e.Activity).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ActivityId);
            modelBuilder.Entity<PSaleEventTimeBillingLineTemplate>().HasOne(e => e.Activity).WithMany(e => e.BusinessEventLineTemplate).HasForeignKey(e => e.ActivityId);
            // Sale orders carry eleven links, including the back-ordered sale
            // (BackOrderedSaleEventId), the source template and the originating quote.
            modelBuilder.Entity<PSaleOrder>().HasOne(e => e.ActivitySlipTransaction).WithMany(e => e.SaleOrder).HasForeignKey(e => e.ActivitySlipTransactionId);
            modelBuilder.Entity<PSaleOrder>().HasOne(e => e.BackOrderedSaleEvent).WithMany(e => e.SaleBackOrder_SaleEvent).HasForeignKey(e => e.BackOrderedSaleEventId);
            modelBuilder.Entity<PSaleOrder>().HasOne(e => e.Card).WithMany(e => e.SaleOrder).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PSaleOrder>().HasOne(e => e.Category).WithMany(e => e.SaleOrder).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PSaleOrder>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PSaleOrder>().HasOne(e => e.ReferralSource).WithMany(e => e.SaleOrder).HasForeignKey(e => e.ReferralSourceId);
            modelBuilder.Entity<PSaleOrder>().HasOne(e => e.SaleOrderTemplate).WithMany(e => e.SaleOrder).HasForeignKey(e => e.SourceTemplateId);
            modelBuilder.Entity<PSaleOrder>().HasOne(e => e.SaleQuote).WithMany(e => e.SaleOrder).HasForeignKey(e => e.OriginatingQuoteId);
            modelBuilder.Entity<PSaleOrder>().HasOne(e => e.SalesPerson).WithMany(e => e.SaleOrder_Card1).HasForeignKey(e => e.SalesPersonId);
            modelBuilder.Entity<PSaleOrder>().HasOne(e => e.ShippingMethod).WithMany(e => e.SaleOrder).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PSaleOrder>().HasOne(e => e.Term).WithMany(e => e.SaleOrder).HasForeignKey(e => e.TermsId);
            modelBuilder.Entity<PSaleOrderFinancialLine>().HasOne(e => e.Account).WithMany(e => e.SaleOrderLine).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PSaleOrderFinancialLine>().HasOne(e => e.Job).WithMany(e => e.SaleOrderLine).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PSaleOrderFinancialLine>().HasOne(e => e.TaxTransaction).WithMany(e => e.SaleOrderLine).HasForeignKey(e => e.TaxTransactionId);
            modelBuilder.Entity<PSaleOrderFinancialLineTemplate>().HasOne(e => e.Account).WithMany(e => e.SaleOrderLineTemplate).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PSaleOrderFinancialLineTemplate>().HasOne(e => e.Job).WithMany(e => e.SaleOrderLineTemplate).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PSaleOrderFinancialLineTemplate>().HasOne(e => e.TaxCode).WithMany(e => e.SaleOrderLineTemplate).HasForeignKey(e => e.TaxCodeId);
            modelBuilder.Entity<PSaleOrderItemLine>().HasOne(e => e.Item).WithMany(e => e.SaleOrderItemLine).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PSaleOrderItemLine>().HasOne(e => e.Location).WithMany(e => e.SaleOrderLine).HasForeignKey(e => e.LocationId);
            modelBuilder.Entity<PSaleOrderItemLineTemplate>().HasOne(e => e.Item).WithMany(e => e.SaleOrderItemLineTemplate).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PSaleOrderItemLineTemplate>().HasOne(e => e.Location).WithMany(e => e.SaleOrderLineTemplate).HasForeignKey(e => e.LocationId);
            // Configured on the root, so all twelve sale order line classes (Types 1 to 12) reach
            // their order through ParentSaleOrderId.
            modelBuilder.Entity<PSaleOrderLineBase>().HasOne(e => e.SaleOrder).WithMany(e => e.SaleOrderLine).HasForeignKey(e => e.ParentSaleOrderId);
            modelBuilder.Entity<PSaleOrderLineTemplateBase>().HasOne(e => e.SaleOrderTemplate).WithMany(e => e.SaleOrderLineTemplate).HasForeignKey(e => e.ParentSaleOrderTemplateId);
            modelBuilder.Entity<PSaleOrderProperty>().HasOne(e => e.SaleOrder).WithMany(e => e.SaleOrderProperty).HasForeignKey(e => e.SaleOrderId);
            modelBuilder.Entity<PSaleOrderTemplate>().HasOne(e => e.Card).WithMany(e => e.SaleOrderTemplate).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PSaleOrderTemplate>().HasOne(e => e.Category).WithMany(e => e.SaleOrderTemplate).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PSaleOrderTemplate>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PSaleOrderTemplate>().HasOne(e => e.ReferralSource).WithMany(e => e.SaleOrderTemplate).HasForeignKey(e => e.ReferralSourceId);
            modelBuilder.Entity<PSaleOrderTemplate>().HasOne(e => e.SalesPerson).WithMany(e => e.SaleOrderTemplate_SalesPerson).HasForeignKey(e => e.SalesPersonId);
            modelBuilder.Entity<PSaleOrderTemplate>().HasOne(e => e.ShippingMethod).WithMany(e => e.SaleOrderTemplate).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PSaleOrderTemplate>().HasOne(e => e.Term).WithMany(e => e.SaleOrderTemplate).HasForeignKey(e => e.TermsId);
            // Time billing order lines (Type 7) name their activity.
            modelBuilder.Entity<PSaleOrderTimeBillingLine>().HasOne(e => e.Activity).WithMany(e => e.SaleOrderLine).HasForeignKey(e => e.ActivityId);
            modelBuilder.Entity<PSaleOrderTimeBillingLineTemplate>().HasOne(e => e.Activity).WithMany(e => e.SaleOrderLineTemplate).HasForeignKey(e => e.ActivityId);
            modelBuilder.Entity<PSaleQuote>().HasOne(e => e.ActivitySlipTransaction).WithMany(e => e.SaleQuote).HasForeignKey(e => e.ActivitySlipTransactionId);
            modelBuilder.Entity<PSaleQuote>().HasOne(e => e.Card).WithMany(e => e.SaleQuote).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PSaleQuote>().HasOne(e => e.Category).WithMany(e => e.SaleQuote).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PSaleQuote>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PSaleQuote>().HasOne(e => e.ReferralSource).WithMany(e => e.SaleQuote).HasForeignKey(e => e.ReferralSourceId);
            modelBuilder.Entity<PSaleQuote>().HasOne(e => e.SaleQuoteTemplate).WithMany(e => e.SaleQuote).HasForeignKey(e => e.SourceTemplateId);
            modelBuilder.Entity<PSaleQuote>().HasOne(e => e.SalesPerson).WithMany(e => e.SaleQuote_Card1).HasForeignKey(e => e.SalesPersonId);
            modelBuilder.Entity<PSaleQuote>().HasOne(e => e.ShippingMethod).WithMany(e => e.SaleQuote).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PSaleQuote>().HasOne(e => e.Term).WithMany(e => e.SaleQuote).HasForeignKey(e => e.TermsId);
            modelBuilder.Entity<PSaleQuoteFinancialLine>().HasOne(e => e.Account).WithMany(e => e.SaleQuoteLine).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PSaleQuoteFinancialLine>().HasOne(e => e.Job).WithMany(e => e.SaleQuoteLine).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PSaleQuoteFinancialLine>().HasOne(e => e.TaxTransaction).WithMany(e => e.SaleQuoteLine).HasForeignKey(e => e.TaxTransactionId);
            modelBuilder.Entity<PSaleQuoteFinancialLineTemplate>().HasOne(e => e.Account).WithMany(e => e.SaleQuoteLineTemplate).HasForeignKey(e => e.AccountId);
            modelBuilder.Entity<PSaleQuoteFinancialLineTemplate>().HasOne(e => e.Job).WithMany(e => e.SaleQuoteLineTemplate).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PSaleQuoteFinancialLineTemplate>().HasOne(e => e.TaxCode).WithMany(e => e.SaleQuoteLineTemplate).HasForeignKey(e => e.TaxCodeId);
            modelBuilder.Entity<PSaleQuoteItemLine>().HasOne(e => e.Item).WithMany(e => e.SaleQuoteItemLine).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PSaleQuoteItemLineTemplate>().HasOne(e => e.Item).WithMany(e => e.SaleQuoteItemLineTemplate).HasForeignKey(e => e.ItemId);
            // Configured on the root, so all twelve sale quote line classes reach their quote
            // through ParentSaleQuoteId.
            modelBuilder.Entity<PSaleQuoteLineBase>().HasOne(e => e.SaleQuote).WithMany(e => e.SaleQuoteLine).HasForeignKey(e => e.ParentSaleQuoteId);
            modelBuilder.Entity<PSaleQuoteLineTemplateBase>().HasOne(e => e.SaleQuoteTemplate).WithMany(e => e.SaleQuoteLineTemplate).HasForeignKey(e => e.ParentSaleQuoteTemplateId);
            modelBuilder.Entity<PSaleQuoteProperty>().HasOne(e => e.SaleQuote).WithMany(e => e.SaleQuoteProperty).HasForeignKey(e => e.SaleQuoteId);
            modelBuilder.Entity<PSaleQuoteTemplate>().HasOne(e => e.Card).WithMany(e => e.SaleQuoteTemplate).HasForeignKey(e => e.CardId);
            modelBuilder.Entity<PSaleQuoteTemplate>().HasOne(e => e.Category).WithMany(e => e.SaleQuoteTemplate).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<PSaleQuoteTemplate>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PSaleQuoteTemplate>().HasOne(e => e.ReferralSource).WithMany(e => e.SaleQuoteTemplate).HasForeignKey(e => e.ReferralSourceId);
            modelBuilder.Entity<PSaleQuoteTemplate>().HasOne(e => e.SalesPerson).WithMany(e => e.SaleQuoteTemplate_SalesPerson).HasForeignKey(e => e.SalesPersonId);
            modelBuilder.Entity<PSaleQuoteTemplate>().HasOne(e => e.ShippingMethod).WithMany(e => e.SaleQuoteTemplate).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PSaleQuoteTemplate>().HasOne(e => e.Term).WithMany(e => e.SaleQuoteTemplate).HasForeignKey(e => e.TermsId);
            modelBuilder.Entity<PSaleQuoteTimeBillingLine>().HasOne(e => e.Activity).WithMany(e => e.SaleQuoteLine).HasForeignKey(e => e.ActivityId);
            modelBuilder.Entity<PSaleQuoteTimeBillingLineTemplate>().HasOne(e => e.Activity).WithMany(e => e.SaleQuoteLineTemplate).HasForeignKey(e => e.ActivityId);
            // PScheduleAction joins the two hierarchy roots, so a row can pair any schedule class
            // with any action class.
            modelBuilder.Entity<PScheduleAction>().HasOne(e => e.Action).WithMany(e => e.ScheduleAction).HasForeignKey(e => e.ActionId);
            modelBuilder.Entity<PScheduleAction>().HasOne(e => e.Schedule).WithMany(e => e.ScheduleAction).HasForeignKey(e => e.ScheduleId);
            // A purchase return settlement names a purchase event by PurchaseEventId.
            modelBuilder.Entity<PSettlePurchaseReturnEvent>().HasOne(e => e.PurchaseEvent).WithMany(e => e.BusinessEvent_PurchaseEvent).HasForeignKey(e => e.PurchaseEventId);
            modelBuilder.Entity<PSettlePurchaseReturnEventLineBase>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PSettlePurchaseReturnEventLineBase>().HasOne(e => e.GainLossAccount).WithMany().HasForeignKey(e => e.GainLossAccountId);
            modelBuilder.Entity<PSettlePurchaseReturnToPurchaseEventLine>().HasOne(e => e.PurchaseEvent).WithMany(e => e.SettlePurchaseReturnToPurchaseEventLine).HasForeignKey(e => e.PurchaseEventId);
            modelBuilder.Entity<PSettlePurchaseReturnToPurchaseOrderLine>().HasOne(e => e.PurchaseOrder).WithMany(e => e.SettlePurchaseReturnToPurchaseOrderLine).HasForeignKey(e => e.PurchaseOrderId);
            // A sale return settlement names a sale by SaleEventId, with the inverse
            // SaleEvent_SaleEventId.
            modelBuilder.Entity<PSettleSaleReturnEvent>().HasOne(e => e.SaleEvent).WithMany(e => e.SaleEvent_SaleEventId).HasForeignKey(e => e.SaleEventId);
            modelBuilder.Entity<PSettleSaleReturnEventLineBase>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PSettleSaleReturnEventLineBase>().HasOne(e => e.GainLossAccount).WithMany().HasForeignKey(e => e.GainLossAccountId);
            modelBuilder.Entity<PSettleSaleReturnToSaleEventLine>().HasOne(e => e.SaleEvent).WithMany(e => e.SettleSaleReturnToSaleEventLine).HasForeignKey(e => e.SaleEventId);
            modelBuilder.Entity<PSettleSaleReturnToSaleOrderLine>().HasOne(e => e.SaleOrder).WithMany(e => e.SettleSaleReturnToSaleOrderLine).HasForeignKey(e => e.SaleOrderId);
            // Sold item details link the item, a price level (TaxBasisRelatedPriceLevelId) and the
            // sell tax code; price matrix lines belong to a sold item and a price level.
            modelBuilder.Entity<PSoldItem>().HasOne(e => e.Item).WithMany(e => e.SoldItem).HasForeignKey(e => e.ItemId);
            modelBuilder.Entity<PSoldItem>().HasOne(e => e.PriceLevel).WithMany(e => e.SoldItem).HasForeignKey(e => e.TaxBasisRelatedPriceLevelId);
            modelBuilder.Entity<PSoldItem>().HasOne(e => e.TaxCode).WithMany(e => e.SoldItem).HasForeignKey(e => e.SellTaxCodeId);
            modelBuilder.Entity<PSoldItemPriceMatrixLine>().HasOne(e => e.PriceLevel).WithMany(e => e.SoldItemPriceMatrixLine).HasForeignKey(e => e.PriceLevelId);
            modelBuilder.Entity<PSoldItemPriceMatrixLine>().HasOne(e => e.SoldItem).WithMany(e => e.SoldItemPriceMatrixLine).HasForeignKey(e => e.SoldItemId);
            modelBuilder.Entity<PStatePayrollTaxPayrollCategory>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PStatePayrollTaxPayrollCategory>().HasOne(e => e.StatePayrollTax).WithMany(e => e.StatePayrollTaxPayrollCategory).HasForeignKey(e => e.StatePayrollTaxId);
            // Super portal info belongs to a business event, and its lines belong to that info and
            // to a business event line.
            modelBuilder.Entity<PSuperPortalEventInfo>().HasOne(e => e.BusinessEvent).WithMany(e => e.SuperPortalEventInfo).HasForeignKey(e => e.BusinessEventId);
            modelBuilder.Entity<PSuperPortalEventLineInfo>().HasOne(e => e.BusinessEventLine).WithMany(e => e.SuperPortalEventLineInfo).HasForeignKey(e => e.BusinessEventLineId);
            modelBuilder.Entity<PSuperPortalEventLineInfo>().HasOne(e => e.SuperPortalEventInfo).WithMany(e => e.SuperPortalEventLineInfo).HasForeignKey(e => e.SuperPortalEventInfoId);
            modelBuilder.Entity<PSuperannuationExpensePayrollCategory>().HasOne(e => e.ExpenseAccount).WithMany().HasForeignKey(e => e.ExpenseAccountId);
            modelBuilder.Entity<PSuperannuationFund>().HasOne(e => e.IBoxSuperannuationFund).WithMany(e => e.SuperannuationFund).HasForeignKey(e => e.IBoxSuperannuationFundId);
            // Superannuation categories name a calculation basis and a limit, neither with an
            // inverse.
            modelBuilder.Entity<PSuperannuationPayrollCategory>().HasOne(e => e.CalculationBasisPayrollCategory).WithMany().HasForeignKey(e => e.CalculationBasisPayrollCategoryId);
            modelBuilder.Entity<PSuperannuationPayrollCategory>().HasOne(e => e.LimitPayrollCategory).WithMany().HasForeignKey(e => e.LimitPayrollCategoryId);
            // Supplier buying details link an expense account, the supplier, a comment, a freight
            // tax code, a shipping method, a tax code and terms.
            modelBuilder.Entity<PSupplierBuyingDetails>().HasOne(e => e.Account).WithMany(e => e.SupplierBuyingDetails).HasForeignKey(e => e.ExpenseAccountId);
            modelBuilder.Entity<PSupplierBuyingDetails>().HasOne(e => e.Card).WithMany(e => e.SupplierBuyingDetails).HasForeignKey(e => e.SupplierId);
            modelBuilder.Entity<PSupplierBuyingDetails>().HasOne(e => e.Comment).WithMany(e => e.SupplierBuyingDetails).HasForeignKey(e => e.CommentId);
            modelBuilder.Entity<PSupplierBuyingDetails>().HasOne(e => e.FreightTaxCode).WithMany(e => e.SupplierBuyingDetails_TaxCode1).HasForeignKey(e => e.FreightTaxCodeId);
            modelBuilder.Entity<PSupplierBuyingDetails>().HasOne(e => e.ShippingMethod).WithMany(e => e.SupplierBuyingDetails).HasForeignKey(e => e.ShippingMethodId);
            modelBuilder.Entity<PSupplierBuyingDetails>().HasOne(e => e.TaxCode).WithMany(e => e.SupplierBuyingDetails).HasForeignKey(e => e.TaxCodeId);
            modelBuilder.Entity<PSupplierBuyingDetails>().HasOne(e => e.Term).WithMany(e => e.SupplierBuyingDetails).HasForeignKey(e => e.TermsId);
            modelBuilder.Entity<PSupplierPaymentDetails>().HasOne(e => e.BankingDetails).WithMany(e => e.SupplierPaymentDetails).HasForeignKey(e => e.BankingDetailsId);
            modelBuilder.Entity<PSupplierPaymentDetails>().HasOne(e => e.Card).WithMany(e => e.SupplierPaymentDetails).HasForeignKey(e => e.SupplierId);
            // A tax code names a card by CardRecordId.
            modelBuilder.Entity<PTaxCode>().HasOne(e => e.Card).WithMany(e => e.TaxCode).HasForeignKey(e => e.CardRecordId);
            modelBuilder.Entity<PTaxCodeCollectedAccount>().HasOne(e => e.Account).WithMany(e => e.TaxCodeCollectedAccount).HasForeignKey(e => e.AccountRecordId);
            // One-to-one with the tax code: the collected account row is the dependent, while many
            // such rows can share one account.
            modelBuilder.Entity<PTaxCodeCollectedAccount>().HasOne(e => e.TaxCode).WithOne(e => e.TaxCodeCollectedAccount).HasForeignKey<PTaxCodeCollectedAccount>(e => e.TaxCodeId);
            modelBuilder.Entity<PTaxCodePaidAccount>().HasOne(e => e.Account).WithMany(e => e.TaxCodePaidAccount).HasForeignKey(e => e.AccountRecordId);
            // The paid account row has the same shape.
            modelBuilder.Entity<PTaxCodePaidAccount>().HasOne(e => e.TaxCode).WithOne(e => e.TaxCodePaidAccount).HasForeignKey<PTaxCodePaidAccount>(e => e.TaxCodeId);
            modelBuilder.Entity<PTaxTableLine>().HasOne(e => e.TaxTable).WithMany(e => e.TaxTableLine).HasForeignKey(e => e.TaxTableId);
            modelBuilder.Entity<PTaxTransaction>().HasOne(e => e.TaxCode).WithMany(e => e.TaxTransaction).HasForeignKey(e => e.TaxCodeId);
            // Configured on the base, so every component class carries the currency, tax code and
            // transaction links.
            modelBuilder.Entity<PTaxTransactionComponent>().HasOne(e => e.Currency).WithMany().HasForeignKey(e => e.ForeignCurrencyId);
            modelBuilder.Entity<PTaxTransactionComponent>().HasOne(e => e.TaxCode).WithMany(e => e.TaxTransactionComponent).HasForeignKey(e => e.TaxCodeId);
            modelBuilder.Entity<PTaxTransactionComponent>().HasOne(e => e.TaxTransaction).WithMany(e => e.TaxTransactionComponent).HasForeignKey(e => e.TaxTransactionId);
            modelBuilder.Entity<PTimeBillingTaskRegister>().HasOne(e => e.TimeBillingTaskRegisters).WithMany(e => e.TimeBillingTaskRegister).HasForeignKey(e => e.TimeBillingTaskRegistersId);
            // Time billing task registers hang off an activity by TimeBillingTaskId.
            modelBuilder.Entity<PTimeBillingTaskRegisters>().HasOne(e => e.Activity).WithMany(e => e.TimeBillingTaskRegisters).HasForeignKey(e => e.TimeBillingTaskId);
            modelBuilder.Entity<PTimeSheetEntryTransactionLine>().HasOne(e => e.TimeSheetEntryTransaction).WithMany(e => e.TimeSheetEntryTransactionLine).HasForeignKey(e => e.TimeSheetEntryTransactionId);
            modelBuilder.Entity<PTimeSheetEntryTransactionLine>().HasOne(e => e.TimesheetEntry).WithMany(e => e.TimeSheetEntryTransactionLine).HasForeignKey(e => e.TimeSheetEntryId);
            // A timesheet links a customer card and an employee card, kept apart by their inverses
            // Timesheet and Timesheet_EmpCard.
            modelBuilder.Entity<PTimesheet>().HasOne(e => e.Card).WithMany(e => e.Timesheet).HasForeignKey(e => e.CustCardRecordId);
            modelBuilder.Entity<PTimesheet>().HasOne(e => e.EmpCardRecord).WithMany(e => e.Timesheet_EmpCard).HasForeignKey(e => e.EmpCardRecordId);
            // Timesheet entries name a customer, an employee, a job and an hourly wages payroll
            // category.
            modelBuilder.Entity<PTimesheetEntry>().HasOne(e => e.Card).WithMany(e => e.TimesheetEntry).HasForeignKey(e => e.CustomerId);
            modelBuilder.Entity<PTimesheetEntry>().HasOne(e => e.Employee).WithMany(e => e.TimesheetEntry_Employee).HasForeignKey(e => e.EmployeeId);
            modelBuilder.Entity<PTimesheetEntry>().HasOne(e => e.Job).WithMany(e => e.TimesheetEntry).HasForeignKey(e => e.JobId);
            modelBuilder.Entity<PTimesheetEntry>().HasOne(e => e.PayrollCategory).WithMany().HasForeignKey(e => e.HourlyWagesPayrollCategoryId);
            modelBuilder.Entity<PTransferMoneyEvent>().HasOne(e => e.Account).WithMany().HasForeignKey(e => e.AccountId);
            // Transfer lines reach their event through ParentBusinessEventId.
            modelBuilder.Entity<PTransferMoneyEventLine>().HasOne(e => e.BusinessEvent).WithMany(e => e.BusinessEventLine).HasForeignKey(e => e.ParentBusinessEventId);
            modelBuilder.Entity<PTransferMoneyEventLineTemplate>().HasOne(e => e.BusinessEventTemplate).WithMany(e => e.BusinessEventLineTemplate).HasForeignKey(e => e.BusinessEventTemplateId);
            modelBuilder.Entity<PTransferMoneyEventTemplate>().HasOne(e => e.Account).WithMany(e => e.TransferMoneyEventTemplate).HasForeignKey(e => e.AccountId);
            // Rows owned by a user: audit, data, preferences (by UserRecordId) and properties.
            modelBuilder.Entity<PUserAudit>().HasOne(e => e.User).WithMany(e => e.UserAudit).HasForeignKey(e => e.UserId);
            modelBuilder.Entity<PUserData>().HasOne(e => e.User).WithMany(e => e.UserData).HasForeignKey(e => e.UserId);
            modelBuilder.Entity<PUserPreferences>().HasOne(e => e.User).WithMany(e => e.UserPreferences).HasForeignKey(e => e.UserRecordId);
            modelBuilder.Entity<PUserProperty>().HasOne(e => e.User).WithMany(e => e.UserProperty).HasForeignKey(e => e.UserId);
            // PUserRole joins users and roles.
            modelBuilder.Entity<PUserRole>().HasOne(e => e.Role).WithMany(e => e.UserRole).HasForeignKey(e => e.RoleId);
            modelBuilder.Entity<PUserRole>().HasOne(e => e.User).WithMany(e => e.UserRole).HasForeignKey(e => e.UserId);
            modelBuilder.Entity<PWithheldComponent>().HasOne(e => e.Account).WithMany(e => e.WithheldTaxTransactionComponent).HasForeignKey(e => e.AccountId);
            // Yearly activity history is kept per activity, and its periodic rows point back to it
            // by YearlyActivityHistoryId.
            modelBuilder.Entity<PYearlyActivityHistory>().HasOne(e => e.Activity).WithMany(e => e.YearlyActivityHistory).HasForeignKey(e => e.ActivityId);
            // Configured from the collection side: the draft sale lists its lines, keyed by the
            // same ParentDraftEntityId that the lines use for their DraftEntity reference.
            modelBuilder.Entity<PDraftSaleEvent>().HasMany(e => e.DraftEntityLine).WithOne().HasForeignKey(e => e.ParentDraftEntityId);
            // Six payment line classes, from deduction through tax, each list their pay liability
            // details by EmployeePaymentEventLineId, the key PPayLiabilityDetails also uses for
            // its EmployeePaymentEventLine reference.
            modelBuilder.Entity<PEmployeePaymentEventDeductionLine>().HasMany(e => e.PayLiabilityDetails).WithOne().HasForeignKey(e => e.EmployeePaymentEventLineId);
            modelBuilder.Entity<PEmployeePaymentEventExpenseLine>().HasMany(e => e.PayLiabilityDetails).WithOne().HasForeignKey(e => e.EmployeePaymentEventLineId);
            modelBuilder.Entity<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>().HasMany(e => e.PayLiabilityDetails).WithOne().HasForeignKey(e => e.EmployeePaymentEventLineId);
            modelBuilder.Entity<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>().HasMany(e => e.PayLiabilityDetails).WithOne().HasForeignKey(e => e.EmployeePaymentEventLineId);
            modelBuilder.Entity<PEmployeePaymentEventSuperannuationExpenseLine>().HasMany(e => e.PayLiabilityDetails).WithOne().HasForeignKey(e => e.EmployeePaymentEventLineId);
            modelBuilder.Entity<PEmployeePaymentEventTaxLine>().HasMany(e => e.PayLiabilityDetails).WithOne().HasForeignKey(e => e.EmployeePaymentEventLineId);
            // Company summary fields list their matching employee fields by
            // ReportablePaymentSummaryFieldId, with one collection for each field kind.
            modelBuilder.Entity<PExemptFringeBenefitPaymentSummaryField>().HasMany(e => e.ExemptFringeBenefitEmployeePaymentSummaryField).WithOne().HasForeignKey(e => e.ReportablePaymentSummaryFieldId);
            modelBuilder.Entity<PFringeBenefitPaymentSummaryField>().HasMany(e => e.FringeBenefitEmployeePaymentSummaryField).WithOne().HasForeignKey(e => e.ReportablePaymentSummaryFieldId);
            modelBuilder.Entity<PNameablePaymentSummaryField>().HasMany(e => e.NameableEmployeePaymentSummaryField).WithOne().HasForeignKey(e => e.ReportablePaymentSummaryFieldId);
            // Two collections on the refund event, cash payments and cash receipts, both keyed by
            // LinkedRefundId.
            modelBuilder.Entity<PPayRefundEvent>().HasMany(e => e.CashPaymentEvent).WithOne().HasForeignKey(e => e.LinkedRefundId);
            modelBuilder.Entity<PPayRefundEvent>().HasMany(e => e.CashReceiptEvent).WithOne().HasForeignKey(e => e.LinkedRefundId);
            // Collections on the category root, each keyed by the column its dependent uses: slips
            // by HourlySalaryPayrollCategoryId, payment lines by PayrollCategoryId, and so on
            // through this group.
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.ActivitySlip).WithOne().HasForeignKey(e => e.HourlySalaryPayrollCategoryId);
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.EmployeePaymentEventLine).WithOne().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.EmployeePaymentTemplateLine).WithOne().HasForeignKey(e => e.PayrollCategoryId);
            // Template lines are listed twice, once by PayrollCategoryId on the line above and
            // once by EntitlementPayrollCategoryId here.
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.EmployeePaymentTemplateLine_PayrollCategory1).WithOne().HasForeignKey(e => e.EntitlementPayrollCategoryId);
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.EmployeePayrollCategoryRegisters).WithOne().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.EmployeePayrollDetailsEntitlementAccrual).WithOne().HasForeignKey(e => e.EntitlementPayrollCategoryId);
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.EmployeePayrollHistoryPayrollCategory).WithOne().HasForeignKey(e => e.PayrollCategoryId);
            // EntitlementPayrollRecord is also keyed by EntitlementPayrollCategoryId.
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.EntitlementPayrollRecord).WithOne().HasForeignKey(e => e.EntitlementPayrollCategoryId);
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.PayLiabilityEventLineBase).WithOne().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.ReportablePaymentSummaryFieldPayrollCategoryMap).WithOne().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.StatePayrollTaxPayrollCategory).WithOne().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PPayrollCategoryBase>().HasMany(e => e.TimesheetEntry).WithOne().HasForeignKey(e => e.HourlyWagesPayrollCategoryId);
            modelBuilder.Entity<PStandardPaymentSummaryField>().HasMany(e => e.StandardEmployeePaymentSummaryField).WithOne().HasForeignKey(e => e.ReportablePaymentSummaryFieldId);
            modelBuilder.Entity<PSuperannuationPaymentSummaryField>().HasMany(e => e.SuperannuationEmployeePaymentSummaryField).WithOne().HasForeignKey(e => e.ReportablePaymentSummaryFieldId);
            // Wages categories list their payroll details lines and their linked maps.
            modelBuilder.Entity<PWagesPayrollCategory>().HasMany(e => e.EmployeePayrollDetailsLine).WithOne().HasForeignKey(e => e.PayrollCategoryId);
            modelBuilder.Entity<PWagesPayrollCategory>().HasMany(e => e.LinkedPayrollCategoryMap_PayrollCategory1).WithOne().HasForeignKey(e => e.LinkedHourlyWagesPayrollCategoryId);

            // The entities name SQL Server's datetime; the company file is PostgreSQL, where that is a
            // timestamp without time zone.
            foreach (var property in modelBuilder.Model.GetEntityTypes().SelectMany(t => t.GetDeclaredProperties()))
            {
                // Only declared properties are visited, so an inherited property is rewritten
                // once, on the class that declares it. GetColumnType returns only a type set
                // explicitly, and the match is exact, so a type written as DateTime or datetime2
                // is left as it is.
                if (property.GetColumnType() == "datetime")
                {
                    // No precision is given, so PostgreSQL's default for timestamp, microseconds,
                    // applies.
                    property.SetColumnType("timestamp");
                }
            }

            // The last step, run after the column types are settled, so it works on the finished
            // set of properties.
            RegisterPropertyFieldMappings(modelBuilder);
        }
    }
}
