/*
 * Represents a bill-payment business event as a persisted entity that extends the transfer-event
 * base with payment-delivery fields and three child collections. The scalar setters share one
 * pattern: skip when the value is unchanged, raise a changing notification, store the value, raise
 * a changed notification naming the property, then ask the entity services to force change
 * detection. Each collection is a notifying set given private attach and detach callbacks that
 * point a child's back-reference at this event or clear it. The child-side setters add themselves
 * to these sets or remove themselves from them, so either side can be edited and both stay in
 * step.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    
    [System.SerializableAttribute()]
    public class PPayBillEvent : PBaseTransferEvent
    {
        private bool _ChequeAlreadyPrinted;
        private int _DeliveryIntention;
        private int _DeliveryAction;
        private string _Address;
        private System.Nullable<bool> _IsElectronicallyProcessed;
        private System.Nullable<bool> _IsDeposited;
        private bool _IsTransfer;
        /// <summary>
        /// Backing fields for the three child collections. The constructor creates them, so a new
        /// instance never starts with a null collection, but the public setters can later replace
        /// them with any collection, including null.
        /// </summary>
        private ICollection<PPayBillEventLineBase> _BusinessEventLine;
        private ICollection<PCashPaymentEventElectronicPaymentFromPayBillLine> _ElectronicRecord;
        private ICollection<PCashReceiptEventBankDepositFromPayBillLine> _CashReceiptEventBankDepositFromPayBillLine;
        
        /// <summary>
        /// Builds the three notifying sets and registers this instance's callbacks with each one.
        /// The base constructor runs first and sets its own type discriminator, so the last line
        /// overwrites it and a new instance is stamped as a pay-bill event.
        /// </summary>
        public PPayBillEvent() : 
                base()
        {
            this._BusinessEventLine = new NotifyingHashSet<PPayBillEventLineBase>(this, this.attach_BusinessEventLine, this.detach_BusinessEventLine);
            this._ElectronicRecord = new NotifyingHashSet<PCashPaymentEventElectronicPaymentFromPayBillLine>(this, this.attach_ElectronicRecord, this.detach_ElectronicRecord);
            this._CashReceiptEventBankDepositFromPayBillLine = new NotifyingHashSet<PCashReceiptEventBankDepositFromPayBillLine>(this, this.attach_CashReceiptEventBankDepositFromPayBillLine, this.detach_CashReceiptEventBankDepositFromPayBillLine);
            this._Type = ((int)(BusinessEventTypes.PPayBillEvent));
        }

        /// <summary>
        /// Chains to the parameterless constructor so the sets and type are set up first, then
        /// keeps the lazy loader and load invoker that the navigation getters use. If either
        /// service is null, the getters skip that step.
        /// </summary>
        public PPayBillEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : 
                this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        [Mapped()]
        [Column("ChequeAlreadyPrinted")]
        public bool ChequeAlreadyPrinted
        {
            get
            {
                return this._ChequeAlreadyPrinted;
            }
            set
            {
                // The inequality check makes assigning the current value silent, with no
                // notifications and no forced change detection.
                if ((this._ChequeAlreadyPrinted != value))
                {
                    this.SendPropertyChanging();
                    this._ChequeAlreadyPrinted = value;
                    this.SendPropertyChanged("ChequeAlreadyPrinted");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("DeliveryIntention")]
        public int DeliveryIntention
        {
            get
            {
                return this._DeliveryIntention;
            }
            set
            {
                if ((this._DeliveryIntention != value))
                {
                    this.SendPropertyChanging();
                    this._DeliveryIntention = value;
                    this.SendPropertyChanged("DeliveryIntention");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("DeliveryAction")]
        public int DeliveryAction
        {
            get
            {
                return this._DeliveryAction;
            }
            set
            {
                if ((this._DeliveryAction != value))
                {
                    this.SendPropertyChanging();
                    this._DeliveryAction = value;
                    this.SendPropertyChanged("DeliveryAction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The 4000 limit is only an annotation, and this setter stores longer strings without any
        /// check. String inequality compares by value, so an equal but distinct string counts as
        /// unchanged.
        /// </summary>
        [Mapped()]
        [StringLength(4000)]
        [Column("Address")]
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                if ((this._Address != value))
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("IsElectronicallyProcessed")]
        public System.Nullable<bool> IsElectronicallyProcessed
        {
            get
            {
                return this._IsElectronicallyProcessed;
            }
            set
            {
                // Lifted comparison treats null as different from both true and false, so going
                // from null to false counts as a change and raises both notifications.
                if ((this._IsElectronicallyProcessed != value))
                {
                    this.SendPropertyChanging();
                    this._IsElectronicallyProcessed = value;
                    this.SendPropertyChanged("IsElectronicallyProcessed");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("IsDeposited")]
        public System.Nullable<bool> IsDeposited
        {
            get
            {
                return this._IsDeposited;
            }
            set
            {
                if ((this._IsDeposited != value))
                {
                    this.SendPropertyChanging();
                    this._IsDeposited = value;
                    this.SendPropertyChanged("IsDeposited");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("IsTransfer")]
        public bool IsTransfer
        {
            get
            {
                return this._IsTransfer;
            }
            set
            {
                if ((this._IsTransfer != value))
                {
                    this.SendPropertyChanging();
                    this._IsTransfer = value;
                    this.SendPropertyChanged("IsTransfer");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        public ICollection<PPayBillEventLineBase> BusinessEventLine
        {
            get
            {
                // Each read first asks the lazy loader to load this navigation by name, then
                // passes the current set to the load invoker, in that order. With neither service
                // present, the getter just returns the field, as on a freshly constructed
                // instance.
                if ((this._LazyLoader != null))
                {
                    this._LazyLoader.Load(this, "BusinessEventLine");
                }
                if ((this._LoadInvoker != null))
                {
                    this._LoadInvoker.Invoke(this._BusinessEventLine);
                }
                return this._BusinessEventLine;
            }
            set
            {
                // Stores the new collection as it is. Only a notifying set gets this entity's
                // services injected; a plain collection carries no attach or detach callbacks.
                // Items arriving this way keep their back-references unchanged, and no property
                // notifications are raised, only forced change detection.
                this._BusinessEventLine = value;
                if (((value as NotifyingHashSet<PPayBillEventLineBase>) != null))
                {
                    ((NotifyingHashSet<PPayBillEventLineBase>)(value as NotifyingHashSet<PPayBillEventLineBase>)).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped()]
        public ICollection<PCashPaymentEventElectronicPaymentFromPayBillLine> ElectronicRecord
        {
            get
            {
                if ((this._LazyLoader != null))
                {
                    this._LazyLoader.Load(this, "ElectronicRecord");
                }
                if ((this._LoadInvoker != null))
                {
                    this._LoadInvoker.Invoke(this._ElectronicRecord);
                }
                return this._ElectronicRecord;
            }
            set
            {
                this._ElectronicRecord = value;
                if (((value as NotifyingHashSet<PCashPaymentEventElectronicPaymentFromPayBillLine>) != null))
                {
                    ((NotifyingHashSet<PCashPaymentEventElectronicPaymentFromPayBillLine>)(value as NotifyingHashSet<PCashPaymentEventElectronicPaymentFromPayBillLine>)).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped()]
        public ICollection<PCashReceiptEventBankDepositFromPayBillLine> CashReceiptEventBankDepositFromPayBillLine
        {
            get
            {
                if ((this._LazyLoader != null))
                {
                    this._LazyLoader.Load(this, "CashReceiptEventBankDepositFromPayBillLine");
                }
                if ((this._LoadInvoker != null))
                {
                    this._LoadInvoker.Invoke(this._CashReceiptEventBankDepositFromPayBillLine);
                }
                return this._CashReceiptEventBankDepositFromPayBillLine;
            }
            set
            {
                this._CashReceiptEventBankDepositFromPayBillLine = value;
                if (((value as NotifyingHashSet<PCashReceiptEventBankDepositFromPayBillLine>) != null))
                {
                    ((NotifyingHashSet<PCashReceiptEventBankDepositFromPayBillLine>)(value as NotifyingHashSet<PCashReceiptEventBankDepositFromPayBillLine>)).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Attach callback for the line set. It points the added line at this event through the
        /// line's own setter, which in turn adds the line to this set. If this callback runs again,
        /// the line already points here, so its setter returns at once and the round trip ends.
        /// </summary>
        private void attach_BusinessEventLine(PPayBillEventLineBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = this;
        }	
        
        /// <summary>
        /// Detach callback that clears the line's back-reference. The line's setter blanks its
        /// field before removing itself from this set, so a nested call arriving here assigns null
        /// over null and stops.
        /// </summary>
        private void detach_BusinessEventLine(PPayBillEventLineBase entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = null;
        }	
        
        /// <summary>
        /// Same pattern for electronic-payment records, whose back-reference is OriginalEvent. The
        /// changing notification on this event is raised before the child is touched.
        /// </summary>
        private void attach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromPayBillLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = this;
        }	
        
        private void detach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromPayBillLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = null;
        }	
        
        /// <summary>
        /// Bank-deposit lines also link back through OriginalEvent, set here on add and cleared in
        /// the detach callback below.
        /// </summary>
        private void attach_CashReceiptEventBankDepositFromPayBillLine(PCashReceiptEventBankDepositFromPayBillLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = this;
        }	
        
        private void detach_CashReceiptEventBankDepositFromPayBillLine(PCashReceiptEventBankDepositFromPayBillLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = null;
        }

        /// <summary>
        /// Holds the same type id that the constructor writes into _Type, readable without an
        /// instance.
        /// </summary>
        [NonSerialized()]
        public static int PPayBillEvent_TypeId = ((int)(BusinessEventTypes.PPayBillEvent));
    }
}
