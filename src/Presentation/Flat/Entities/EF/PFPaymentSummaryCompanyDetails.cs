/*
 * Maps one PaymentSummaryCompanyDetails row for Entity Framework Core: company and trading names
 * and a postal address split into street lines, city, state, postcode and country, plus a key and
 * a row version. Each scalar setter compares the new value with the old one and, only when they
 * differ, raises PropertyChanging, stores the value, raises PropertyChanged and requests change
 * detection. Its one collection, a NotifyingHashSet of
 * PFElectronicReportingSpecificationDataTemplate, gets attach and detach callbacks that set or
 * clear each template's PaymentSummaryCompanyDetails. The IEntityServices members install, drop
 * and use the lazy loader, load invoker and change-detection services kept in shared fields, and
 * every step that needs a missing service is skipped.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    
    [Serializable, Table("PaymentSummaryCompanyDetails")]
    public class PFPaymentSummaryCompanyDetails
        : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Key value read by RealId; ResetEntityId zeroes it without raising events.
        /// </summary>
        private int _RecordID;
        
        /// <summary>
        /// Row version; the Timestamp attribute makes EF Core use it as a concurrency token.
        /// </summary>
        private byte[] _ChangeCtr;
        
        private string _CompanyName;
        
        private string _TradingName;
        
        /// <summary>
        /// The street address is split over two fields, and each carries its own 255-character
        /// column limit.
        /// </summary>
        private string _StreetAddress1;
        
        private string _StreetAddress2;
        
        private string _City;
        
        private string _State;
        
        private string _Postcode;
        
        private string _Country;
        
        /// <summary>
        /// Templates whose PaymentSummaryCompanyDetails reference is this entity.
        /// </summary>
        private ICollection<PFElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;
        
        /// <summary>
        /// The service fields are NonSerialized and start null, so lazy loading and change
        /// detection are inactive until services are supplied.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        
        public PFPaymentSummaryCompanyDetails()
        {
            // The collection is created before any service exists, so the getter never has to
            // create it.
            _ElectronicReportingSpecificationDataTemplate = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFElectronicReportingSpecificationDataTemplate>(this, attach_ElectronicReportingSpecificationDataTemplate, detach_ElectronicReportingSpecificationDataTemplate);
        }
        
        /// <summary>
        /// EF Core can use this constructor to pass in its lazy loader; the change-detection field
        /// stays null here, so setter edits request no detection until SetServices runs.
        /// </summary>
        public PFPaymentSummaryCompanyDetails(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
                // A key change is reported like any other column: 0 to 42 raises both events and a
                // change-detection request, while 42 to 42 raises nothing.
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
                // Because arrays are compared by reference, a new array with identical bytes still
                // counts as a change.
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
        [StringLength(255)]
        [Column("CompanyName")]
        public string CompanyName
        {
            get { return _CompanyName; }
            set
            {
                // Value comparison on strings: assigning the same text does nothing, while null to
                // an empty string or different casing counts as a change.
                if (_CompanyName != value)
                {
                    SendPropertyChanging();
                    _CompanyName = value;
                    SendPropertyChanged("CompanyName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// StringLength(255) describes the column and validation rule; the setter stores longer
        /// values without checking.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("TradingName")]
        public string TradingName
        {
            get { return _TradingName; }
            set
            {
                if (_TradingName != value)
                {
                    SendPropertyChanging();
                    _TradingName = value;
                    SendPropertyChanged("TradingName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("StreetAddress1")]
        public string StreetAddress1
        {
            get { return _StreetAddress1; }
            set
            {
                if (_StreetAddress1 != value)
                {
                    SendPropertyChanging();
                    _StreetAddress1 = value;
                    SendPropertyChanged("StreetAddress1");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("StreetAddress2")]
        public string StreetAddress2
        {
            get { return _StreetAddress2; }
            set
            {
                if (_StreetAddress2 != value)
                {
                    SendPropertyChanging();
                    _StreetAddress2 = value;
                    SendPropertyChanged("StreetAddress2");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("City")]
        public string City
        {
            get { return _City; }
            set
            {
                if (_City != value)
                {
                    SendPropertyChanging();
                    _City = value;
                    SendPropertyChanged("City");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("State")]
        public string State
        {
            get { return _State; }
            set
            {
                if (_State != value)
                {
                    SendPropertyChanging();
                    _State = value;
                    SendPropertyChanged("State");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("Postcode")]
        public string Postcode
        {
            get { return _Postcode; }
            set
            {
                if (_Postcode != value)
                {
                    SendPropertyChanging();
                    _Postcode = value;
                    SendPropertyChanged("Postcode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("Country")]
        public string Country
        {
            get { return _Country; }
            set
            {
                if (_Country != value)
                {
                    SendPropertyChanging();
                    _Country = value;
                    SendPropertyChanged("Country");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public ICollection<PFElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate
        {
            get
            {
                // Load fills the set first and the load invoker then gets it; each is skipped if
                // null, and the getter returns whatever the field holds, null included.
                _LazyLoader?.Load(this, "ElectronicReportingSpecificationDataTemplate");
                _LoadInvoker?.Invoke(_ElectronicReportingSpecificationDataTemplate);
                return _ElectronicReportingSpecificationDataTemplate;
            }
            set
            {
                // The new set is stored first; only a NotifyingHashSet then receives this entity's
                // services. Other ICollection types stay unwired, and no property events are
                // raised, though change detection is requested.
                _ElectronicReportingSpecificationDataTemplate = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFElectronicReportingSpecificationDataTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Returns the key field directly for IEntityServices callers.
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
                // The args object is shared and static, so every PropertyChanging call on this
                // type carries the same, property-less arguments.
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

        private void attach_ElectronicReportingSpecificationDataTemplate(PFElectronicReportingSpecificationDataTemplate entity)
        {
            SendPropertyChanging();
            // Raises this owner's PropertyChanging before pointing the template's
            // PaymentSummaryCompanyDetails here; the template's contact-details reference is a
            // separate property and is left alone.
            entity.PaymentSummaryCompanyDetails = this;
        }
        
        private void detach_ElectronicReportingSpecificationDataTemplate(PFElectronicReportingSpecificationDataTemplate entity)
        {
            SendPropertyChanging();
            // Clears only PaymentSummaryCompanyDetails on the template, again after raising
            // PropertyChanging on this owner.
            entity.PaymentSummaryCompanyDetails = null;
        }

        /// <summary>
        /// A non-null field is never overwritten, so a second call with new factories keeps the old
        /// services; ClearServices must come first to swap them.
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
        
        /// <summary>
        /// Drops all three services at once; getters then return the field without loading, and
        /// setters stop requesting change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Setters call this on every real change; without a change-detection service it has no
        /// effect.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Bypasses the RecordID setter, so listeners and change detection are not told that the
        /// key became 0.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        
        /// <summary>
        /// Initialized once per type and reused by every instance's SendPropertyChanging.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }
}
