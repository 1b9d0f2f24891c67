/*
 * Maps one row of the LinkedDocument table, made of two Guid columns, an optional Guid and a
 * last-modified date, to an object with change-notifying setters. Every setter skips equal values,
 * raises PropertyChanging, stores the value, raises PropertyChanged and then calls the
 * change-detection service if one is attached. LastModified first rejects dates that a SQL Server
 * datetime column cannot hold. The two-argument constructor or SetServices supplies the services,
 * and ClearServices removes them.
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
    [System.Serializable]
    [Table("LinkedDocument")]
    public class PFLinkedDocument : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Primitive Properties
    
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
        private int _RecordID;

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Timestamp makes this a database-generated row version used as a concurrency
                // token. The != here compares array references, not bytes.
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
    
        [Mapped]
        [Column("BusinessEventLifecycleUID")]
        public System.Guid BusinessEventLifecycleUID
        {
            get { return _BusinessEventLifecycleUID; }
            set
            {
                // Guid != compares values. Assigning Guid.Empty to a new entity, whose field
                // already holds Guid.Empty, changes nothing and raises no events.
                if (_BusinessEventLifecycleUID != value)
                {
                    SendPropertyChanging();
                    _BusinessEventLifecycleUID = value;
                    SendPropertyChanged("BusinessEventLifecycleUID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private System.Guid _BusinessEventLifecycleUID;
    
        [Mapped]
        [Column("DocumentID")]
        public System.Guid DocumentID
        {
            get { return _DocumentID; }
            set
            {
                if (_DocumentID != value)
                {
                    SendPropertyChanging();
                    _DocumentID = value;
                    SendPropertyChanged("DocumentID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private System.Guid _DocumentID;
    
        [Mapped]
        [Column("UID")]
        public System.Nullable<System.Guid> UID
        {
            get { return _UID; }
            set
            {
                // This is a lifted comparison: assigning null over null, or the same Guid over
                // itself, returns without events.
                if (_UID != value)
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private System.Nullable<System.Guid> _UID;
    
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public System.DateTime LastModified
        {
            get { return _LastModified; }
            set
            {
                // Equality is checked first, so assigning default(DateTime) to a new entity passes
                // silently, even though that value lies below the SQL datetime minimum.
                if (_LastModified != value)
                {
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        // Rejection happens before any event, so the old date stays in place.
                        throw new HuxleyDataException(ExceptionCodes.SqlError_ErrInvalidValue, "Invalid Date", value);
                    }
    
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private System.DateTime _LastModified;

        #endregion

        #region INotifyPropertyChanging

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Handlers receive a shared empty-name args object, so they cannot tell which property is
        /// about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion

        #region INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IEntity

        /// <summary>
        /// Gives callers that use IEntityServices the key value, read from the field with no side
        /// effects.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion
        
        #region Entity Services

        /// <summary>
        /// These fields are non-serialized. _LazyLoader and _LoadInvoker are only stored and
        /// cleared in this class. Every setter reaches _ForceDetectChanges through
        /// IEntityServices.ForceDetectChanges.
        /// </summary>
        [NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;

        public PFLinkedDocument()
        {
          
        }

        public PFLinkedDocument(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Fills only null fields and calls each factory only when its field is null, so services
        /// given to the constructor are never replaced.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            _LazyLoader = _LazyLoader ?? lazyLoader();
            _LoadInvoker = _LoadInvoker ?? loadInvoker();
            _ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
        }

        /// <summary>
        /// Resets all three services to null. Afterwards setters still notify listeners but skip
        /// change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = default(ILazyLoader);
            _LoadInvoker = default(ILoadInvoker);
            _ForceDetectChanges = default(IForceDetectChanges);
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Sets the key to 0 without going through the setter, so neither event fires and change
        /// detection does not run.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
        #endregion
    }
}
