/*
 * Maps one row of the SyncInformation table, holding a record key, a timestamp concurrency token
 * and an integer sync status, to an entity that reports its changes. Each setter ignores an equal
 * value. On a real change it raises PropertyChanging, stores the value, raises PropertyChanged
 * with the property name, then asks the injected change-detection service to run. Services come
 * from the constructor or SetServices and are removed by ClearServices.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Services and event subscribers are NonSerialized, so a deserialized instance has none until
    /// they are provided again.
    /// </summary>
    [Serializable]
    [Table("SyncInformation")]
    public class PSyncInformation : IEFPresentationEntity, IEntity
    {
        #region Private Fields
    
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _SyncStatus;

        #endregion

        #region Public Constructors
    
        public PSyncInformation()
        {
        }

        /// <summary>
        /// Stores the loader and invoker, which this class never calls itself. Change detection
        /// stays off until SetServices supplies it.
        /// </summary>
        public PSyncInformation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #endregion

        #region Public Properties        
    
        [Mapped, Key, Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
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
        
        [Timestamp, Column("ChangeCtr"), Mapped]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Reference comparison: an equal-content but new array still raises events and
                // requests detection.
                if(_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped, Column("SyncStatus")]
        public int SyncStatus
        {
            get
            {
                return _SyncStatus;
            }
            set
            {
                // Setting SyncStatus to its current value, for example 2 when it is already 2,
                // does nothing.
                if(_SyncStatus != value)
                {
                    SendPropertyChanging();
                    _SyncStatus = value;
                    SendPropertyChanged("SyncStatus");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The record key as exposed through the services interface.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion

        #region Public Events

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        #endregion

        #region Protected Fields

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Handlers receive the shared args with an empty property name, before the field is
        /// written.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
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

        /// <summary>
        /// Only null services are filled, so values already set, including those from the
        /// constructor, are kept and their factories are not called.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// After clearing, setters still raise events but no longer request change detection.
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
        /// Resets the key field without events or detection, so RealId then returns 0.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }

        #endregion

        /// <summary>
        /// Shared by all instances because it carries no per-change data.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
