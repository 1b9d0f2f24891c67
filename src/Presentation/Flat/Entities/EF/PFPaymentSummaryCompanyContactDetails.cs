/*
 * Maps one PaymentSummaryCompanyContactDetails row for Entity Framework Core. The row holds
 * contact strings, the AbnWpn text, an integer AbnBranch and a signatory, plus a key, a row
 * version and one collection of PFElectronicReportingSpecificationDataTemplate. Scalar setters
 * skip unchanged values; otherwise they raise PropertyChanging, store the value, raise
 * PropertyChanged and ask the injected change-detection service to run. The collection is a
 * NotifyingHashSet whose callbacks point each template's PaymentSummaryCompanyContactDetails at
 * this entity or clear it. The loader, invoker and change-detection services are held in shared
 * fields; the IEntityServices members set, clear and use them, and the code skips any step whose
 * service is absent.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    
    [Serializable, Table("PaymentSummaryCompanyContactDetails")]
    public class PFPaymentSummaryCompanyContactDetails
        : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Key value; RealId returns it and ResetEntityId sets it to 0 directly.
        /// </summary>
        private int _RecordID;
        
        /// <summary>
        /// Concurrency token value; the Timestamp attribute on ChangeCtr lets the database supply
        /// it.
        /// </summary>
        private byte[] _ChangeCtr;
        
        private string _Name;
        
        private string _Phone;
        
        private string _Fax;
        
        private string _Email;
        
        private string _AbnWpn;
        
        /// <summary>
        /// Unlike the text fields this cannot be null; a newly constructed entity starts with 0.
        /// </summary>
        private int _AbnBranch;
        
        private string _AuthorizedSignatory;
        
        /// <summary>
        /// Templates whose PaymentSummaryCompanyContactDetails reference points at this entity.
        /// </summary>
        private ICollection<PFElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;
        
        /// <summary>
        /// The three service fields are excluded from binary serialization and start null after
        /// deserialization or the parameterless constructor.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        
        public PFPaymentSummaryCompanyContactDetails()
        {
            // Built here so the collection exists from construction, before any loader is
            // attached.
            _ElectronicReportingSpecificationDataTemplate = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFElectronicReportingSpecificationDataTemplate>(this, attach_ElectronicReportingSpecificationDataTemplate, detach_ElectronicReportingSpecificationDataTemplate);
        }
        
        /// <summary>
        /// Accepts EF Core's lazy loader and a load invoker but no change-detection service, so
        /// setter changes are not reported for detection until SetServices fills that field.
        /// </summary>
        public PFPaymentSummaryCompanyContactDetails(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
                // For example, assigning RecordID 12 when it already holds 12 raises nothing;
                // assigning 13 raises both events and requests change detection.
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
                // Array != is a reference comparison, so a fresh array with identical bytes still
                // raises PropertyChanging and PropertyChanged.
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
        [Column("Name")]
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    SendPropertyChanging();
                    _Name = value;
                    SendPropertyChanged("Name");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// StringLength(50) is a schema and validation attribute; the setter itself accepts any
        /// length and leaves enforcement to whatever validates or saves the entity.
        /// </summary>
        [Mapped]
        [StringLength(50)]
        [Column("Phone")]
        public string Phone
        {
            get { return _Phone; }
            set
            {
                if (_Phone != value)
                {
                    SendPropertyChanging();
                    _Phone = value;
                    SendPropertyChanged("Phone");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(50)]
        [Column("Fax")]
        public string Fax
        {
            get { return _Fax; }
            set
            {
                if (_Fax != value)
                {
                    SendPropertyChanging();
                    _Fax = value;
                    SendPropertyChanged("Fax");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("Email")]
        public string Email
        {
            get { return _Email; }
            set
            {
                if (_Email != value)
                {
                    SendPropertyChanging();
                    _Email = value;
                    SendPropertyChanged("Email");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(50)]
        [Column("AbnWpn")]
        public string AbnWpn
        {
            get { return _AbnWpn; }
            set
            {
                if (_AbnWpn != value)
                {
                    SendPropertyChanging();
                    _AbnWpn = value;
                    SendPropertyChanged("AbnWpn");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("AbnBranch")]
        public int AbnBranch
        {
            get { return _AbnBranch; }
            set
            {
                // Integer comparison: changing AbnBranch from 0 to 1 raises
                // PropertyChanged("AbnBranch") and a change-detection request.
                if (_AbnBranch != value)
                {
                    SendPropertyChanging();
                    _AbnBranch = value;
                    SendPropertyChanged("AbnBranch");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [StringLength(255)]
        [Column("AuthorizedSignatory")]
        public string AuthorizedSignatory
        {
            get { return _AuthorizedSignatory; }
            set
            {
                if (_AuthorizedSignatory != value)
                {
                    SendPropertyChanging();
                    _AuthorizedSignatory = value;
                    SendPropertyChanged("AuthorizedSignatory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public ICollection<PFElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate
        {
            get
            {
                // The lazy loader runs before the load invoker so the invoker receives an already
                // loaded set; with both services null, the getter just returns the field.
                _LazyLoader?.Load(this, "ElectronicReportingSpecificationDataTemplate");
                _LoadInvoker?.Invoke(_ElectronicReportingSpecificationDataTemplate);
                return _ElectronicReportingSpecificationDataTemplate;
            }
            set
            {
                // The set is stored before services are injected; only a NotifyingHashSet is wired
                // to this entity. A change-detection request follows even when the new value is
                // null.
                _ElectronicReportingSpecificationDataTemplate = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PFElectronicReportingSpecificationDataTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Exposes the key through IEntityServices without the public property's setter logic.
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
                // The same static args object is passed for every property, so handlers get no
                // property name here.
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
            // Raises this owner's PropertyChanging first, then sets the template's
            // PaymentSummaryCompanyContactDetails. The template's PaymentSummaryCompanyDetails is
            // a separate reference that these callbacks do not change.
            SendPropertyChanging();
            entity.PaymentSummaryCompanyContactDetails = this;
        }
        
        private void detach_ElectronicReportingSpecificationDataTemplate(PFElectronicReportingSpecificationDataTemplate entity)
        {
            SendPropertyChanging();
            entity.PaymentSummaryCompanyContactDetails = null;
        }

        /// <summary>
        /// Fetches only the services still missing, so existing ones survive repeated calls and
        /// their factories are not invoked.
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
        /// After this, lazy loading, load invoking and change detection all stop until SetServices
        /// runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Safe to call before services exist: with no change-detection service it returns without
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
        /// Clears the key without events or change detection, unlike assigning RecordID.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        
        /// <summary>
        /// Created once for the type and reused by every PropertyChanging call on every instance.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }
}
