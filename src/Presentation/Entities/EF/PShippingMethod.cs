/*
 * Represents one row of the ShippingMethod table as a change-notifying entity with an int key, a
 * row-version counter, a description of up to 255 characters and fourteen child collections.
 * Scalar setters raise PropertyChanging, store the value, raise PropertyChanged, then ask the
 * change-detection service to run. Collection setters replace the set, give this entity's services
 * to it when it is a matching NotifyingHashSet, and also request detection. Collection getters let
 * an optional lazy loader and load invoker fill the set before returning it. The three services
 * come from the loader constructor or IEntityServices.SetServices and are dropped by
 * ClearServices; while they are absent, loading and detection are skipped.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    [Table("ShippingMethod")]
    public class PShippingMethod
        : IEFPresentationEntity, IPresentationTable
    {
        /// <summary>
        /// Backing store for the key; writes to RecordID go through the notifying setter, but
        /// IEntityServices.ResetEntityId sets this field to zero directly and raises no events.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes. The setter compares them by reference, so an array with the same
        /// contents but a different instance still counts as a change.
        /// </summary>
        private byte[] _ChangeCtr;
        private string _Description;
        /// <summary>
        /// The parameterless constructor fills every child collection field, so a new entity starts
        /// with no null set; a set is null only after null is passed to its collection setter.
        /// </summary>
        private ICollection<PSaleEvent> _SaleEvent;
        private ICollection<PCustomerSellingDetails> _CustomerSellingDetails;
        private ICollection<PPurchaseEvent> _PurchaseEvent;
        private ICollection<PSaleEventTemplate> _SaleEventTemplate;
        private ICollection<PPurchaseEventTemplate> _PurchaseEventTemplate;
        private ICollection<PPurchaseOrder> _PurchaseOrder;
        private ICollection<PPurchaseOrderTemplate> _PurchaseOrderTemplate;
        private ICollection<PPurchaseQuote> _PurchaseQuote;
        private ICollection<PPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
        private ICollection<PSaleOrder> _SaleOrder;
        private ICollection<PSaleOrderTemplate> _SaleOrderTemplate;
        private ICollection<PSaleQuote> _SaleQuote;
        private ICollection<PSaleQuoteTemplate> _SaleQuoteTemplate;
        private ICollection<PSupplierBuyingDetails> _SupplierBuyingDetails;

        #region INotifyPropertyChanged+ing

        /// <summary>
        /// The field: target keeps the delegate backing fields out of binary serialization, so
        /// subscribers are not serialized with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before any scalar field is written and before each attach or detach callback. It
        /// always passes the shared static args object whose property name is String.Empty, so
        /// listeners cannot tell which property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers there is no work to do; the check avoids invoking a null
            // delegate.
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called after the field has been written, with the literal property name, so a listener
        /// that reads the property in its handler sees the new value.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion


        /// <summary>
        /// Creates all fourteen child sets here. Each is bound to this entity and to the matching
        /// attach_ and detach_ methods, which set or clear the child's ShippingMethod.
        /// </summary>
        public PShippingMethod()
        {
            _SaleEvent = new NotifyingHashSet<PSaleEvent>(this, attach_SaleEvent, detach_SaleEvent);
            _CustomerSellingDetails = new NotifyingHashSet<PCustomerSellingDetails>(this, attach_CustomerSellingDetails, detach_CustomerSellingDetails);
            _PurchaseEvent = new NotifyingHashSet<PPurchaseEvent>(this, attach_PurchaseEvent, detach_PurchaseEvent);
            _SaleEventTemplate = new NotifyingHashSet<PSaleEventTemplate>(this, attach_SaleEventTemplate, detach_SaleEventTemplate);
            _PurchaseEventTemplate = new NotifyingHashSet<PPurchaseEventTemplate>(this, attach_PurchaseEventTemplate, detach_PurchaseEventTemplate);
            _PurchaseOrder = new NotifyingHashSet<PPurchaseOrder>(this, attach_PurchaseOrder, detach_PurchaseOrder);
            _PurchaseOrderTemplate = new NotifyingHashSet<PPurchaseOrderTemplate>(this, attach_PurchaseOrderTemplate, detach_PurchaseOrderTemplate);
            _PurchaseQuote = new NotifyingHashSet<PPurchaseQuote>(this, attach_PurchaseQuote, detach_PurchaseQuote);
            _PurchaseQuoteTemplate = new NotifyingHashSet<PPurchaseQuoteTemplate>(this, attach_PurchaseQuoteTemplate, detach_PurchaseQuoteTemplate);
            _SaleOrder = new NotifyingHashSet<PSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
            _SaleOrderTemplate = new NotifyingHashSet<PSaleOrderTemplate>(this, attach_SaleOrderTemplate, detach_SaleOrderTemplate);
            _SaleQuote = new NotifyingHashSet<PSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
            _SaleQuoteTemplate = new NotifyingHashSet<PSaleQuoteTemplate>(this, attach_SaleQuoteTemplate, detach_SaleQuoteTemplate);
            _SupplierBuyingDetails = new NotifyingHashSet<PSupplierBuyingDetails>(this, attach_SupplierBuyingDetails, detach_SupplierBuyingDetails);
        }

        /// <summary>
        /// Constructor for a loader that supplies lazy-loading services. It runs the parameterless
        /// constructor first, so the sets exist before any service is stored. It takes no
        /// change-detection service, so ForceDetectChanges calls do nothing until SetServices
        /// supplies one.
        /// </summary>
        public PShippingMethod(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // SetServices only fills slots that are still null, so these stored services are kept
            // when it runs later.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }


        /// <summary>
        /// Primary key column; IEntityServices.RealId reports the same value.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // An assignment of the current value is ignored: no event fires and no change
                // detection is requested.
                if (_RecordID != value)
                {
                    // The order matters: Changing before the write, Changed after it, then change
                    // detection once the new value is in place. Example: setting 5 over 5 does
                    // nothing; setting 7 over 5 raises both events and makes one detection
                    // request.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The Timestamp attribute marks this column as the row version.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // On arrays this is reference inequality. Editing the bytes of the same array and
                // assigning it back raises nothing, while a fresh copy with identical bytes raises
                // both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The column is mapped with a 255-character limit; the setter does not check the length.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [Column("Description")]
        public string Description
        {
            get { return _Description; }
            set
            {
                // String inequality compares contents, so assigning an equal string does nothing;
                // changing null to an empty string counts as a change.
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The string passed to Load names the navigation to load, so it must be changed together
        /// with this property's name.
        /// </summary>
        [Mapped]
        public ICollection<PSaleEvent> SaleEvent
        {
            get
            {
                // Every read asks the lazy loader, when one is present, before returning. With
                // neither service set, the getter just returns the field.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleEvent");
                }

                // The load invoker runs after the lazy loader and receives the set as it stands,
                // which is null if the setter stored null.
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SaleEvent);
                }

                return _SaleEvent;
            }
            // Unlike the scalar setters, this has no equality guard and raises no property events.
            // The field is replaced and change detection is requested on every assignment, even of
            // the same instance.
            set
            {
                _SaleEvent = value;

                if (value != null)
                {
                    // Only a NotifyingHashSet of the same element type receives this entity's
                    // services; a plain list or any other ICollection is stored as given, without
                    // them.
                    var notifyingCollection = value as NotifyingHashSet<PSaleEvent>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Loads before it returns and requests detection after a replace, as SaleEvent does; the
        /// navigation name is CustomerSellingDetails.
        /// </summary>
        [Mapped]
        public ICollection<PCustomerSellingDetails> CustomerSellingDetails
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "CustomerSellingDetails");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_CustomerSellingDetails);
                }

                return _CustomerSellingDetails;
            }
            set
            {
                _CustomerSellingDetails = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PCustomerSellingDetails>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// A set replaced through this setter does not get the attach and detach callbacks from the
        /// constructor; it gets only what InjectEntityServices gives it.
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseEvent> PurchaseEvent
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PurchaseEvent");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseEvent);
                }

                return _PurchaseEvent;
            }
            set
            {
                _PurchaseEvent = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PPurchaseEvent>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Reads can trigger a load on every access when a lazy loader is present, so keep a local
        /// reference in loops.
        /// </summary>
        [Mapped]
        public ICollection<PSaleEventTemplate> SaleEventTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleEventTemplate");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SaleEventTemplate);
                }

                return _SaleEventTemplate;
            }
            set
            {
                _SaleEventTemplate = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PSaleEventTemplate>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Assigning null here makes later reads return null, since the getter does not recreate
        /// the set.
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseEventTemplate> PurchaseEventTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PurchaseEventTemplate");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseEventTemplate);
                }

                return _PurchaseEventTemplate;
            }
            set
            {
                _PurchaseEventTemplate = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PPurchaseEventTemplate>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Services are injected only after the field is assigned, so the new set is already stored
        /// when InjectEntityServices runs.
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseOrder> PurchaseOrder
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PurchaseOrder");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseOrder);
                }

                return _PurchaseOrder;
            }
            set
            {
                _PurchaseOrder = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PPurchaseOrder>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// The navigation name string must match the property name for the lazy loader.
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseOrderTemplate> PurchaseOrderTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PurchaseOrderTemplate");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseOrderTemplate);
                }

                return _PurchaseOrderTemplate;
            }
            set
            {
                _PurchaseOrderTemplate = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PPurchaseOrderTemplate>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Assigning a non-notifying collection still requests change detection; it only skips the
        /// service injection.
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseQuote> PurchaseQuote
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PurchaseQuote");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseQuote);
                }

                return _PurchaseQuote;
            }
            set
            {
                _PurchaseQuote = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PPurchaseQuote>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// With no services attached, as after ClearServices, the getter returns the stored set
        /// without loading.
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseQuoteTemplate> PurchaseQuoteTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PurchaseQuoteTemplate");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseQuoteTemplate);
                }

                return _PurchaseQuoteTemplate;
            }
            set
            {
                _PurchaseQuoteTemplate = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PPurchaseQuoteTemplate>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same pattern; the navigation name passed to Load is SaleOrder.
        /// </summary>
        [Mapped]
        public ICollection<PSaleOrder> SaleOrder
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleOrder");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SaleOrder);
                }

                return _SaleOrder;
            }
            set
            {
                _SaleOrder = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PSaleOrder>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// The getter passes the field, not the property, to the load invoker, so the lazy loader
        /// is not asked again from inside the invoke.
        /// </summary>
        [Mapped]
        public ICollection<PSaleOrderTemplate> SaleOrderTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleOrderTemplate");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SaleOrderTemplate);
                }

                return _SaleOrderTemplate;
            }
            set
            {
                _SaleOrderTemplate = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PSaleOrderTemplate>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same pattern; the navigation name passed to Load is SaleQuote.
        /// </summary>
        [Mapped]
        public ICollection<PSaleQuote> SaleQuote
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleQuote");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SaleQuote);
                }

                return _SaleQuote;
            }
            set
            {
                _SaleQuote = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PSaleQuote>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Setting this raises no PropertyChanging or PropertyChanged on this entity; the change is
        /// reported only through change detection.
        /// </summary>
        [Mapped]
        public ICollection<PSaleQuoteTemplate> SaleQuoteTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SaleQuoteTemplate");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SaleQuoteTemplate);
                }

                return _SaleQuoteTemplate;
            }
            set
            {
                _SaleQuoteTemplate = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PSaleQuoteTemplate>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Last collection property; the same lazy-load and inject rules apply, with the navigation
        /// name SupplierBuyingDetails.
        /// </summary>
        [Mapped]
        public ICollection<PSupplierBuyingDetails> SupplierBuyingDetails
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SupplierBuyingDetails");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SupplierBuyingDetails);
                }

                return _SupplierBuyingDetails;
            }
            set
            {
                _SupplierBuyingDetails = value;

                if (value != null)
                {
                    var notifyingCollection = value as NotifyingHashSet<PSupplierBuyingDetails>;
                    if (notifyingCollection != null)
                    {
                        notifyingCollection.InjectEntityServices(this);
                    }
                }

                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        #region Entity Services

        /// <summary>
        /// Loader services are excluded from serialization, so a deserialized entity has none and
        /// loads nothing until they are supplied again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Receives every ForceDetectChanges request from the setters; while it is null those
        /// requests do nothing.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;


        /// <summary>
        /// Gives the key through the interface without the property's attributes or side effects.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Each factory is called only for a slot that is still null. Services set earlier, for
        /// example by the loader constructor, are kept and their factories are never called. To
        /// replace a service, call ClearServices first.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader();
            }
            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker();
            }
            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Drops all three services at once. Afterwards collection reads no longer load and setters
        /// no longer trigger detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Every setter routes its detection request through here; with no service it returns
        /// without doing anything.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, so resetting to 0 raises no property events and requests no
        /// change detection, unlike an assignment to RecordID.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }

        #endregion Entity Services

        /// <summary>
        /// One instance is shared by every entity and every SendPropertyChanging call, which is why
        /// it carries no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Attach callbacks first announce a pending change on this entity, then set the child's
        /// ShippingMethod to this entity.
        /// </summary>
        private void attach_SaleEvent(PSaleEvent entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        /// <summary>
        /// Detach callbacks also raise Changing on this entity, then set the child's ShippingMethod
        /// to null; this entity raises no PropertyChanged afterwards.
        /// </summary>
        private void detach_SaleEvent(PSaleEvent entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        /// <summary>
        /// Same attach step for customer selling details: Changing on this entity, then the
        /// back-reference is set.
        /// </summary>
        private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_PurchaseEvent(PPurchaseEvent entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_PurchaseEvent(PPurchaseEvent entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_SaleEventTemplate(PSaleEventTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_SaleEventTemplate(PSaleEventTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_PurchaseEventTemplate(PPurchaseEventTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_PurchaseEventTemplate(PPurchaseEventTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        /// <summary>
        /// Purchase orders are attached the same way; the order of the two steps is the same in
        /// every attach method.
        /// </summary>
        private void attach_PurchaseOrder(PPurchaseOrder entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_PurchaseOrder(PPurchaseOrder entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_PurchaseQuote(PPurchaseQuote entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_PurchaseQuote(PPurchaseQuote entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        /// <summary>
        /// Attaching a sale order sets its ShippingMethod to this instance, whichever set the child
        /// came from.
        /// </summary>
        private void attach_SaleOrder(PSaleOrder entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_SaleOrder(PSaleOrder entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_SaleOrderTemplate(PSaleOrderTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_SaleOrderTemplate(PSaleOrderTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_SaleQuote(PSaleQuote entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_SaleQuote(PSaleQuote entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        private void attach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        private void detach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }

        /// <summary>
        /// Last attach callback, with the same Changing-then-assign order as the others.
        /// </summary>
        private void attach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = this;
        }

        /// <summary>
        /// Detaching supplier buying details clears the child's ShippingMethod to null, after
        /// Changing has been raised on this entity.
        /// </summary>
        private void detach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
        {
            SendPropertyChanging();
            entity.ShippingMethod = null;
        }
    }
}
