/*
 * Maps one PaymentMethod row for Entity Framework Core and reports each edit through the
 * INotifyPropertyChanging and INotifyPropertyChanged events and through an injected
 * change-detection hook. Every scalar setter follows one order: it returns early if the value is
 * unchanged, raises PropertyChanging, stores the value, raises PropertyChanged with the property
 * name, then requests change detection. The three collections are NotifyingHashSet instances built
 * with attach and detach callbacks that set or clear the matching back-reference on
 * PFCompanySettings or PFPaymentDetails. The lazy loader, load invoker and change-detection
 * service live in shared fields that the IEntityServices members fill, clear and use, and each
 * step that needs one is skipped while it is null.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    
    [Serializable, Table("PaymentMethod")]
    public class PFPaymentMethod
        : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Primary key value; RealId also returns it, and ResetEntityId zeroes it without raising
        /// any event.
        /// </summary>
        private int _RecordID;
        
        /// <summary>
        /// Row version that EF Core treats as a concurrency token because of the Timestamp
        /// attribute on ChangeCtr.
        /// </summary>
        private byte[] _ChangeCtr;
        
        private short _MethodType;
        
        private string _Description;
        
        private ICollection<PFCompanySettings> _CompanySettings;
        
        /// <summary>
        /// Inverse of PFCompanySettings.DefaultSupplierPaymentMethodRecord, kept apart from
        /// _CompanySettings, which pairs with PFCompanySettings.PaymentMethod, because a settings
        /// row holds two separate references to a payment method.
        /// </summary>
        private ICollection<PFCompanySettings> _Record;
        
        private ICollection<PFPaymentDetails> _PaymentDetails;
        
        /// <summary>
        /// NonSerialized keeps the service references out of binary serialization, so a
        /// deserialized copy has them null until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        
        public PFPaymentMethod()
        {
            // Each set receives this entity and the callback pair for its relationship; the three
            // sets differ only in which inverse property their callbacks maintain.
            _CompanySettings = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFCompanySettings>(this, attach_CompanySettings, detach_CompanySettings);
            _Record = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFCompanySettings>(this, attach_Record, detach_Record);
            _PaymentDetails = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFPaymentDetails>(this, attach_PaymentDetails, detach_PaymentDetails);
        }
        
        /// <summary>
        /// EF Core can call this constructor with its lazy loader; _ForceDetectChanges is not set
        /// here and stays null until SetServices supplies it, so setters request no change
        /// detection before then.
        /// </summary>
        public PFPaymentMethod(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Only a real change raises events: setting RecordID from 5 to 5 does nothing,
                // while 5 to 7 raises PropertyChanging, PropertyChanged("RecordID") and one
                // change-detection request.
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
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // The != on byte[] compares references, not contents, so assigning a new array
                // holding the same bytes still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("MethodType")]
        public short MethodType
        {
            get { return _MethodType; }
            set
            {
                if (_MethodType != value)
                {
                    SendPropertyChanging();
                    _MethodType = value;
                    SendPropertyChanged("MethodType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("Description")]
        public string Description
        {
            get { return _Description; }
            set
            {
                // String != compares by value, so an equal string does nothing, but going from
                // null to an empty string counts as a change.
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public ICollection<PFCompanySettings> CompanySettings
        {
            get
            {
                // Load runs first so the collection is filled before the load invoker gets it;
                // each step is skipped when its service is null. The field is returned as it is,
                // so it is null if null was last assigned.
                _LazyLoader?.Load(this, "CompanySettings");
                _LoadInvoker?.Invoke(_CompanySettings);
                return _CompanySettings;
            }
            set
            {
                // The value is stored first. Only a NotifyingHashSet gets this entity's services;
                // any other ICollection is stored without that wiring. Change detection is
                // requested in both cases, but no property events are raised.
                _CompanySettings = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFCompanySettings>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PFCompanySettings> Record
        {
            get
            {
                _LazyLoader?.Load(this, "Record");
                _LoadInvoker?.Invoke(_Record);
                return _Record;
            }
            set
            {
                _Record = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFCompanySettings>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PFPaymentDetails> PaymentDetails
        {
            get
            {
                _LazyLoader?.Load(this, "PaymentDetails");
                _LoadInvoker?.Invoke(_PaymentDetails);
                return _PaymentDetails;
            }
            set
            {
                _PaymentDetails = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFPaymentDetails>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Explicit implementation that reads the field directly, giving callers the key without
        /// going through the public property.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }
        
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                // One shared, static args instance serves every property, so PropertyChanging
                // handlers cannot tell which property is about to change.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// PropertyChanging is raised on this owner before the child's back-reference is set, so
        /// listeners also see the owning entity change.
        /// </summary>
        private void attach_CompanySettings(PFCompanySettings entity)
        {
            SendPropertyChanging();
            entity.PaymentMethod = this;
        }
        
        private void detach_CompanySettings(PFCompanySettings entity)
        {
            SendPropertyChanging();
            entity.PaymentMethod = null;
        }
        
        /// <summary>
        /// Sets only DefaultSupplierPaymentMethodRecord on the settings row; detach_Record clears
        /// that same property, and the row's PaymentMethod is left untouched by both.
        /// </summary>
        private void attach_Record(PFCompanySettings entity)
        {
            SendPropertyChanging();
            entity.DefaultSupplierPaymentMethodRecord = this;
        }
        
        private void detach_Record(PFCompanySettings entity)
        {
            SendPropertyChanging();
            entity.DefaultSupplierPaymentMethodRecord = null;
        }
        
        private void attach_PaymentDetails(PFPaymentDetails entity)
        {
            SendPropertyChanging();
            entity.PaymentMethod = this;
        }
        
        private void detach_PaymentDetails(PFPaymentDetails entity)
        {
            SendPropertyChanging();
            entity.PaymentMethod = null;
        }

        /// <summary>
        /// Each factory is invoked only when its field is null, so a second call keeps the services
        /// already present; to replace them, ClearServices must run first.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }

            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }

            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }
        
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing until SetServices has supplied a change-detection service, which lets every
        /// setter call this unconditionally.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, so no PropertyChanging event, PropertyChanged event or
        /// change-detection request follows.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }
}
