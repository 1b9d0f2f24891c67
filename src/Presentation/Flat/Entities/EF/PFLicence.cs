/*
 * Maps one row of the Licence table to an object whose setters report every real change. Each
 * setter returns early when the new value equals the stored one. Otherwise it raises
 * PropertyChanging, stores the value, raises PropertyChanged with the property name and then asks
 * the attached change-detection service, if there is one, to run. That service and the two loading
 * services are kept in non-serialized fields. The two-argument constructor or SetServices fills
 * them, and ClearServices empties them. The two date setters first reject values that a SQL Server
 * datetime column cannot hold, before anything else happens.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// The class is serializable, but the three service fields are non-serialized. A deserialized
    /// copy holds only the column values and needs SetServices again before its setters trigger
    /// change detection.
    /// </summary>
    [System.Serializable]
    [Table("Licence")]
    public class PFLicence : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Primitive Properties
    
        /// <summary>
        /// RecordID is the primary key. RealId and ResetEntityId read and write its backing field
        /// directly, so they never raise events or trigger change detection.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // An equal value returns at once, so assigning the current value raises no events
                // and does not trigger change detection.
                if (_RecordID != value)
                {
                    // The order is fixed. PropertyChanging fires while the old value is still
                    // stored, PropertyChanged fires after the new one is in place, and change
                    // detection runs last, once the field already holds the new value.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int _RecordID;

        /// <summary>
        /// Timestamp makes this a database-generated row version that Entity Framework uses as a
        /// concurrency token.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // For byte arrays != compares references, so a new array with the same bytes still
                // counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private byte[] _ChangeCtr;
    
        /// <summary>
        /// StringLength limits the mapped column to 256 characters; the setter itself does not
        /// check the length.
        /// </summary>
        [Mapped]
        [StringLength(256)]
        [Column("SerialNumber")]
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set
            {
                // String != compares contents, so an equal string held in a different instance is
                // treated as no change.
                if (_SerialNumber != value)
                {
                    SendPropertyChanging();
                    _SerialNumber = value;
                    SendPropertyChanged("SerialNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _SerialNumber;
    
        [Mapped]
        [Column("ProductCode")]
        public int ProductCode
        {
            get { return _ProductCode; }
            set
            {
                if (_ProductCode != value)
                {
                    SendPropertyChanging();
                    _ProductCode = value;
                    SendPropertyChanged("ProductCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int _ProductCode;
    
        [Mapped]
        [Column("ComplianceRegion")]
        public int ComplianceRegion
        {
            get { return _ComplianceRegion; }
            set
            {
                if (_ComplianceRegion != value)
                {
                    SendPropertyChanging();
                    _ComplianceRegion = value;
                    SendPropertyChanged("ComplianceRegion");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int _ComplianceRegion;
    
        [Mapped]
        [Column("VersionMajor")]
        public int VersionMajor
        {
            get { return _VersionMajor; }
            set
            {
                if (_VersionMajor != value)
                {
                    SendPropertyChanging();
                    _VersionMajor = value;
                    SendPropertyChanged("VersionMajor");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int _VersionMajor;
    
        [Mapped]
        [Column("VersionMinor")]
        public int VersionMinor
        {
            get { return _VersionMinor; }
            set
            {
                if (_VersionMinor != value)
                {
                    SendPropertyChanging();
                    _VersionMinor = value;
                    SendPropertyChanged("VersionMinor");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int _VersionMinor;
    
        [Mapped]
        [Column("DataFileId")]
        public int DataFileId
        {
            get { return _DataFileId; }
            set
            {
                if (_DataFileId != value)
                {
                    SendPropertyChanging();
                    _DataFileId = value;
                    SendPropertyChanged("DataFileId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int _DataFileId;
    
        [Mapped]
        [Column("NextCheckDate", TypeName = "datetime")]
        public System.DateTime NextCheckDate
        {
            get { return _NextCheckDate; }
            set
            {
                // A new entity already holds default(DateTime). Assigning that same value returns
                // here, before the range check, so it does not throw even though the value is
                // below the SQL minimum.
                if (_NextCheckDate != value)
                {
                    // Values outside SqlDateTime.MinValue to MaxValue cannot be stored in a SQL
                    // Server datetime column. For example, assigning DateTime.MinValue to an
                    // entity that already holds another date fails this test.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        // The throw comes before SendPropertyChanging, so the stored date stays
                        // unchanged and listeners never see a rejected value.
                        throw new HuxleyDataException(ExceptionCodes.SqlError_ErrInvalidValue, "Invalid Date", value);
                    }
    
                    SendPropertyChanging();
                    _NextCheckDate = value;
                    SendPropertyChanged("NextCheckDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private System.DateTime _NextCheckDate;
    
        [Mapped]
        [Column("MaxConcurrentUsers")]
        public int MaxConcurrentUsers
        {
            get { return _MaxConcurrentUsers; }
            set
            {
                if (_MaxConcurrentUsers != value)
                {
                    SendPropertyChanging();
                    _MaxConcurrentUsers = value;
                    SendPropertyChanged("MaxConcurrentUsers");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int _MaxConcurrentUsers;
    
        [Mapped]
        [Column("IsEducation")]
        public bool IsEducation
        {
            get { return _IsEducation; }
            set
            {
                if (_IsEducation != value)
                {
                    SendPropertyChanging();
                    _IsEducation = value;
                    SendPropertyChanged("IsEducation");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private bool _IsEducation;
    
        [Mapped]
        [Column("DataFileGuid")]
        public System.Nullable<System.Guid> DataFileGuid
        {
            get { return _DataFileGuid; }
            set
            {
                // This is a nullable comparison: null against null counts as equal, and null
                // against any Guid counts as a change.
                if (_DataFileGuid != value)
                {
                    SendPropertyChanging();
                    _DataFileGuid = value;
                    SendPropertyChanged("DataFileGuid");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private System.Nullable<System.Guid> _DataFileGuid;
    
        /// <summary>
        /// The mapping allows Loken up to 4000 characters, unlike the 256-character string columns.
        /// </summary>
        [Mapped]
        [StringLength(4000)]
        [Column("Loken")]
        public string Loken
        {
            get { return _Loken; }
            set
            {
                if (_Loken != value)
                {
                    SendPropertyChanging();
                    _Loken = value;
                    SendPropertyChanged("Loken");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _Loken;
    
        [Mapped]
        [Column("UserActivatedReadOnly")]
        public bool UserActivatedReadOnly
        {
            get { return _UserActivatedReadOnly; }
            set
            {
                if (_UserActivatedReadOnly != value)
                {
                    SendPropertyChanging();
                    _UserActivatedReadOnly = value;
                    SendPropertyChanged("UserActivatedReadOnly");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private bool _UserActivatedReadOnly;
    
        [Mapped]
        [StringLength(256)]
        [Column("LastResponseId")]
        public string LastResponseId
        {
            get { return _LastResponseId; }
            set
            {
                if (_LastResponseId != value)
                {
                    SendPropertyChanging();
                    _LastResponseId = value;
                    SendPropertyChanged("LastResponseId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _LastResponseId;
    
        [Mapped]
        [StringLength(256)]
        [Column("ConfirmationCode")]
        public string ConfirmationCode
        {
            get { return _ConfirmationCode; }
            set
            {
                if (_ConfirmationCode != value)
                {
                    SendPropertyChanging();
                    _ConfirmationCode = value;
                    SendPropertyChanged("ConfirmationCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _ConfirmationCode;
    
        [Mapped]
        [Column("LastCheckDate", TypeName = "datetime")]
        public System.Nullable<System.DateTime> LastCheckDate
        {
            get { return _LastCheckDate; }
            set
            {
                if (_LastCheckDate != value)
                {
                    // Null skips the range check, so clearing LastCheckDate never throws. Only a
                    // present value is tested against the SQL datetime range.
                    if (value.HasValue)
                    {
                        if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(ExceptionCodes.SqlError_ErrInvalidValue, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _LastCheckDate = value;
                    SendPropertyChanged("LastCheckDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private System.Nullable<System.DateTime> _LastCheckDate;
    
        [Mapped]
        [Column("CheckedInOutReadOnly")]
        public bool CheckedInOutReadOnly
        {
            get { return _CheckedInOutReadOnly; }
            set
            {
                if (_CheckedInOutReadOnly != value)
                {
                    SendPropertyChanging();
                    _CheckedInOutReadOnly = value;
                    SendPropertyChanged("CheckedInOutReadOnly");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private bool _CheckedInOutReadOnly;

        #endregion

        #region INotifyPropertyChanging

        /// <summary>
        /// field: NonSerialized applies to the compiler-generated field behind the event, so
        /// subscribers are not carried along when the entity is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Every setter calls this before assigning. Handlers get the shared empty-name args, so
        /// they learn that some property is about to change but not which one.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// One static instance serves all PFLicence objects and all properties, so raising
        /// PropertyChanging allocates nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion

        #region INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// This runs after the assignment, with the property's own name. Unlike PropertyChanging,
        /// handlers can tell which property changed, and each call creates a new args object.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IEntity

        int IEntityServices.RealId => _RecordID;

        #endregion
        
        #region Entity Services

        /// <summary>
        /// All three fields start null with the parameterless constructor. _ForceDetectChanges is
        /// set only through SetServices, and until then the setters skip change detection.
        /// </summary>
        [NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// All services stay null here, so the entity works as a plain notifying object until
        /// SetServices is called.
        /// </summary>
        public PFLicence()
        {
          
        }

        /// <summary>
        /// The loader and invoker given here take precedence, because SetServices fills only fields
        /// that are still null.
        /// </summary>
        public PFLicence(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Each factory is invoked only when its field is still null. A second call keeps the first
        /// services and does not run their factories again. A factory that returns null leaves its
        /// field null, so the next call tries that factory again.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            _LazyLoader = _LazyLoader ?? lazyLoader();
            _LoadInvoker = _LoadInvoker ?? loadInvoker();
            _ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
        }

        /// <summary>
        /// This drops all three services. Setters still notify listeners but no longer trigger
        /// change detection, and a later SetServices call fills all three fields again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = default(ILazyLoader);
            _LoadInvoker = default(ILoadInvoker);
            _ForceDetectChanges = default(IForceDetectChanges);
        }

        /// <summary>
        /// With no service set this does nothing, which lets every setter call it unconditionally.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes 0 straight into the backing field, bypassing the setter, so no events fire and
        /// change detection does not run for the key reset.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
        #endregion
    }
}
