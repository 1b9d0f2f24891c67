/*
 * Maps one row of the CompanyInfo table as an Entity Framework Core entity whose every property
 * setter reports its own changes. Each setter skips equal values. Otherwise it raises
 * PropertyChanging, stores the new value, raises PropertyChanged with the property name, and then
 * asks the injected IForceDetectChanges service to run change detection. The lazy loader and load
 * invoker come either from the constructor or later through IEntityServices.SetServices.
 * ClearServices drops all three services, and ResetEntityId zeroes the key without raising any
 * notification.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Entity Framework entity class for FlatEntity mapped by 'CompanyInfo'.
    /// </summary>
    [Serializable]
	[Table("CompanyInfo")]
    public class PFCompanyInfo : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// One static instance is shared by every entity and every setter, so PropertyChanging
        /// listeners always get an empty property name and cannot tell which property is about to
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers are not carried
        /// along when the [Serializable] entity is serialized.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
                /// <summary>
                /// Backing fields hold the column values; the setters write them directly, and the
                /// events and change detection come only from the property setters.
                /// </summary>
                private int        _RecordID;
        /// <summary>
        /// The timestamp bytes are held as a nullable array reference, so a new entity has null
        /// here until one is assigned.
        /// </summary>
        private byte[]? _ChangeCtr;
        private string?     _Address;
        private string?     _Phone;
        private string?     _CompanyNumber;
        private string?     _TaxNumber;
        private string?     _ABN;
        private string?     _ABNBranch;
        private string?     _Fax;
        private string?     _Email;
        private string?     _MPSPayeeNumber;
        private string?     _CompanyName;
        private string?     _TradingName;
        private string?     _Website;
        private string?     _ClientCode;
        private string?     _ANZSICCode;
        private string?     _PostalAddress;
        private int?        _BusinessEntityType;
		
		
		/// <summary>
		/// Initializes a new instance of the PFCompanyInfo class.
		/// </summary>
		public PFCompanyInfo()
		{
        }

        /// <summary>
        /// Initializes a new instance of the PFCompanyInfo class with lazy loading.
        /// </summary>
        /// <param name="lazyLoader">The lazy loader.</param>
        /// <param name="loadInvoker">The load invoker.</param>
        public PFCompanyInfo(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
                        : this()
        {
            // Only these two services are filled here; _ForceDetectChanges stays null until
            // SetServices runs, so setters called before then raise events but trigger no change
            // detection.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Services are marked NonSerialized, so after deserialization all three are null until
        /// SetServices supplies them again.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
		
		[NonSerialized]
		protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// RecordID is the primary key; IEntityServices.RealId and ResetEntityId read and write its
		/// backing field directly rather than going through this setter.
		/// </summary>
		[Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Equal values return early, so assigning the same RecordID again raises no events
                // and forces no change detection.
                if (_RecordID != value)
                {
                    // PropertyChanging fires before the field is written, so listeners still see
                    // the old value at that moment; PropertyChanged fires after the write, and
                    // change detection runs last.
                    SendPropertyChanging();
                    _RecordID = value;
					SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Marked as a Timestamp, which Entity Framework treats as a concurrency token that is
        /// checked on update.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[]? ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // For a byte array, != compares references, so a new array holding the same bytes
                // still counts as a change and raises both events.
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
        /// StringLength sets the maximum allowed length, here 256 characters; Email allows 320,
        /// Website 2000 and ANZSICCode 5.
        /// </summary>
        [Mapped]
        [StringLength(256)]
        [Column("Address")]
        public string? Address
        {
            get { return _Address; }
            set
            {
                // String != compares contents ordinally, so an equal string from another source
                // does not raise events; null and empty string count as different.
                if (_Address != value)
                {
                    SendPropertyChanging();
                    _Address = value;
					SendPropertyChanged("Address");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(256)]
        [Column("Phone")]
        public string? Phone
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
        [StringLength(256)]
        [Column("CompanyNumber")]
        public string? CompanyNumber
        {
            get { return _CompanyNumber; }
            set
            {
                if (_CompanyNumber != value)
                {
                    SendPropertyChanging();
                    _CompanyNumber = value;
					SendPropertyChanged("CompanyNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(256)]
        [Column("TaxNumber")]
        public string? TaxNumber
        {
            get { return _TaxNumber; }
            set
            {
                if (_TaxNumber != value)
                {
                    SendPropertyChanging();
                    _TaxNumber = value;
					SendPropertyChanged("TaxNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(256)]
        [Column("ABN")]
        public string? ABN
        {
            get { return _ABN; }
            set
            {
                if (_ABN != value)
                {
                    SendPropertyChanging();
                    _ABN = value;
					SendPropertyChanged("ABN");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(256)]
        [Column("ABNBranch")]
        public string? ABNBranch
        {
            get { return _ABNBranch; }
            set
            {
                if (_ABNBranch != value)
                {
                    SendPropertyChanging();
                    _ABNBranch = value;
					SendPropertyChanged("ABNBranch");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(256)]
        [Column("Fax")]
        public string? Fax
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
        [StringLength(320)]
        [Column("Email")]
        public string? Email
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
        [StringLength(256)]
        [Column("MPSPayeeNumber")]
        public string? MPSPayeeNumber
        {
            get { return _MPSPayeeNumber; }
            set
            {
                if (_MPSPayeeNumber != value)
                {
                    SendPropertyChanging();
                    _MPSPayeeNumber = value;
					SendPropertyChanged("MPSPayeeNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(256)]
        [Column("CompanyName")]
        public string? CompanyName
        {
            get { return _CompanyName; }
            set
            {
                if (_CompanyName != value)
                {
                    SendPropertyChanging();
                    _CompanyName = value;
					SendPropertyChanged("CompanyName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(256)]
        [Column("TradingName")]
        public string? TradingName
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
        [StringLength(2000)]
        [Column("Website")]
        public string? Website
        {
            get { return _Website; }
            set
            {
                if (_Website != value)
                {
                    SendPropertyChanging();
                    _Website = value;
					SendPropertyChanged("Website");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(256)]
        [Column("ClientCode")]
        public string? ClientCode
        {
            get { return _ClientCode; }
            set
            {
                if (_ClientCode != value)
                {
                    SendPropertyChanging();
                    _ClientCode = value;
					SendPropertyChanged("ClientCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(5)]
        [Column("ANZSICCode")]
        public string? ANZSICCode
        {
            get { return _ANZSICCode; }
            set
            {
                if (_ANZSICCode != value)
                {
                    SendPropertyChanging();
                    _ANZSICCode = value;
					SendPropertyChanged("ANZSICCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(256)]
        [Column("PostalAddress")]
        public string? PostalAddress
        {
            get { return _PostalAddress; }
            set
            {
                if (_PostalAddress != value)
                {
                    SendPropertyChanging();
                    _PostalAddress = value;
					SendPropertyChanged("PostalAddress");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// This property is the only nullable integer column and carries no length limit.
        /// </summary>
        [Mapped]
        [Column("BusinessEntityType")]
        public int? BusinessEntityType
        {
            get { return _BusinessEntityType; }
            set
            {
                // Lifted comparison of int? treats null and 0 as different, so changing null to 0
                // raises both events.
                if (_BusinessEntityType != value)
                {
                    SendPropertyChanging();
                    _BusinessEntityType = value;
					SendPropertyChanged("BusinessEntityType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        

        /// <summary>
        /// Explicit interface member that returns the key field directly, with no events and no
        /// lazy loading involved.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }

        /// <summary>
        /// Virtual, so a subclass can change how the notification is raised; the base version sends
        /// the shared empty-name arguments.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, a new PropertyChangedEventArgs carrying the property name is
        /// created for each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// The services arrive as factories, and each factory is called only when its field is
        /// still null. For example, after the two-argument constructor, only forceDetectChanges()
        /// is invoked and the constructor's loader and invoker are kept.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }
        
        /// <summary>
        /// After this call every setter still raises its events, but ForceDetectChanges does
        /// nothing until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        
        /// <summary>
        /// Every setter calls this after a real change; while the service is null the call does
        /// nothing.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }
        
        /// <summary>
        /// Writes the backing field directly, so no PropertyChanging or PropertyChanged event fires
        /// and change detection is not forced. For example, a RecordID of 42 becomes 0 silently.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
    }

}
