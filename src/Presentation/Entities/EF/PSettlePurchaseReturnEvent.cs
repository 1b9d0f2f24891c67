/*
 * Models a settle-purchase-return business event: a PBaseTransferEvent subtype marked with type
 * number 16 that can point at one PPurchaseEvent and owns a set of settle-purchase-return lines.
 * The constructor stores the type number and creates the line set with attach and detach
 * callbacks. The PurchaseEvent setter keeps the purchase event's BusinessEvent_PurchaseEvent set
 * and the nullable PurchaseEventId key in step with the reference. Event raising, the _Type field
 * and the loading services used here all come from the base class.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    [Serializable]
    public class PSettlePurchaseReturnEvent : PBaseTransferEvent
    {
        /// <summary>
        /// Holds the same type number, 16, that the constructor writes into _Type as a literal.
        /// </summary>
        [NonSerialized]
        public static int PSettlePurchaseReturnEvent_TypeId = 16;
    
        /// <summary>
        /// Nullable key: null means no purchase event is linked.
        /// </summary>
        private Nullable<int> _PurchaseEventId;

        private PPurchaseEvent _PurchaseEvent;

        private ICollection<PSettlePurchaseReturnEventLineBase> _BusinessEventLine;
    
        #region Constructors 
        
        /// <summary>
        /// Default constructor for PSettlePurchaseReturnEvent
        /// </summary>
        public PSettlePurchaseReturnEvent()
        {
            _PurchaseEvent = null;
            _BusinessEventLine = new NotifyingHashSet<PSettlePurchaseReturnEventLineBase>(this, attach_BusinessEventLine, detach_BusinessEventLine);
            // Marks this subtype with 16, matching PSettlePurchaseReturnEvent_TypeId.
            _Type = 16;
        }

        /// <summary>
        /// Lazy Loader invoking constructor for PSettlePurchaseReturnEvent
        /// </summary>
        public PSettlePurchaseReturnEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Primitive property 'PurchaseEventId'
        /// </summary>
        [Mapped]
        [Column("PurchaseEventId")]
        public Nullable<int> PurchaseEventId
        {
            get { return this._PurchaseEventId; }
            set
            {
                // The comparison on Nullable<int> is lifted: null against 5 counts as different
                // and null against null as equal, so clearing an already empty key raises nothing.
                if (this._PurchaseEventId != value)
                {
                    this.SendPropertyChanging();
                    this._PurchaseEventId = value;
                    this.SendPropertyChanged("PurchaseEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Navigation property 'PurchaseEvent' (ManyToOne)
        /// </summary>
        [Mapped]
        public PPurchaseEvent PurchaseEvent
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseEvent");
                _LoadInvoker?.Invoke(_PurchaseEvent);
                return _PurchaseEvent;
            }
            set
            {
                var previousValue = this._PurchaseEvent;
                if (previousValue != value)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before removal, so a callback from the old purchase
                        // event's set that writes null finds nothing left to change.
                        this._PurchaseEvent = null;
                        previousValue.BusinessEvent_PurchaseEvent.Remove(this);
                    }
                
                    this._PurchaseEvent = value;
                    if (value != null)
                    {
                        value.BusinessEvent_PurchaseEvent.Add(this);
                        // Copies the purchase event's RealId; a purchase event whose RecordID is
                        // still 0 yields a key of 0, not null.
                        this._PurchaseEventId = ((IEntityServices)value).RealId;
                    }
                    else 
                    {
                        // default(Nullable<int>) is null, so removing the purchase event clears
                        // the key instead of writing 0.
                        this._PurchaseEventId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("PurchaseEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Navigation property 'BusinessEventLine' (OneToMany)
        /// </summary>
        [Mapped]
        public ICollection<PSettlePurchaseReturnEventLineBase> BusinessEventLine
        {
            get 
            {
                _LazyLoader?.Load(this, "BusinessEventLine");
                _LoadInvoker?.Invoke(_BusinessEventLine);
                return _BusinessEventLine; 
            }
            set
            {
                // Stores the value with no equality check or property events; only a
                // NotifyingHashSet receives this entity's services.
                this._BusinessEventLine = value;
                if (value is NotifyingHashSet<PSettlePurchaseReturnEventLineBase>)
                {
                    ((NotifyingHashSet<PSettlePurchaseReturnEventLineBase>) value).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        #region Entity Services
        /// <summary>
        /// Notify the PSettlePurchaseReturnEventLineBase that this entity has attached (called by INotifyingSet)
        /// </summary>
        private void attach_BusinessEventLine(PSettlePurchaseReturnEventLineBase entity)
        {
            this.SendPropertyChanging();
            // Raises PropertyChanging, then points the added line's BusinessEvent at this event.
            entity.BusinessEvent = this;
        }

        /// <summary>
        /// Notify the PSettlePurchaseReturnEventLineBase that this entity has detached (called by INotifyingSet)
        /// </summary>
        private void detach_BusinessEventLine(PSettlePurchaseReturnEventLineBase entity)
        {
            this.SendPropertyChanging();
            // Sets the removed line's BusinessEvent to null so it no longer refers to this event.
            entity.BusinessEvent = null;
        }
        #endregion
    }
}
