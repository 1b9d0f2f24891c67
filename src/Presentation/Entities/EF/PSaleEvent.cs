namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;

    #region

    /// <summary>
    /// Sale record entity built on PBaseTransferEvent. All state lives in the private fields
    /// further down. The public properties add change notification, range validation and
    /// relationship fix-up on top of those fields. The type number 6 is written both into _Type by
    /// the constructor and into the static PSaleEvent_TypeId.
    /// </summary>
    [Serializable]
    public class PSaleEvent : PBaseTransferEvent, ICardedObject, IEFPresentationEntity
    {
        /// <summary>
        /// With the parameterless constructor both loaders stay null, so the navigation getters
        /// return whatever the fields hold and load nothing. All eight collections are created
        /// here, so they are non-null until a collection setter replaces them.
        /// </summary>
        public PSaleEvent()
        {
            // References start empty, and their key fields stay null until a key setter or a
            // navigation setter writes them.
            _ActivityTransaction = null;
            _SaleQuote = null;
            _SaleOrder = null;
            _SalesPerson = null;
            _ShippingMethod = null;
            _ReferralSource = null;
            _Term = null;
            _ActivitySlipTransaction = null;
            // Each collection gets this owner and an attach/detach pair from the Navigation
            // Setters region. Those callbacks set the child's reference to this event or clear it,
            // so the child side of each link is held on the child entity.
            _BusinessEventLine = new NotifyingHashSet<PSaleEventLineBase>(this, attach_BusinessEventLine, detach_BusinessEventLine);
            _SaleBackOrder_SaleEvent = new NotifyingHashSet<PSaleOrder>(this, attach_SaleBackOrder_SaleEvent, detach_SaleBackOrder_SaleEvent);
            _ReceivePaymentToSaleEventLine = new NotifyingHashSet<PReceivePaymentToSaleEventLine>(this, attach_ReceivePaymentToSaleEventLine, detach_ReceivePaymentToSaleEventLine);
            _SettleSaleReturnToSaleEventLine = new NotifyingHashSet<PSettleSaleReturnToSaleEventLine>(this, attach_SettleSaleReturnToSaleEventLine, detach_SettleSaleReturnToSaleEventLine);
            _PayRefundForSaleEventLine = new NotifyingHashSet<PPayRefundForSaleEventLine>(this, attach_PayRefundForSaleEventLine, detach_PayRefundForSaleEventLine);
            _SaleEvent_SaleEventId = new NotifyingHashSet<PSettleSaleReturnEvent>(this, attach_SaleEvent_SaleEventId, detach_SaleEvent_SaleEventId);
            _CashReceiptEventBankDepositFromSaleLine = new NotifyingHashSet<PCashReceiptEventBankDepositFromSaleLine>(this, attach_CashReceiptEventBankDepositFromSaleLine, detach_CashReceiptEventBankDepositFromSaleLine);
            _InvoicePaymentSchedule = new NotifyingHashSet<PInvoicePaymentSchedule>(this, attach_InvoicePaymentSchedule, detach_InvoicePaymentSchedule);
            // This is the same value as PSaleEvent_TypeId at the end of the class. Changing one
            // without the other makes an instance's _Type disagree with the static number.
            _Type = 6;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the collections exist before the
        /// loaders are stored. With a non-null lazyLoader every navigation read makes a load call.
        /// A null argument leaves that loader inactive, exactly as the parameterless constructor
        /// does.
        /// </summary>
        public PSaleEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Primitive Properties

        /// <summary>
        /// Scalar setter pattern used by every primitive property here. An equal value returns
        /// without any notification. Otherwise SendPropertyChanging runs before the field changes
        /// and SendPropertyChanged runs after it, then ForceDetectChanges is called. The 255 limit
        /// is only declared by the attribute; the setter stores longer strings without checking.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("ReferenceForCard")]
        public string ReferenceForCard
        {
            get { return _ReferenceForCard; }
            set
            {
                // Strings compare by value, so assigning an equal but distinct instance raises no
                // events. Null compared with null also counts as equal.
                if (_ReferenceForCard != value)
                {
                    SendPropertyChanging();
                    _ReferenceForCard = value;
                    // The name is passed as a literal and must stay equal to the property name
                    // whenever the property is renamed.
                    SendPropertyChanged("ReferenceForCard");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Writing this key leaves the SalesPerson reference untouched, so after setting only the
        /// id the two can disagree. The SalesPerson setter, by contrast, writes this key itself.
        /// </summary>
        [Mapped]
        [Column("SalesPersonId")]
        public int? SalesPersonId
        {
            get { return _SalesPersonId; }
            set
            {
                if (_SalesPersonId != value)
                {
                    SendPropertyChanging();
                    _SalesPersonId = value;
                    SendPropertyChanged("SalesPersonId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as ReferenceForCard, with a declared 2000-character limit that the setter
        /// does not enforce.
        /// </summary>
        [Mapped]
        [StringLength(2000)]
        [Column("Comment")]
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
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Also written by the ShippingMethod setter, which copies the method's RealId straight
        /// into the field. That path raises no ShippingMethodId change event.
        /// </summary>
        [Mapped]
        [Column("ShippingMethodId")]
        public int? ShippingMethodId
        {
            get { return _ShippingMethodId; }
            set
            {
                if (_ShippingMethodId != value)
                {
                    SendPropertyChanging();
                    _ShippingMethodId = value;
                    SendPropertyChanged("ShippingMethodId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The column is SQL datetime, whose range is narrower than DateTime's. Out-of-range values
        /// are rejected before SendPropertyChanging, so a failed set keeps the old value and
        /// notifies no one.
        /// </summary>
        [Mapped]
        [Column("PromisedDate", TypeName = "datetime")]
        public DateTime? PromisedDate
        {
            get { return _PromisedDate; }
            set
            {
                if (_PromisedDate != value)
                {
                    // Null skips the range check and is stored as is, which clears the date.
                    if (value != null)
                    {
                        // SqlDateTime spans 1753-01-01 to 9999-12-31 23:59:59.997. For example,
                        // new DateTime(1700, 1, 1) or default(DateTime) (year 1) falls below
                        // MinValue and throws. DateTime.MaxValue is just past
                        // SqlDateTime.MaxValue, so it throws as well. 2024-06-30 passes.
                        if ((value.Value < (DateTime)SqlDateTime.MinValue) || (value.Value > (DateTime)SqlDateTime.MaxValue))
                        {
                            throw new HuxleyDataException(ExceptionCodes.HDE10012_InvalidDate, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _PromisedDate = value;
                    SendPropertyChanged("PromisedDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Also written by the ReferralSource setter from the source's RealId. Setting only this
        /// key leaves ReferralSource pointing where it was.
        /// </summary>
        [Mapped]
        [Column("ReferralSourceId")]
        public int? ReferralSourceId
        {
            get { return _ReferralSourceId; }
            set
            {
                if (_ReferralSourceId != value)
                {
                    SendPropertyChanging();
                    _ReferralSourceId = value;
                    SendPropertyChanged("ReferralSourceId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Key for the Term reference. The navigation is named Term while this column and field are
        /// named TermsId, and the Term setter writes here.
        /// </summary>
        [Mapped]
        [Column("TermsId")]
        public int? TermsId
        {
            get { return _TermsId; }
            set
            {
                if (_TermsId != value)
                {
                    SendPropertyChanging();
                    _TermsId = value;
                    SendPropertyChanged("TermsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The 4000-character limit is declared only through the attribute; the setter stores any
        /// string, including null.
        /// </summary>
        [Mapped]
        [StringLength(4000)]
        [Column("Address")]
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
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Non-nullable, so a new instance starts at 0, and this property cannot store null in the
        /// column.
        /// </summary>
        [Mapped]
        [Column("DeliveryIntention")]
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
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same non-nullable pattern as DeliveryIntention, starting at 0, with no range check on
        /// the value.
        /// </summary>
        [Mapped]
        [Column("DeliveryAction")]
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
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Amounts must fit decimal(19,6): 19 digits in total, 6 after the point, leaving 13 before
        /// it. The setter only test-converts the value. The converted result is discarded, so the
        /// field keeps the decimal exactly as passed in, not a rescaled copy.
        /// </summary>
        [Mapped]
        [Column("AppliedAmount")]
        public decimal AppliedAmount
        {
            get { return _AppliedAmount; }
            set
            {
                if (_AppliedAmount != value)
                {
                    // Values whose integer part needs more than 13 digits cannot be converted and
                    // throw. For example, 1234567890123.5m (13 integer digits) passes and
                    // 12345678901234m (14 integer digits) fails.
                    try
                    {
                        // ReSharper disable ReturnValueOfPureMethodIsNotUsed
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                        // ReSharper restore ReturnValueOfPureMethodIsNotUsed
                    }
                        // ReSharper disable InconsistentNaming
                    catch (Exception ex)
                        // ReSharper restore InconsistentNaming
                    {
                        // Any failure of the test conversion is rethrown as HuxleyDataException
                        // wrapping the original exception. This happens before
                        // SendPropertyChanging, so the field and listeners stay untouched.
                        throw new HuxleyDataException(ExceptionCodes.HDE10012_InvalidDate, ex);
                    }
                    SendPropertyChanging();
                    _AppliedAmount = value;
                    SendPropertyChanged("AppliedAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same decimal(19,6) test as AppliedAmount, run on its own; the two amounts are never
        /// compared with each other here.
        /// </summary>
        [Mapped]
        [Column("AppliedAmountForeign")]
        public decimal AppliedAmountForeign
        {
            get { return _AppliedAmountForeign; }
            set
            {
                if (_AppliedAmountForeign != value)
                {
                    try
                    {
                        // ReSharper disable ReturnValueOfPureMethodIsNotUsed
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                        // ReSharper restore ReturnValueOfPureMethodIsNotUsed
                    }
                        // ReSharper disable InconsistentNaming
                    catch (Exception ex)
                        // ReSharper restore InconsistentNaming
                    {
                        throw new HuxleyDataException(ExceptionCodes.HDE10012_InvalidDate, ex);
                    }
                    SendPropertyChanging();
                    _AppliedAmountForeign = value;
                    SendPropertyChanged("AppliedAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The SaleQuote navigation setter writes this field, and clearing SaleQuote to null sets
        /// it to null too.
        /// </summary>
        [Mapped]
        [Column("SourceSaleQuoteId")]
        public int? SourceSaleQuoteId
        {
            get { return _SourceSaleQuoteId; }
            set
            {
                if (_SourceSaleQuoteId != value)
                {
                    SendPropertyChanging();
                    _SourceSaleQuoteId = value;
                    SendPropertyChanged("SourceSaleQuoteId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The SaleOrder navigation setter writes this field and nulls it when the order reference
        /// is cleared.
        /// </summary>
        [Mapped]
        [Column("SourceSaleOrderId")]
        public int? SourceSaleOrderId
        {
            get { return _SourceSaleOrderId; }
            set
            {
                if (_SourceSaleOrderId != value)
                {
                    SendPropertyChanging();
                    _SourceSaleOrderId = value;
                    SendPropertyChanged("SourceSaleOrderId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable int with no validation; any value, including null, is stored once it differs
        /// from the current one.
        /// </summary>
        [Mapped]
        [Column("SaleOrigin")]
        public int? SaleOrigin
        {
            get { return _SaleOrigin; }
            set
            {
                if (_SaleOrigin != value)
                {
                    SendPropertyChanging();
                    _SaleOrigin = value;
                    SendPropertyChanged("SaleOrigin");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Three-state flag: null, true and false are distinct, and moving between any two of them
        /// raises both events.
        /// </summary>
        [Mapped]
        [Column("IsDeposited")]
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
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Key for ActivitySlipTransaction. The navigation setter copies the slip's RealId here
        /// without raising this property's events.
        /// </summary>
        [Mapped]
        [Column("ActivitySlipTransactionId")]
        public int? ActivitySlipTransactionId
        {
            get { return _ActivitySlipTransactionId; }
            set
            {
                if (_ActivitySlipTransactionId != value)
                {
                    SendPropertyChanging();
                    _ActivitySlipTransactionId = value;
                    SendPropertyChanged("ActivitySlipTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same datetime range check as PromisedDate, with null again skipping validation and
        /// clearing the value.
        /// </summary>
        [Mapped]
        [Column("CachedDateClosed", TypeName = "datetime")]
        public DateTime? CachedDateClosed
        {
            get { return _CachedDateClosed; }
            set
            {
                if (_CachedDateClosed != value)
                {
                    if (value != null)
                    {
                        if ((value.Value < (DateTime)SqlDateTime.MinValue) || (value.Value > (DateTime)SqlDateTime.MaxValue))
                        {
                            throw new HuxleyDataException(ExceptionCodes.HDE10012_InvalidDate, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _CachedDateClosed = value;
                    SendPropertyChanged("CachedDateClosed");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Key for ActivityTransaction, written here and also by that navigation's setter.
        /// </summary>
        [Mapped]
        [Column("ActivityTransactionId")]
        public int? ActivityTransactionId
        {
            get { return _ActivityTransactionId; }
            set
            {
                if (_ActivityTransactionId != value)
                {
                    SendPropertyChanging();
                    _ActivityTransactionId = value;
                    SendPropertyChanged("ActivityTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reference-navigation pattern, repeated for all eight single references. The getter loads
        /// and then returns the field. The setter keeps this event's membership in the target's
        /// inverse collection and the key field in step with the reference.
        /// </summary>
        [Mapped]
        public PActivityTransaction ActivityTransaction
        {
            get
            {
                // The string must equal the property name, because the loader looks the navigation
                // up by that name. The call is made on every read; whether it does any work after
                // the first read is left to the loader.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "ActivityTransaction");
                }
                // The invoker receives the field as it stands after any lazy load, which may still
                // be null.
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ActivityTransaction);
                }
                return _ActivityTransaction;
            }
            set
            {
                // The old target is captured first so its inverse collection can still be updated
                // after the field has been cleared.
                PActivityTransaction entity = _ActivityTransaction;
                // Assigning the same instance exits before any event fires. This guard also stops
                // recursion: if a Remove or Add on the inverse collection calls back into this
                // setter with the value already in the field, the call returns here.
                if (ReferenceEquals(entity, value)) { return; }
                SendPropertyChanging();
                if (entity != null)
                {
                    // The field is cleared before Remove, so a callback that sets this property to
                    // null during the removal finds null stored already and returns at the guard.
                    _ActivityTransaction = null;
                    entity.SaleEvent.Remove(this);
                }

                // The field is stored before Add for the same reason: a re-entrant set with this
                // value hits the guard instead of adding twice.
                _ActivityTransaction = value;
                if (value != null)
                {
                    value.SaleEvent.Add(this);
                    // The key is copied from the target's RealId when the reference is set, and
                    // this class does not re-read it afterwards.
                    _ActivityTransactionId = ((IEntityServices)value).RealId;
                }
                else
                {
                    // Clearing the reference also nulls the key, so assigning null detaches from
                    // the old target and empties ActivityTransactionId in one step.
                    _ActivityTransactionId = null;
                }
                SendPropertyChanged("ActivityTransaction");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same pattern as ActivityTransaction. The key written is SourceSaleQuoteId and the
        /// inverse collection is the quote's SaleEvent.
        /// </summary>
        [Mapped]
        public PSaleQuote SaleQuote
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "SaleQuote");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SaleQuote);
                }
                return _SaleQuote;
            }
            set
            {
                PSaleQuote entity = _SaleQuote;
                if (ReferenceEquals(entity, value)) { return; }
                SendPropertyChanging();
                if (entity != null)
                {
                    _SaleQuote = null;
                    entity.SaleEvent.Remove(this);
                }

                _SaleQuote = value;
                if (value != null)
                {
                    value.SaleEvent.Add(this);
                    _SourceSaleQuoteId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _SourceSaleQuoteId = null;
                }
                SendPropertyChanged("SaleQuote");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same pattern, writing SourceSaleOrderId and using the order's SaleEvent collection. This
        /// link is separate from SaleBackOrder_SaleEvent, where orders point to this event through
        /// BackOrderedSaleEvent instead.
        /// </summary>
        [Mapped]
        public PSaleOrder SaleOrder
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "SaleOrder");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SaleOrder);
                }
                return _SaleOrder;
            }
            set
            {
                PSaleOrder entity = _SaleOrder;
                if (ReferenceEquals(entity, value)) { return; }
                SendPropertyChanging();
                if (entity != null)
                {
                    _SaleOrder = null;
                    entity.SaleEvent.Remove(this);
                }

                _SaleOrder = value;
                if (value != null)
                {
                    value.SaleEvent.Add(this);
                    _SourceSaleOrderId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _SourceSaleOrderId = null;
                }
                SendPropertyChanged("SaleOrder");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// The target is a PCard, and the inverse collection on the card is
        /// BusinessEventSalesperson_Card rather than SaleEvent. The key written is SalesPersonId.
        /// </summary>
        [Mapped]
        public PCard SalesPerson
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "SalesPerson");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SalesPerson);
                }
                return _SalesPerson;
            }
            set
            {
                PCard entity = _SalesPerson;
                if (ReferenceEquals(entity, value)) { return; }
                SendPropertyChanging();
                if (entity != null)
                {
                    _SalesPerson = null;
                    entity.BusinessEventSalesperson_Card.Remove(this);
                }

                _SalesPerson = value;
                if (value != null)
                {
                    value.BusinessEventSalesperson_Card.Add(this);
                    _SalesPersonId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _SalesPersonId = null;
                }
                SendPropertyChanged("SalesPerson");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same pattern, writing ShippingMethodId and using the method's SaleEvent collection.
        /// </summary>
        [Mapped]
        public PShippingMethod ShippingMethod
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "ShippingMethod");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ShippingMethod);
                }
                return _ShippingMethod;
            }
            set
            {
                PShippingMethod entity = _ShippingMethod;
                if (ReferenceEquals(entity, value)) { return; }
                SendPropertyChanging();
                if (entity != null)
                {
                    _ShippingMethod = null;
                    entity.SaleEvent.Remove(this);
                }

                _ShippingMethod = value;
                if (value != null)
                {
                    value.SaleEvent.Add(this);
                    _ShippingMethodId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _ShippingMethodId = null;
                }
                SendPropertyChanged("ShippingMethod");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// The inverse collection on the referral source is named BusinessEvent, and the key
        /// written is ReferralSourceId.
        /// </summary>
        [Mapped]
        public PReferralSource ReferralSource
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "ReferralSource");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ReferralSource);
                }
                return _ReferralSource;
            }
            set
            {
                PReferralSource entity = _ReferralSource;
                if (ReferenceEquals(entity, value)) { return; }
                SendPropertyChanging();
                if (entity != null)
                {
                    _ReferralSource = null;
                    entity.BusinessEvent.Remove(this);
                }

                _ReferralSource = value;
                if (value != null)
                {
                    value.BusinessEvent.Add(this);
                    _ReferralSourceId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _ReferralSourceId = null;
                }
                SendPropertyChanged("ReferralSource");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same pattern; the Term reference writes the TermsId key.
        /// </summary>
        [Mapped]
        public PTerm Term
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "Term");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Term);
                }
                return _Term;
            }
            set
            {
                PTerm entity = _Term;
                if (ReferenceEquals(entity, value)) { return; }
                SendPropertyChanging();
                if (entity != null)
                {
                    _Term = null;
                    entity.SaleEvent.Remove(this);
                }

                _Term = value;
                if (value != null)
                {
                    value.SaleEvent.Add(this);
                    _TermsId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _TermsId = null;
                }
                SendPropertyChanged("Term");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same pattern, writing ActivitySlipTransactionId and using the slip's SaleEvent
        /// collection.
        /// </summary>
        [Mapped]
        public PActivitySlipTransaction ActivitySlipTransaction
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "ActivitySlipTransaction");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ActivitySlipTransaction);
                }
                return _ActivitySlipTransaction;
            }
            set
            {
                PActivitySlipTransaction entity = _ActivitySlipTransaction;
                if (ReferenceEquals(entity, value)) { return; }
                SendPropertyChanging();
                if (entity != null)
                {
                    _ActivitySlipTransaction = null;
                    entity.SaleEvent.Remove(this);
                }

                _ActivitySlipTransaction = value;
                if (value != null)
                {
                    value.SaleEvent.Add(this);
                    _ActivitySlipTransactionId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _ActivitySlipTransactionId = null;
                }
                SendPropertyChanged("ActivitySlipTransaction");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Collection-navigation pattern, repeated for all eight collections. The getter loads and
        /// then returns the current collection. The setter swaps the whole collection without
        /// SendPropertyChanging or SendPropertyChanged, and calls only ForceDetectChanges.
        /// </summary>
        [Mapped]
        public ICollection<PSaleEventLineBase> BusinessEventLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "BusinessEventLine");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_BusinessEventLine);
                }
                return _BusinessEventLine;
            }
            set
            {
                // The value is stored before the type test, so a null or non-notifying collection
                // still replaces the one built in the constructor. Children of the old collection
                // are not detached, and children of the new one are not re-pointed here. A later
                // read returns exactly what was assigned, including null.
                _BusinessEventLine = value;
                // Only a NotifyingHashSet has this entity's services injected; a plain List or
                // HashSet is kept without that step.
                var notifyingCollection = value as NotifyingHashSet<PSaleEventLineBase>;
                if (notifyingCollection != null)
                {
                    notifyingCollection.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Holds sale orders linked to this event through their BackOrderedSaleEvent reference, as
        /// the attach callback shows, not through the SaleOrder reference above.
        /// </summary>
        [Mapped]
        public ICollection<PSaleOrder> SaleBackOrder_SaleEvent
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "SaleBackOrder_SaleEvent");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SaleBackOrder_SaleEvent);
                }
                return _SaleBackOrder_SaleEvent;
            }
            set
            {
                _SaleBackOrder_SaleEvent = value;
                var notifyingCollection = value as NotifyingHashSet<PSaleOrder>;
                if (notifyingCollection != null)
                {
                    notifyingCollection.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Children linked through their SaleEvent property; the setter behaves like
        /// BusinessEventLine's.
        /// </summary>
        [Mapped]
        public ICollection<PReceivePaymentToSaleEventLine> ReceivePaymentToSaleEventLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "ReceivePaymentToSaleEventLine");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ReceivePaymentToSaleEventLine);
                }
                return _ReceivePaymentToSaleEventLine;
            }
            set
            {
                _ReceivePaymentToSaleEventLine = value;
                var notifyingCollection = value as NotifyingHashSet<PReceivePaymentToSaleEventLine>;
                if (notifyingCollection != null)
                {
                    notifyingCollection.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Children linked through their SaleEvent property; replacing the collection does not
        /// re-point existing children.
        /// </summary>
        [Mapped]
        public ICollection<PSettleSaleReturnToSaleEventLine> SettleSaleReturnToSaleEventLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "SettleSaleReturnToSaleEventLine");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SettleSaleReturnToSaleEventLine);
                }
                return _SettleSaleReturnToSaleEventLine;
            }
            set
            {
                _SettleSaleReturnToSaleEventLine = value;
                var notifyingCollection = value as NotifyingHashSet<PSettleSaleReturnToSaleEventLine>;
                if (notifyingCollection != null)
                {
                    notifyingCollection.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Refund lines linked back through their SaleEvent property by the attach callback.
        /// </summary>
        [Mapped]
        public ICollection<PPayRefundForSaleEventLine> PayRefundForSaleEventLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "PayRefundForSaleEventLine");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PayRefundForSaleEventLine);
                }
                return _PayRefundForSaleEventLine;
            }
            set
            {
                _PayRefundForSaleEventLine = value;
                var notifyingCollection = value as NotifyingHashSet<PPayRefundForSaleEventLine>;
                if (notifyingCollection != null)
                {
                    notifyingCollection.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// The property name differs from the element type: it holds PSettleSaleReturnEvent
        /// entities linked through their SaleEvent property.
        /// </summary>
        [Mapped]
        public ICollection<PSettleSaleReturnEvent> SaleEvent_SaleEventId
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "SaleEvent_SaleEventId");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SaleEvent_SaleEventId);
                }
                return _SaleEvent_SaleEventId;
            }
            set
            {
                _SaleEvent_SaleEventId = value;
                var notifyingCollection = value as NotifyingHashSet<PSettleSaleReturnEvent>;
                if (notifyingCollection != null)
                {
                    notifyingCollection.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Deposit lines linked back through OriginalEvent rather than a property named SaleEvent.
        /// </summary>
        [Mapped]
        public ICollection<PCashReceiptEventBankDepositFromSaleLine> CashReceiptEventBankDepositFromSaleLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "CashReceiptEventBankDepositFromSaleLine");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_CashReceiptEventBankDepositFromSaleLine);
                }
                return _CashReceiptEventBankDepositFromSaleLine;
            }
            set
            {
                _CashReceiptEventBankDepositFromSaleLine = value;
                var notifyingCollection = value as NotifyingHashSet<PCashReceiptEventBankDepositFromSaleLine>;
                if (notifyingCollection != null)
                {
                    notifyingCollection.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Payment schedule entries linked through their SaleEvent property; the setter behaves
        /// like BusinessEventLine's.
        /// </summary>
        [Mapped]
        public ICollection<PInvoicePaymentSchedule> InvoicePaymentSchedule
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this,
                                     "InvoicePaymentSchedule");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_InvoicePaymentSchedule);
                }
                return _InvoicePaymentSchedule;
            }
            set
            {
                _InvoicePaymentSchedule = value;
                var notifyingCollection = value as NotifyingHashSet<PInvoicePaymentSchedule>;
                if (notifyingCollection != null)
                {
                    notifyingCollection.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        #region Notify Setters

        /// <summary>
        /// Backing fields for the scalar properties. The reference setters also write the key
        /// fields directly, which bypasses the scalar setters' equality check, validation and
        /// events.
        /// </summary>
        private string _ReferenceForCard;

        private int? _SalesPersonId;

        private string _Comment;

        private int? _ShippingMethodId;

        private DateTime? _PromisedDate;

        private int? _ReferralSourceId;

        private int? _TermsId;

        private string _Address;

        private int _DeliveryIntention;

        private int _DeliveryAction;

        private decimal _AppliedAmount;

        private decimal _AppliedAmountForeign;

        private int? _SourceSaleQuoteId;

        private int? _SourceSaleOrderId;

        private int? _SaleOrigin;

        private bool? _IsDeposited;

        private int? _ActivitySlipTransactionId;

        private DateTime? _CachedDateClosed;

        private int? _ActivityTransactionId;

        /// <summary>
        /// Reference fields read by the navigation getters after lazy loading. The setters clear
        /// and reassign them around the inverse-collection updates.
        /// </summary>
        private PActivityTransaction _ActivityTransaction;

        private PSaleQuote _SaleQuote;

        private PSaleOrder _SaleOrder;

        private PCard _SalesPerson;

        private PShippingMethod _ShippingMethod;

        private PReferralSource _ReferralSource;

        private PTerm _Term;

        private PActivitySlipTransaction _ActivitySlipTransaction;

        /// <summary>
        /// Collection fields, created as NotifyingHashSets in the constructor and replaceable
        /// through the collection setters.
        /// </summary>
        private ICollection<PSaleEventLineBase> _BusinessEventLine;

        private ICollection<PSaleOrder> _SaleBackOrder_SaleEvent;

        private ICollection<PReceivePaymentToSaleEventLine> _ReceivePaymentToSaleEventLine;

        private ICollection<PSettleSaleReturnToSaleEventLine> _SettleSaleReturnToSaleEventLine;

        private ICollection<PPayRefundForSaleEventLine> _PayRefundForSaleEventLine;

        private ICollection<PSettleSaleReturnEvent> _SaleEvent_SaleEventId;

        private ICollection<PCashReceiptEventBankDepositFromSaleLine> _CashReceiptEventBankDepositFromSaleLine;

        private ICollection<PInvoicePaymentSchedule> _InvoicePaymentSchedule;

        #endregion

        #region Navigation Setters

        /// <summary>
        /// Attach/detach callbacks for the NotifyingHashSets built in the constructor. Each raises
        /// SendPropertyChanging on this event, then sets the child's reference to this event or to
        /// null.
        /// </summary>
        private void attach_BusinessEventLine(PSaleEventLineBase entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        /// <summary>
        /// Clears the child's reference instead of pointing it elsewhere, which leaves the child
        /// with no parent event through this link.
        /// </summary>
        private void detach_BusinessEventLine(PSaleEventLineBase entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        /// <summary>
        /// Back orders use BackOrderedSaleEvent as their reference, unlike the SaleOrder link set
        /// through the SaleOrder property.
        /// </summary>
        private void attach_SaleBackOrder_SaleEvent(PSaleOrder entity)
        {
            SendPropertyChanging();
            entity.BackOrderedSaleEvent = this;
        }

        private void detach_SaleBackOrder_SaleEvent(PSaleOrder entity)
        {
            SendPropertyChanging();
            entity.BackOrderedSaleEvent = null;
        }

        /// <summary>
        /// Sets the payment line's SaleEvent so the line refers to this event.
        /// </summary>
        private void attach_ReceivePaymentToSaleEventLine(PReceivePaymentToSaleEventLine entity)
        {
            SendPropertyChanging();
            entity.SaleEvent = this;
        }

        private void detach_ReceivePaymentToSaleEventLine(PReceivePaymentToSaleEventLine entity)
        {
            SendPropertyChanging();
            entity.SaleEvent = null;
        }

        private void attach_SettleSaleReturnToSaleEventLine(PSettleSaleReturnToSaleEventLine entity)
        {
            SendPropertyChanging();
            entity.SaleEvent = this;
        }

        private void detach_SettleSaleReturnToSaleEventLine(PSettleSaleReturnToSaleEventLine entity)
        {
            SendPropertyChanging();
            entity.SaleEvent = null;
        }

        private void attach_PayRefundForSaleEventLine(PPayRefundForSaleEventLine entity)
        {
            SendPropertyChanging();
            entity.SaleEvent = this;
        }

        private void detach_PayRefundForSaleEventLine(PPayRefundForSaleEventLine entity)
        {
            SendPropertyChanging();
            entity.SaleEvent = null;
        }

        private void attach_SaleEvent_SaleEventId(PSettleSaleReturnEvent entity)
        {
            SendPropertyChanging();
            entity.SaleEvent = this;
        }

        private void detach_SaleEvent_SaleEventId(PSettleSaleReturnEvent entity)
        {
            SendPropertyChanging();
            entity.SaleEvent = null;
        }

        /// <summary>
        /// Deposit lines are linked through OriginalEvent, matching the
        /// CashReceiptEventBankDepositFromSaleLine collection.
        /// </summary>
        private void attach_CashReceiptEventBankDepositFromSaleLine(PCashReceiptEventBankDepositFromSaleLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = this;
        }

        private void detach_CashReceiptEventBankDepositFromSaleLine(PCashReceiptEventBankDepositFromSaleLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = null;
        }

        /// <summary>
        /// Schedule entries point back through SaleEvent, like most children here.
        /// </summary>
        private void attach_InvoicePaymentSchedule(PInvoicePaymentSchedule entity)
        {
            SendPropertyChanging();
            entity.SaleEvent = this;
        }

        private void detach_InvoicePaymentSchedule(PInvoicePaymentSchedule entity)
        {
            SendPropertyChanging();
            entity.SaleEvent = null;
        }

        #endregion

        #region TypeId

        /// <summary>
        /// Static copy of the number the constructor hard-codes into _Type. It is public and not
        /// readonly, so assigning it changes what every reader sees, but new instances still get
        /// the literal 6.
        /// </summary>
        [NonSerialized]
        public static int PSaleEvent_TypeId = 6;

        #endregion
    }

    #endregion
}
