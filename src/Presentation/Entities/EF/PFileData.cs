/*
 * Maps the FileData table, whose rows hold a record key, a timestamp concurrency token, a file
 * Guid and a byte-array file number. The class implements its own change notification and
 * IEntityServices members rather than inheriting them. Each setter skips unchanged values, raises
 * PropertyChanging and PropertyChanged around the store, and then calls ForceDetectChanges. That
 * call forwards to the injected IForceDetectChanges when one is set. Services arrive through the
 * EF constructor or SetServices, and ClearServices removes them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("FileData")]
    public class PFileData : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        private Guid _FileId;
        private byte[] _FileNumber;

        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PFileData()
        {
        }

        /// <summary>
        /// The EF constructor sets no change detector. _ForceDetectChanges stays null until
        /// SetServices runs, and until then ForceDetectChanges does nothing.
        /// </summary>
        public PFileData(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // The handler is copied to a local before the null test, so an unsubscribe between the
            // test and the call cannot cause a null dereference. Every call passes the same shared
            // args object.
            PropertyChangingEventHandler propertyChanging = PropertyChanging;
            if (propertyChanging == null)
                return;
            propertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            var propertyChanged = PropertyChanged;
            propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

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
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Byte arrays are compared by reference here. Assigning a new array with identical
                // bytes still counts as a change and raises both events.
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
        [Column("FileId")]
        public Guid FileId
        {
            get { return _FileId; }
            set
            {
                if (_FileId != value)
                {
                    SendPropertyChanging();
                    _FileId = value;
                    SendPropertyChanged("FileId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("FileNumber")]
        public byte[] FileNumber
        {
            get { return _FileNumber; }
            set
            {
                // Same reference comparison as ChangeCtr: only a different array instance, not
                // different content, gets past the guard.
                if (_FileNumber != value)
                {
                    SendPropertyChanging();
                    _FileNumber = value;
                    SendPropertyChanged("FileNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Exposes the raw key field, which the navigation setters of other entities copy into
        /// their foreign keys.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// Each factory is called only when its slot is empty. Services already given through the
        /// constructor or an earlier call are kept.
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
        /// After this call the setters still store values and raise events, but they no longer
        /// trigger change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, without property events or change detection.
            _RecordID = 0;
        }

        /// <summary>
        /// A single instance created once and reused for every PropertyChanging notification.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    }
}
