namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;

    using VALNEVIK.Huxley.API;

    /// <summary>
    /// Measures the flow of stuff from customer to us. The value of this flow is a sale.
    /// </summary>
    [Serializable]
    public class PSaleEvent : PBaseTransferEvent, ICardedObject
    {
        public PSaleEvent()
        {
            this._ActivityTransaction = default(EntityRef<PActivityTransaction>);

            this._SaleQuote = default(EntityRef<PSaleQuote>);

            this._SaleOrder = default(EntityRef<PSaleOrder>);

            this._SalesPerson = default(EntityRef<PCard>);

            this._ShippingMethod = default(EntityRef<PShippingMethod>);

            this._ReferralSource = default(EntityRef<PReferralSource>);

            this._Term = default(EntityRef<PTerm>);

            this._ActivitySlipTransaction = default(EntityRef<PActivitySlipTransaction>);

            this._BusinessEventLine = new EntitySet<PSaleEventLineBase>(this.attach_BusinessEventLine, this.detach_BusinessEventLine);

            this._SaleBackOrder_SaleEvent = new EntitySet<PSaleOrder>(this.attach_SaleBackOrder_SaleEvent, this.detach_SaleBackOrder_SaleEvent);

            this._ReceivePaymentToSaleEventLine = new EntitySet<PReceivePaymentToSaleEventLine>(this.attach_ReceivePaymentToSaleEventLine, this.detach_ReceivePaymentToSaleEventLine);

            this._SettleSaleReturnToSaleEventLine = new EntitySet<PSettleSaleReturnToSaleEventLine>(this.attach_SettleSaleReturnToSaleEventLine, this.detach_SettleSaleReturnToSaleEventLine);

            this._PayRefundForSaleEventLine = new EntitySet<PPayRefundForSaleEventLine>(this.attach_PayRefundForSaleEventLine, this.detach_PayRefundForSaleEventLine);

            this._SaleEvent_SaleEventId = new EntitySet<PSettleSaleReturnEvent>(this.attach_SaleEvent_SaleEventId, this.detach_SaleEvent_SaleEventId);

            this._CashReceiptEventBankDepositFromSaleLine = new EntitySet<PCashReceiptEventBankDepositFromSaleLine>(this.attach_CashReceiptEventBankDepositFromSaleLine, this.detach_CashReceiptEventBankDepositFromSaleLine);
        }

        /// <summary>
        /// Gets or sets ReferenceForCard. Column.
        /// </summary>
        [Column(Storage = "_ReferenceForCard", DbType = "NVarChar(255)")]
        public string ReferenceForCard
        {
            get
            {
                return this._ReferenceForCard;
            }

            set
            {
                if (this._ReferenceForCard != value)
                {
                    this.SendPropertyChanging();
                    this._ReferenceForCard = value;
                    this.SendPropertyChanged("ReferenceForCard");
                }
            }
        }

        /// <summary>
        /// Gets or sets SalesPersonId. Column.
        /// </summary>
        [Column(Storage = "_SalesPersonId", DbType = "Int")]
        public int? SalesPersonId
        {
            get
            {
                return this._SalesPersonId;
            }

            set
            {
                if (this._SalesPersonId != value)
                {
                    if (this._SalesPerson.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._SalesPersonId = value;
                    this.SendPropertyChanged("SalesPersonId");
                }
            }
        }

        /// <summary>
        /// Gets or sets Comment. Column.
        /// </summary>
        [Column(Storage = "_Comment", DbType = "NVarChar(255)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }

            set
            {
                if (this._Comment != value)
                {
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// Gets or sets ShippingMethodId. Column.
        /// </summary>
        [Column(Storage = "_ShippingMethodId", DbType = "Int")]
        public int? ShippingMethodId
        {
            get
            {
                return this._ShippingMethodId;
            }

            set
            {
                if (this._ShippingMethodId != value)
                {
                    if (this._ShippingMethod.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._ShippingMethodId = value;
                    this.SendPropertyChanged("ShippingMethodId");
                }
            }
        }

        /// <summary>
        /// Gets or sets PromisedDate. Column.
        /// </summary>
        [Column(Storage = "_PromisedDate", DbType = "DateTime")]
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
                    if (value.HasValue && (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDatetime, "Invalid Date", new object[] { value });
                    }

                    this.SendPropertyChanging();
                    this._PromisedDate = value;
                    this.SendPropertyChanged("PromisedDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets ReferralSourceId. Column.
        /// </summary>
        [Column(Storage = "_ReferralSourceId", DbType = "Int")]
        public int? ReferralSourceId
        {
            get
            {
                return this._ReferralSourceId;
            }

            set
            {
                if (this._ReferralSourceId != value)
                {
                    if (this._ReferralSource.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._ReferralSourceId = value;
                    this.SendPropertyChanged("ReferralSourceId");
                }
            }
        }

        /// <summary>
        /// Gets or sets TermsId. Column.
        /// </summary>
        [Column(Storage = "_TermsId", DbType = "Int")]
        public int? TermsId
        {
            get
            {
                return this._TermsId;
            }

            set
            {
                if (this._TermsId != value)
                {
                    if (this._Term.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._TermsId = value;
                    this.SendPropertyChanged("TermsId");
                }
            }
        }

        /// <summary>
        /// Gets or sets Address. Column.
        /// </summary>
        [Column(Storage = "_Address", DbType = "NVarChar(4000)")]
        public string Address
        {
            get
            {
                return this._Address;
            }

            set
            {
                if (this._Address != value)
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }

        /// <summary>
        /// Gets or sets DeliveryIntention. Column.
        /// </summary>
        [Column(Storage = "_DeliveryIntention", DbType = "Int")]
        public int DeliveryIntention
        {
            get
            {
                return this._DeliveryIntention;
            }

            set
            {
                if (this._DeliveryIntention != value)
                {
                    this.SendPropertyChanging();
                    this._DeliveryIntention = value;
                    this.SendPropertyChanged("DeliveryIntention");
                }
            }
        }

        /// <summary>
        /// Gets or sets DeliveryAction. Column.
        /// </summary>
        [Column(Storage = "_DeliveryAction", DbType = "Int")]
        public int DeliveryAction
        {
            get
            {
                return this._DeliveryAction;
            }

            set
            {
                if (this._DeliveryAction != value)
                {
                    this.SendPropertyChanging();
                    this._DeliveryAction = value;
                    this.SendPropertyChanged("DeliveryAction");
                }
            }
        }

        /// <summary>
        /// Gets or sets AppliedAmount. Column.
        /// </summary>
        [Column(Storage = "_AppliedAmount", DbType = "Decimal(19,6)")]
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
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDatetime, e);
                    }

                    this.SendPropertyChanging();
                    this._AppliedAmount = value;
                    this.SendPropertyChanged("AppliedAmount");
                }
            }
        }

        /// <summary>
        /// Gets or sets AppliedAmountForeign. Column.
        /// </summary>
        [Column(Storage = "_AppliedAmountForeign", DbType = "Decimal(19,6)")]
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
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDatetime, e);
                    }

                    this.SendPropertyChanging();
                    this._AppliedAmountForeign = value;
                    this.SendPropertyChanged("AppliedAmountForeign");
                }
            }
        }

        /// <summary>
        /// Gets or sets SourceSaleQuoteId. Column.
        /// </summary>
        [Column(Storage = "_SourceSaleQuoteId", DbType = "Int")]
        public int? SourceSaleQuoteId
        {
            get
            {
                return this._SourceSaleQuoteId;
            }

            set
            {
                if (this._SourceSaleQuoteId != value)
                {
                    if (this._SaleQuote.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._SourceSaleQuoteId = value;
                    this.SendPropertyChanged("SourceSaleQuoteId");
                }
            }
        }

        /// <summary>
        /// Gets or sets SourceSaleOrderId. Column.
        /// </summary>
        [Column(Storage = "_SourceSaleOrderId", DbType = "Int")]
        public int? SourceSaleOrderId
        {
            get
            {
                return this._SourceSaleOrderId;
            }

            set
            {
                if (this._SourceSaleOrderId != value)
                {
                    if (this._SaleOrder.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._SourceSaleOrderId = value;
                    this.SendPropertyChanged("SourceSaleOrderId");
                }
            }
        }

        /// <summary>
        /// Gets or sets SaleOrigin. Column.
        /// </summary>
        [Column(Storage = "_SaleOrigin", DbType = "Int")]
        public int? SaleOrigin
        {
            get
            {
                return this._SaleOrigin;
            }

            set
            {
                if (this._SaleOrigin != value)
                {
                    this.SendPropertyChanging();
                    this._SaleOrigin = value;
                    this.SendPropertyChanged("SaleOrigin");
                }
            }
        }

        /// <summary>
        /// Gets or sets IsDeposited. Column.
        /// </summary>
        [Column(Storage = "_IsDeposited", DbType = "Bit")]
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
                    this.SendPropertyChanging();
                    this._IsDeposited = value;
                    this.SendPropertyChanged("IsDeposited");
                }
            }
        }

        /// <summary>
        /// Gets or sets ActivitySlipTransactionId. Column.
        /// </summary>
        [Column(Storage = "_ActivitySlipTransactionId", DbType = "Int")]
        public int? ActivitySlipTransactionId
        {
            get
            {
                return this._ActivitySlipTransactionId;
            }

            set
            {
                if (this._ActivitySlipTransactionId != value)
                {
                    if (this._ActivitySlipTransaction.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._ActivitySlipTransactionId = value;
                    this.SendPropertyChanged("ActivitySlipTransactionId");
                }
            }
        }

        /// <summary>
        /// Gets or sets CachedDateClosed. Column.
        /// </summary>
        [Column(Storage = "_CachedDateClosed", DbType = "DateTime")]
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
                    if (value.HasValue && (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDatetime, "Invalid Date", new object[] { value });
                    }

                    this.SendPropertyChanging();
                    this._CachedDateClosed = value;
                    this.SendPropertyChanged("CachedDateClosed");
                }
            }
        }

        /// <summary>
        /// Gets or sets ActivityTransactionId. Column.
        /// </summary>
        [Column(Storage = "_ActivityTransactionId", DbType = "Int")]
        public int? ActivityTransactionId
        {
            get
            {
                return this._ActivityTransactionId;
            }

            set
            {
                if (this._ActivityTransactionId != value)
                {
                    if (this._ActivityTransaction.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._ActivityTransactionId = value;
                    this.SendPropertyChanged("ActivityTransactionId");
                }
            }
        }

        /// <summary>
        /// Gets or sets ActivityTransaction. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEvent_ActivityTransaction", Storage = "_ActivityTransaction", ThisKey = "ActivityTransactionId", OtherKey = "RecordID", IsForeignKey = true)]
        public PActivityTransaction ActivityTransaction
        {
            get
            {
                return this._ActivityTransaction.Entity;
            }

            set
            {
                PActivityTransaction previousValue = this._ActivityTransaction.Entity;
                if ((previousValue != value) || (this._ActivityTransaction.HasLoadedOrAssignedValue == false))
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._ActivityTransaction.Entity = null;
                        previousValue.SaleEvent.Remove(this);
                    }

                    this._ActivityTransaction.Entity = value;
                    if (value != null)
                    {
                        value.SaleEvent.Add(this);
                        this._ActivityTransactionId = value.RecordID;
                    }
                    else
                    {
                        this._ActivityTransactionId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("ActivityTransaction");
                }
            }
        }

        /// <summary>
        /// Gets or sets SaleQuote. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEvent_SaleQuote", Storage = "_SaleQuote", ThisKey = "SourceSaleQuoteId", OtherKey = "RecordID", IsForeignKey = true)]
        public PSaleQuote SaleQuote
        {
            get
            {
                return this._SaleQuote.Entity;
            }

            set
            {
                PSaleQuote previousValue = this._SaleQuote.Entity;
                if ((previousValue != value) || (this._SaleQuote.HasLoadedOrAssignedValue == false))
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._SaleQuote.Entity = null;
                        previousValue.SaleEvent.Remove(this);
                    }

                    this._SaleQuote.Entity = value;
                    if (value != null)
                    {
                        value.SaleEvent.Add(this);
                        this._SourceSaleQuoteId = value.RecordID;
                    }
                    else
                    {
                        this._SourceSaleQuoteId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("SaleQuote");
                }
            }
        }

        /// <summary>
        /// Gets or sets SaleOrder. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEvent_SaleOrder", Storage = "_SaleOrder", ThisKey = "SourceSaleOrderId", OtherKey = "RecordID", IsForeignKey = true)]
        public PSaleOrder SaleOrder
        {
            get
            {
                return this._SaleOrder.Entity;
            }

            set
            {
                PSaleOrder previousValue = this._SaleOrder.Entity;
                if ((previousValue != value) || (this._SaleOrder.HasLoadedOrAssignedValue == false))
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._SaleOrder.Entity = null;
                        previousValue.SaleEvent.Remove(this);
                    }

                    this._SaleOrder.Entity = value;
                    if (value != null)
                    {
                        value.SaleEvent.Add(this);
                        this._SourceSaleOrderId = value.RecordID;
                    }
                    else
                    {
                        this._SourceSaleOrderId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("SaleOrder");
                }
            }
        }

        /// <summary>
        /// Gets or sets SalesPerson. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEventSalesperson_Card", Storage = "_SalesPerson", ThisKey = "SalesPersonId", OtherKey = "RecordID", IsForeignKey = true)]
        public PCard SalesPerson
        {
            get
            {
                return this._SalesPerson.Entity;
            }

            set
            {
                PCard previousValue = this._SalesPerson.Entity;
                if ((previousValue != value) || (this._SalesPerson.HasLoadedOrAssignedValue == false))
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._SalesPerson.Entity = null;
                        previousValue.BusinessEventSalesperson_Card.Remove(this);
                    }

                    this._SalesPerson.Entity = value;
                    if (value != null)
                    {
                        value.BusinessEventSalesperson_Card.Add(this);
                        this._SalesPersonId = value.RecordID;
                    }
                    else
                    {
                        this._SalesPersonId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("SalesPerson");
                }
            }
        }

        /// <summary>
        /// Gets or sets ShippingMethod. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEvent_ShippingMethod", Storage = "_ShippingMethod", ThisKey = "ShippingMethodId", OtherKey = "RecordID", IsForeignKey = true)]
        public PShippingMethod ShippingMethod
        {
            get
            {
                return this._ShippingMethod.Entity;
            }

            set
            {
                PShippingMethod previousValue = this._ShippingMethod.Entity;
                if ((previousValue != value) || (this._ShippingMethod.HasLoadedOrAssignedValue == false))
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._ShippingMethod.Entity = null;
                        previousValue.SaleEvent.Remove(this);
                    }

                    this._ShippingMethod.Entity = value;
                    if (value != null)
                    {
                        value.SaleEvent.Add(this);
                        this._ShippingMethodId = value.RecordID;
                    }
                    else
                    {
                        this._ShippingMethodId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("ShippingMethod");
                }
            }
        }

        /// <summary>
        /// Gets or sets ReferralSource. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEventReferralSource_Card", Storage = "_ReferralSource", ThisKey = "ReferralSourceId", OtherKey = "RecordID", IsForeignKey = true)]
        public PReferralSource ReferralSource
        {
            get
            {
                return this._ReferralSource.Entity;
            }

            set
            {
                PReferralSource previousValue = this._ReferralSource.Entity;
                if ((previousValue != value) || (this._ReferralSource.HasLoadedOrAssignedValue == false))
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._ReferralSource.Entity = null;
                        previousValue.BusinessEvent.Remove(this);
                    }

                    this._ReferralSource.Entity = value;
                    if (value != null)
                    {
                        value.BusinessEvent.Add(this);
                        this._ReferralSourceId = value.RecordID;
                    }
                    else
                    {
                        this._ReferralSourceId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("ReferralSource");
                }
            }
        }

        /// <summary>
        /// Gets or sets Term. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEvent_Term", Storage = "_Term", ThisKey = "TermsId", OtherKey = "RecordID", IsForeignKey = true)]
        public PTerm Term
        {
            get
            {
                return this._Term.Entity;
            }

            set
            {
                PTerm previousValue = this._Term.Entity;
                if ((previousValue != value) || (this._Term.HasLoadedOrAssignedValue == false))
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._Term.Entity = null;
                        previousValue.SaleEvent.Remove(this);
                    }

                    this._Term.Entity = value;
                    if (value != null)
                    {
                        value.SaleEvent.Add(this);
                        this._TermsId = value.RecordID;
                    }
                    else
                    {
                        this._TermsId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("Term");
                }
            }
        }

        /// <summary>
        /// Gets or sets ActivitySlipTransaction. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEvent_ActivitySlipTransaction", Storage = "_ActivitySlipTransaction", ThisKey = "ActivitySlipTransactionId", OtherKey = "RecordID", IsForeignKey = true)]
        public PActivitySlipTransaction ActivitySlipTransaction
        {
            get
            {
                return this._ActivitySlipTransaction.Entity;
            }

            set
            {
                PActivitySlipTransaction previousValue = this._ActivitySlipTransaction.Entity;
                if ((previousValue != value) || (this._ActivitySlipTransaction.HasLoadedOrAssignedValue == false))
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._ActivitySlipTransaction.Entity = null;
                        previousValue.SaleEvent.Remove(this);
                    }

                    this._ActivitySlipTransaction.Entity = value;
                    if (value != null)
                    {
                        value.SaleEvent.Add(this);
                        this._ActivitySlipTransactionId = value.RecordID;
                    }
                    else
                    {
                        this._ActivitySlipTransactionId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("ActivitySlipTransaction");
                }
            }
        }

        /// <summary>
        /// Gets or sets BusinessEventLine. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_BusinessEvent", Storage = "_BusinessEventLine", ThisKey = "RecordID", OtherKey = "ParentBusinessEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PSaleEventLineBase> BusinessEventLine
        {
            get
            {
                return this._BusinessEventLine;
            }

            set
            {
                this._BusinessEventLine.Assign(value);
            }
        }

        /// <summary>
        /// Gets or sets SaleBackOrder_SaleEvent. Association.
        /// </summary>
        [Association(Name = "FK_SaleBackOrder_BusinessEvent", Storage = "_SaleBackOrder_SaleEvent", ThisKey = "RecordID", OtherKey = "BackOrderedSaleEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PSaleOrder> SaleBackOrder_SaleEvent
        {
            get
            {
                return this._SaleBackOrder_SaleEvent;
            }

            set
            {
                this._SaleBackOrder_SaleEvent.Assign(value);
            }
        }

        /// <summary>
        /// Gets or sets ReceivePaymentToSaleEventLine. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_SaleEvent", Storage = "_ReceivePaymentToSaleEventLine", ThisKey = "RecordID", OtherKey = "SaleEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PReceivePaymentToSaleEventLine> ReceivePaymentToSaleEventLine
        {
            get
            {
                return this._ReceivePaymentToSaleEventLine;
            }

            set
            {
                this._ReceivePaymentToSaleEventLine.Assign(value);
            }
        }

        /// <summary>
        /// Gets or sets SettleSaleReturnToSaleEventLine. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_SaleEvent", Storage = "_SettleSaleReturnToSaleEventLine", ThisKey = "RecordID", OtherKey = "SaleEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PSettleSaleReturnToSaleEventLine> SettleSaleReturnToSaleEventLine
        {
            get
            {
                return this._SettleSaleReturnToSaleEventLine;
            }

            set
            {
                this._SettleSaleReturnToSaleEventLine.Assign(value);
            }
        }

        /// <summary>
        /// Gets or sets PayRefundForSaleEventLine. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_SaleEvent", Storage = "_PayRefundForSaleEventLine", ThisKey = "RecordID", OtherKey = "SaleEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PPayRefundForSaleEventLine> PayRefundForSaleEventLine
        {
            get
            {
                return this._PayRefundForSaleEventLine;
            }

            set
            {
                this._PayRefundForSaleEventLine.Assign(value);
            }
        }

        /// <summary>
        /// Gets or sets SaleEvent_SaleEventId. Association.
        /// </summary>
        [Association(Name = "FK_SaleEvent_SaleEventId", Storage = "_SaleEvent_SaleEventId", ThisKey = "RecordID", OtherKey = "SaleEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PSettleSaleReturnEvent> SaleEvent_SaleEventId
        {
            get
            {
                return this._SaleEvent_SaleEventId;
            }

            set
            {
                this._SaleEvent_SaleEventId.Assign(value);
            }
        }

        /// <summary>
        /// Gets or sets CashReceiptEventBankDepositFromSaleLine. Association.
        /// </summary>
        [Association(Name = "FK_BusinessEventLine_BusinessEventOriginal", Storage = "_CashReceiptEventBankDepositFromSaleLine", ThisKey = "RecordID", OtherKey = "OriginalEventId", DeleteRule = "NO ACTION")]
        public EntitySet<PCashReceiptEventBankDepositFromSaleLine> CashReceiptEventBankDepositFromSaleLine
        {
            get
            {
                return this._CashReceiptEventBankDepositFromSaleLine;
            }

            set
            {
                this._CashReceiptEventBankDepositFromSaleLine.Assign(value);
            }
        }

        private void attach_BusinessEventLine(PSaleEventLineBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        private void detach_BusinessEventLine(PSaleEventLineBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        private void attach_SaleBackOrder_SaleEvent(PSaleOrder entity)
        {
            this.SendPropertyChanging();
            entity.BackOrderedSaleEvent = this;
        }

        private void detach_SaleBackOrder_SaleEvent(PSaleOrder entity)
        {
            this.SendPropertyChanging();
            entity.BackOrderedSaleEvent = null;
        }

        private void attach_ReceivePaymentToSaleEventLine(PReceivePaymentToSaleEventLine entity)
        {
            this.SendPropertyChanging();
            entity.SaleEvent = this;
        }

        private void detach_ReceivePaymentToSaleEventLine(PReceivePaymentToSaleEventLine entity)
        {
            this.SendPropertyChanging();
            entity.SaleEvent = null;
        }

        private void attach_SettleSaleReturnToSaleEventLine(PSettleSaleReturnToSaleEventLine entity)
        {
            this.SendPropertyChanging();
            entity.SaleEvent = this;
        }

        private void detach_SettleSaleReturnToSaleEventLine(PSettleSaleReturnToSaleEventLine entity)
        {
            this.SendPropertyChanging();
            entity.SaleEvent = null;
        }

        private void attach_PayRefundForSaleEventLine(PPayRefundForSaleEventLine entity)
        {
            this.SendPropertyChanging();
            entity.SaleEvent = this;
        }

        private void detach_PayRefundForSaleEventLine(PPayRefundForSaleEventLine entity)
        {
            this.SendPropertyChanging();
            entity.SaleEvent = null;
        }

        private void attach_SaleEvent_SaleEventId(PSettleSaleReturnEvent entity)
        {
            this.SendPropertyChanging();
            entity.SaleEvent = this;
        }

        private void detach_SaleEvent_SaleEventId(PSettleSaleReturnEvent entity)
        {
            this.SendPropertyChanging();
            entity.SaleEvent = null;
        }

        private void attach_CashReceiptEventBankDepositFromSaleLine(PCashReceiptEventBankDepositFromSaleLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = this;
        }

        private void detach_CashReceiptEventBankDepositFromSaleLine(PCashReceiptEventBankDepositFromSaleLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = null;
        }

        private string _ReferenceForCard;

        private Nullable<int> _SalesPersonId;

        private string _Comment;

        private Nullable<int> _ShippingMethodId;

        private Nullable<DateTime> _PromisedDate;

        private Nullable<int> _ReferralSourceId;

        private Nullable<int> _TermsId;

        private string _Address;

        private int _DeliveryIntention;

        private int _DeliveryAction;

        private decimal _AppliedAmount;

        private decimal _AppliedAmountForeign;

        private Nullable<int> _SourceSaleQuoteId;

        private Nullable<int> _SourceSaleOrderId;

        private Nullable<int> _SaleOrigin;

        private Nullable<bool> _IsDeposited;

        private Nullable<int> _ActivitySlipTransactionId;

        private Nullable<DateTime> _CachedDateClosed;

        private Nullable<int> _ActivityTransactionId;

        private EntityRef<PActivityTransaction> _ActivityTransaction;

        private EntityRef<PSaleQuote> _SaleQuote;

        private EntityRef<PSaleOrder> _SaleOrder;

        private EntityRef<PCard> _SalesPerson;

        private EntityRef<PShippingMethod> _ShippingMethod;

        private EntityRef<PReferralSource> _ReferralSource;

        private EntityRef<PTerm> _Term;

        private EntityRef<PActivitySlipTransaction> _ActivitySlipTransaction;

        private EntitySet<PSaleEventLineBase> _BusinessEventLine;

        private EntitySet<PSaleOrder> _SaleBackOrder_SaleEvent;

        private EntitySet<PReceivePaymentToSaleEventLine> _ReceivePaymentToSaleEventLine;

        private EntitySet<PSettleSaleReturnToSaleEventLine> _SettleSaleReturnToSaleEventLine;

        private EntitySet<PPayRefundForSaleEventLine> _PayRefundForSaleEventLine;

        private EntitySet<PSettleSaleReturnEvent> _SaleEvent_SaleEventId;

        private EntitySet<PCashReceiptEventBankDepositFromSaleLine> _CashReceiptEventBankDepositFromSaleLine;
    }
}
