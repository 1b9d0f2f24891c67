/*
 * Represents a bill-payment line tied to a purchase order, adding that link and its foreign-key id
 * to the base pay-bill line. The navigation setter moves the line between purchase orders'
 * PayBillToPurchaseOrderLine collections and copies the order's RealId into the key. It uses the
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
    public class PPayBillToPurchaseOrderLine : PPayBillEventLineBase
    {
        private System.Nullable<int> _PurchaseOrderId;
        private PPurchaseOrder _PurchaseOrder;
        
        /// <summary>
        /// The base constructor stamps the base type id first; this constructor then overwrites
        /// _Type so the instance carries its own subclass id.
        /// </summary>
        public PPayBillToPurchaseOrderLine() : 
                base()
        {
            this._PurchaseOrder = null;
            this._Type = ((int)(BusinessEventTypes.PPayBillToPurchaseOrderLine));
        }

        public PPayBillToPurchaseOrderLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : 
                this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        [Mapped()]
        [Column("PurchaseOrderId")]
        public System.Nullable<int> PurchaseOrderId
        {
            get
            {
                return this._PurchaseOrderId;
            }
            set
            {
                // Writing the id directly leaves the PurchaseOrder navigation untouched.
                if ((this._PurchaseOrderId != value))
                {
                    this.SendPropertyChanging();
                    this._PurchaseOrderId = value;
                    this.SendPropertyChanged("PurchaseOrderId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        public PPurchaseOrder PurchaseOrder
        {
            get
            {
                if ((this._LazyLoader != null))
                {
                    this._LazyLoader.Load(this, "PurchaseOrder");
                }
                if ((this._LoadInvoker != null))
                {
                    this._LoadInvoker.Invoke(this._PurchaseOrder);
                }
                return this._PurchaseOrder;
            }
            set
            {
                PPurchaseOrder previous = this._PurchaseOrder;
                // Assigning null removes the line from the old order's collection and nulls the
                // key. Clearing the field first means a detach callback that re-enters this setter
                // finds nothing left to do.
                if ((previous != value))
                {
                    this.SendPropertyChanging();
                    if ((previous != null))
                    {
                        this._PurchaseOrder = null;
                        previous.PayBillToPurchaseOrderLine.Remove(this);
                    }
                    this._PurchaseOrder = value;
                    if ((value != null))
                    {
                        value.PayBillToPurchaseOrderLine.Add(this);
                        this._PurchaseOrderId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._PurchaseOrderId = default(int?);
                    }
                    this.SendPropertyChanged("PurchaseOrder");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Matches the value the constructor stores in _Type, and it is one of the ids in the base
        /// class's type-id list.
        /// </summary>
        [NonSerialized()]
        public static int PPayBillToPurchaseOrderLine_TypeId = ((int)(BusinessEventTypes.PPayBillToPurchaseOrderLine));
    }
}
