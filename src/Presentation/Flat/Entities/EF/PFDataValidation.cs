/*
 * Maps one row of the DataValidation table as an Entity Framework Core entity: a table identifier
 * and three hash byte arrays, plus the RecordID key and the ChangeCtr concurrency token. Every
 * column setter follows the same path. It returns early if the value is unchanged, raises
 * PropertyChanging, stores the value, raises PropertyChanged with the column name, then asks the
 * injected IForceDetectChanges service to run change detection. The three service references come
 * from the two-argument constructor or later from IEntityServices.SetServices, and ClearServices
 * drops them. Until the change-detection service is present, setters still raise events but
 * trigger no detection.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Validation hash store for a given table
    /// </summary>
    [Serializable]
    [Table("DataValidation")]
    public class PFDataValidation : IEFFlatPresentationEntity
    {
        #region Members
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _TableIdentifier;
        private byte[] _SeedHash;
        private byte[] _FinalHash;
        private byte[] _Hash;
        /// <summary>
        /// These services are excluded from serialization, so a deserialized instance starts with
        /// all three null and needs SetServices before lazy loading or change detection can work.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

        public PFDataValidation() { }
        /// <summary>
        /// Leaves _ForceDetectChanges null; SetServices fills it later without replacing the loader
        /// and invoker given here.
        /// </summary>
        public PFDataValidation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Columns

    		
        /// <summary>
        /// Gets/Sets the current value of the RecordID column.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public  int RecordID
        { 
            get { return _RecordID; }
            set
            {
                // The guard keeps events and change detection from firing on a no-op assignment,
                // e.g. setting RecordID to 5 when it is already 5 does nothing.
                if(_RecordID != value)
                {
                    // Raised before the store so PropertyChanging listeners still read the old
                    // value.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }
	
    		
        /// <summary>
        /// Gets/Sets the current value of the ChangeCtr column.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public  byte[] ChangeCtr
        { 
            get { return _ChangeCtr; }
            set
            {
                // For byte arrays != compares references, so assigning a new array with the same
                // bytes still counts as a change and raises both events and change detection.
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
        /// Identifier of the table this validation refers to
        /// </summary>
        [Mapped]
        [Column("TableIdentifier")]
        public  int TableIdentifier
        { 
            get { return _TableIdentifier; }
            set
            {
                if(_TableIdentifier != value)
                {
                    SendPropertyChanging();
                    _TableIdentifier = value;
                    SendPropertyChanged("TableIdentifier");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }
	
    		
        /// <summary>
        /// Gets/Sets the current value of the SeedHash column.
        /// </summary>
        [Mapped]
        [Column("SeedHash")]
        public  byte[] SeedHash
        { 
            get { return _SeedHash; }
            set
            {
                if(_SeedHash != value)
                {
                    SendPropertyChanging();
                    _SeedHash = value;
                    SendPropertyChanged("SeedHash");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }
	
    		
        /// <summary>
        /// Gets/Sets the current value of the FinalHash column.
        /// </summary>
        [Mapped]
        [Column("FinalHash")]
        public  byte[] FinalHash
        { 
            get { return _FinalHash; }
            set
            {
                if(_FinalHash != value)
                {
                    SendPropertyChanging();
                    _FinalHash = value;
                    SendPropertyChanged("FinalHash");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }
	
    		
        /// <summary>
        /// Hash
        /// </summary>
        [Mapped]
        [Column("Hash")]
        public  byte[] Hash
        { 
            get { return _Hash; }
            set
            {
                if(_Hash != value)
                {
                    SendPropertyChanging();
                    _Hash = value;
                    SendPropertyChanged("Hash");
        				((IEntityServices)this).ForceDetectChanges();
                    }
                }
        }

        #endregion

        /// <summary>
        /// Exposes the key through IEntityServices by reading the field, not the public property.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }

        #region INotifyPropertyChanging Impelmentation
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// One shared args instance with an empty name, so Changing listeners cannot tell which
        /// column is about to change; PropertyChanged, by contrast, carries the column name.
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
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each service is created only when its slot is empty, so factories are not invoked
            // for services already set through the constructor, and a second call changes nothing.
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();

            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();

            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no change-detection service is attached, as after ClearServices or on
        /// a freshly constructed or deserialized instance.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, bypassing the setter, so resetting the key to 0 raises no
            // events and triggers no change detection.
            _RecordID = 0;
        }
        #endregion
    }
}
