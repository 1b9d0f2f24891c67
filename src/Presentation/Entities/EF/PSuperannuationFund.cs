/*
 * Holds one superannuation fund row as an Entity Framework Core entity mapped to the
 * SuperannuationFund table. Every scalar setter follows the same sequence: return if the value is
 * unchanged, raise PropertyChanging, store the field, raise PropertyChanged with the property
 * name, then ask the injected change detector to run. Navigation getters first let the lazy loader
 * fill the property, then pass the current value to the load invoker. The IBoxSuperannuationFund
 * setter keeps both sides in step by moving this entity between parents' SuperannuationFund
 * collections and copying the parent's RealId into the foreign key. Until services are supplied,
 * loading and change detection do nothing.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System.Runtime.CompilerServices;


    [Table("SuperannuationFund"), Serializable]
    public class PSuperannuationFund
        : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
    {
        /// <summary>
        /// One shared args instance with an empty property name is sent for every PropertyChanging
        /// event. Listeners of that event learn that something on the entity is about to change,
        /// but not which property; only PropertyChanged carries the name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _RecordID;
        /// <summary>
        /// Row version used as the optimistic concurrency token under [Timestamp].
        /// </summary>
        private byte[] _ChangeCtr;
        private string _Description;
        private string _EmployerMembershipNumber;
        private string _ContactPhoneNumber;
        private string _Website;
        private bool _IsSystem;
        /// <summary>
        /// Foreign key value for IBoxSuperannuationFund. It is written by its own setter and also
        /// by the navigation setter, which overwrites it from the parent's RealId.
        /// </summary>
        private Nullable<int> _IBoxSuperannuationFundId;
        private string _SuperProductName;
        private string _SuperProductAbn;
        private string _SuperProductId;
        private Nullable<System.Guid> _UID;
        private System.DateTime _LastModified;
        private int _FundType;
        private string _BankNumber;
        private string _AccountNumber;
        private string _ElectronicServiceAddress;
        private bool _IsPaySuperFund;
        private string _SuperFundIdentifier;
        private string _FundAddress;
        /// <summary>
        /// Navigation backing fields. The property getters invoke the lazy loader before returning
        /// them, while code in this class that reads the fields directly gets whatever is currently
        /// held.
        /// </summary>
        private PIBoxSuperannuationFund _IBoxSuperannuationFund;
        private ICollection<PPaySuperannuationEventLine> _PaySuperannuationEventLine;
        private ICollection<PEmployeePayrollDetails> _EmployeePayrollDetails;
    
        /// <summary>
        /// Starts both child collections as NotifyingHashSet instances bound to this owner, with
        /// the attach and detach methods below as callbacks. New entities therefore have non-null
        /// collections before any loading, and the parent reference starts null.
        /// </summary>
        public PSuperannuationFund()
        {
            this._IBoxSuperannuationFund = null;
            this._PaySuperannuationEventLine = new NotifyingHashSet<PPaySuperannuationEventLine>(this, attach_PaySuperannuationEventLine, detach_PaySuperannuationEventLine);
            this._EmployeePayrollDetails = new NotifyingHashSet<PEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
        }

        /// <summary>
        /// Constructor with an ILazyLoader parameter, the form EF Core can call to inject its lazy
        /// loader when materialising rows. It first runs the parameterless constructor so the
        /// collections exist, then stores both services; _ForceDetectChanges stays null until
        /// SetServices runs.
        /// </summary>
        public PSuperannuationFund(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        [Key]
        [Mapped]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Every scalar setter uses the same guard: an equal value returns without events
                // or change detection, so repeated assignment is silent. ForceDetectChanges runs
                // last, after listeners have already seen PropertyChanged.
                if (this._RecordID != value)
                {
                    SendPropertyChanging();
                    this._RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("ChangeCtr")]
        [Timestamp]
        [Mapped]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Arrays are compared by reference here. Assigning a fresh array with identical
                // bytes still counts as a change and raises both events.
                if (this._ChangeCtr != value)
                {
                    SendPropertyChanging();
                    this._ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("Description")]
        [StringLength(255)]
        [Mapped]
        public String Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                // String != compares content, so null and the empty string count as different
                // values. [StringLength(255)] is only metadata; the setter itself doesn't check
                // the length.
                if (this._Description != value)
                {
                    SendPropertyChanging();
                    this._Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("EmployerMembershipNumber")]
        [StringLength(255)]
        [Mapped]
        public String EmployerMembershipNumber
        {
            get
            {
                return this._EmployerMembershipNumber;
            }
            set
            {
                if (this._EmployerMembershipNumber != value)
                {
                    SendPropertyChanging();
                    this._EmployerMembershipNumber = value;
                    SendPropertyChanged("EmployerMembershipNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("ContactPhoneNumber")]
        [StringLength(255)]
        [Mapped]
        public String ContactPhoneNumber
        {
            get
            {
                return this._ContactPhoneNumber;
            }
            set
            {
                if (this._ContactPhoneNumber != value)
                {
                    SendPropertyChanging();
                    this._ContactPhoneNumber = value;
                    SendPropertyChanged("ContactPhoneNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("Website")]
        [StringLength(255)]
        [Mapped]
        public String Website
        {
            get
            {
                return this._Website;
            }
            set
            {
                if (this._Website != value)
                {
                    SendPropertyChanging();
                    this._Website = value;
                    SendPropertyChanged("Website");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("IsSystem")]
        [Mapped]
        public bool IsSystem
        {
            get
            {
                return this._IsSystem;
            }
            set
            {
                if (this._IsSystem != value)
                {
                    SendPropertyChanging();
                    this._IsSystem = value;
                    SendPropertyChanged("IsSystem");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("IBoxSuperannuationFundId")]
        [Mapped]
        public Nullable<int> IBoxSuperannuationFundId
        {
            get
            {
                return this._IBoxSuperannuationFundId;
            }
            set
            {
                // Lifted comparison on Nullable<int>: null against 5 is a change, while null
                // against null is not. Setting this id directly leaves the IBoxSuperannuationFund
                // reference as it is.
                if (this._IBoxSuperannuationFundId != value)
                {
                    SendPropertyChanging();
                    this._IBoxSuperannuationFundId = value;
                    SendPropertyChanged("IBoxSuperannuationFundId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("SuperProductName")]
        [StringLength(255)]
        [Mapped]
        public String SuperProductName
        {
            get
            {
                return this._SuperProductName;
            }
            set
            {
                if (this._SuperProductName != value)
                {
                    SendPropertyChanging();
                    this._SuperProductName = value;
                    SendPropertyChanged("SuperProductName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("SuperProductAbn")]
        [StringLength(255)]
        [Mapped]
        public String SuperProductAbn
        {
            get
            {
                return this._SuperProductAbn;
            }
            set
            {
                if (this._SuperProductAbn != value)
                {
                    SendPropertyChanging();
                    this._SuperProductAbn = value;
                    SendPropertyChanged("SuperProductAbn");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("SuperProductId")]
        [StringLength(255)]
        [Mapped]
        public String SuperProductId
        {
            get
            {
                return this._SuperProductId;
            }
            set
            {
                if (this._SuperProductId != value)
                {
                    SendPropertyChanging();
                    this._SuperProductId = value;
                    SendPropertyChanged("SuperProductId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("UID")]
        [Mapped]
        public Nullable<System.Guid> UID
        {
            get
            {
                return this._UID;
            }
            set
            {
                if (this._UID != value)
                {
                    SendPropertyChanging();
                    this._UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("LastModified", TypeName="datetime")]
        [Mapped]
        public System.DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }
            set
            {
                if (this._LastModified != value)
                {
                    // Rejects dates outside the SQL Server datetime range before any event fires,
                    // which matches the datetime column type. For example, default(DateTime) lies
                    // below SqlDateTime.MinValue, so assigning it throws HuxleyDataException with
                    // InvalidDate. The check sits inside the equality guard, so re-assigning the
                    // current value never throws, even when an unset field still holds the
                    // default.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    this._LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("FundType")]
        [Mapped]
        public int FundType
        {
            get
            {
                return this._FundType;
            }
            set
            {
                if (this._FundType != value)
                {
                    SendPropertyChanging();
                    this._FundType = value;
                    SendPropertyChanged("FundType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Column("BankNumber")]
        [StringLength(255)]
        [Mapped]
        public string BankNumber
        {
            get
            {
                return this._BankNumber;
            }
            set
            {
                if (this._BankNumber != value)
                {
                    SendPropertyChanging();
                    this._BankNumber = value;
                    SendPropertyChanged("BankNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Column("AccountNumber")]
        [StringLength(255)]
        [Mapped]
        public string AccountNumber
        {
            get
            {
                return this._AccountNumber;
            }
            set
            {
                if (this._AccountNumber != value)
                {
                    SendPropertyChanging();
                    this._AccountNumber = value;
                    SendPropertyChanged("AccountNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        [Column("ElectronicServiceAddress")]
        [StringLength(255)]
        [Mapped]
        public string ElectronicServiceAddress
        {
            get
            {
                return this._ElectronicServiceAddress;
            }
            set
            {
                if (this._ElectronicServiceAddress != value)
                {
                    SendPropertyChanging();
                    this._ElectronicServiceAddress = value;
                    SendPropertyChanged("ElectronicServiceAddress");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Column("IsPaySuperFund")]
        [Mapped]
        public bool IsPaySuperFund
        {
            get
            {
                return this._IsPaySuperFund;
            }
            set
            {
                if (this._IsPaySuperFund != value)
                {
                    SendPropertyChanging();
                    this._IsPaySuperFund = value;
                    SendPropertyChanged("IsPaySuperFund");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Column("SuperFundIdentifier")]
        [StringLength(255)]
        [Mapped]
        public String SuperFundIdentifier
        {
            get
            {
                return this._SuperFundIdentifier;
            }
            set
            {
                if (this._SuperFundIdentifier != value)
                {
                    SendPropertyChanging();
                    this._SuperFundIdentifier = value;
                    SendPropertyChanged("SuperFundIdentifier");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("FundAddress")]
        [StringLength(4000)]
        [Mapped]
        public String FundAddress
        {
            get
            {
                return this._FundAddress;
            }
            set
            {
                if (this._FundAddress != value)
                {
                    SendPropertyChanging();
                    this._FundAddress = value;
                    SendPropertyChanged("FundAddress");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// These services are excluded from binary serialization. A deserialized copy has none and
        /// behaves as if ClearServices had been called, until SetServices runs again.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
    
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
    
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        [Mapped]
        public PIBoxSuperannuationFund IBoxSuperannuationFund
        {
            get
            {
                // The loader is asked to load the navigation by name before the field is read, so
                // the returned value reflects anything it filled in. With no loader, the field is
                // returned as is. The load invoker then receives the current value, which may
                // still be null.
                this._LazyLoader?.Load(this, "IBoxSuperannuationFund");
                this._LoadInvoker?.Invoke(this._IBoxSuperannuationFund);
                return this._IBoxSuperannuationFund;
            }
            set
            {
                var @field = this._IBoxSuperannuationFund;
                // Parents are compared by reference, so assigning the same instance again is a
                // no-op, even if another instance holds equal data.
                if (!Object.ReferenceEquals(@field, value))
                {
                    SendPropertyChanging();
                    // The field is cleared before this entity is removed from the old parent's
                    // collection. If that removal comes back into this setter with null, the
                    // reference check sees null against null and stops instead of looping.
                    if (null != @field)
                    {
                        this._IBoxSuperannuationFund = null;
                        @field.SuperannuationFund.Remove(this);
                    }
                    this._IBoxSuperannuationFund = value;
                    // The new parent is stored before this entity is added to its collection for
                    // the same reason: a re-entrant set to the same parent is a no-op. The foreign
                    // key is copied from whatever RealId the parent reports at this moment.
                    if (null != value)
                    {
                        value.SuperannuationFund.Add(this);
                        this._IBoxSuperannuationFundId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the parent also sets the foreign key to null. Only the
                        // IBoxSuperannuationFund change event is raised here;
                        // IBoxSuperannuationFundId changes without its own PropertyChanged.
                        this._IBoxSuperannuationFundId = default(Nullable<int>);
                    }
                    SendPropertyChanged("IBoxSuperannuationFund");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PPaySuperannuationEventLine> PaySuperannuationEventLine
        {
            get
            {
                this._LazyLoader?.Load(this, "PaySuperannuationEventLine");
                this._LoadInvoker?.Invoke(this._PaySuperannuationEventLine);
                return this._PaySuperannuationEventLine;
            }
            set
            {
                // Replacing the collection raises no property events. Only a NotifyingHashSet
                // receives this entity's services and triggers change detection; any other
                // ICollection is stored as is, with no attach or detach callbacks wired by this
                // class.
                this._PaySuperannuationEventLine = value;
                if(value is NotifyingHashSet<PPaySuperannuationEventLine>)
                {
                    ((NotifyingHashSet<PPaySuperannuationEventLine>)value).InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PEmployeePayrollDetails> EmployeePayrollDetails
        {
            get
            {
                this._LazyLoader?.Load(this, "EmployeePayrollDetails");
                this._LoadInvoker?.Invoke(this._EmployeePayrollDetails);
                return this._EmployeePayrollDetails;
            }
            set
            {
                this._EmployeePayrollDetails = value;
                if(value is NotifyingHashSet<PEmployeePayrollDetails>)
                {
                    ((NotifyingHashSet<PEmployeePayrollDetails>)value).InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Explicit interface member that exposes the key to other entities, such as navigation
        /// setters that copy a parent's id into their own foreign key field.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return this._RecordID; }
        }

        /// <summary>
        /// Event backing fields are not serialized, so subscribers are lost on a deserialized copy.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
    
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    
        protected virtual void SendPropertyChanging()
        {
            // The cast to object makes this a plain null check on the delegate. With no
            // subscribers, nothing is raised.
            if (null != (object)PropertyChanging)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (null != (object)PropertyChanged)
            {
                // A new args object is built on each call because each one carries its own
                // property name.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Attach callback of the PaySuperannuationEventLine set. It announces a pending change on
        /// this fund, then points the line's SuperannuationFund at this entity.
        /// </summary>
        private void attach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationFund = this;
        }
    
        /// <summary>
        /// Detach callback: it announces a pending change, then clears the line's
        /// SuperannuationFund to null.
        /// </summary>
        private void detach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            SendPropertyChanging();
            entity.SuperannuationFund = null;
        }

        /// <summary>
        /// Same pattern as the event-line callbacks, applied to payroll details and their
        /// SuperannuationFund link.
        /// </summary>
        private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
        {
            SendPropertyChanging();
            entity.SuperannuationFund = this;
        }
    
        private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
        {
            SendPropertyChanging();
            entity.SuperannuationFund = null;
        }

        /// <summary>
        /// Fills only empty slots, so services set by the constructor or an earlier call are kept
        /// and their factories are not invoked. To swap services, call ClearServices first.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            if(null == this._LazyLoader)
            {
                this._LazyLoader = lazyLoader();
            }
            if(null == this._LoadInvoker)
            {
                this._LoadInvoker = loadInvoker();
            }
            if(null == this._ForceDetectChanges)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }
    
        /// <summary>
        /// After this call, lazy loading, the load invoker and change detection all become no-ops
        /// for this entity until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no detector is set. Property changes on such an entity still raise
        /// events but trigger no detection.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if(null != this._ForceDetectChanges)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key field directly, bypassing the setter, so no change events fire and no
        /// detection runs. RealId then reports 0.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }
    }
}
