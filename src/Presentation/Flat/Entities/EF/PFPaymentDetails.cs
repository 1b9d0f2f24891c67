/*
 * Maps one PaymentDetails row, holding payment text fields and a PaymentMethod link, as an Entity
 * Framework Core entity. It is also the parent in three one-to-many relations: business events,
 * business event templates and cards. Scalar and link setters share one pattern: ignore an
 * unchanged value, raise PropertyChanging, store, raise PropertyChanged by name and force change
 * detection. The child collections are NotifyingHashSet instances built with the private attach
 * and detach methods, which set or clear each child's PaymentDetails back-reference. Lazy loading
 * and change detection depend on services supplied through the constructor or SetServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;
using System.Collections;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("PaymentDetails")]
    public class PFPaymentDetails : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Shared by all instances, so every PropertyChanging raised here, including those from the
        /// attach and detach methods, carries an empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private Int32 _RecordID;
        private Byte[] _ChangeCtr;
        private String _Notes;
        private String _CardName;
        private String _BankNumber;
        private String _AccountNumber;
        private String _AccountName;
        private String _ChequeNumber;
        private String _AuthorisationCode;
        private String _CardNumber;
        private Int32 _PaymentMethodId;
        private PFPaymentMethod _PaymentMethod;
        /// <summary>
        /// The three child collections are created in the constructor, so they are not null on a
        /// new instance; their setters can later store any ICollection, including null.
        /// </summary>
        private ICollection<PFBusinessEvent> _BusinessEvent;
        private ICollection<PFBusinessEventTemplate> _BusinessEventTemplate;
        private ICollection<PFCard> _Card;
        
        /// <summary>
        /// Not serialized, so a deserialized instance loads nothing and detects no changes until
        /// SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #region Constructors

        public PFPaymentDetails()
        {
            this._PaymentMethod = null;
            // Each set receives this entity and its matching attach and detach methods. That is
            // the only way those private methods are reached, since nothing else in the class
            // calls them.
            this._BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
            this._BusinessEventTemplate = new NotifyingHashSet<PFBusinessEventTemplate>(this, attach_BusinessEventTemplate, detach_BusinessEventTemplate);
            this._Card = new NotifyingHashSet<PFCard>(this, attach_Card, detach_Card);
        }

        /// <summary>
        /// Gives the loading services at construction but not the detect-changes service, which
        /// SetServices must still provide.
        /// </summary>
        public PFPaymentDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #endregion
        
        [Mapped]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        { 
            get
            {
                return _RecordID;
            }
            set
            {
                // Old value is still in place when PropertyChanging fires, and detection is forced
                // only after PropertyChanged.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Timestamp()]
        [Column("ChangeCtr")]
        public Byte[] ChangeCtr
        { 
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Array inequality is by reference, so replacing the array with an equal-content
                // copy still raises both events.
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
        /// StringLength is metadata for validation and column size; the setter itself stores any
        /// length and also accepts null.
        /// </summary>
        [Mapped]
        [StringLength(4000)]
        [Column("Notes")]
        public String Notes
        { 
            get
            {
                return _Notes;
            }
            set
            {
                // String != compares contents, so assigning an equal string held in a different
                // instance raises no events.
                if (_Notes != value)
                {
                    SendPropertyChanging();
                    _Notes = value;
                    SendPropertyChanged("Notes");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("CardName")]
        public String CardName
        { 
            get
            {
                return _CardName;
            }
            set
            {
                if (_CardName != value)
                {
                    SendPropertyChanging();
                    _CardName = value;
                    SendPropertyChanged("CardName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("BankNumber")]
        public String BankNumber
        { 
            get
            {
                return _BankNumber;
            }
            set
            {
                if (_BankNumber != value)
                {
                    SendPropertyChanging();
                    _BankNumber = value;
                    SendPropertyChanged("BankNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("AccountNumber")]
        public String AccountNumber
        { 
            get
            {
                return _AccountNumber;
            }
            set
            {
                if (_AccountNumber != value)
                {
                    SendPropertyChanging();
                    _AccountNumber = value;
                    SendPropertyChanged("AccountNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("AccountName")]
        public String AccountName
        { 
            get
            {
                return _AccountName;
            }
            set
            {
                if (_AccountName != value)
                {
                    SendPropertyChanging();
                    _AccountName = value;
                    SendPropertyChanged("AccountName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(50)]
        [Column("ChequeNumber")]
        public String ChequeNumber
        { 
            get
            {
                return _ChequeNumber;
            }
            set
            {
                if (_ChequeNumber != value)
                {
                    SendPropertyChanging();
                    _ChequeNumber = value;
                    SendPropertyChanged("ChequeNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("AuthorisationCode")]
        public String AuthorisationCode
        { 
            get
            {
                return _AuthorisationCode;
            }
            set
            {
                if (_AuthorisationCode != value)
                {
                    SendPropertyChanging();
                    _AuthorisationCode = value;
                    SendPropertyChanged("AuthorisationCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Unlike the other text fields, CardNumber declares no StringLength, so no maximum length
        /// is stated for it here.
        /// </summary>
        [Mapped]
        [Column("CardNumber")]
        public String CardNumber
        { 
            get
            {
                return _CardNumber;
            }
            set
            {
                if (_CardNumber != value)
                {
                    SendPropertyChanging();
                    _CardNumber = value;
                    SendPropertyChanged("CardNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("PaymentMethodId")]
        public Int32 PaymentMethodId
        { 
            get
            {
                return _PaymentMethodId;
            }
            set
            {
                // Changing the key directly leaves the PaymentMethod field untouched; the two
                // agree only when the key is set through the PaymentMethod setter.
                if (_PaymentMethodId != value)
                {
                    SendPropertyChanging();
                    _PaymentMethodId = value;
                    SendPropertyChanged("PaymentMethodId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFPaymentMethod PaymentMethod
        {
            get
            {
                // Loads this entity's PaymentMethod before handing the field to the invoker, then
                // returns it; without services it returns the field as stored.
                _LazyLoader?.Load(this, "PaymentMethod");
                _LoadInvoker?.Invoke(_PaymentMethod);
                return _PaymentMethod;
            }
            set
            {
                PFPaymentMethod obj = this._PaymentMethod;
                if (obj != value)
                {
                    SendPropertyChanging();
                    if (obj != null)
                    {
                        // The field is cleared before leaving the old method's PaymentDetails
                        // collection, so a callback that nulls this property meets an equal value
                        // and returns.
                        this._PaymentMethod = null;
                        obj.PaymentDetails.Remove(this);
                    }
                    
                    // The field is set before joining the new collection, so a callback that sets
                    // this property back to the same method stops at the equality check.
                    this._PaymentMethod = value;
                    PFPaymentMethod newValue = value;

                    if (newValue != null)
                    {
                        newValue.PaymentDetails.Add(this);
                        // A payment method with RecordID 3 sets PaymentMethodId to 3, and an
                        // unsaved one gives 0. The key is stored without its own PropertyChanged.
                        _PaymentMethodId = ((IEntityServices)newValue).RealId;
                    }
                    else
                    {
                        // With no method linked, the key becomes 0.
                        _PaymentMethodId = 0;
                    }
                    SendPropertyChanged("PaymentMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public ICollection<PFBusinessEvent> BusinessEvent
        {
            get
            {
                // The collection getters follow the same order as the link getters: the loader
                // fills the set for this entity first, then the invoker receives the set before it
                // is returned.
                _LazyLoader?.Load(this, "BusinessEvent");
                _LoadInvoker?.Invoke(_BusinessEvent);
                return _BusinessEvent;
            }
            set
            {
                // The setter stores the new collection as given, raises neither event and walks
                // none of the items. Only a NotifyingHashSet has this entity's services injected;
                // any other ICollection is kept without them and cannot reach the attach and
                // detach methods.
                _BusinessEvent = value;
                (value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PFBusinessEventTemplate> BusinessEventTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "BusinessEventTemplate");
                _LoadInvoker?.Invoke(_BusinessEventTemplate);
                return _BusinessEventTemplate;
            }
            set
            {
                // Same replacement rules as BusinessEvent: no events are raised, and only a
                // NotifyingHashSet gets the services injected.
                _BusinessEventTemplate = value;
                (value as NotifyingHashSet<PFBusinessEventTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PFCard> Card
        {
            get
            {
                _LazyLoader?.Load(this, "Card");
                _LoadInvoker?.Invoke(_Card);
                return _Card;
            }
            set
            {
                // Same replacement rules apply to the card collection; a replacement that is not a
                // NotifyingHashSet has no link to attach_Card or detach_Card.
                _Card = value;
                (value as NotifyingHashSet<PFCard>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #region INotifyPropertyChanging, INotifyPropertyChanged

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occurs after a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies that a property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging() 
        {
            PropertyChanging?.Invoke(this, emptyChangingEventArgs); 
        }
                
        /// <summary>
        /// Notifies that a property has changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName) 
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Attach method given to the BusinessEvent set: it announces a change on this parent, then
        /// points the event's PaymentDetails at this entity, keeping both sides of the relation in
        /// agreement.
        /// </summary>
        private void attach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            entity.PaymentDetails = this;
        }

        /// <summary>
        /// Detach counterpart: it announces the change, then clears the event's PaymentDetails
        /// back-reference.
        /// </summary>
        private void detach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            entity.PaymentDetails = null;
        }

        /// <summary>
        /// Attach method for templates, following the same announce-then-link order as for business
        /// events.
        /// </summary>
        private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity)
        {
            this.SendPropertyChanging();
            entity.PaymentDetails = this;
        }

        /// <summary>
        /// Clears a template's PaymentDetails when the template is detached from this parent.
        /// </summary>
        private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity)
        {
            this.SendPropertyChanging();
            entity.PaymentDetails = null;
        }

        /// <summary>
        /// Attach method for cards; it sets each card's PaymentDetails to this entity after
        /// announcing the change.
        /// </summary>
        private void attach_Card(PFCard entity)
        {
            this.SendPropertyChanging();
            entity.PaymentDetails = this;
        }

        /// <summary>
        /// Clears the card's back-reference after raising PropertyChanging on this parent.
        /// </summary>
        private void detach_Card(PFCard entity)
        {
            this.SendPropertyChanging();
            entity.PaymentDetails = null;
        }

        #endregion
        #region IEntityServices Members
        
        /// <summary>
        /// Gets the actual ID for this entity.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                // Returns the raw RecordID field, 0 until a key is assigned or after
                // ResetEntityId; link setters read parents through this property.
                return this._RecordID;
            }
        }
        
        /// <summary>
        /// Sets any services that this entity needs to load data on demand, if they are not already set. 
        /// If an entity loads on demand, these 'Load' methods must be sent to the entity before the entity is used by the application.
        /// </summary>
        /// <param name="lazyLoader">A method to return a lazyloader to load entity data on demand.</param>
        /// <param name="loadInvoker">A method to return an invoker to load relevant child collections on demand.</param>
        /// <param name="forceDetectChanges">A method to return a detect changes forcer to cause detect changes to happen on this entity.</param>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Only empty slots are filled and only their factories called, so a second call keeps
            // the services from the first.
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
        /// Clears the services being used on this entity.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            // Clearing all three services stops lazy loading in every getter and change detection
            // in every setter.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        
        /// <summary>
        /// Marks this entity as potentially being changed, and as such calls DetectChanges() on the context.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            // No-op while no detect-changes service is present.
            _ForceDetectChanges?.ForceDetectChanges();
        }
        
        void IEntityServices.ResetEntityId()
        {
            // Sets the key field straight to 0, skipping the RecordID setter's events and change
            // detection.
            this._RecordID = default(Int32);
        }
        
        #endregion
    }
}
