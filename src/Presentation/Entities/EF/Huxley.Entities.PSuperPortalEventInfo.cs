/*
 * Maps one row of the SuperPortalEventInfo table as an Entity Framework entity that raises change
 * notifications and reports each real edit to an injected change detector. Each scalar setter runs
 * in a fixed order: it returns early if the value is unchanged, raises PropertyChanging, stores
 * the value, raises PropertyChanged and then calls ForceDetectChanges. The BusinessEvent
 * navigation keeps both ends in step by moving this object between the parents' collections and
 * copying the parent's RecordID into BusinessEventId. The line collection is a NotifyingHashSet
 * built with this object's attach and detach handlers. Loading and change detection only run once
 * services arrive, through the constructor or SetServices, and ClearServices switches them off
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("SuperPortalEventInfo")]
    public class PSuperPortalEventInfo : IEFPresentationEntity
    {
        #region fields

        /// <summary>
        /// Primary key, also exposed as IEntityServices.RealId, which PSuperPortalEventLineInfo
        /// copies into its SuperPortalEventInfoId when it is linked to this entity.
        /// </summary>
        private Int32 _RecordID;
        private Byte[] _ChangeCtr;
        private String _SuperBatchId;
        /// <summary>
        /// Foreign key that the BusinessEvent setter writes directly rather than through the
        /// BusinessEventId property, so that change raises only a "BusinessEvent" notification and
        /// not a separate "BusinessEventId" one.
        /// </summary>
        private Int32 _BusinessEventId;
        private String _Status;
        private Int32 _StatusCode;
        private Int32 _EmployeeCount;
        private PBusinessEvent _BusinessEvent;
        private ICollection<PSuperPortalEventLineInfo> _SuperPortalEventLineInfo;

        /// <summary>
        /// The three service fields are skipped by binary serialization, so a deserialized copy
        /// neither lazy loads nor reports changes until SetServices runs on it.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region construction

        /// <summary>
        /// Starts with no parent and an empty line set that is given this entity's attach and
        /// detach handlers. No services are set yet, so getters return fields as they are and
        /// setters skip change detection.
        /// </summary>
        public PSuperPortalEventInfo()
        {
            _BusinessEvent = null;
            _SuperPortalEventLineInfo = new NotifyingHashSet<PSuperPortalEventLineInfo>(this, attach_SuperPortalEventLineInfo, detach_SuperPortalEventLineInfo);
        }

        /// <summary>
        /// Stores the loader and load invoker but no change detector, so ForceDetectChanges does
        /// nothing until SetServices fills _ForceDetectChanges.
        /// </summary>
        public PSuperPortalEventInfo(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region properties
        [Mapped]
        [Key]
        [Column("RecordID")]
        public Int32 RecordID
        {
            get { return _RecordID; }
            // An unchanged value returns at once with no events. Otherwise Changing fires before
            // the store and Changed fires after it, and only then is the change detector told.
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
        /// The [Timestamp] attribute makes EF Core treat this column as a concurrency token, so
        /// updates are checked against the stored value.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public Byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Byte arrays are compared by reference here, so assigning a new array with the
                // same bytes still counts as a change and raises both events.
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
        [StringLength(4000)]
        [Column("SuperBatchId")]
        public String SuperBatchId
        {
            get { return _SuperBatchId; }
            set
            {
                if (_SuperBatchId != value)
                {
                    SendPropertyChanging();
                    _SuperBatchId = value;
                    SendPropertyChanged("SuperBatchId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("BusinessEventId")]
        public Int32 BusinessEventId
        {
            get { return _BusinessEventId; }
            set
            {
                if (_BusinessEventId != value)
                {
                    SendPropertyChanging();
                    _BusinessEventId = value;
                    SendPropertyChanged("BusinessEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [StringLength(4000)]
        [Column("Status")]
        public String Status
        {
            get { return _Status; }
            set
            {
                if (_Status != value)
                {
                    SendPropertyChanging();
                    _Status = value;
                    SendPropertyChanged("Status");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("StatusCode")]
        public Int32 StatusCode
        {
            get { return _StatusCode; }
            set
            {
                if (_StatusCode != value)
                {
                    SendPropertyChanging();
                    _StatusCode = value;
                    SendPropertyChanged("StatusCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("EmployeeCount")]
        public Int32 EmployeeCount
        {
            get { return _EmployeeCount; }
            set
            {
                if (_EmployeeCount != value)
                {
                    SendPropertyChanging();
                    _EmployeeCount = value;
                    SendPropertyChanged("EmployeeCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PBusinessEvent BusinessEvent
        {
            get
            {
                // The string must match the navigation's property name for the lazy loader to find
                // it. The current field is then passed to the load invoker, and with neither
                // service set the raw field is returned.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BusinessEvent");
                _LoadInvoker?.Invoke(_BusinessEvent);
                return _BusinessEvent;
            }
            set
            {
                // Example: moving this entity from parent A to parent B whose RecordID is 42
                // removes it from A's collection, adds it to B's, and sets _BusinessEventId to 42.
                // Assigning null instead sets the key to 0.
                PBusinessEvent oldValue = _BusinessEvent;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before Remove. If Remove leads back into this
                        // setter with null, the old and new values then match and the call ends
                        // without recursing.
                        _BusinessEvent = null;
                        oldValue.SuperPortalEventInfo.Remove(this);
                    }
                    _BusinessEvent = value;
                    if (value != null)
                    {
                        // Reading value.SuperPortalEventInfo goes through the parent's getter and
                        // may trigger its lazy load. The field already holds value, so a
                        // re-entrant assignment of the same parent does nothing. If the parent's
                        // RecordID is still 0, the copied key is 0 too.
                        value.SuperPortalEventInfo.Add(this);
                        _BusinessEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _BusinessEventId = 0;
                    }
                    SendPropertyChanged("BusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public ICollection<PSuperPortalEventLineInfo> SuperPortalEventLineInfo
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "SuperPortalEventLineInfo");
                _LoadInvoker?.Invoke(_SuperPortalEventLineInfo);
                return _SuperPortalEventLineInfo;
            }
            set
            {
                // Replaces the set with no equality check and no property events. Only a
                // NotifyingHashSet is given this entity's services; any other collection is stored
                // as passed in.
                _SuperPortalEventLineInfo = value;
                (value as NotifyingHashSet<PSuperPortalEventLineInfo>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        #region: IEntity Implementation :

        /// <summary>
        /// The identity that related entities copy when they set their foreign keys.
        /// </summary>
        int IEntityServices.RealId { get { return this._RecordID; } }

        #endregion

        #region: INotifyPropertyChange Implementation :

        /// <summary>
        /// A single shared instance with an empty property name, so PropertyChanging listeners
        /// learn that something will change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The event handlers are not serialized, so subscribers are not carried over to a
        /// deserialized copy.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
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

        #endregion

        #region: relationship notify handlers
        /// <summary>
        /// Assigns the line's back reference to this entity. Unless the line already points here,
        /// that setter copies this RecordID into its SuperPortalEventInfoId and raises its own
        /// notifications.
        /// </summary>
        private void attach_SuperPortalEventLineInfo(PSuperPortalEventLineInfo entity)
        {
            SendPropertyChanging();
            entity.SuperPortalEventInfo = this;
        }

        /// <summary>
        /// Clears the line's back reference, which sets its SuperPortalEventInfoId to 0 unless its
        /// parent was already null.
        /// </summary>
        private void detach_SuperPortalEventLineInfo(PSuperPortalEventLineInfo entity)
        {
            SendPropertyChanging();
            entity.SuperPortalEventInfo = null;
        }
        #endregion

        #region: IEntityServices Implementation :
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Only empty slots are filled, and each factory is invoked only when its slot is
            // empty, so services passed to the constructor are kept.
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader.Invoke();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker.Invoke();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges.Invoke();
            }
        }
        /// <summary>
        /// After this call, getters return fields without loading and setters stop forcing change
        /// detection until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        void IEntityServices.ForceDetectChanges()
        {
            // The null-conditional call lets setters call this before any services exist.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, with no notifications and no change detection, leaving
            // RecordID at 0.
            this._RecordID = default;
        }
        #endregion
    }
}
