/*
 * Maps one row of the ShippingMethod table to an object for LINQ to SQL and links it to twelve
 * kinds of child record that point back at it through a ShippingMethodId column. Scalar setters
 * write their backing field only when the value differs, raising PropertyChanging before the write
 * and PropertyChanged after it, which is how a change-tracking listener learns the row is dirty.
 * The constructor builds each child collection as an EntitySet with a pair of callbacks: adding a
 * child sets its ShippingMethod to this instance, and removing one sets it to null. Both change
 * events live in private delegate fields that are replaced atomically without locks.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System.Collections.Generic;
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Serializable covers every field not marked NonSerialized, including the child EntitySets.
    /// The two event delegate fields are excluded so that subscribers are not serialized with the
    /// entity.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="ShippingMethod")]
    [Serializable()]
    public class PFShippingMethod : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance with an empty property name is used for every PropertyChanging
        /// notification, so listeners to that event cannot tell which property is about to change.
        /// Only PropertyChanged carries the name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// The mapping names these fields through Storage, so loading a row writes them directly
        /// and bypasses the setters and their events.
        /// </summary>
        private int _RecordID;
        
        /// <summary>
        /// Holds the database rowversion. It is null on a newly constructed instance until the row
        /// has been inserted or read.
        /// </summary>
        private System.Data.Linq.Binary _ChangeCtr;
        
        private string _Description;
        
        /// <summary>
        /// Each of the twelve EntitySet fields holds the rows of one child table whose
        /// ShippingMethodId equals this RecordID. None is null after construction, because the
        /// constructor creates them all.
        /// </summary>
        private EntitySet<PFBusinessEvent> _BusinessEvent;
        
        private EntitySet<PFCustomerSellingDetails> _CustomerSellingDetails;

        private EntitySet<PFBusinessEventTemplate> _BusinessEventTemplate;

        private EntitySet<PFPurchaseOrder> _PurchaseOrder;

        private EntitySet<PFPurchaseOrderTemplate> _PurchaseOrderTemplate;

        private EntitySet<PFPurchaseQuote> _PurchaseQuote;

        private EntitySet<PFPurchaseQuoteTemplate> _PurchaseQuoteTemplate;

        private EntitySet<PFSaleOrder> _SaleOrder;

        private EntitySet<PFSaleOrderTemplate> _SaleOrderTemplate;

        private EntitySet<PFSaleQuote> _SaleQuote;

        private EntitySet<PFSaleQuoteTemplate> _SaleQuoteTemplate;

        private EntitySet<PFSupplierBuyingDetails> _SupplierBuyingDetails;
        
        /// <summary>
        /// Holds the combined PropertyChanging subscribers. The custom add and remove accessors
        /// below replace this field as a whole rather than changing the delegate in place.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private PropertyChangingEventHandler PropertyChangingEvent;
        
        [global::System.NonSerializedAttribute()]
        private PropertyChangedEventHandler PropertyChangedEvent;

        /// <summary>
        /// Creates every child collection up front, each with its own attach and detach callback.
        /// As a result, the getters never return null, and children added before the object is
        /// saved still get their back-reference set.
        /// </summary>
        public PFShippingMethod()
        {
            // The first Action runs when an entity is added to the set and the second when one is
            // removed. Each pair must match the element type of its set.
            _BusinessEvent = new EntitySet<PFBusinessEvent>(new Action<PFBusinessEvent>(this.attach_BusinessEvent), new Action<PFBusinessEvent>(this.detach_BusinessEvent));
            _CustomerSellingDetails = new EntitySet<PFCustomerSellingDetails>(new Action<PFCustomerSellingDetails>(this.attach_CustomerSellingDetails), new Action<PFCustomerSellingDetails>(this.detach_CustomerSellingDetails));
            _BusinessEventTemplate = new EntitySet<PFBusinessEventTemplate>(new Action<PFBusinessEventTemplate>(this.attach_BusinessEventTemplate), new Action<PFBusinessEventTemplate>(this.detach_BusinessEventTemplate));
            _PurchaseOrder = new EntitySet<PFPurchaseOrder>(new Action<PFPurchaseOrder>(this.attach_PurchaseOrder), new Action<PFPurchaseOrder>(this.detach_PurchaseOrder));
            _PurchaseOrderTemplate = new EntitySet<PFPurchaseOrderTemplate>(new Action<PFPurchaseOrderTemplate>(this.attach_PurchaseOrderTemplate), new Action<PFPurchaseOrderTemplate>(this.detach_PurchaseOrderTemplate));
            _PurchaseQuote = new EntitySet<PFPurchaseQuote>(new Action<PFPurchaseQuote>(this.attach_PurchaseQuote), new Action<PFPurchaseQuote>(this.detach_PurchaseQuote));
            _PurchaseQuoteTemplate = new EntitySet<PFPurchaseQuoteTemplate>(new Action<PFPurchaseQuoteTemplate>(this.attach_PurchaseQuoteTemplate), new Action<PFPurchaseQuoteTemplate>(this.detach_PurchaseQuoteTemplate));
            _SaleOrder = new EntitySet<PFSaleOrder>(new Action<PFSaleOrder>(this.attach_SaleOrder), new Action<PFSaleOrder>(this.detach_SaleOrder));
            _SaleOrderTemplate = new EntitySet<PFSaleOrderTemplate>(new Action<PFSaleOrderTemplate>(this.attach_SaleOrderTemplate), new Action<PFSaleOrderTemplate>(this.detach_SaleOrderTemplate));
            _SaleQuote = new EntitySet<PFSaleQuote>(new Action<PFSaleQuote>(this.attach_SaleQuote), new Action<PFSaleQuote>(this.detach_SaleQuote));
            _SaleQuoteTemplate = new EntitySet<PFSaleQuoteTemplate>(new Action<PFSaleQuoteTemplate>(this.attach_SaleQuoteTemplate), new Action<PFSaleQuoteTemplate>(this.detach_SaleQuoteTemplate));
            _SupplierBuyingDetails = new EntitySet<PFSupplierBuyingDetails>(new Action<PFSupplierBuyingDetails>(this.attach_SupplierBuyingDetails), new Action<PFSupplierBuyingDetails>(this.detach_SupplierBuyingDetails));
        }
        
        /// <summary>
        /// RecordID is the identity primary key, and the database generates it on insert. AutoSync
        /// OnInsert copies the generated value back after the insert, so a new instance reads 0
        /// until then. Children in the sets are joined on this value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Assigning the value already held does nothing: no events fire and no listener
                // sees the row as modified. For example, setting 5 when the field is already 5 is
                // a no-op.
                if ((this._RecordID != value))
                {
                    // PropertyChanging must fire before the field is written, so that a tracking
                    // listener can still capture the original value.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }
        
        /// <summary>
        /// IsVersion makes this rowversion the optimistic-concurrency token for updates and
        /// deletes. AutoSync Always refreshes it after every insert and update. Every other mapped
        /// member here has UpdateCheck Never, so concurrent edits are detected through this column
        /// alone.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }
        
        /// <summary>
        /// Description maps to a nullable NVarChar(255) column. The setter does not check the
        /// length, so the 255 limit applies only at the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                // String inequality compares contents, so assigning an equal but distinct string
                // raises no events. Assigning null over null does nothing either.
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }
        
        /// <summary>
        /// Each association joins this RecordID to the child's ShippingMethodId. DeleteRule NO
        /// ACTION declares the foreign key as non-cascading, so deleting a shipping method does not
        /// delete its children.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_ShippingMethod", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFBusinessEvent> BusinessEvent
        {
            get
            {
                return this._BusinessEvent;
            }
            set
            {
                // Assign replaces the set's contents with the given sequence instead of swapping
                // in a new collection object. The constructor's instance stays in place, and the
                // detach and attach callbacks run for the entities removed and added.
                this._BusinessEvent.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_ShippingMethod", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFCustomerSellingDetails> CustomerSellingDetails
        {
            get
            {
                return this._CustomerSellingDetails;
            }
            set
            {
                this._CustomerSellingDetails.Assign(value);
            }
        }

        /// <summary>
        /// Same getter and Assign pattern as the sets above. Only the child type and the foreign
        /// key name differ.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_ShippingMethod", Storage="_BusinessEventTemplate", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFBusinessEventTemplate> BusinessEventTemplate
        {
            get
            {
                return this._BusinessEventTemplate;
            }
            set
            {
                this._BusinessEventTemplate.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrder_ShippingMethod", Storage="_PurchaseOrder", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFPurchaseOrder> PurchaseOrder
        {
            get
            {
                return this._PurchaseOrder;
            }
            set
            {
                this._PurchaseOrder.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderTemplate_ShippingMethod", Storage="_PurchaseOrderTemplate", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFPurchaseOrderTemplate> PurchaseOrderTemplate
        {
            get
            {
                return this._PurchaseOrderTemplate;
            }
            set
            {
                this._PurchaseOrderTemplate.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_ShippingMethod", Storage="_PurchaseQuote", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFPurchaseQuote> PurchaseQuote
        {
            get
            {
                return this._PurchaseQuote;
            }
            set
            {
                this._PurchaseQuote.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteTemplate_ShippingMethod", Storage="_PurchaseQuoteTemplate", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFPurchaseQuoteTemplate> PurchaseQuoteTemplate
        {
            get
            {
                return this._PurchaseQuoteTemplate;
            }
            set
            {
                this._PurchaseQuoteTemplate.Assign(value);
            }
        }

        /// <summary>
        /// Sale orders follow the same pattern: membership in this set and the child's
        /// ShippingMethod are kept in step by the callbacks below.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_ShippingMethod", Storage="_SaleOrder", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFSaleOrder> SaleOrder
        {
            get
            {
                return this._SaleOrder;
            }
            set
            {
                this._SaleOrder.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_ShippingMethod", Storage="_SaleOrderTemplate", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFSaleOrderTemplate> SaleOrderTemplate
        {
            get
            {
                return this._SaleOrderTemplate;
            }
            set
            {
                this._SaleOrderTemplate.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuote_ShippingMethod", Storage="_SaleQuote", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFSaleQuote> SaleQuote
        {
            get
            {
                return this._SaleQuote;
            }
            set
            {
                this._SaleQuote.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteTemplate_ShippingMethod", Storage="_SaleQuoteTemplate", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFSaleQuoteTemplate> SaleQuoteTemplate
        {
            get
            {
                return this._SaleQuoteTemplate;
            }
            set
            {
                this._SaleQuoteTemplate.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_ShippingMethod", Storage="_SupplierBuyingDetails", ThisKey="RecordID", OtherKey="ShippingMethodId", DeleteRule="NO ACTION")]
        public EntitySet<PFSupplierBuyingDetails> SupplierBuyingDetails
        {
            get
            {
                return this._SupplierBuyingDetails;
            }
            set
            {
                this._SupplierBuyingDetails.Assign(value);
            }
        }
        
        /// <summary>
        /// The add and remove accessors update the delegate field with a compare-and-swap loop
        /// instead of a lock, so concurrent subscriptions are not lost.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                PropertyChangingEventHandler handler = this.PropertyChangingEvent;
                PropertyChangingEventHandler propertyChanging;
                // Each pass snapshots the field, builds the combined delegate, and publishes it
                // only if the field still holds the snapshot. CompareExchange returns the value it
                // found, so a mismatch means another thread wrote in between, and the loop
                // retries. For example, if threads A and B both read null and A publishes first,
                // B's exchange returns A's handler rather than null, so B retries and combines
                // with it.
                do
                {
                    propertyChanging = handler;
                    PropertyChangingEventHandler handler2 = (PropertyChangingEventHandler)Delegate.Combine(propertyChanging, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, handler2, propertyChanging);
                }
                while ((handler != propertyChanging));
            }
            remove
            {
                PropertyChangingEventHandler handler = this.PropertyChangingEvent;
                PropertyChangingEventHandler propertyChanging;
                do
                {
                    propertyChanging = handler;
                    // Delegate.Remove drops the last occurrence of value. If value was never
                    // subscribed, the list is returned unchanged, and the loop still ends after
                    // one successful exchange.
                    PropertyChangingEventHandler handler2 = (PropertyChangingEventHandler)Delegate.Remove(propertyChanging, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, handler2, propertyChanging);
                }
                while ((handler != propertyChanging));
            }
        }
        
        /// <summary>
        /// Uses the same lock-free add and remove loop as PropertyChanging, applied to the
        /// PropertyChanged field.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler propertyChanged;
                do
                {
                    propertyChanged = handler;
                    PropertyChangedEventHandler handler2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChanged, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler2, propertyChanged);
                }
                while ((handler != propertyChanged));
            }
            remove
            {
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler propertyChanged;
                do
                {
                    propertyChanged = handler;
                    PropertyChangedEventHandler handler2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChanged, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler2, propertyChanged);
                }
                while ((handler != propertyChanged));
            }
        }
        
        /// <summary>
        /// Called by every setter and by every attach and detach callback, always with the shared
        /// empty-name arguments. It is virtual so a subclass can intercept it, and it does nothing
        /// when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChangingEvent != null))
            {
                this.PropertyChangingEvent(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new arguments carrying the property name on each call. Only the scalar setters
        /// call this; the attach and detach callbacks raise only PropertyChanging.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChangedEvent != null))
            {
                this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Runs when a PFBusinessEvent enters the BusinessEvent set, whether added directly or
        /// through Assign. It first signals that this entity is changing, then points the child's
        /// ShippingMethod at this instance so both sides of the relationship agree.
        /// </summary>
        private void attach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }
        
        /// <summary>
        /// Runs when a PFBusinessEvent leaves the set. It clears the child's ShippingMethod, which
        /// leaves the child without a shipping method rather than deleting it.
        /// </summary>
        private void detach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }
        
        /// <summary>
        /// Same attach step for CustomerSellingDetails: it signals a pending change, then sets the
        /// child's back-reference to this instance.
        /// </summary>
        private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }
        
        /// <summary>
        /// Same detach step for CustomerSellingDetails: the removed child's back-reference becomes
        /// null.
        /// </summary>
        private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }
        
        private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }
        
        private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        /// <summary>
        /// For purchase orders, PropertyChanging is raised before the back-reference is set,
        /// matching the order used by every other callback.
        /// </summary>
        private void attach_PurchaseOrder(PFPurchaseOrder entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        /// <summary>
        /// A purchase order removed from the set keeps existing in memory, only without a shipping
        /// method.
        /// </summary>
        private void detach_PurchaseOrder(PFPurchaseOrder entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_PurchaseQuote(PFPurchaseQuote entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_PurchaseQuote(PFPurchaseQuote entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        /// <summary>
        /// Adding a sale order, including through the SaleOrder setter's Assign, routes through
        /// here and sets its ShippingMethod to this instance.
        /// </summary>
        private void attach_SaleOrder(PFSaleOrder entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        /// <summary>
        /// Clears a removed sale order's ShippingMethod. Assign reaches this callback for each
        /// entity it takes out of the set.
        /// </summary>
        private void detach_SaleOrder(PFSaleOrder entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_SaleOrderTemplate(PFSaleOrderTemplate entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_SaleOrderTemplate(PFSaleOrderTemplate entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_SaleQuote(PFSaleQuote entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_SaleQuote(PFSaleQuote entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        /// <summary>
        /// The last attach callback, for SupplierBuyingDetails, follows the same order: raise
        /// PropertyChanging, then set the child's ShippingMethod.
        /// </summary>
        private void attach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        /// <summary>
        /// The last detach callback: it signals a change on this entity and leaves the removed
        /// supplier buying details row with a null ShippingMethod.
        /// </summary>
        private void detach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.ShippingMethod = null;
        }
    }
}
