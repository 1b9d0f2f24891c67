/*
 * Holds one ElectronicReportingSpecification row as an entity that raises change events. It links
 * many-to-one to a data template and one-to-many to payment summary sessions. Scalar setters skip
 * unchanged values, raise PropertyChanging and PropertyChanged around the store, then request
 * change detection. The template setter keeps the template's ElectronicReportingSpecification
 * collection and the template id in step. The session collection is a NotifyingHashSet whose
 * attach and detach callbacks set or clear each session's back-reference. Lazy loading, the load
 * invoker and change detection come from non-serialized services set by SetServices or the
 * constructor and dropped by ClearServices.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("ElectronicReportingSpecification")]
    public class PElectronicReportingSpecification : IEFPresentationEntity
    {
        public PElectronicReportingSpecification()
        {
            _ElectronicReportingSpecificationDataTemplate = null;
            // The callbacks passed here are what keep each session's
            // ElectronicReportingSpecification pointing at this instance as items enter or leave
            // the set.
            _PaymentSummarySession = new NotifyingHashSet<PPaymentSummarySession>(this, attach_PaymentSummarySession, detach_PaymentSummarySession);
        }

        #region Default Constructor
        /// <summary>
        /// Runs the parameterless constructor first, so the session set exists before the services
        /// are stored. Change detection stays off until SetServices runs.
        /// </summary>
        public PElectronicReportingSpecification(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        #endregion

        #region Model
        #region Mapped Properties
        private int _RecordID;
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private byte[] _ChangeCtr;
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Byte arrays compare by reference here, so an equal-content copy still raises
                // events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _Version;
        [Mapped]
        [StringLength(255)]
        [Column("Version")]
        public string Version
        {
            get { return _Version; }
            set
            {
                if (_Version != value)
                {
                    SendPropertyChanging();
                    _Version = value;
                    SendPropertyChanged("Version");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private DateTime _EffectiveDate;
        [Mapped]
        [Column("EffectiveDate", TypeName = "datetime")]
        public DateTime EffectiveDate
        {
            get { return _EffectiveDate; }
            set
            {
                if (_EffectiveDate != value)
                {
                    // The check applies only to a changed value outside SqlDateTime's 1753 to 9999
                    // range. For example, new DateTime(1700,1,1) throws before any event and
                    // leaves the field untouched.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                        throw new HuxleyDataException(ExceptionCodes.InvalidDateValue, "Invalid Date", value);
                    SendPropertyChanging();
                    _EffectiveDate = value;
                    SendPropertyChanged("EffectiveDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private int _ElectronicReportingSpecificationDataTemplateId;
        [Mapped]
        [Column("ElectronicReportingSpecificationDataTemplateId")]
        public int ElectronicReportingSpecificationDataTemplateId
        {
            get { return _ElectronicReportingSpecificationDataTemplateId; }
            set
            {
                // Changing only the id leaves the template navigation field unchanged, and this
                // setter does not update the template's collection.
                if (_ElectronicReportingSpecificationDataTemplateId != value)
                {
                    SendPropertyChanging();
                    _ElectronicReportingSpecificationDataTemplateId = value;
                    SendPropertyChanged("ElectronicReportingSpecificationDataTemplateId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion // Mapped Properties

        #region Mapped Object Properties
        private PElectronicReportingSpecificationDataTemplate _ElectronicReportingSpecificationDataTemplate;
        [Mapped]
        public PElectronicReportingSpecificationDataTemplate ElectronicReportingSpecificationDataTemplate
        {
            get
            {
                // The lazy loader fills the field on first read when a loader is present. The
                // invoker then receives whatever the field holds, possibly null.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "ElectronicReportingSpecificationDataTemplate");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_ElectronicReportingSpecificationDataTemplate);
                return _ElectronicReportingSpecificationDataTemplate;
            }
            set
            {
                if (!ReferenceEquals(_ElectronicReportingSpecificationDataTemplate, value))
                {
                    var previousValue = _ElectronicReportingSpecificationDataTemplate;
                    SendPropertyChanging();
                    // The old reference is cleared before Remove. A detach callback that sets this
                    // property to null then meets the ReferenceEquals guard and stops instead of
                    // recursing.
                    if (previousValue != null)
                    {
                        _ElectronicReportingSpecificationDataTemplate = null;
                        previousValue.ElectronicReportingSpecification.Remove(this);
                    }
                    // The new reference is stored before Add for the same reason. The id then
                    // copies the template's RecordID: for example, a template with RecordID 7
                    // yields 7, while null or an unsaved template yields 0.
                    _ElectronicReportingSpecificationDataTemplate = value;
                    if (value != null)
                    {
                        value.ElectronicReportingSpecification.Add(this);
                        _ElectronicReportingSpecificationDataTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ElectronicReportingSpecificationDataTemplateId = 0;
                    }
                    SendPropertyChanged("ElectronicReportingSpecificationDataTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private ICollection<PPaymentSummarySession> _PaymentSummarySession;
        [Mapped]
        public ICollection<PPaymentSummarySession> PaymentSummarySession
        {
            get
            {
                // Same loading order as the template getter. The returned collection is the live
                // set, so adding to it runs the attach callback.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PaymentSummarySession");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_PaymentSummarySession);
                return _PaymentSummarySession;
            }
            set
            {
                // There is no equality check and no changing or changed event here. Only a
                // NotifyingHashSet gets this entity's services injected; any other ICollection is
                // stored as given.
                _PaymentSummarySession = value;
                (value as NotifyingHashSet<PPaymentSummarySession>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion // Mapped Object Properties
        #endregion

        #region INotifyPropertyChanging Members
        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }
        #endregion

        #region INotifyPropertyChanged Members
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs when a session joins the set. Raising PropertyChanging first and then assigning the
        /// back-reference keeps the session's side of the link matching the collection.
        /// </summary>
        private void attach_PaymentSummarySession(PPaymentSummarySession entity)
        {
            SendPropertyChanging();
            entity.ElectronicReportingSpecification = this;
        }

        /// <summary>
        /// Runs when a session leaves the set and nulls its back-reference, which on the session's
        /// side resets its foreign key if it mirrors the template setter above.
        /// </summary>
        private void detach_PaymentSummarySession(PPaymentSummarySession entity)
        {
            SendPropertyChanging();
            entity.ElectronicReportingSpecification = null;
        }

        /// <summary>
        /// One shared instance with an empty property name serves every changing notification.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion

        #region EntityServices Members
        /// <summary>
        /// These services are excluded from serialization, so a deserialized copy needs SetServices
        /// before lazy loading or change detection work again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        int IEntityServices.RealId => _RecordID;



        /// <summary>
        /// Each factory is invoked only for a null slot, so already-set services survive repeated
        /// calls.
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
        /// Afterwards getters return only what is already in memory, and setters skip change
        /// detection.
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
        /// Resets the key without events or change detection, so RealId returns 0 to anything that
        /// links to this entity later.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        #endregion
    }
}
