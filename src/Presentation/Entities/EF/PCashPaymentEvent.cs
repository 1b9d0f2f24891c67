/*
 * Holds a cash payment event, extending PBaseTransferEvent with cheque, delivery and processing
 * flags, an address, an optional link to a refund event, and three child collections. Scalar
 * setters raise changing and changed events and trigger change detection only when the value
 * differs. The constructor creates each child collection as a NotifyingHashSet, giving it this
 * entity and a pair of attach and detach methods that set or clear the child's back-reference.
 * Navigation and collection getters lazy-load through the inherited services when present. The
 * Refund link is kept from this side only, through LinkedRefundId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using System.Data.SqlTypes;


using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PCashPaymentEvent : PBaseTransferEvent
    {
        #region Private Fields

        private bool _ChequeAlreadyPrinted;
        private int _DeliveryIntention;
        private int _DeliveryAction;
        private string _Address;
        private bool? _IsElectronicallyProcessed;
        private bool? _IsDeposited;
        private bool? _TaxablePaymentsReporting;
        private int? _LinkedRefundId;
        private int? _TransactionSource;
        private PBusinessEvent _Refund;
        private ICollection<PCashPaymentEventLineBase> _BusinessEventLine;
        private ICollection<PCashPaymentEventElectronicPaymentFromCashPaymentLine> _ElectronicRecord;
        private ICollection<PCashReceiptEventBankDepositFromCashPaymentLine> _CashReceiptEventBankDepositFromCashPaymentLine;

        #endregion  
        /// <summary>
        /// Holds the same value, 4, that the constructor writes into the inherited _Type field.
        /// </summary>
        [NonSerialized]
        public static int PCashPaymentEvent_TypeId = 4;
        #region Default Constructor

        public PCashPaymentEvent() : base()
        {
              
            // Assigned after base() has run, so this value replaces whatever the base constructor
            // may have put in _Type.
            _Type = 4;
            _Refund = null;
            // Each set is given this entity plus its matching attach and detach methods from the
            // end of the class, which point the child at this event or clear that reference.
            _BusinessEventLine = new NotifyingHashSet<PCashPaymentEventLineBase>(this,
                attach_BusinessEventLine,detach_BusinessEventLine);
            _ElectronicRecord = new NotifyingHashSet<PCashPaymentEventElectronicPaymentFromCashPaymentLine>(this,
                attach_ElectronicRecord,detach_ElectronicRecord);
            _CashReceiptEventBankDepositFromCashPaymentLine = new NotifyingHashSet<PCashReceiptEventBankDepositFromCashPaymentLine>(this,
                attach_CashReceiptEventBankDepositFromCashPaymentLine,detach_CashReceiptEventBankDepositFromCashPaymentLine);
        }

        /// <summary>
        /// Stores the two services after the parameterless constructor has created the collections;
        /// change detection still has to be supplied separately.
        /// </summary>
        public PCashPaymentEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Public Properties


        [Mapped]
        [Column("ChequeAlreadyPrinted")]
        public bool ChequeAlreadyPrinted
        {
            get { return _ChequeAlreadyPrinted; }
            set
            {
                // A plain bool, so assigning the current value returns early with no events and no
                // change detection.
                if (_ChequeAlreadyPrinted != value)
                {
                    SendPropertyChanging();
                    _ChequeAlreadyPrinted = value;
                    SendPropertyChanged("ChequeAlreadyPrinted");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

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
        /// StringLength caps Address at 4000 characters for validation and column size. String !=
        /// compares contents, so assigning an equal string raises nothing.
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
        /// For the nullable flags, null and false are different values, so going from null to false
        /// counts as a change and raises events.
        /// </summary>
        [Mapped]
        [Column("IsElectronicallyProcessed")]
        public bool? IsElectronicallyProcessed
        {
            get { return _IsElectronicallyProcessed; }
            set
            {
                if (_IsElectronicallyProcessed != value)
                {
                    SendPropertyChanging();
                    _IsElectronicallyProcessed = value;
                    SendPropertyChanged("IsElectronicallyProcessed");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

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

        [Mapped]
        [Column("TaxablePaymentsReporting")]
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
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Key of the Refund event. The Refund setter also writes it directly, without a
        /// LinkedRefundId event.
        /// </summary>
        [Mapped]
        [Column("LinkedRefundId")]
        public int? LinkedRefundId
        {
            get { return _LinkedRefundId; }
            set
            {
                if (_LinkedRefundId != value)
                {
                    SendPropertyChanging();
                    _LinkedRefundId = value;
                    SendPropertyChanged("LinkedRefundId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TransactionSource")]
        public int? TransactionSource
        {
            get { return _TransactionSource; }
            set
            {
                if (_TransactionSource != value)
                {
                    SendPropertyChanging();
                    _TransactionSource = value;
                    SendPropertyChanged("TransactionSource");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PBusinessEvent Refund
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Refund");
                }
                _LoadInvoker?.Invoke(_Refund);
                return _Refund;
            }
            set
            {
                // Unlike the other navigation setters in this document, this one updates no
                // collection on the refund, so the link is visible only from this event.
                if (!ReferenceEquals(_Refund, value))
                {
                    SendPropertyChanging();
                    _Refund = value;
                    // PropertyChanged fires before _LinkedRefundId is updated, so a handler that
                    // reads LinkedRefundId at that moment still sees the old id.
                    SendPropertyChanged("Refund");

                    if (value != null)
                    {
                         // Copies the refund's RealId, so a refund whose RealId is 0 yields 0
                         // rather than null; only a null refund clears the id.
                         _LinkedRefundId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _LinkedRefundId = null;
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PCashPaymentEventLineBase> BusinessEventLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "BusinessEventLine");
                }
                _LoadInvoker?.Invoke(_BusinessEventLine);
                return _BusinessEventLine;
            }
            set
            {
                // Replacing the whole collection raises no property events. Only a
                // NotifyingHashSet is handed this entity through InjectEntityServices; any other
                // collection is stored as it is.
                _BusinessEventLine = value;
                if (_BusinessEventLine is NotifyingHashSet<PCashPaymentEventLineBase>)
                {
                    (_BusinessEventLine as NotifyingHashSet<PCashPaymentEventLineBase>).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PCashPaymentEventElectronicPaymentFromCashPaymentLine> ElectronicRecord
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "ElectronicRecord");
                }
                _LoadInvoker?.Invoke(_ElectronicRecord);
                return _ElectronicRecord;
            }
            set
            {
                // Same replacement rule as BusinessEventLine: no events, and InjectEntityServices
                // only for a NotifyingHashSet.
                _ElectronicRecord = value;
                if (_ElectronicRecord is NotifyingHashSet<PCashPaymentEventElectronicPaymentFromCashPaymentLine>)
                {
                    (_ElectronicRecord as NotifyingHashSet<PCashPaymentEventElectronicPaymentFromCashPaymentLine>).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PCashReceiptEventBankDepositFromCashPaymentLine> CashReceiptEventBankDepositFromCashPaymentLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "CashReceiptEventBankDepositFromCashPaymentLine");
                }
                _LoadInvoker?.Invoke(_CashReceiptEventBankDepositFromCashPaymentLine);
                return _CashReceiptEventBankDepositFromCashPaymentLine;
            }
            set
            {
                // Same replacement rule again; change detection is triggered even when the new
                // collection is not a NotifyingHashSet.
                _CashReceiptEventBankDepositFromCashPaymentLine = value;
                if (_CashReceiptEventBankDepositFromCashPaymentLine is NotifyingHashSet<PCashReceiptEventBankDepositFromCashPaymentLine>)
                {
                    (_CashReceiptEventBankDepositFromCashPaymentLine as NotifyingHashSet<PCashReceiptEventBankDepositFromCashPaymentLine>).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Attach callback for the BusinessEventLine set. It raises PropertyChanging on this event,
        /// then points the line's BusinessEvent at this event.
        /// </summary>
        private void attach_BusinessEventLine(PCashPaymentEventLineBase entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = this;
        }
        /// <summary>
        /// Detach counterpart: it raises PropertyChanging, then sets the line's BusinessEvent to
        /// null.
        /// </summary>
        private void detach_BusinessEventLine(PCashPaymentEventLineBase entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = null;
        }
        /// <summary>
        /// If the set runs this during an Add made by the child's OriginalEvent setter, the child
        /// already holds this event, so the assignment below is a no-op and does not loop.
        /// </summary>
        private void attach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromCashPaymentLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = this;
        }
        /// <summary>
        /// The child's OriginalEvent setter clears its field before calling Remove, so a detach
        /// during that Remove finds null already stored and stops.
        /// </summary>
        private void detach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromCashPaymentLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = null;
        }
        /// <summary>
        /// This set holds PCashReceiptEventBankDepositFromCashPaymentLine children, and their
        /// OriginalEvent property receives this event.
        /// </summary>
        private void attach_CashReceiptEventBankDepositFromCashPaymentLine(PCashReceiptEventBankDepositFromCashPaymentLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = this;
        }
        private void detach_CashReceiptEventBankDepositFromCashPaymentLine(PCashReceiptEventBankDepositFromCashPaymentLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = null;
        }
        #endregion
               
    }
}
