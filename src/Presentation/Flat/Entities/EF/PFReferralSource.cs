/*
 * Represents one row of the ReferralSource table as an Entity Framework Core entity with a key, a
 * concurrency column and a description. It also holds six one-to-many collections of records that
 * point back to it. Each collection starts as a NotifyingHashSet built with this owner and a pair
 * of private attach and detach callbacks. Those callbacks raise PropertyChanging and then set or
 * clear the child's ReferralSource. Service injection, change notification and lazy loading follow
 * the same pattern as the other flat entities: reads load through ILazyLoader and ILoadInvoker
 * when present, and writes notify and then force change detection.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.Collections.Generic;
    using global::Microsoft.EntityFrameworkCore.Infrastructure;
    using global::VALNEVIK.Huxley.Utilities.Context;

    /// <summary>
    /// Serializable, but the services and event handlers are excluded from serialization.
    /// </summary>
    [Table("ReferralSource")]
    [Serializable]
    public class PFReferralSource : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Returns the key field unchanged; related entities read it to fill their own foreign-key
        /// fields.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }

    #region Private Backing Fields

        private int _RecordID;    // RecordID
        private byte[] _ChangeCtr;    // ChangeCtr
        private string _Description;    // Description
        // Relations
        private ICollection<PFBusinessEvent> _BusinessEvent;
        /// <summary>
        /// Every collection field is non-null after construction, but a collection setter can later
        /// replace it with any ICollection, or with null.
        /// </summary>
        private ICollection<PFBusinessEventTemplate> _BusinessEventTemplate;
        private ICollection<PFSaleOrder> _SaleOrder;
        private ICollection<PFSaleOrderTemplate> _SaleOrderTemplate;
        private ICollection<PFSaleQuote> _SaleQuote;
        private ICollection<PFSaleQuoteTemplate> _SaleQuoteTemplate;
    #endregion
    
    #region Services (injected)

        /// <summary>
        /// Not serialized; each use is guarded by a null check.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Fills only empty slots, so services passed to the constructor take precedence over the
        /// factories.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// After this call, lazy loading, load invocation and forced change detection all stop for
        /// this entity.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Clears the key without raising events or forcing change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }
    #endregion

    #region Construction

        /// <summary>
        /// Each NotifyingHashSet receives this owner and the matching attach and detach helpers
        /// below, which tie membership to the child's ReferralSource property.
        /// </summary>
        public PFReferralSource()
        {
            _BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
            _BusinessEventTemplate = new NotifyingHashSet<PFBusinessEventTemplate>(this, attach_BusinessEventTemplate, detach_BusinessEventTemplate);
            _SaleOrder = new NotifyingHashSet<PFSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
            _SaleOrderTemplate = new NotifyingHashSet<PFSaleOrderTemplate>(this, attach_SaleOrderTemplate, detach_SaleOrderTemplate);
            _SaleQuote = new NotifyingHashSet<PFSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
            _SaleQuoteTemplate = new NotifyingHashSet<PFSaleQuoteTemplate>(this, attach_SaleQuoteTemplate, detach_SaleQuoteTemplate);
        }

        /// <summary>
        /// Leaves the change-detection service null until SetServices supplies it.
        /// </summary>
        public PFReferralSource(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    #endregion
    
    #region Mapped Properties

        /// <summary>
        /// Primary key. Its setter follows the compare, notify, write, notify, detect order used by
        /// every scalar property here.
        /// </summary>
        [Key]
        [Column("RecordID")]
        [Mapped()]
        public int RecordID { 
            get { 
                return _RecordID; 
            } 
            set 
            {
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Timestamp marks this as the row-version concurrency column for Entity Framework Core;
        /// the setter compares arrays by reference.
        /// </summary>
        [Column("ChangeCtr")]
        [Timestamp()]
        [Mapped()]
        public byte[] ChangeCtr { 
            get { 
                return _ChangeCtr; 
            } 
            set 
            {
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The setter compares strings by value, so assigning equal text raises no events.
        /// </summary>
        [Column("Description")]
        [StringLength(255)]
        [Mapped()]
        public string Description { 
            get { 
                return _Description; 
            } 
            set 
            {
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
    #endregion
    
    #region Mapped Relationships

        /// <summary>
        /// The relation named "BusinessEvent" is loaded first, then the field is passed to the load
        /// invoker, and only then is it returned, so a loaded entity returns its filled collection.
        /// </summary>
        [Mapped()]
        public ICollection<PFBusinessEvent> BusinessEvent
        { 
            get 
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BusinessEvent");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_BusinessEvent);
                return _BusinessEvent;
            }
            // Collection setters skip the equality check and both property events; they always
            // replace the field and force change detection.
            set
            {
                // Entity services are injected only when the new value is a NotifyingHashSet; any
                // other collection type is stored as it is.
                _BusinessEvent = value;
                (value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }

        [Mapped()]
        public ICollection<PFBusinessEventTemplate> BusinessEventTemplate
        { 
            get 
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BusinessEventTemplate");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_BusinessEventTemplate);
                return _BusinessEventTemplate;
            }
            set
            {
                _BusinessEventTemplate = value;
                (value as NotifyingHashSet<PFBusinessEventTemplate>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }

        [Mapped()]
        public ICollection<PFSaleOrder> SaleOrder
        { 
            get 
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "SaleOrder");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_SaleOrder);
                return _SaleOrder;
            }
            set
            {
                _SaleOrder = value;
                (value as NotifyingHashSet<PFSaleOrder>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }

        [Mapped()]
        public ICollection<PFSaleOrderTemplate> SaleOrderTemplate
        { 
            get 
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "SaleOrderTemplate");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_SaleOrderTemplate);
                return _SaleOrderTemplate;
            }
            set
            {
                _SaleOrderTemplate = value;
                (value as NotifyingHashSet<PFSaleOrderTemplate>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }

        [Mapped()]
        public ICollection<PFSaleQuote> SaleQuote
        { 
            get 
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "SaleQuote");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_SaleQuote);
                return _SaleQuote;
            }
            set
            {
                _SaleQuote = value;
                (value as NotifyingHashSet<PFSaleQuote>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }

        [Mapped()]
        public ICollection<PFSaleQuoteTemplate> SaleQuoteTemplate
        { 
            get 
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "SaleQuoteTemplate");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_SaleQuoteTemplate);
                return _SaleQuoteTemplate;
            }
            set
            {
                _SaleQuoteTemplate = value;
                (value as NotifyingHashSet<PFSaleQuoteTemplate>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
    #endregion

    #region Helper Methods for Notifying collections

        /// <summary>
        /// Used as the attach callback of the BusinessEvent set; each attach or detach helper below
        /// raises PropertyChanging on this owner before it changes the child's ReferralSource.
        /// </summary>
        private void attach_BusinessEvent(PFBusinessEvent entity)
        {
            SendPropertyChanging();
            // Points the child back at this owner, so the child's own setter can update its
            // foreign key.
            entity.ReferralSource = this;
        }

        /// <summary>
        /// The matching detach callback clears the child's back reference.
        /// </summary>
        private void detach_BusinessEvent(PFBusinessEvent entity)
        {
            SendPropertyChanging();
            entity.ReferralSource = null;
        }

        private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity)
        {
            SendPropertyChanging();
            entity.ReferralSource = this;
        }

        private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity)
        {
            SendPropertyChanging();
            entity.ReferralSource = null;
        }

        private void attach_SaleOrder(PFSaleOrder entity)
        {
            SendPropertyChanging();
            entity.ReferralSource = this;
        }

        private void detach_SaleOrder(PFSaleOrder entity)
        {
            SendPropertyChanging();
            entity.ReferralSource = null;
        }

        private void attach_SaleOrderTemplate(PFSaleOrderTemplate entity)
        {
            SendPropertyChanging();
            entity.ReferralSource = this;
        }

        private void detach_SaleOrderTemplate(PFSaleOrderTemplate entity)
        {
            SendPropertyChanging();
            entity.ReferralSource = null;
        }

        private void attach_SaleQuote(PFSaleQuote entity)
        {
            SendPropertyChanging();
            entity.ReferralSource = this;
        }

        private void detach_SaleQuote(PFSaleQuote entity)
        {
            SendPropertyChanging();
            entity.ReferralSource = null;
        }

        private void attach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
        {
            SendPropertyChanging();
            entity.ReferralSource = this;
        }

        private void detach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
        {
            SendPropertyChanging();
            entity.ReferralSource = null;
        }
    #endregion

    #region INotifyPropertyChanging, INotifyPropertyChanged

        /// <summary>
        /// The same empty-name arguments are shared by every PropertyChanging event, including
        /// those raised by the collection callbacks.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging only when there are subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates new arguments carrying the given property name on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
