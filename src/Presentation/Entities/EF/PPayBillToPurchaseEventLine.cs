/*
 * Represents a bill-payment line tied to a purchase event, adding that link and its foreign-key id
 * to the base pay-bill line. The navigation setter moves the line between purchase events'
 * PayBillToPurchaseEventLine collections and copies the event's RealId into the key. It uses the
 * same clear-field-then-remove order as the base class.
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
    public class PPayBillToPurchaseEventLine : PPayBillEventLineBase
    {
        private System.Nullable<int> _PurchaseEventId;
        private PPurchaseEvent _PurchaseEvent;
        
        /// <summary>
        /// The base constructor stamps the base type id first; this constructor then overwrites
        /// _Type so the instance carries its own subclass id.
        /// </summary>
        public PPayBillToPurchaseEventLine() : 
                base()
        {
            this._PurchaseEvent = null;
            this._Type = ((int)(BusinessEventTypes.PPayBillToPurchaseEventLine));
        }

        public PPayBillToPurchaseEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : 
                this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        [Mapped()]
        [Column("PurchaseEventId")]
        public System.Nullable<int> PurchaseEventId
        {
            get
            {
                return this._PurchaseEventId;
            }
            set
            {
                // Writing the id directly leaves the PurchaseEvent navigation untouched.
                if ((this._PurchaseEventId != value))
                {
                    this.SendPropertyChanging();
                    this._PurchaseEventId = value;
                    this.SendPropertyChanged("PurchaseEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        public PPurchaseEvent PurchaseEvent
        {
            get
            {
                if ((this._LazyLoader != null))
                {
                    this._LazyLoader.Load(this, "PurchaseEvent");
                }
                if ((this._LoadInvoker != null))
                {
                    this._LoadInvoker.Invoke(this._PurchaseEvent);
                }
                return this._PurchaseEvent;
            }
            set
            {
                PPurchaseEvent previous = this._PurchaseEvent;
                // Assigning null removes the line from the old event's collection and nulls the
                // key. Clearing the field first means a detach callback that re-enters this setter
                // finds nothing left to do.
                if ((previous != value))
                {
                    this.SendPropertyChanging();
                    if ((previous != null))
                    {
                        this._PurchaseEvent = null;
                        previous.PayBillToPurchaseEventLine.Remove(this);
                    }
                    this._PurchaseEvent = value;
                    if ((value != null))
                    {
                        value.PayBillToPurchaseEventLine.Add(this);
                        this._PurchaseEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._PurchaseEventId = default(int?);
                    }
                    this.SendPropertyChanged("PurchaseEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Matches the value the constructor stores in _Type, and it is one of the ids in the base
        /// class's type-id list.
        /// </summary>
        [NonSerialized()]
        public static int PPayBillToPurchaseEventLine_TypeId = ((int)(BusinessEventTypes.PPayBillToPurchaseEventLine));
    }
}
