/*
 * Maps one row of the ElectronicReportingSpecificationDataTemplate table as an Entity Framework
 * entity that reports its own changes. Four nullable key columns each pair with a reference
 * property, and two collections hold dependent specifications and reportable fields. Setting a
 * reference keeps the related entity's collection and the matching key column in step. Every
 * mapped scalar or reference setter raises PropertyChanging, stores the value, raises
 * PropertyChanged and then asks the injected change-detection service to run. Reads of references
 * and collections first let the lazy loader and load invoker act, and those services work only
 * once supplied by a constructor or by SetServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Serializable, but the service fields and both events are marked non-serialized, so a
    /// deserialized copy loads nothing lazily and forces no change detection until SetServices runs
    /// again.
    /// </summary>
    [Serializable]
    [Table("ElectronicReportingSpecificationDataTemplate")]
    public class PFElectronicReportingSpecificationDataTemplate: IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Primary key value, also exposed as RealId, which the reference setters in this document
        /// copy into key columns when an entity is assigned.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes, mapped as a concurrency token through the Timestamp attribute.
        /// </summary>
        private byte[] _ChangeCtr;
        /// <summary>
        /// These four keys are written by their own setters or, as a side effect, by the matching
        /// reference setter; setting a key directly leaves the reference field unchanged.
        /// </summary>
        private int? _CompanyDetailsId;
        private int? _CompanyContactDetailsId;
        private int? _ProviderCompanyDetailsId;
        private int? _ProviderContactDetailsId;
        /// <summary>
        /// References start null and are filled by assignment or by the lazy loader when their
        /// getters run.
        /// </summary>
        private PFPaymentSummaryCompanyDetails _PaymentSummaryCompanyDetails;
        private PFPaymentSummaryCompanyContactDetails _PaymentSummaryCompanyContactDetails;
        private PFPaymentSummaryProviderDetails _PaymentSummaryProviderDetails;
        private PFPaymentSummaryProviderContactDetails _PaymentSummaryProviderContactDetails;
        private ICollection<PFElectronicReportingSpecification> _ElectronicReportingSpecification;
        private ICollection<PFReportablePaymentSummaryField> _ReportablePaymentSummaryField;
      
        /// <summary>
        /// Supplied by the two-argument constructor or by SetServices; while null, getters return
        /// the fields as they stand.
        /// </summary>
        [NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// Only SetServices sets this; while it is null every ForceDetectChanges call does nothing,
        /// even for entities built with the two-argument constructor.
        /// </summary>
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Builds both collections as NotifyingHashSet instances bound to this entity and to the
        /// attach and detach methods below, so a new entity starts with empty, non-null
        /// collections.
        /// </summary>
        public PFElectronicReportingSpecificationDataTemplate() 
        {
            _PaymentSummaryCompanyDetails = null;
            _PaymentSummaryCompanyContactDetails = null;
            _PaymentSummaryProviderDetails = null;
            _PaymentSummaryProviderContactDetails = null;
            _ElectronicReportingSpecification = new NotifyingHashSet<PFElectronicReportingSpecification>(this, attach_ElectronicReportingSpecification, detach_ElectronicReportingSpecification);
            _ReportablePaymentSummaryField = new NotifyingHashSet<PFReportablePaymentSummaryField>(this, attach_ReportablePaymentSummaryField, detach_ReportablePaymentSummaryField);
        }

        /// <summary>
        /// Chains to the default constructor first so the collections exist before the services are
        /// stored; the change-detection service stays null.
        /// </summary>
        public PFElectronicReportingSpecificationDataTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }


        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get {  return _RecordID; }
            set
            {
                // Skipping equal values means a repeated assignment raises no events and forces no
                // change detection.
                if (_RecordID != value)
                {
                    // Order in each scalar setter: PropertyChanging, store, PropertyChanged naming
                    // the property, then forced change detection, so listeners see the old value
                    // first and the new one after.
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
            get {  return _ChangeCtr; }
            set
            {
                // For the byte array this test compares references, so a new array holding the
                // same bytes still counts as a change and raises both events.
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
        [Column("CompanyDetailsId")]
        public int? CompanyDetailsId
        {
            get {  return _CompanyDetailsId; }
            set
            {
                if (_CompanyDetailsId != value)
                {
                    SendPropertyChanging();
                    _CompanyDetailsId = value;
                    SendPropertyChanged("CompanyDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CompanyContactDetailsId")]
        public int? CompanyContactDetailsId
        {
            get {  return _CompanyContactDetailsId; }
            set
            {
                if (_CompanyContactDetailsId != value)
                {
                    SendPropertyChanging();
                    _CompanyContactDetailsId = value;
                    SendPropertyChanged("CompanyContactDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ProviderCompanyDetailsId")]
        public int? ProviderCompanyDetailsId
        {
            get {  return _ProviderCompanyDetailsId; }
            set
            {
                if (_ProviderCompanyDetailsId != value)
                {
                    SendPropertyChanging();
                    _ProviderCompanyDetailsId = value;
                    SendPropertyChanged("ProviderCompanyDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ProviderContactDetailsId")]
        public int? ProviderContactDetailsId
        {
            get {  return _ProviderContactDetailsId; }
            set
            {
                if (_ProviderContactDetailsId != value)
                {
                    SendPropertyChanging();
                    _ProviderContactDetailsId = value;
                    SendPropertyChanged("ProviderContactDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFPaymentSummaryCompanyDetails PaymentSummaryCompanyDetails
        {
            // Lets EF Core's lazy loader fill the reference if it is not yet loaded, then hands
            // the current value, possibly null, to the load invoker; both branches return the same
            // field.
            get 
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PaymentSummaryCompanyDetails");
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PaymentSummaryCompanyDetails);
                    return _PaymentSummaryCompanyDetails;
                }
                return _PaymentSummaryCompanyDetails;
            }
            set
            {
                // Reference comparison, so assigning the instance already held does nothing.
                if (!ReferenceEquals(_PaymentSummaryCompanyDetails, value))
                {
                    var previousValue = _PaymentSummaryCompanyDetails;
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before this entity is removed from the old owner's
                        // collection, so a call back into this setter with null during that
                        // removal finds no change and returns instead of recursing.
                        _PaymentSummaryCompanyDetails = null;
                        previousValue.ElectronicReportingSpecificationDataTemplate.Remove(this);
                    }
                    // The new value is stored before this entity joins its collection for the same
                    // reason: a callback assigning it again finds it already in place.
                    _PaymentSummaryCompanyDetails = value;
                    if (value != null)
                    {
                        value.ElectronicReportingSpecificationDataTemplate.Add(this);
                        // The key comes from the related entity's RealId at assignment time: an
                        // entity with RecordID 42 sets CompanyDetailsId to 42, while an unsaved
                        // one with RecordID 0 sets it to 0, not null.
                        _CompanyDetailsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the reference sets the key to null; PropertyChanged names only
                        // PaymentSummaryCompanyDetails, never the key column, because the key
                        // setter is bypassed.
                        _CompanyDetailsId = default(int?);
                    }
                    SendPropertyChanged("PaymentSummaryCompanyDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFPaymentSummaryCompanyContactDetails PaymentSummaryCompanyContactDetails
        {
            get 
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PaymentSummaryCompanyContactDetails");
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PaymentSummaryCompanyContactDetails);
                    return _PaymentSummaryCompanyContactDetails;
                }
                return _PaymentSummaryCompanyContactDetails;
            }
            set
            {
                // Same pattern as PaymentSummaryCompanyDetails, maintaining
                // CompanyContactDetailsId; each related type has its own
                // ElectronicReportingSpecificationDataTemplate collection that this entity joins.
                if (!ReferenceEquals(_PaymentSummaryCompanyContactDetails, value))
                {
                    var previousValue = _PaymentSummaryCompanyContactDetails;
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _PaymentSummaryCompanyContactDetails = null;
                        previousValue.ElectronicReportingSpecificationDataTemplate.Remove(this);
                    }
                    _PaymentSummaryCompanyContactDetails = value;
                    if (value != null)
                    {
                        value.ElectronicReportingSpecificationDataTemplate.Add(this);
                        _CompanyContactDetailsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CompanyContactDetailsId = default(int?);
                    }
                    SendPropertyChanged("PaymentSummaryCompanyContactDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFPaymentSummaryProviderDetails PaymentSummaryProviderDetails
        {
            get 
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PaymentSummaryProviderDetails");
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PaymentSummaryProviderDetails);
                    return _PaymentSummaryProviderDetails;
                }
                return _PaymentSummaryProviderDetails;
            }
            set
            {
                if (!ReferenceEquals(_PaymentSummaryProviderDetails, value))
                {
                    var previousValue = _PaymentSummaryProviderDetails;
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _PaymentSummaryProviderDetails = null;
                        previousValue.ElectronicReportingSpecificationDataTemplate.Remove(this);
                    }
                    _PaymentSummaryProviderDetails = value;
                    if (value != null)
                    {
                        value.ElectronicReportingSpecificationDataTemplate.Add(this);
                        // The provider reference writes ProviderCompanyDetailsId, so the key
                        // column and the property do not share a name here.
                        _ProviderCompanyDetailsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ProviderCompanyDetailsId = default(int?);
                    }
                    SendPropertyChanged("PaymentSummaryProviderDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFPaymentSummaryProviderContactDetails PaymentSummaryProviderContactDetails
        {
            get 
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PaymentSummaryProviderContactDetails");
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PaymentSummaryProviderContactDetails);
                    return _PaymentSummaryProviderContactDetails;
                }
                return _PaymentSummaryProviderContactDetails;
            }
            set
            {
                // Same pattern again, maintaining ProviderContactDetailsId from the related
                // entity's RealId, or null when cleared.
                if (!ReferenceEquals(_PaymentSummaryProviderContactDetails, value))
                {
                    var previousValue = _PaymentSummaryProviderContactDetails;
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _PaymentSummaryProviderContactDetails = null;
                        previousValue.ElectronicReportingSpecificationDataTemplate.Remove(this);
                    }
                    _PaymentSummaryProviderContactDetails = value;
                    if (value != null)
                    {
                        value.ElectronicReportingSpecificationDataTemplate.Add(this);
                        _ProviderContactDetailsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ProviderContactDetailsId = default(int?);
                    }
                    SendPropertyChanged("PaymentSummaryProviderContactDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PFElectronicReportingSpecification> ElectronicReportingSpecification
        {
            get
            {
                // Collection getters use the same load sequence as references, passing the set
                // itself to the invoker.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "ElectronicReportingSpecification");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_ElectronicReportingSpecification);
                return _ElectronicReportingSpecification;
            }
            set
            {
                // Replacing a collection raises no property events; only a NotifyingHashSet
                // receives this entity's services, and any other ICollection is stored without
                // them.
                _ElectronicReportingSpecification = value;
                (value as NotifyingHashSet<PFElectronicReportingSpecification>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFReportablePaymentSummaryField> ReportablePaymentSummaryField
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "ReportablePaymentSummaryField");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_ReportablePaymentSummaryField);
                return _ReportablePaymentSummaryField;
            }
            set
            {
                _ReportablePaymentSummaryField = value;
                (value as NotifyingHashSet<PFReportablePaymentSummaryField>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Explicit implementation reading the same field that the RecordID setter and
        /// ResetEntityId write.
        /// </summary>
        int IEntityServices.RealId
        {
            get {  return _RecordID; }
        }
        
        [field: NonSerializedAttribute]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerializedAttribute]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes one shared argument with an empty property name, so listeners learn that
        /// something is about to change but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if(PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region attach and detach

        /// <summary>
        /// Raises PropertyChanging on this entity, then points the child's back-reference here; the
        /// four methods differ only in child type and whether they assign this or null.
        /// </summary>
        private void attach_ElectronicReportingSpecification(PFElectronicReportingSpecification entity)
        {
            SendPropertyChanging();
            entity.ElectronicReportingSpecificationDataTemplate = this;
        }

        private void detach_ElectronicReportingSpecification(PFElectronicReportingSpecification entity)
        {
            SendPropertyChanging();
            entity.ElectronicReportingSpecificationDataTemplate = null;
        }

        private void attach_ReportablePaymentSummaryField(PFReportablePaymentSummaryField entity)
        {
            SendPropertyChanging();
            entity.ElectronicReportingSpecificationDataTemplate = this;
        }

        private void detach_ReportablePaymentSummaryField(PFReportablePaymentSummaryField entity)
        {
            SendPropertyChanging();
            entity.ElectronicReportingSpecificationDataTemplate = null;
        }

        #endregion

        #region Entity Services

        /// <summary>
        /// Each factory runs only when its field is still null, so services set by the constructor
        /// are kept and repeated calls replace nothing.
        /// </summary>
        void IEntityServices.SetServices(
            Func<ILazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();

            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();

            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Drops all three services; afterwards getters return fields without loading and setters
        /// skip forced detection.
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
        /// Sets the key to zero directly, bypassing the RecordID setter, so no events are raised
        /// and no change detection is forced.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
        #endregion

        /// <summary>
        /// Static and read-only, so every instance and every SendPropertyChanging call shares one
        /// argument object.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

    }
}
