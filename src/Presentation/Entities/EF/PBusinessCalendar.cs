/*
 * Stores one year's holiday bitmap for the BusinessCalendar table as an Entity Framework entity
 * that implements its own change notification and service hooks instead of inheriting them. Each
 * setter skips unchanged values, raises PropertyChanging, writes the field, raises PropertyChanged
 * with the property name, and then calls the forced change-detection service if one is set. The
 * lazy loader, load invoker and change-detection service are held in non-serialized fields. They
 * are supplied by the constructor or by SetServices and removed by ClearServices. RealId exposes
 * RecordID through IEntityServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;
    using NonSerialized = System.NonSerializedAttribute;
    using Serializable = System.SerializableAttribute;

    [@Serializable()]
    [Table("BusinessCalendar")]
    public class PBusinessCalendar : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// One shared instance with an empty property name is used for every PropertyChanging
        /// event, so those listeners are not told which property is changing; PropertyChanged does
        /// carry the name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region Property Backing Fields
        
        private Int32 _RecordID;
        private Byte[] _ChangeCtr;
        private int? _ImpDatesAlphaFileRecordId;
        private Int16 _Year;
        private Byte[] _Holidays;

        #region LazyLoader, Forcechange and Loadinvoker support
        
		/// <summary>
		/// The services are marked NonSerialized, so they are dropped when the entity is serialized
		/// and must be supplied again, for example through SetServices.
		/// </summary>
		[@NonSerialized()] 
        protected ILazyLoader _LazyLoader;
		[@NonSerialized()] 
        protected ILoadInvoker _LoadInvoker;
        [@NonSerialized()] 
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion
        #endregion
        
        #region Constructors
        
        public PBusinessCalendar() : base()
        {
        }
        
        /// <summary>
        /// Does not set _ForceDetectChanges; until SetServices supplies it, setters still raise
        /// events but forced change detection does nothing.
        /// </summary>
        public PBusinessCalendar(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        
        #region Attributes

        /// <summary>
        /// From Table BusinessCalendar
        ///  Primary Key.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public Int32 RecordID 
        {
            get
            {
                return _RecordID;
            }
			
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
        
        /// <summary>
        /// Timestamp - Optimistic concurrency control
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public Byte[] ChangeCtr 
        {
            get
            {
                return _ChangeCtr;
            }
			
            set
            {
                // Byte arrays are compared by reference, so assigning a new array with the same
                // bytes still counts as a change and raises events.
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
        /// Optional PansImportDateFile FK
        /// </summary>
        [Mapped]
        [Column("ImpDatesAlphaFileRecordId")]
        public int? ImpDatesAlphaFileRecordId 
        {
            get
            {
                return _ImpDatesAlphaFileRecordId;
            }
			
            set
            {
                // Nullable comparison treats null and null as unchanged.
                if (_ImpDatesAlphaFileRecordId != value)
                {
                    SendPropertyChanging();
                    _ImpDatesAlphaFileRecordId = value;
                    SendPropertyChanged("ImpDatesAlphaFileRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Calendar Year
        /// </summary>
        [Mapped]
        [Column("Year")]
        public Int16 Year 
        {
            get
            {
                return _Year;
            }
			
            set
            {
                if (_Year != value)
                {
                    SendPropertyChanging();
                    _Year = value;
                    SendPropertyChanged("Year");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// LLBLGen Image Binary field. Annual Holidays (Set of 365 Bit (1-byte) values) 1=Holiday 0=Business Day (Day 0 is January 1st :: Day 364 =31st December (Leap Year Day 365 = 1st January of next year)
        /// </summary>
        [Mapped]
        [Column("Holidays")]
        public Byte[] Holidays 
        {
            get
            {
                return _Holidays;
            }
			
            set
            {
                // Compared by reference as with ChangeCtr. Changing bytes inside the existing
                // array goes through no setter and raises nothing.
                if (_Holidays != value)
                {
                    SendPropertyChanging();
                    _Holidays = value;
                    SendPropertyChanged("Holidays");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #endregion
        
        #region Property change notifiers.
        
        /// <summary>
        /// Returns the backing field directly, so it reads 0 before a key is assigned or after
        /// ResetEntityId.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }

        [field:@NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
		
        [field:@NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() 
        {
            // With no subscribers, nothing is raised.
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }    
        }
		
        protected virtual void SendPropertyChanged(String propertyName) 
        {
            if (PropertyChanged != null) 
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region System

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory is called only when its slot is empty, so services passed to the
            // constructor are kept and repeated calls do not replace them.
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

        void IEntityServices.ClearServices()
        {
            // After this, setters still raise events, but forced change detection becomes a no-op
            // until SetServices runs again.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, so no change events fire and change detection is not
            // forced.
            _RecordID = default(Int32);
        }

        #endregion
    }
}
