/*
 * Maps a row of the DbVersionInfo table as an Entity Framework Core entity. It carries the schema
 * major and minor numbers, a creation date, product version text and an optional feature mask,
 * keyed by RecordID with ChangeCtr as the concurrency token. Setters share one path: return on an
 * unchanged value, raise PropertyChanging, store, raise PropertyChanged with the column name, then
 * run change detection through the injected service when one is attached. DateCreated adds a range
 * check that throws before any event, and FeatureSetMask compares through Nullable.Equals.
 * Services arrive through the constructor or IEntityServices.SetServices, and ClearServices
 * removes them.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Hold the DB Version info
    /// </summary>
    [Serializable]
    [Table("DbVersionInfo")]
    public class PFDbVersionInfo : IEFFlatPresentationEntity
    {
        #region Members
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _SchemaMajorVersion;
        private int _SchemaMinorVersion;
        private DateTime _DateCreated;
        private String _ProductVersion;
        private int? _FeatureSetMask;
        /// <summary>
        /// Marked NonSerialized so these references never travel with a serialized copy; calling
        /// SetServices on the copy restores them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

        public PFDbVersionInfo() { }
        /// <summary>
        /// Only the loader and invoker can be supplied here. The change-detection service stays
        /// null until SetServices runs, so setters called right after construction raise events but
        /// detect nothing.
        /// </summary>
        public PFDbVersionInfo(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Columns

    		
        /// <summary>
        /// Primary key; RealId and ResetEntityId read or write its backing field directly.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public  int RecordID
        { 
            get { return _RecordID; }
            set
            {
                if(_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }
	
    		
        /// <summary>
        /// Timestamp marks this as the EF Core concurrency token; like the other byte arrays it is
        /// compared by reference in the setter.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public  byte[] ChangeCtr
        { 
            get { return _ChangeCtr; }
            set
            {
                if(_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }
	
    		
        /// <summary>
        /// Database Schema Major Version
        /// </summary>
        [Mapped]
        [Column("SchemaMajorVersion")]
        public  int SchemaMajorVersion
        { 
            get { return _SchemaMajorVersion; }
            set
            {
                if(_SchemaMajorVersion != value)
                {
                    SendPropertyChanging();
                    _SchemaMajorVersion = value;
                    SendPropertyChanged("SchemaMajorVersion");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }
	
    		
        /// <summary>
        /// Database Schema Minor Version
        /// </summary>
        [Mapped]
        [Column("SchemaMinorVersion")]
        public  int SchemaMinorVersion
        { 
            get { return _SchemaMinorVersion; }
            set
            {
                if(_SchemaMinorVersion != value)
                {
                    SendPropertyChanging();
                    _SchemaMinorVersion = value;
                    SendPropertyChanged("SchemaMinorVersion");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }
	
    		
        /// <summary>
        /// Database Schema Date Created.
        /// </summary>
        [Mapped]
        [Column("DateCreated", TypeName="datetime")]
        public  DateTime DateCreated
        { 
            get { return _DateCreated; }
            set
            {
                if(_DateCreated != value)
                {
        					// Rejects values outside the SqlDateTime range that the datetime
        					// column can store, throwing before any event so the field and
        					// listeners are untouched. The check only runs past the equality
        					// guard: assigning default(DateTime) to a new instance equals the
        					// unset field and returns without throwing, whereas assigning it after
        					// a valid date has been stored throws.
        					if ( value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
        						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);

                    SendPropertyChanging();
                    _DateCreated = value;
                    SendPropertyChanged("DateCreated");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }
	
    		
        [Mapped]
        [Column("ProductVersion")]
        [StringLength(255)]
        public  String ProductVersion
        { 
            get { return _ProductVersion; }
            set
            {
                // Strings compare by value here. The StringLength(255) attribute is not checked by
                // this setter, so it stores longer text as given.
                if(_ProductVersion != value)
                {
                    SendPropertyChanging();
                    _ProductVersion = value;
                    SendPropertyChanged("ProductVersion");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }
	
    		
        /// <summary>
        /// Gets/Sets the current value of the FeatureSetMask column.
        /// </summary>
        [Mapped]
        [Column("FeatureSetMask")]
        public  int? FeatureSetMask
        { 
            get { return _FeatureSetMask; }
            set
            {
                // Nullable.Equals treats null and null as equal but null and 0 as different, so
                // clearing a mask of 0 to null counts as a change and raises both events.
                if(!Nullable.Equals(_FeatureSetMask, value)) 
                {
                    SendPropertyChanging();
                    _FeatureSetMask = value;
                    SendPropertyChanged("FeatureSetMask");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }

        #endregion

        int IEntityServices.RealId { get { return _RecordID; } }

        #region INotifyPropertyChanging Impelmentation
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Static and shared by all instances; its empty name does not identify the column being
        /// changed.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Sends the event.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        #endregion

        #region INotifyPropertyChanged Impelmentation
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Sends the event.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Implementation of IEntityServices
        /// <summary>
        /// Fills only empty slots: a loader passed to the constructor is kept, and its factory is
        /// never called.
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
        /// After this, column setters keep raising events but no longer trigger change detection.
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
        /// Bypasses the RecordID setter, so no PropertyChanging, PropertyChanged or change
        /// detection occurs when the key is zeroed.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        #endregion
    }
}
