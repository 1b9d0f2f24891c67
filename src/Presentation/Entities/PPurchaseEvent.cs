/*
 * Maps one purchase transaction row onto a LINQ to SQL entity and keeps its columns, foreign keys
 * and related objects in step. Scalar setters skip unchanged values and check dates and decimals
 * against SQL Server limits. They then wrap the write in SendPropertyChanging and
 * SendPropertyChanged so change tracking records it. Each nullable key column is paired with an
 * EntityRef: the navigation setter writes both the reference and the key, and the key setter
 * refuses changes once the reference holds a value. Child collections are EntitySets whose add and
 * remove callbacks point each child back at this event or clear that link, and BalanceDue derives
 * the open amount from the cached totals minus AppliedAmount.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Purchase entity built on PBaseTransferEvent that adds purchase columns, links to quote,
    /// order, shipping method and terms rows, and the child rows that reference this event.
    /// </summary>
    [Serializable]
    public class PPurchaseEvent : PBaseTransferEvent, ICardedObject
    {
        private string _ReferenceForCard;
        private string _Comment;
        private int? _ShippingMethodId;
        private DateTime? _PromisedDate;
        private int? _TermsId;
        private string _Address;
        private int _DeliveryIntention;
        private int _DeliveryAction;
        /// <summary>
        /// Amount already settled against this event in base currency; BalanceDue subtracts it, and
        /// the setter keeps it within Decimal(19,6).
        /// </summary>
        private decimal _AppliedAmount;
        private decimal _AppliedAmountForeign;
        private int? _SourcePurchaseQuoteId;
        private int? _SourcePurchaseOrderId;
        private int? _PurchaseOrigin;
        private bool? _IsDeposited;
        private DateTime? _CachedDateClosed;
        private bool? _TaxablePaymentsReporting;
        /// <summary>
        /// Each EntityRef backs one foreign-key navigation and is paired with a nullable Id column;
        /// the navigation setter updates both, so the two cannot disagree after an assignment.
        /// </summary>
        private EntityRef<PPurchaseQuote> _PurchaseQuote;
        private EntityRef<PPurchaseOrder> _PurchaseOrder;
        private EntityRef<PShippingMethod> _ShippingMethod;
        private EntityRef<PTerm> _Term;
        /// <summary>
        /// Each EntitySet holds child rows that reference this event's RecordID through the key
        /// named in its Association attribute; the constructor wires its add and remove callbacks.
        /// </summary>
        private EntitySet<PPurchaseEventLineBase> _BusinessEventLine;
        private EntitySet<PCashPaymentEventElectronicPaymentPurchaseEventLine> _CashPaymentEventElectronicPaymentPurchaseEventLine;
        private EntitySet<PCashReceiptEventBankDepositFromPurchaseLine> _CashReceiptEventBankDepositFromPurchaseLine;
        private EntitySet<PPayBillToPurchaseEventLine> _PayBillToPurchaseEventLine;
        private EntitySet<PReceiveRefundForPurchaseEventLine> _ReceiveRefundForPurchaseEventLine;
        private EntitySet<PSettlePurchaseReturnToPurchaseEventLine> _SettlePurchaseReturnToPurchaseEventLine;
        private EntitySet<PPurchaseOrder> _PurchaseBackOrder_PurchaseEvent;
        private EntitySet<PSettlePurchaseReturnEvent> _BusinessEvent_PurchaseEvent;

        /// <summary>
        /// The sum sits inside a lambda, so it reads CachedAmount, CachedTaxAmount and
        /// AppliedAmount whenever Amount invokes it rather than when the property is read; for
        /// example 100 + 10 - 30 gives 80, and overpayment makes the result negative.
        /// </summary>
        public IAmount BalanceDue =>
           new Amount(
                () => CachedAmount +
                      CachedTaxAmount - AppliedAmount);

        public PPurchaseEvent()
        {
            // EntityRef is a struct, so default leaves each reference empty and not yet loaded or
            // assigned, which is what lets the Id setters below accept values on a new object.
            _PurchaseQuote = default(EntityRef<PPurchaseQuote>);
            _PurchaseOrder = default(EntityRef<PPurchaseOrder>);
            _ShippingMethod = default(EntityRef<PShippingMethod>);
            _Term = default(EntityRef<PTerm>);
            // Passing attach and detach methods makes the EntitySet call them on every Add and
            // Remove, so the child's back reference is set or cleared without the caller doing it.
            _BusinessEventLine = new EntitySet<PPurchaseEventLineBase>(attach_BusinessEventLine, detach_BusinessEventLine);
            _CashPaymentEventElectronicPaymentPurchaseEventLine = new EntitySet<PCashPaymentEventElectronicPaymentPurchaseEventLine>(attach_CashPaymentEventElectronicPaymentPurchaseEventLine, detach_CashPaymentEventElectronicPaymentPurchaseEventLine);
            _CashReceiptEventBankDepositFromPurchaseLine = new EntitySet<PCashReceiptEventBankDepositFromPurchaseLine>(attach_CashReceiptEventBankDepositFromPurchaseLine, detach_CashReceiptEventBankDepositFromPurchaseLine);
            _PayBillToPurchaseEventLine = new EntitySet<PPayBillToPurchaseEventLine>(attach_PayBillToPurchaseEventLine, detach_PayBillToPurchaseEventLine);
            _ReceiveRefundForPurchaseEventLine = new EntitySet<PReceiveRefundForPurchaseEventLine>(attach_ReceiveRefundForPurchaseEventLine, detach_ReceiveRefundForPurchaseEventLine);
            _SettlePurchaseReturnToPurchaseEventLine = new EntitySet<PSettlePurchaseReturnToPurchaseEventLine>(attach_SettlePurchaseReturnToPurchaseEventLine, detach_SettlePurchaseReturnToPurchaseEventLine);
            _PurchaseBackOrder_PurchaseEvent = new EntitySet<PPurchaseOrder>(attach_PurchaseBackOrder_PurchaseEvent, detach_PurchaseBackOrder_PurchaseEvent);
            _BusinessEvent_PurchaseEvent = new EntitySet<PSettlePurchaseReturnEvent>(attach_BusinessEvent_PurchaseEvent, detach_BusinessEvent_PurchaseEvent);
        }

        [Column(Storage = "_ReferenceForCard", DbType = "NVarChar(255)")]
        public string ReferenceForCard
        {
            get { return _ReferenceForCard; }
            set
            {
                // Assigning the value already held returns here, so it raises no change events and
                // does not mark the entity dirty.
                if (_ReferenceForCard != value)
                {
                    // SendPropertyChanging runs before the field changes so tracking can capture
                    // the old value; SendPropertyChanged follows the write with the property name.
                    SendPropertyChanging();
                    _ReferenceForCard = value;
                    SendPropertyChanged("ReferenceForCard");
                }
            }
        }

        [Column(Storage = "_Comment", DbType = "NVarChar(255)")]
        public string Comment
        {
            get { return _Comment; }
            set
            {
                if (_Comment != value)
                {
                    SendPropertyChanging();
                    _Comment = value;
                    SendPropertyChanged("Comment");
                }
            }
        }

        [Column(Storage = "_ShippingMethodId", DbType = "Int")]
        public int? ShippingMethodId
        {
            get { return _ShippingMethodId; }
            set
            {
                if (_ShippingMethodId != value)
                {
                    // Once the ShippingMethod reference is loaded or assigned, the key can only
                    // change through that navigation property; writing the Id here would leave the
                    // reference pointing at a different row, so LINQ to SQL's exception is thrown
                    // instead.
                    if (_ShippingMethod.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _ShippingMethodId = value;
                    SendPropertyChanged("ShippingMethodId");
                }
            }
        }

        [Column(Storage = "_PromisedDate", DbType = "DateTime")]
        public DateTime? PromisedDate
        {
            get { return _PromisedDate; }
            set
            {
                if (_PromisedDate != value)
                {
                    // Validation comes before SendPropertyChanging, so an out-of-range date throws
                    // without raising change events and leaves the stored value as it was.
                    ValidateSqlDate(value);
                    SendPropertyChanging();
                    _PromisedDate = value;
                    SendPropertyChanged("PromisedDate");
                }
            }
        }

        [Column(Storage = "_TermsId", DbType = "Int")]
        public int? TermsId
        {
            get { return _TermsId; }
            set
            {
                if (_TermsId != value)
                {
                    // Same rule as ShippingMethodId: after Term is loaded or assigned, change the
                    // terms through Term, not through this key.
                    if (_Term.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _TermsId = value;
                    SendPropertyChanged("TermsId");
                }
            }
        }

        [Column(Storage = "_Address", DbType = "NVarChar(4000)")]
        public string Address
        {
            get { return _Address; }
            set
            {
                if (_Address != value)
                {
                    SendPropertyChanging();
                    _Address = value;
                    SendPropertyChanged("Address");
                }
            }
        }

        /// <summary>
        /// Not nullable, so a new entity carries 0 until a value is set; the meaning of each number
        /// is not defined here.
        /// </summary>
        [Column(Storage = "_DeliveryIntention", DbType = "Int")]
        public int DeliveryIntention
        {
            get { return _DeliveryIntention; }
            set
            {
                if (_DeliveryIntention != value)
                {
                    SendPropertyChanging();
                    _DeliveryIntention = value;
                    SendPropertyChanged("DeliveryIntention");
                }
            }
        }

        [Column(Storage = "_DeliveryAction", DbType = "Int")]
        public int DeliveryAction
        {
            get { return _DeliveryAction; }
            set
            {
                if (_DeliveryAction != value)
                {
                    SendPropertyChanging();
                    _DeliveryAction = value;
                    SendPropertyChanged("DeliveryAction");
                }
            }
        }

        [Column(Storage = "_AppliedAmount", DbType = "Decimal(19,6)")]
        public decimal AppliedAmount
        {
            get { return _AppliedAmount; }
            set
            {
                if (_AppliedAmount != value)
                {
                    // A value that does not fit Decimal(19,6) throws HuxleyDataException before
                    // any change event, keeping the field unchanged.
                    ValidateSqlDecimal(value);
                    SendPropertyChanging();
                    _AppliedAmount = value;
                    SendPropertyChanged("AppliedAmount");
                }
            }
        }

        [Column(Storage = "_AppliedAmountForeign", DbType = "Decimal(19,6)")]
        public decimal AppliedAmountForeign
        {
            get { return _AppliedAmountForeign; }
            set
            {
                if (_AppliedAmountForeign != value)
                {
                    ValidateSqlDecimal(value);
                    SendPropertyChanging();
                    _AppliedAmountForeign = value;
                    SendPropertyChanged("AppliedAmountForeign");
                }
            }
        }

        [Column(Storage = "_SourcePurchaseQuoteId", DbType = "Int")]
        public int? SourcePurchaseQuoteId
        {
            get { return _SourcePurchaseQuoteId; }
            set
            {
                if (_SourcePurchaseQuoteId != value)
                {
                    // Guarded the same way as the other key columns: once PurchaseQuote is loaded
                    // or assigned, set the quote through that property.
                    if (_PurchaseQuote.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _SourcePurchaseQuoteId = value;
                    SendPropertyChanged("SourcePurchaseQuoteId");
                }
            }
        }

        [Column(Storage = "_SourcePurchaseOrderId", DbType = "Int")]
        public int? SourcePurchaseOrderId
        {
            get { return _SourcePurchaseOrderId; }
            set
            {
                if (_SourcePurchaseOrderId != value)
                {
                    // Once PurchaseOrder is loaded or assigned, this key can only change through
                    // it.
                    if (_PurchaseOrder.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    _SourcePurchaseOrderId = value;
                    SendPropertyChanged("SourcePurchaseOrderId");
                }
            }
        }

        [Column(Storage = "_PurchaseOrigin", DbType = "Int")]
        public int? PurchaseOrigin
        {
            get { return _PurchaseOrigin; }
            set
            {
                if (_PurchaseOrigin != value)
                {
                    SendPropertyChanging();
                    _PurchaseOrigin = value;
                    SendPropertyChanged("PurchaseOrigin");
                }
            }
        }

        [Column(Storage = "_IsDeposited", DbType = "Bit")]
        public bool? IsDeposited
        {
            get { return _IsDeposited; }
            set
            {
                if (_IsDeposited != value)
                {
                    SendPropertyChanging();
                    _IsDeposited = value;
                    SendPropertyChanged("IsDeposited");
                }
            }
        }

        [Column(Storage = "_CachedDateClosed", DbType = "DateTime")]
        public DateTime? CachedDateClosed
        {
            get { return _CachedDateClosed; }
            set
            {
                if (_CachedDateClosed != value)
                {
                    // Uses the same range check as PromisedDate; null passes and clears the value.
                    ValidateSqlDate(value);
                    SendPropertyChanging();
                    _CachedDateClosed = value;
                    SendPropertyChanged("CachedDateClosed");
                }
            }
        }

        [Column(Storage = "_TaxablePaymentsReporting", DbType = "Bit")]
        public bool? TaxablePaymentsReporting
        {
            get { return _TaxablePaymentsReporting; }
            set
            {
                if (_TaxablePaymentsReporting != value)
                {
                    SendPropertyChanging();
                    _TaxablePaymentsReporting = value;
                    SendPropertyChanged("TaxablePaymentsReporting");
                }
            }
        }

        /// <summary>
        /// The navigation setter keeps three things consistent: the EntityRef, the
        /// SourcePurchaseQuoteId column, and the quote's own PurchaseEvent collection.
        /// </summary>
        [Association(Name = "FK_BusinessEvent_PurchaseQuote", Storage = "_PurchaseQuote", ThisKey = "SourcePurchaseQuoteId", OtherKey = "RecordID", IsForeignKey = true)]
        public PPurchaseQuote PurchaseQuote
        {
            get { return _PurchaseQuote.Entity; }
            set
            {
                PPurchaseQuote previous = _PurchaseQuote.Entity;
                // The second test lets a first assignment go through even when both sides are
                // null, which marks the reference as assigned and so locks SourcePurchaseQuoteId
                // against direct edits.
                if (previous != value || !_PurchaseQuote.HasLoadedOrAssignedValue)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // Entity is cleared before Remove, so if the removal leads back into this
                        // setter, it sees null equal to the stored null and does nothing.
                        _PurchaseQuote.Entity = null;
                        previous.PurchaseEvent.Remove(this);
                    }
                    _PurchaseQuote.Entity = value;
                    if (value != null)
                    {
                        // Adding to the new quote's collection keeps the reverse side in step; the
                        // key is then copied from the quote's RecordID.
                        value.PurchaseEvent.Add(this);
                        // The field is written directly, bypassing the guarded
                        // SourcePurchaseQuoteId setter, which would throw now that the reference
                        // holds a value; only the PurchaseQuote change is announced.
                        _SourcePurchaseQuoteId = value.RecordID;
                    }
                    else
                    {
                        // Assigning null clears the key column, so the row is saved with no source
                        // quote.
                        _SourcePurchaseQuoteId = null;
                    }
                    SendPropertyChanged("PurchaseQuote");
                }
            }
        }

        [Association(Name = "FK_BusinessEvent_PurchaseOrder", Storage = "_PurchaseOrder", ThisKey = "SourcePurchaseOrderId", OtherKey = "RecordID", IsForeignKey = true)]
        public PPurchaseOrder PurchaseOrder
        {
            get { return _PurchaseOrder.Entity; }
            set
            {
                PPurchaseOrder previous = _PurchaseOrder.Entity;
                // Same pattern as PurchaseQuote: detach from the old order's PurchaseEvent
                // collection, attach to the new one, then copy its RecordID into
                // SourcePurchaseOrderId.
                if (previous != value || !_PurchaseOrder.HasLoadedOrAssignedValue)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _PurchaseOrder.Entity = null;
                        previous.PurchaseEvent.Remove(this);
                    }
                    _PurchaseOrder.Entity = value;
                    if (value != null)
                    {
                        value.PurchaseEvent.Add(this);
                        _SourcePurchaseOrderId = value.RecordID;
                    }
                    else
                    {
                        _SourcePurchaseOrderId = null;
                    }
                    SendPropertyChanged("PurchaseOrder");
                }
            }
        }

        [Association(Name = "FK_BusinessEvent_ShippingMethod", Storage = "_ShippingMethod", ThisKey = "ShippingMethodId", OtherKey = "RecordID", IsForeignKey = true)]
        public PShippingMethod ShippingMethod
        {
            get { return _ShippingMethod.Entity; }
            set
            {
                PShippingMethod previous = _ShippingMethod.Entity;
                // Same pattern for the shipping method; setting null also clears ShippingMethodId.
                if (previous != value || !_ShippingMethod.HasLoadedOrAssignedValue)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _ShippingMethod.Entity = null;
                        previous.PurchaseEvent.Remove(this);
                    }
                    _ShippingMethod.Entity = value;
                    if (value != null)
                    {
                        value.PurchaseEvent.Add(this);
                        _ShippingMethodId = value.RecordID;
                    }
                    else
                    {
                        _ShippingMethodId = null;
                    }
                    SendPropertyChanged("ShippingMethod");
                }
            }
        }

        [Association(Name = "FK_BusinessEvent_Term", Storage = "_Term", ThisKey = "TermsId", OtherKey = "RecordID", IsForeignKey = true)]
        public PTerm Term
        {
            get { return _Term.Entity; }
            set
            {
                PTerm previous = _Term.Entity;
                // Same pattern for terms; the new term's RecordID becomes TermsId, and null clears
                // it.
                if (previous != value || !_Term.HasLoadedOrAssignedValue)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _Term.Entity = null;
                        previous.PurchaseEvent.Remove(this);
                    }
                    _Term.Entity = value;
                    if (value != null)
                    {
                        value.PurchaseEvent.Add(this);
                        _TermsId = value.RecordID;
                    }
                    else
                    {
                        _TermsId = null;
                    }
                    SendPropertyChanged("Term");
                }
            }
        }

        /// <summary>
        /// The setter calls Assign, which replaces the contents of the existing set rather than the
        /// set object, so the attach and detach callbacks fire for the rows that change.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_BusinessEvent", Storage = "_BusinessEventLine", ThisKey = "RecordID", OtherKey = "ParentBusinessEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PPurchaseEventLineBase> BusinessEventLine
        {
            get { return _BusinessEventLine; }
            set { _BusinessEventLine.Assign(value); }
        }

        /// <summary>
        /// This and the following collection share one association name and both join on
        /// OriginalEventId, but they hold different child types and set different back references.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_BusinessEventOriginal", Storage = "_CashPaymentEventElectronicPaymentPurchaseEventLine", ThisKey = "RecordID", OtherKey = "OriginalEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PCashPaymentEventElectronicPaymentPurchaseEventLine> CashPaymentEventElectronicPaymentPurchaseEventLine
        {
            get { return _CashPaymentEventElectronicPaymentPurchaseEventLine; }
            set { _CashPaymentEventElectronicPaymentPurchaseEventLine.Assign(value); }
        }

        [Association(Name = "FK_BusinessEventLine_BusinessEventOriginal", Storage = "_CashReceiptEventBankDepositFromPurchaseLine", ThisKey = "RecordID", OtherKey = "OriginalEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PCashReceiptEventBankDepositFromPurchaseLine> CashReceiptEventBankDepositFromPurchaseLine
        {
            get { return _CashReceiptEventBankDepositFromPurchaseLine; }
            set { _CashReceiptEventBankDepositFromPurchaseLine.Assign(value); }
        }

        /// <summary>
        /// Three collections share this association name and join child PurchaseEventId to this
        /// RecordID, each holding a different line type.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_PurchaseEvent", Storage = "_PayBillToPurchaseEventLine", ThisKey = "RecordID", OtherKey = "PurchaseEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PPayBillToPurchaseEventLine> PayBillToPurchaseEventLine
        {
            get { return _PayBillToPurchaseEventLine; }
            set { _PayBillToPurchaseEventLine.Assign(value); }
        }

        [Association(Name = "FK_BusinessEventLine_PurchaseEvent", Storage = "_ReceiveRefundForPurchaseEventLine", ThisKey = "RecordID", OtherKey = "PurchaseEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PReceiveRefundForPurchaseEventLine> ReceiveRefundForPurchaseEventLine
        {
            get { return _ReceiveRefundForPurchaseEventLine; }
            set { _ReceiveRefundForPurchaseEventLine.Assign(value); }
        }

        [Association(Name = "FK_BusinessEventLine_PurchaseEvent", Storage = "_SettlePurchaseReturnToPurchaseEventLine", ThisKey = "RecordID", OtherKey = "PurchaseEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PSettlePurchaseReturnToPurchaseEventLine> SettlePurchaseReturnToPurchaseEventLine
        {
            get { return _SettlePurchaseReturnToPurchaseEventLine; }
            set { _SettlePurchaseReturnToPurchaseEventLine.Assign(value); }
        }

        /// <summary>
        /// Purchase orders that point back at this event through BackOrderedPurchaseEventId;
        /// attaching one sets its BackOrderedPurchaseEvent to this event.
        /// </summary>
        [Association(Name = "FK_PurchaseBackOrder_BusinessEvent", Storage = "_PurchaseBackOrder_PurchaseEvent", ThisKey = "RecordID", OtherKey = "BackOrderedPurchaseEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PPurchaseOrder> PurchaseBackOrder_PurchaseEvent
        {
            get { return _PurchaseBackOrder_PurchaseEvent; }
            set { _PurchaseBackOrder_PurchaseEvent.Assign(value); }
        }

        [Association(Name = "FK_BusinessEvent_PurchaseEvent", Storage = "_BusinessEvent_PurchaseEvent", ThisKey = "RecordID", OtherKey = "PurchaseEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PSettlePurchaseReturnEvent> BusinessEvent_PurchaseEvent
        {
            get { return _BusinessEvent_PurchaseEvent; }
            set { _BusinessEvent_PurchaseEvent.Assign(value); }
        }

        /// <summary>
        /// Null is allowed and skipped; any value outside the SqlDateTime range, such as
        /// DateTime.MinValue, is rejected before it reaches the database.
        /// </summary>
        private static void ValidateSqlDate(DateTime? value)
        {
            if (value.HasValue)
            {
                // The casts turn the SqlDateTime limits into DateTime so the comparison uses the
                // same type as the value.
                if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                {
                    throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, "Invalid Date", new object[] { value });
                }
            }
        }

        /// <summary>
        /// Only the success or failure of the conversion matters; its result is discarded, so the
        /// stored value is the original decimal.
        /// </summary>
        private static void ValidateSqlDecimal(decimal value)
        {
            try
            {
                // Conversion to precision 19 and scale 6 leaves 13 digits before the point, so a
                // value of 10,000,000,000,000 does not fit and throws.
                SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
            }
            catch (Exception ex)
            {
                // Any failure from the conversion is wrapped with the InvalidFieldValue code, so
                // callers see one exception type for every out-of-range amount.
                throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, ex);
            }
        }

        /// <summary>
        /// Called by the EntitySet when a line is added; setting the child's BusinessEvent to this
        /// event keeps the child's side of the link in step.
        /// </summary>
        private void attach_BusinessEventLine(PPurchaseEventLineBase entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        /// <summary>
        /// Called when a line is removed from the set; clearing BusinessEvent unlinks the child on
        /// its side as well.
        /// </summary>
        private void detach_BusinessEventLine(PPurchaseEventLineBase entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        /// <summary>
        /// Electronic payment lines link back through their PurchaseEvent property even though the
        /// collection joins on OriginalEventId.
        /// </summary>
        private void attach_CashPaymentEventElectronicPaymentPurchaseEventLine(PCashPaymentEventElectronicPaymentPurchaseEventLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseEvent = this;
        }

        private void detach_CashPaymentEventElectronicPaymentPurchaseEventLine(PCashPaymentEventElectronicPaymentPurchaseEventLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseEvent = null;
        }

        /// <summary>
        /// Bank deposit lines link back through OriginalEvent, matching the OriginalEventId key of
        /// their association.
        /// </summary>
        private void attach_CashReceiptEventBankDepositFromPurchaseLine(PCashReceiptEventBankDepositFromPurchaseLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = this;
        }

        private void detach_CashReceiptEventBankDepositFromPurchaseLine(PCashReceiptEventBankDepositFromPurchaseLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = null;
        }

        /// <summary>
        /// Pay-bill lines link back through PurchaseEvent; removing one clears that property in the
        /// detach method below.
        /// </summary>
        private void attach_PayBillToPurchaseEventLine(PPayBillToPurchaseEventLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseEvent = this;
        }

        private void detach_PayBillToPurchaseEventLine(PPayBillToPurchaseEventLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseEvent = null;
        }

        /// <summary>
        /// Refund lines follow the same PurchaseEvent back-reference pattern as the pay-bill lines.
        /// </summary>
        private void attach_ReceiveRefundForPurchaseEventLine(PReceiveRefundForPurchaseEventLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseEvent = this;
        }

        private void detach_ReceiveRefundForPurchaseEventLine(PReceiveRefundForPurchaseEventLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseEvent = null;
        }

        /// <summary>
        /// Purchase-return settlement lines also link back through PurchaseEvent.
        /// </summary>
        private void attach_SettlePurchaseReturnToPurchaseEventLine(PSettlePurchaseReturnToPurchaseEventLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseEvent = this;
        }

        private void detach_SettlePurchaseReturnToPurchaseEventLine(PSettlePurchaseReturnToPurchaseEventLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseEvent = null;
        }

        /// <summary>
        /// Adding a purchase order to the back-order set records this event as its
        /// BackOrderedPurchaseEvent.
        /// </summary>
        private void attach_PurchaseBackOrder_PurchaseEvent(PPurchaseOrder entity)
        {
            SendPropertyChanging();
            entity.BackOrderedPurchaseEvent = this;
        }

        /// <summary>
        /// Removing the order from the set clears BackOrderedPurchaseEvent on that order.
        /// </summary>
        private void detach_PurchaseBackOrder_PurchaseEvent(PPurchaseOrder entity)
        {
            SendPropertyChanging();
            entity.BackOrderedPurchaseEvent = null;
        }

        /// <summary>
        /// Settlement events attach through PurchaseEvent, and removing one from the set clears it.
        /// </summary>
        private void attach_BusinessEvent_PurchaseEvent(PSettlePurchaseReturnEvent entity)
        {
            SendPropertyChanging();
            entity.PurchaseEvent = this;
        }

        private void detach_BusinessEvent_PurchaseEvent(PSettlePurchaseReturnEvent entity)
        {
            SendPropertyChanging();
            entity.PurchaseEvent = null;
        }
    }
}
