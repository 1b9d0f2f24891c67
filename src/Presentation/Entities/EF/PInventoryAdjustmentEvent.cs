/*
 * Business-event subtype stamped with type 10, holding a nullable deposited flag and two child
 * collections: adjustment lines and the bank-deposit lines that refer to this event. Both
 * collections start as notifying sets whose attach and detach callbacks set or clear each child's
 * reference back to this event, so adding or removing a child keeps both sides linked. Collection
 * getters let the lazy loader and load invoker fill the field before returning it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PInventoryAdjustmentEvent : PBusinessEvent
    {
        /// <summary>
        /// Three-state flag: null, false and true are distinct, and the setter acts only when the
        /// stored state differs from the new one.
        /// </summary>
        private Nullable<bool> _IsDeposited;
        private ICollection<PInventoryAdjustmentEventLine> _AdjustmentInventoryEventLine;
        private ICollection<PCashReceiptEventBankDepositFromInventoryAdjustmentLine> _CashReceiptEventBankDepositFromInventoryAdjustmentLine;
        public PInventoryAdjustmentEvent ()
        {
            // The sets are built first, so children added after construction already go through
            // the attach callbacks below.
            _AdjustmentInventoryEventLine = new NotifyingHashSet<PInventoryAdjustmentEventLine>(this, attach_AdjustmentInventoryEventLine, detach_AdjustmentInventoryEventLine);
            _CashReceiptEventBankDepositFromInventoryAdjustmentLine = new NotifyingHashSet<PCashReceiptEventBankDepositFromInventoryAdjustmentLine>(this, attach_CashReceiptEventBankDepositFromInventoryAdjustmentLine, detach_CashReceiptEventBankDepositFromInventoryAdjustmentLine);
            // Sets the inherited _Type to 10, the same value as PInventoryAdjustmentEvent_TypeId.
            _Type = 10;
        }

        /// <summary>
        /// Chains to the default constructor so both sets and _Type are in place before the loader
        /// services are stored.
        /// </summary>
        public PInventoryAdjustmentEvent (ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        [Mapped]
        [Column("IsDeposited")]
        public Nullable<bool> IsDeposited
        {
            get
            {
                return _IsDeposited;
            }
            set
            {
                if (_IsDeposited != value)
                {
                    // Changing is raised before the write and Changed after it, followed by forced
                    // change detection through IEntityServices.
                    SendPropertyChanging();
                    _IsDeposited = value;
                    SendPropertyChanged("IsDeposited");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public ICollection<PInventoryAdjustmentEventLine> AdjustmentInventoryEventLine
        {
            get
            {
                // Each read asks the lazy loader to load this navigation, then hands the field to
                // the load invoker before returning it.
                if(_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "AdjustmentInventoryEventLine");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_AdjustmentInventoryEventLine);
                }
                return _AdjustmentInventoryEventLine;
            }
            set
            {
                // Replacement raises no property events; only a NotifyingHashSet value receives
                // this event's services.
                _AdjustmentInventoryEventLine = value;
                (value as NotifyingHashSet<PInventoryAdjustmentEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        [Mapped]
        public ICollection<PCashReceiptEventBankDepositFromInventoryAdjustmentLine> CashReceiptEventBankDepositFromInventoryAdjustmentLine
        {
            get
            {
                if(_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "CashReceiptEventBankDepositFromInventoryAdjustmentLine");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_CashReceiptEventBankDepositFromInventoryAdjustmentLine);
                }
                return _CashReceiptEventBankDepositFromInventoryAdjustmentLine;
            }
            set
            {
                _CashReceiptEventBankDepositFromInventoryAdjustmentLine = value;
                (value as NotifyingHashSet<PCashReceiptEventBankDepositFromInventoryAdjustmentLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        /// <summary>
        /// Adding a line raises PropertyChanging on this event, then sets the line's
        /// InventoryAdjustmentEvent to this event.
        /// </summary>
        private void attach_AdjustmentInventoryEventLine (PInventoryAdjustmentEventLine entity)
        {
            SendPropertyChanging();
            entity.InventoryAdjustmentEvent = this;
        }
        /// <summary>
        /// Removing a line clears its InventoryAdjustmentEvent, so it no longer points here.
        /// </summary>
        private void detach_AdjustmentInventoryEventLine (PInventoryAdjustmentEventLine entity)
        {
            SendPropertyChanging();
            entity.InventoryAdjustmentEvent = null;
        }
        /// <summary>
        /// For deposit lines the back-reference is OriginalEvent, set here on add and cleared by
        /// the detach callback below.
        /// </summary>
        private void attach_CashReceiptEventBankDepositFromInventoryAdjustmentLine (PCashReceiptEventBankDepositFromInventoryAdjustmentLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = this;
        }
        private void detach_CashReceiptEventBankDepositFromInventoryAdjustmentLine (PCashReceiptEventBankDepositFromInventoryAdjustmentLine entity)
        {
            SendPropertyChanging();
            entity.OriginalEvent = null;
        }

        /// <summary>
        /// Holds the PInventoryAdjustmentEvent TypeId
        /// </summary>
        [NonSerialized]
        public static int PInventoryAdjustmentEvent_TypeId  = 10;
    }
}
