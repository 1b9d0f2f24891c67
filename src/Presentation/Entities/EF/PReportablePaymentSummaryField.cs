/*
 * Represents one row of ReportablePaymentSummaryField as an Entity Framework entity with change
 * notifications, a fixed discriminator, a parent data template and a child collection of payroll
 * category maps. Scalar setters compare with the stored value, raise PropertyChanging, store the
 * value, raise PropertyChanged and request change detection. The template setter moves this row
 * between the old and new templates' ReportablePaymentSummaryField collections and copies the
 * template's id. The child collection is a NotifyingHashSet built with this entity and two
 * callbacks that set or clear each map's ReportablePaymentSummaryField. Loading and change
 * detection depend on services supplied through the constructor or SetServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Xml.Serialization;

    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("ReportablePaymentSummaryField")]
    public class PReportablePaymentSummaryField : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Member Variables
        /// <summary>
        /// The key and the discriminator are protected, so derived types can set them directly
        /// without the setters' checks and events.
        /// </summary>
        protected int _RecordID;
        private byte[] _ChangeCtr;
        protected int _Type;
        private int _ElectronicReportingSpecificationDataTemplateId;
        private string _Name;
        private string _GeneratedDescription;
        private int _LineNumber;
        private PElectronicReportingSpecificationDataTemplate _ElectronicReportingSpecificationDataTemplate;
        /// <summary>
        /// Starts as a NotifyingHashSet created in the constructor. The setter can replace it with
        /// any collection, including null.
        /// </summary>
        private ICollection<PReportablePaymentSummaryFieldPayrollCategoryMap> _ReportablePaymentSummaryFieldPayrollCategoryMap;
        #endregion
        #region Member Variables for Connecting Relations
        /// <summary>
        /// These services are excluded from binary serialization, so a deserialized instance needs
        /// SetServices before lazy loading or change detection run again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
        #region Static Member Variables
				
				
				/// <summary>
				/// Holds the candidate discriminator values. The constructor takes the entry at
				/// index 5, which is 6.
				/// </summary>
				[NonSerialized]
		public static IEnumerable<int> PReportablePaymentSummaryField_TypeIds = new List<int>() {1,2,3,4,5,6};
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
        #region Construtors
        public PReportablePaymentSummaryField()
        {
            _ElectronicReportingSpecificationDataTemplate = null;
            // The set receives this entity and the attach and detach methods, which point each
            // map's ReportablePaymentSummaryField at this entity or clear it.
            _ReportablePaymentSummaryFieldPayrollCategoryMap = new NotifyingHashSet<PReportablePaymentSummaryFieldPayrollCategoryMap>((IEntityServices)this, attach_ReportablePaymentSummaryFieldPayrollCategoryMap, detach_ReportablePaymentSummaryFieldPayrollCategoryMap);
            // ElementAt(5) yields the sixth entry, 6, so every constructed instance starts with
            // that Type.
            _Type = PReportablePaymentSummaryField_TypeIds.ElementAt(5);
			
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the child set and discriminator exist before
        /// the services are stored. The change-detection service stays null here.
        /// </summary>
        public PReportablePaymentSummaryField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        #region Public Properties
        
        
        [Mapped]
        [Key]
        
        [Column("RecordID")]
        public int RecordID
        {
            get	{ return _RecordID;	}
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
        
        
        
        
        
        
        
        
        
        [Mapped]
        [Timestamp]
        
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get	{ return _ChangeCtr;	}
            set
            {
                // Arrays are compared by reference, so a new array with the same bytes still
                // raises both events.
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
        
        [Column("Type")]
        public int Type
        { 
            get { return _Type; } 
            set 
            { 
				// Assigning the Type already held is accepted silently. Any other value throws
				// HuxleyDataException with the rejected value and raises no events.
				if (_Type != value)
				{
					throw new HuxleyDataException(ExceptionCodes.ArgumentOutOfRange, "Invalid Discriminator Value", new object[]{value});
				}
            }
        }
        
        
        
        
        
        
        
        
        
        [Mapped]
        
        [Column("ElectronicReportingSpecificationDataTemplateId")]
        public int ElectronicReportingSpecificationDataTemplateId
        {
            get	{ return _ElectronicReportingSpecificationDataTemplateId;	}
            set
            {
                if (_ElectronicReportingSpecificationDataTemplateId != value)
                {
                    SendPropertyChanging();
                    _ElectronicReportingSpecificationDataTemplateId = value;
                    SendPropertyChanged("ElectronicReportingSpecificationDataTemplateId");
                                        ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        
        
        
        
        
        
        
        
        
        /// <summary>
        /// The 255 limit comes from the attribute alone. The setter itself accepts strings of any
        /// length.
        /// </summary>
        [Mapped]
        [StringLength(255)] 
        
        [Column("Name")]
        public string Name
        {
            get	{ return _Name;	}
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
        
        
        
        
        
        
        
        
        
        [Mapped]
        [StringLength(255)] 
        
        [Column("GeneratedDescription")]
        public string GeneratedDescription
        {
            get	{ return _GeneratedDescription;	}
            set
            {
                if (_GeneratedDescription != value)
                {
                    SendPropertyChanging();
                    _GeneratedDescription = value;
                    SendPropertyChanged("GeneratedDescription");
                                        ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        
        
        
        
        
        
        
        
        
        [Mapped]
        
        [Column("LineNumber")]
        public int LineNumber
        {
            get	{ return _LineNumber;	}
            set
            {
                if (_LineNumber != value)
                {
                    SendPropertyChanging();
                    _LineNumber = value;
                    SendPropertyChanged("LineNumber");
                                        ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        
        
        [Mapped]
        public PElectronicReportingSpecificationDataTemplate ElectronicReportingSpecificationDataTemplate
        {
                        get
                        {
                // When a lazy loader is attached, it loads the template first, and the load
                // invoker then receives the field's current value. Without services, the stored
                // reference is returned.
                _LazyLoader?.Load(this, "ElectronicReportingSpecificationDataTemplate");
                                _LoadInvoker?.Invoke(_ElectronicReportingSpecificationDataTemplate);
                                return _ElectronicReportingSpecificationDataTemplate;
                        }
            set
            {
                                PElectronicReportingSpecificationDataTemplate val = _ElectronicReportingSpecificationDataTemplate;
                // The comparison is by reference, so assigning the same template again does
                // nothing.
                if (!ReferenceEquals(val, value))
                {
                    SendPropertyChanging();
                    if (val != null)
                    {
                        // The field is cleared before this row is removed from the old template's
                        // collection, so a re-entrant call with null finds no change and returns.
                        _ElectronicReportingSpecificationDataTemplate = null;
                        val.ReportablePaymentSummaryField.Remove(this);
                    }
                    _ElectronicReportingSpecificationDataTemplate = value;
                    if (value != null)
                    {
                        // The field already holds the new template when this row is added to its
                        // collection, so a re-entrant assignment of the same template stops at the
                        // reference check.
                        value.ReportablePaymentSummaryField.Add(this);
                        // The id is copied from the template's RealId straight into the field,
                        // bypassing the id setter and its events.
                        _ElectronicReportingSpecificationDataTemplateId = ((IEntityServices)value).RealId;
                    }
					else
					{
						// Detaching from a template resets the foreign key to 0.
						_ElectronicReportingSpecificationDataTemplateId = default(int);
					}
                    SendPropertyChanged("ElectronicReportingSpecificationDataTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
          
        
        
        [Mapped]
        public ICollection<PReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap
        {
            get
            {
                // Lazy loading of the child collection runs on every read while a loader is
                // attached. The load invoker then receives the current collection object.
                _LazyLoader?.Load(this, "ReportablePaymentSummaryFieldPayrollCategoryMap");
                _LoadInvoker?.Invoke(_ReportablePaymentSummaryFieldPayrollCategoryMap);
                return _ReportablePaymentSummaryFieldPayrollCategoryMap;
            }
            set
            {
                // There is no equality check and no PropertyChanging or PropertyChanged event, but
                // change detection is still requested afterwards.
                _ReportablePaymentSummaryFieldPayrollCategoryMap = value;
				
                (value as NotifyingHashSet<PReportablePaymentSummaryFieldPayrollCategoryMap>)?.InjectEntityServices((IEntityServices)this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion
        #region IEntityServices explicit Implementation
       
        /// <summary>
        /// Exposes the primary key so that child maps and other related entities can copy it into
        /// their foreign key fields.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID;}
        }
        #endregion
        #region INotifyEntity Members

                [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
		
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises this entity's PropertyChanging with the shared empty name, then assigns this
        /// entity as the map's parent through the map's ReportablePaymentSummaryField setter.
        /// </summary>
        private void attach_ReportablePaymentSummaryFieldPayrollCategoryMap(PReportablePaymentSummaryFieldPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.ReportablePaymentSummaryField = this;
        }

        /// <summary>
        /// Raises PropertyChanging, then clears the map's parent reference through its setter. No
        /// PropertyChanged event is raised for the collection here.
        /// </summary>
        private void detach_ReportablePaymentSummaryFieldPayrollCategoryMap(PReportablePaymentSummaryFieldPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.ReportablePaymentSummaryField = null;
        }
                        
        #endregion
        #region IContext, IContextItem explicit Members

        /// <summary>
        /// Each factory is called only when its slot is still null, so services given to the
        /// constructor survive and a repeated call changes nothing already set.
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
        /// Once these are cleared, the getters stop loading and the setters stop requesting change
        /// detection, although events are still raised.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
             _ForceDetectChanges = null;
        }
    
        /// <summary>
        /// Without a change-detection service this does nothing, so edits made before SetServices
        /// are reported only through the events.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }
		

        /// <summary>
        /// Sets the key to 0 without raising events or requesting change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }

        #endregion
    }
}
