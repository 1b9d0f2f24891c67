/*
 * Holds a purchase event's stored columns and keeps its single parent references, its foreign-key
 * fields and its child collections in step with each other and with change tracking. Scalar and
 * reference setters do nothing when the value is unchanged. Otherwise they run any date or decimal
 * range check first, then announce the change, write the field, confirm the change and force
 * change detection. Reference setters move this event out of the old parent's collection and into
 * the new one, and copy the parent's RealId into the matching key field. Child collections are
 * NotifyingHashSets built with paired attach and detach methods that set or clear each child's
 * back-reference. Navigation getters first give the optional lazy loader and load invoker,
 * supplied through the second constructor, a chance to fill the field.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.API;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API.Core;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;

    /// <summary />
    [Serializable]
    public class PPurchaseEvent
        : PBaseTransferEvent, ICardedObject
    {
        /// <summary>
        /// Backing fields for the mapped columns. Setters write them only after the change test and
        /// any range check pass, so a rejected value leaves the previous one in place.
        /// </summary>
        private string _ReferenceForCard;
        private string _Comment;
        /// <summary>
        /// This key, together with _TermsId, _SourcePurchaseQuoteId and _SourcePurchaseOrderId, is
        /// also written directly by a reference setter, which skips the key property's own change
        /// notices.
        /// </summary>
        private int? _ShippingMethodId;
        private DateTime? _PromisedDate;
        private int? _TermsId;
        private string _Address;
        private int _DeliveryIntention;
        private int _DeliveryAction;
        private decimal _AppliedAmount;
        private decimal _AppliedAmountForeign;
        private int? _SourcePurchaseQuoteId;
        private int? _SourcePurchaseOrderId;
        private int? _PurchaseOrigin;
        private bool? _IsDeposited;
        private DateTime? _CachedDateClosed;
        private bool? _TaxablePaymentsReporting;
        /// <summary>
        /// Single parent references. Each pairs with a key field above, and its setter keeps the
        /// two in agreement when assigned through the reference.
        /// </summary>
        private PPurchaseQuote _PurchaseQuote;
        private PPurchaseOrder _PurchaseOrder;
        private PShippingMethod _ShippingMethod;
        private PTerm _Term;
        /// <summary>
        /// Child collections, created in the constructor as NotifyingHashSets. The collection
        /// setters can replace them with any ICollection.
        /// </summary>
        private ICollection<PPurchaseEventLineBase> _BusinessEventLine;
        private ICollection<PCashPaymentEventElectronicPaymentPurchaseEventLine> _CashPaymentEventElectronicPaymentPurchaseEventLine;
        private ICollection<PCashReceiptEventBankDepositFromPurchaseLine> _CashReceiptEventBankDepositFromPurchaseLine;
        private ICollection<PPayBillToPurchaseEventLine> _PayBillToPurchaseEventLine;
        private ICollection<PReceiveRefundForPurchaseEventLine> _ReceiveRefundForPurchaseEventLine;
        private ICollection<PSettlePurchaseReturnToPurchaseEventLine> _SettlePurchaseReturnToPurchaseEventLine;
        private ICollection<PPurchaseOrder> _PurchaseBackOrder_PurchaseEvent;
        private ICollection<PSettlePurchaseReturnEvent> _BusinessEvent_PurchaseEvent;
        /// <summary />
        public IAmount BalanceDue
        {
            // A new Amount is built on every read. It wraps a lambda that captures this, so the
            // figures are read when the lambda is invoked, not when BalanceDue is fetched.
            get
            {
                // Example: cached amount 100, cached tax 15 and applied 40 give 75. With applied
                // 120 the result is -5, because nothing clamps an overpayment to zero.
                return new Amount(() => { return this.CachedAmount + this.CachedTaxAmount - this.AppliedAmount; });
            }
        }

        /// <summary />
        [NonSerialized]
        public static int PPurchaseEvent_TypeId = 7;

        /// <summary />
        public PPurchaseEvent()
            : base()
        {
            // The references start empty and the key fields keep their default null, so a new
            // event points at no quote, order, shipping method or term.
            this._PurchaseQuote = null;
            this._PurchaseOrder = null;
            this._ShippingMethod = null;
            this._Term = null;
            // Each set receives this owner and the attach and detach methods at the end of the
            // class for that collection. Those methods set or clear the child's back-reference to
            // this event.
            this._BusinessEventLine = new NotifyingHashSet<PPurchaseEventLineBase>(this, this.attach_BusinessEventLine, this.detach_BusinessEventLine);
            this._CashPaymentEventElectronicPaymentPurchaseEventLine = new NotifyingHashSet<PCashPaymentEventElectronicPaymentPurchaseEventLine>(this, this.attach_CashPaymentEventElectronicPaymentPurchaseEventLine, this.detach_CashPaymentEventElectronicPaymentPurchaseEventLine);
            this._CashReceiptEventBankDepositFromPurchaseLine = new NotifyingHashSet<PCashReceiptEventBankDepositFromPurchaseLine>(this, this.attach_CashReceiptEventBankDepositFromPurchaseLine, this.detach_CashReceiptEventBankDepositFromPurchaseLine);
            this._PayBillToPurchaseEventLine = new NotifyingHashSet<PPayBillToPurchaseEventLine>(this, this.attach_PayBillToPurchaseEventLine, this.detach_PayBillToPurchaseEventLine);
            this._ReceiveRefundForPurchaseEventLine = new NotifyingHashSet<PReceiveRefundForPurchaseEventLine>(this, this.attach_ReceiveRefundForPurchaseEventLine, this.detach_ReceiveRefundForPurchaseEventLine);
            this._SettlePurchaseReturnToPurchaseEventLine = new NotifyingHashSet<PSettlePurchaseReturnToPurchaseEventLine>(this, this.attach_SettlePurchaseReturnToPurchaseEventLine, this.detach_SettlePurchaseReturnToPurchaseEventLine);
            this._PurchaseBackOrder_PurchaseEvent = new NotifyingHashSet<PPurchaseOrder>(this, this.attach_PurchaseBackOrder_PurchaseEvent, this.detach_PurchaseBackOrder_PurchaseEvent);
            this._BusinessEvent_PurchaseEvent = new NotifyingHashSet<PSettlePurchaseReturnEvent>(this, this.attach_BusinessEvent_PurchaseEvent, this.detach_BusinessEvent_PurchaseEvent);
            // Type 7 matches the static PPurchaseEvent_TypeId. Keep the two equal if either is
            // changed.
            this._Type = 7;
        }

        /// <summary />
        public PPurchaseEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // Chaining to this() first means every collection already exists when the loaders are
            // stored. The navigation getters consult both loaders on each read, and skip them when
            // they are null.
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        /// <summary />
        [Mapped]
        [StringLength(255)]
        [Column(nameof(ReferenceForCard))]
        public string ReferenceForCard
        {
            get
            {
                return this._ReferenceForCard;
            }

            set
            {
                // The inequality test stops repeated notices and change detection when the same
                // text is assigned again. String != compares contents, so an equal but separate
                // string instance is also ignored.
                if (this._ReferenceForCard != value)
                {
                    // The changing notice is sent before the write and the changed notice after
                    // it, so listeners see the old value first and the new one second.
                    // ForceDetectChanges runs last, once the field already holds the new value.
                    this.SendPropertyChanging();
                    this._ReferenceForCard = value;
                    this.SendPropertyChanged(nameof(ReferenceForCard));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [StringLength(2000)]
        [Column(nameof(Comment))]
        public string Comment
        {
            get
            {
                return this._Comment;
            }

            set
            {
                // The setter does not check the StringLength limit of 2000, so text longer than
                // that is accepted here. The attribute only describes the column.
                if (this._Comment != value)
                {
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged(nameof(Comment));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(ShippingMethodId))]
        public int? ShippingMethodId
        {
            get
            {
                return this._ShippingMethodId;
            }

            set
            {
                // Only the key is written here. A loaded ShippingMethod reference is left as it
                // is, so the reference and the key can disagree after this setter runs.
                if (this._ShippingMethodId != value)
                {
                    this.SendPropertyChanging();
                    this._ShippingMethodId = value;
                    this.SendPropertyChanged(nameof(ShippingMethodId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(PromisedDate), TypeName = "datetime")]
        public DateTime? PromisedDate
        {
            get
            {
                return this._PromisedDate;
            }

            set
            {
                if (this._PromisedDate != value)
                {
                    // A null value skips the range check, so the date can always be cleared.
                    if (value != null)
                    {
                        // Example: default(DateTime), which is DateTime.MinValue, lies below
                        // SqlDateTime.MinValue and throws. The check runs before
                        // SendPropertyChanging, so a rejected date sends no notice at all.
                        if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidArgument, "Invalid Date", value);
                        }
                    }

                    this.SendPropertyChanging();
                    this._PromisedDate = value;
                    this.SendPropertyChanged(nameof(PromisedDate));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(TermsId))]
        public int? TermsId
        {
            get
            {
                return this._TermsId;
            }

            set
            {
                // As with ShippingMethodId, this writes only the key. The Term reference is not
                // touched.
                if (this._TermsId != value)
                {
                    this.SendPropertyChanging();
                    this._TermsId = value;
                    this.SendPropertyChanged(nameof(TermsId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [StringLength(4000)]
        [Column(nameof(Address))]
        public string Address
        {
            get
            {
                return this._Address;
            }

            set
            {
                // As with Comment, the 4000 length is not checked by the setter.
                if (this._Address != value)
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged(nameof(Address));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(DeliveryIntention))]
        public int DeliveryIntention
        {
            get
            {
                return this._DeliveryIntention;
            }

            set
            {
                // No range is enforced, and any int is stored as given.
                if (this._DeliveryIntention != value)
                {
                    this.SendPropertyChanging();
                    this._DeliveryIntention = value;
                    this.SendPropertyChanged(nameof(DeliveryIntention));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(DeliveryAction))]
        public int DeliveryAction
        {
            get
            {
                return this._DeliveryAction;
            }

            set
            {
                // DeliveryAction takes any int, with no check, in the same way as
                // DeliveryIntention.
                if (this._DeliveryAction != value)
                {
                    this.SendPropertyChanging();
                    this._DeliveryAction = value;
                    this.SendPropertyChanged(nameof(DeliveryAction));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(AppliedAmount))]
        public decimal AppliedAmount
        {
            get
            {
                return this._AppliedAmount;
            }

            set
            {
                if (this._AppliedAmount != value)
                {
                    try
                    {
                        // The converted result is discarded, so the call serves only as a range
                        // check. Precision 19 with scale 6 leaves 13 digits before the decimal
                        // point. For example, 10,000,000,000,000 has 14 digits and fails.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure from the check is rewrapped as an InvalidArgument
                        // HuxleyDataException with the original as inner exception. The field
                        // keeps its previous value, and no notices are sent.
                        throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidArgument, ex);
                    }

                    this.SendPropertyChanging();
                    this._AppliedAmount = value;
                    this.SendPropertyChanged(nameof(AppliedAmount));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(AppliedAmountForeign))]
        public decimal AppliedAmountForeign
        {
            get
            {
                return this._AppliedAmountForeign;
            }

            set
            {
                if (this._AppliedAmountForeign != value)
                {
                    try
                    {
                        // The same precision 19, scale 6 check as AppliedAmount, applied
                        // separately. Each amount can fail on its own.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidArgument, ex);
                    }

                    this.SendPropertyChanging();
                    this._AppliedAmountForeign = value;
                    this.SendPropertyChanged(nameof(AppliedAmountForeign));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(SourcePurchaseQuoteId))]
        public int? SourcePurchaseQuoteId
        {
            get
            {
                return this._SourcePurchaseQuoteId;
            }

            set
            {
                if (this._SourcePurchaseQuoteId != value)
                {
                    // Writing the key alone does not update the PurchaseQuote reference. Assigning
                    // PurchaseQuote, by contrast, overwrites this key.
                    this.SendPropertyChanging();
                    this._SourcePurchaseQuoteId = value;
                    this.SendPropertyChanged(nameof(SourcePurchaseQuoteId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(SourcePurchaseOrderId))]
        public int? SourcePurchaseOrderId
        {
            get
            {
                return this._SourcePurchaseOrderId;
            }

            set
            {
                if (this._SourcePurchaseOrderId != value)
                {
                    // Writing the key alone does not update the PurchaseOrder reference. Assigning
                    // PurchaseOrder overwrites this key.
                    this.SendPropertyChanging();
                    this._SourcePurchaseOrderId = value;
                    this.SendPropertyChanged(nameof(SourcePurchaseOrderId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(PurchaseOrigin))]
        public int? PurchaseOrigin
        {
            get
            {
                return this._PurchaseOrigin;
            }

            set
            {
                if (this._PurchaseOrigin != value)
                {
                    // Any value, including null, is accepted without a check.
                    this.SendPropertyChanging();
                    this._PurchaseOrigin = value;
                    this.SendPropertyChanged(nameof(PurchaseOrigin));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(IsDeposited))]
        public bool? IsDeposited
        {
            get
            {
                return this._IsDeposited;
            }

            set
            {
                if (this._IsDeposited != value)
                {
                    // A nullable bool has three states. Moving between null and false counts as a
                    // change and raises the notices.
                    this.SendPropertyChanging();
                    this._IsDeposited = value;
                    this.SendPropertyChanged(nameof(IsDeposited));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(CachedDateClosed), TypeName = "datetime")]
        public DateTime? CachedDateClosed
        {
            get
            {
                return this._CachedDateClosed;
            }

            set
            {
                if (this._CachedDateClosed != value)
                {
                    if (value != null)
                    {
                        // The same SqlDateTime range check as PromisedDate. A null value skips it.
                        if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidArgument, "Invalid Date", value);
                        }
                    }

                    this.SendPropertyChanging();
                    this._CachedDateClosed = value;
                    this.SendPropertyChanged(nameof(CachedDateClosed));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        [Column(nameof(TaxablePaymentsReporting))]
        public bool? TaxablePaymentsReporting
        {
            get
            {
                return this._TaxablePaymentsReporting;
            }

            set
            {
                if (this._TaxablePaymentsReporting != value)
                {
                    // Also a three-state value, where null differs from false.
                    this.SendPropertyChanging();
                    this._TaxablePaymentsReporting = value;
                    this.SendPropertyChanged(nameof(TaxablePaymentsReporting));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        public PPurchaseQuote PurchaseQuote
        {
            get
            {
                // The loader is asked for this navigation by name, and then the invoker gets the
                // current field value, which may still be null. With neither loader set, the
                // getter just returns the field.
                this._LazyLoader?.Load(this, nameof(PurchaseQuote));
                this._LoadInvoker?.Invoke(this._PurchaseQuote);
                return this._PurchaseQuote;
            }

            set
            {
                // The old value is captured first because the field is cleared and reassigned
                // below before the comparison would otherwise be lost.
                PPurchaseQuote oldValue = this._PurchaseQuote;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before the removal. If removing from the old
                        // quote's collection calls back into this setter with null, the setter
                        // finds the field already null and returns at the inequality test.
                        this._PurchaseQuote = null;
                        oldValue.PurchaseEvent.Remove(this);
                    }

                    // The field is set before the Add for the same reason. A callback that assigns
                    // this same quote finds nothing to change.
                    this._PurchaseQuote = value;
                    if (value != null)
                    {
                        value.PurchaseEvent.Add(this);
                        // The key is taken from the quote's RealId and written straight to the
                        // field. Only the PurchaseQuote name is announced, not
                        // SourcePurchaseQuoteId.
                        this._SourcePurchaseQuoteId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the reference also clears the key, so the two stay in step when
                        // the reference is set to null.
                        this._SourcePurchaseQuoteId = default(int?);
                    }

                    this.SendPropertyChanged(nameof(PurchaseQuote));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        public PPurchaseOrder PurchaseOrder
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(PurchaseOrder));
                this._LoadInvoker?.Invoke(this._PurchaseOrder);
                return this._PurchaseOrder;
            }

            set
            {
                // Example: moving from order A to order B removes this event from A's
                // PurchaseEvent collection, adds it to B's, and sets SourcePurchaseOrderId to B's
                // RealId. This reference is separate from the back-order links in
                // PurchaseBackOrder_PurchaseEvent.
                PPurchaseOrder oldValue = this._PurchaseOrder;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before leaving the old order's collection, so a
                        // callback assigning null finds the setter already satisfied.
                        this._PurchaseOrder = null;
                        oldValue.PurchaseEvent.Remove(this);
                    }

                    this._PurchaseOrder = value;
                    if (value != null)
                    {
                        value.PurchaseEvent.Add(this);
                        // The order's RealId goes straight into the key field, without
                        // SourcePurchaseOrderId notices.
                        this._SourcePurchaseOrderId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._SourcePurchaseOrderId = default(int?);
                    }

                    this.SendPropertyChanged(nameof(PurchaseOrder));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        public PShippingMethod ShippingMethod
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(ShippingMethod));
                this._LoadInvoker?.Invoke(this._ShippingMethod);
                return this._ShippingMethod;
            }

            set
            {
                // The same detach, assign, attach and key-copy sequence as PurchaseQuote, writing
                // ShippingMethodId.
                PShippingMethod oldValue = this._ShippingMethod;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before the old method's collection drops this
                        // event, so a callback cannot re-enter with work to do.
                        this._ShippingMethod = null;
                        oldValue.PurchaseEvent.Remove(this);
                    }

                    this._ShippingMethod = value;
                    if (value != null)
                    {
                        value.PurchaseEvent.Add(this);
                        // The key comes from the method's RealId. Assigning null below resets it
                        // to null.
                        this._ShippingMethodId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ShippingMethodId = default(int?);
                    }

                    this.SendPropertyChanged(nameof(ShippingMethod));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        public PTerm Term
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(Term));
                this._LoadInvoker?.Invoke(this._Term);
                return this._Term;
            }

            set
            {
                // The same sequence again, keyed by TermsId rather than a similarly named Term
                // key.
                PTerm oldValue = this._Term;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before the removal from the old term's collection,
                        // for the same re-entry reason as above.
                        this._Term = null;
                        oldValue.PurchaseEvent.Remove(this);
                    }

                    this._Term = value;
                    if (value != null)
                    {
                        value.PurchaseEvent.Add(this);
                        // The term's RealId is copied into _TermsId directly, without TermsId's
                        // notices.
                        this._TermsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._TermsId = default(int?);
                    }

                    this.SendPropertyChanged(nameof(Term));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary />
        [Mapped]
        public ICollection<PPurchaseEventLineBase> BusinessEventLine
        {
            get
            {
                // The load invoker here receives the collection object itself, not a single
                // entity.
                this._LazyLoader?.Load(this, nameof(BusinessEventLine));
                this._LoadInvoker?.Invoke(this._BusinessEventLine);
                return this._BusinessEventLine;
            }

            set
            {
                // There is no change test and no SendPropertyChanging: the new collection is
                // stored first. If it is a NotifyingHashSet it then receives this owner's
                // services. For any other ICollection the "as" cast yields null, so no services
                // are injected.
                this._BusinessEventLine = value;
                (value as NotifyingHashSet<PPurchaseEventLineBase>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary />
        [Mapped]
        public ICollection<PCashPaymentEventElectronicPaymentPurchaseEventLine> CashPaymentEventElectronicPaymentPurchaseEventLine
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(CashPaymentEventElectronicPaymentPurchaseEventLine));
                this._LoadInvoker?.Invoke(this._CashPaymentEventElectronicPaymentPurchaseEventLine);
                return this._CashPaymentEventElectronicPaymentPurchaseEventLine;
            }

            set
            {
                // Same replacement rules as BusinessEventLine: stored unconditionally, with
                // services injected only into a NotifyingHashSet.
                this._CashPaymentEventElectronicPaymentPurchaseEventLine = value;
                (value as NotifyingHashSet<PCashPaymentEventElectronicPaymentPurchaseEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary />
        [Mapped]
        public ICollection<PCashReceiptEventBankDepositFromPurchaseLine> CashReceiptEventBankDepositFromPurchaseLine
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(CashReceiptEventBankDepositFromPurchaseLine));
                this._LoadInvoker?.Invoke(this._CashReceiptEventBankDepositFromPurchaseLine);
                return this._CashReceiptEventBankDepositFromPurchaseLine;
            }

            set
            {
                // Replacement rules match the other collection setters. Children here link back
                // through OriginalEvent, not PurchaseEvent.
                this._CashReceiptEventBankDepositFromPurchaseLine = value;
                (value as NotifyingHashSet<PCashReceiptEventBankDepositFromPurchaseLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary />
        [Mapped]
        public ICollection<PPayBillToPurchaseEventLine> PayBillToPurchaseEventLine
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(PayBillToPurchaseEventLine));
                this._LoadInvoker?.Invoke(this._PayBillToPurchaseEventLine);
                return this._PayBillToPurchaseEventLine;
            }

            set
            {
                // Stored unconditionally, and services are injected only when the value is a
                // NotifyingHashSet.
                this._PayBillToPurchaseEventLine = value;
                (value as NotifyingHashSet<PPayBillToPurchaseEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary />
        [Mapped]
        public ICollection<PReceiveRefundForPurchaseEventLine> ReceiveRefundForPurchaseEventLine
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(ReceiveRefundForPurchaseEventLine));
                this._LoadInvoker?.Invoke(this._ReceiveRefundForPurchaseEventLine);
                return this._ReceiveRefundForPurchaseEventLine;
            }

            set
            {
                // Same pattern. A plain collection assigned here receives no injected services.
                this._ReceiveRefundForPurchaseEventLine = value;
                (value as NotifyingHashSet<PReceiveRefundForPurchaseEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary />
        [Mapped]
        public ICollection<PSettlePurchaseReturnToPurchaseEventLine> SettlePurchaseReturnToPurchaseEventLine
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(SettlePurchaseReturnToPurchaseEventLine));
                this._LoadInvoker?.Invoke(this._SettlePurchaseReturnToPurchaseEventLine);
                return this._SettlePurchaseReturnToPurchaseEventLine;
            }

            set
            {
                // Same pattern as the other collection setters, followed by forced change
                // detection.
                this._SettlePurchaseReturnToPurchaseEventLine = value;
                (value as NotifyingHashSet<PSettlePurchaseReturnToPurchaseEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary />
        [Mapped]
        public ICollection<PPurchaseOrder> PurchaseBackOrder_PurchaseEvent
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(PurchaseBackOrder_PurchaseEvent));
                this._LoadInvoker?.Invoke(this._PurchaseBackOrder_PurchaseEvent);
                return this._PurchaseBackOrder_PurchaseEvent;
            }

            set
            {
                // These purchase orders refer to this event through BackOrderedPurchaseEvent. That
                // is a different link from the PurchaseOrder reference and its
                // SourcePurchaseOrderId.
                this._PurchaseBackOrder_PurchaseEvent = value;
                (value as NotifyingHashSet<PPurchaseOrder>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary />
        [Mapped]
        public ICollection<PSettlePurchaseReturnEvent> BusinessEvent_PurchaseEvent
        {
            get
            {
                this._LazyLoader?.Load(this, nameof(BusinessEvent_PurchaseEvent));
                this._LoadInvoker?.Invoke(this._BusinessEvent_PurchaseEvent);
                return this._BusinessEvent_PurchaseEvent;
            }

            set
            {
                // Same replacement pattern. These settle-return events point back through their
                // PurchaseEvent property.
                this._BusinessEvent_PurchaseEvent = value;
                (value as NotifyingHashSet<PSettlePurchaseReturnEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// This event announces a change before the line's back-reference is set. Example: adding a
        /// line to BusinessEventLine leads here and sets that line's BusinessEvent to this event.
        /// </summary>
        private void attach_BusinessEventLine(PPurchaseEventLineBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        /// <summary>
        /// Removing a line clears its BusinessEvent, leaving it without an owning event.
        /// </summary>
        private void detach_BusinessEventLine(PPurchaseEventLineBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        private void attach_CashPaymentEventElectronicPaymentPurchaseEventLine(PCashPaymentEventElectronicPaymentPurchaseEventLine entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseEvent = this;
        }

        private void detach_CashPaymentEventElectronicPaymentPurchaseEventLine(PCashPaymentEventElectronicPaymentPurchaseEventLine entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseEvent = null;
        }

        private void attach_CashReceiptEventBankDepositFromPurchaseLine(PCashReceiptEventBankDepositFromPurchaseLine entity)
        {
            this.SendPropertyChanging();
            // Deposit lines link back through OriginalEvent, so attaching sets that property
            // rather than a PurchaseEvent property.
            entity.OriginalEvent = this;
        }

        private void detach_CashReceiptEventBankDepositFromPurchaseLine(PCashReceiptEventBankDepositFromPurchaseLine entity)
        {
            this.SendPropertyChanging();
            // Detaching clears OriginalEvent on the deposit line.
            entity.OriginalEvent = null;
        }

        private void attach_PayBillToPurchaseEventLine(PPayBillToPurchaseEventLine entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseEvent = this;
        }

        private void detach_PayBillToPurchaseEventLine(PPayBillToPurchaseEventLine entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseEvent = null;
        }

        private void attach_ReceiveRefundForPurchaseEventLine(PReceiveRefundForPurchaseEventLine entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseEvent = this;
        }

        private void detach_ReceiveRefundForPurchaseEventLine(PReceiveRefundForPurchaseEventLine entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseEvent = null;
        }

        private void attach_SettlePurchaseReturnToPurchaseEventLine(PSettlePurchaseReturnToPurchaseEventLine entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseEvent = this;
        }

        private void detach_SettlePurchaseReturnToPurchaseEventLine(PSettlePurchaseReturnToPurchaseEventLine entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseEvent = null;
        }

        private void attach_PurchaseBackOrder_PurchaseEvent(PPurchaseOrder entity)
        {
            this.SendPropertyChanging();
            // Attaching a back order sets the order's BackOrderedPurchaseEvent. The order's own
            // PurchaseEvent link, used by the PurchaseOrder reference above, is not touched.
            entity.BackOrderedPurchaseEvent = this;
        }

        private void detach_PurchaseBackOrder_PurchaseEvent(PPurchaseOrder entity)
        {
            this.SendPropertyChanging();
            // Detaching clears only BackOrderedPurchaseEvent on that order.
            entity.BackOrderedPurchaseEvent = null;
        }

        private void attach_BusinessEvent_PurchaseEvent(PSettlePurchaseReturnEvent entity)
        {
            this.SendPropertyChanging();
            // A settle-return event added to BusinessEvent_PurchaseEvent gets its PurchaseEvent
            // set to this event.
            entity.PurchaseEvent = this;
        }

        private void detach_BusinessEvent_PurchaseEvent(PSettlePurchaseReturnEvent entity)
        {
            this.SendPropertyChanging();
            // Removal clears PurchaseEvent on the settle-return event after the changing notice.
            entity.PurchaseEvent = null;
        }
    }
}
