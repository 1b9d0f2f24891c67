/*
 * Business event subclass with type code 2 that adds a nullable deposited flag and two child
 * collections: its own accounting lines and cash receipt bank deposit lines that reference it.
 * Both collections are NotifyingHashSets whose attach and detach callbacks set or clear the
 * child's back reference, so adding or removing a child through the collection updates that child
 * as well. Collection getters lazy-load by navigation name first; setters replace the whole set
 * and pass this entity's services into it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable()]
    public class PGeneralAccountingEvent : PBusinessEvent
    {
        /// <summary>
        /// Three states: null, false and true; the setter treats null as different from false.
        /// </summary>
        private bool? _IsDeposited;
        private ICollection<PGeneralAccountingEventLine> _BusinessEventLine;
        private ICollection<PCashReceiptEventBankDepositFromGeneralAccountingLine> _CashReceiptEventBankDepositFromGeneralAccountingLine;
        [NonSerialized]
        public static int PGeneralAccountingEvent_TypeId = 2;
        public PGeneralAccountingEvent()
        {
            // Attaching a line runs the line's BusinessEvent setter, which also copies this
            // event's RealId into the line's ParentBusinessEventId.
            this._BusinessEventLine = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PGeneralAccountingEventLine>(this, new Action<PGeneralAccountingEventLine>(this.attach_BusinessEventLine), new Action<PGeneralAccountingEventLine>(this.detach_BusinessEventLine));
            this._CashReceiptEventBankDepositFromGeneralAccountingLine = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PCashReceiptEventBankDepositFromGeneralAccountingLine>(this, new Action<PCashReceiptEventBankDepositFromGeneralAccountingLine>(this.attach_CashReceiptEventBankDepositFromGeneralAccountingLine), new Action<PCashReceiptEventBankDepositFromGeneralAccountingLine>(this.detach_CashReceiptEventBankDepositFromGeneralAccountingLine));
            // Overwrites the discriminator stored by the base constructor, which runs first.
            this._Type = 2;
        }
        public PGeneralAccountingEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        [Mapped()]
        [Column("IsDeposited")]
        public bool? IsDeposited
        {
            get
            {
                return this._IsDeposited;
            }
            set
            {
                // Lifted comparison on bool?: null to false counts as a change and raises both
                // events.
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
        public ICollection<PGeneralAccountingEventLine> BusinessEventLine
        {
            get
            {
                // Loading is requested by the property name, so renaming the property must keep
                // that string in step.
                this._LazyLoader?.Load(this, "BusinessEventLine");
                this._LoadInvoker?.Invoke(_BusinessEventLine);
                return this._BusinessEventLine;
            }
            set
            {
                // The old set is replaced without detaching its members; services are injected
                // only into a NotifyingHashSet.
                this._BusinessEventLine = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PGeneralAccountingEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        [Mapped()]
        public ICollection<PCashReceiptEventBankDepositFromGeneralAccountingLine> CashReceiptEventBankDepositFromGeneralAccountingLine
        {
            get
            {
                this._LazyLoader?.Load(this, "CashReceiptEventBankDepositFromGeneralAccountingLine");
                this._LoadInvoker?.Invoke(_CashReceiptEventBankDepositFromGeneralAccountingLine);
                return this._CashReceiptEventBankDepositFromGeneralAccountingLine;
            }
            set
            {
                this._CashReceiptEventBankDepositFromGeneralAccountingLine = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PCashReceiptEventBankDepositFromGeneralAccountingLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        /// <summary>
        /// The line's BusinessEvent setter stores this event and updates the line's foreign key.
        /// </summary>
        private void attach_BusinessEventLine(PGeneralAccountingEventLine entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = this;
        }
        private void detach_BusinessEventLine(PGeneralAccountingEventLine entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEvent = null;
        }
        /// <summary>
        /// These deposit lines point back through OriginalEvent, not BusinessEvent.
        /// </summary>
        private void attach_CashReceiptEventBankDepositFromGeneralAccountingLine(PCashReceiptEventBankDepositFromGeneralAccountingLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = this;
        }
        private void detach_CashReceiptEventBankDepositFromGeneralAccountingLine(PCashReceiptEventBankDepositFromGeneralAccountingLine entity)
        {
            this.SendPropertyChanging();
            entity.OriginalEvent = null;
        }
    }
}
