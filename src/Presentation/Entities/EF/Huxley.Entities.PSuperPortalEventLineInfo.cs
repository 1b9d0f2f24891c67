/*
 * Maps one row of SuperPortalEventLineInfo as an Entity Framework entity that hangs off two
 * parents, a PBusinessEventLine and a PSuperPortalEventInfo, and keeps each link consistent from
 * both ends. Setting either navigation removes this line from the old parent's collection and adds
 * it to the new one. It also copies the new parent's RecordID into the matching foreign key, or 0
 * when the parent is null. PSuperPortalEventInfo's attach and detach handlers work by assigning
 * the SuperPortalEventInfo property here. Scalar setters raise Changing and Changed around the
 * store and then ask the injected detector to check for changes; loading and detection stay idle
 * until services are supplied.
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
    [Table("SuperPortalEventLineInfo")]
    public class PSuperPortalEventLineInfo : IEFPresentationEntity
    {
        #region fields

        /// <summary>
        /// Primary key, returned by IEntityServices.RealId for use by related entities.
        /// </summary>
        private Int32 _RecordID;
        private Byte[] _ChangeCtr;
        private String _SuperBatchLineId;
        /// <summary>
        /// Both foreign key fields are written directly by the matching navigation setters, which
        /// bypass the scalar setters and their "…Id" notifications.
        /// </summary>
        private Int32 _BusinessEventLineId;
        private Int32 _SuperPortalEventInfoId;
        private String _Status;
        private Int32 _StatusCode;
        private PBusinessEventLine _BusinessEventLine;
        private PSuperPortalEventInfo _SuperPortalEventInfo;

        /// <summary>
        /// The service fields are excluded from binary serialization, so a deserialized line has no
        /// loader, invoker or detector until SetServices is called.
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
        /// Both parents start null and no services are present, so reading a navigation returns
        /// null without loading anything.
        /// </summary>
        public PSuperPortalEventLineInfo()
        {
            _BusinessEventLine = null;
            _SuperPortalEventInfo = null;
        }

        /// <summary>
        /// Only the loader and invoker are supplied here. _ForceDetectChanges stays null, so edits
        /// are not reported until SetServices provides a detector.
        /// </summary>
        public PSuperPortalEventLineInfo(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
            // The equality check means assigning the current value raises no events. Otherwise the
            // order is Changing, store, Changed, then forced detection.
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
        public Byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // For a byte array, != compares references, so a fresh array holding identical
                // bytes is still treated as a new value.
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
        [Column("SuperBatchLineId")]
        public String SuperBatchLineId
        {
            get { return _SuperBatchLineId; }
            set
            {
                if (_SuperBatchLineId != value)
                {
                    SendPropertyChanging();
                    _SuperBatchLineId = value;
                    SendPropertyChanged("SuperBatchLineId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("BusinessEventLineId")]
        public Int32 BusinessEventLineId
        {
            get { return _BusinessEventLineId; }
            set
            {
                if (_BusinessEventLineId != value)
                {
                    SendPropertyChanging();
                    _BusinessEventLineId = value;
                    SendPropertyChanged("BusinessEventLineId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Setting this key alone leaves the SuperPortalEventInfo navigation and the parent's
        /// collection untouched; only the navigation setter updates the key and the link together.
        /// </summary>
        [Mapped]
        [Column("SuperPortalEventInfoId")]
        public Int32 SuperPortalEventInfoId
        {
            get { return _SuperPortalEventInfoId; }
            set
            {
                if (_SuperPortalEventInfoId != value)
                {
                    SendPropertyChanging();
                    _SuperPortalEventInfoId = value;
                    SendPropertyChanged("SuperPortalEventInfoId");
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
        public PBusinessEventLine BusinessEventLine
        {
            get
            {
                // The name passed to the lazy loader must equal the property name, or the
                // navigation is not found. The field is then handed to the load invoker before
                // being returned.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BusinessEventLine");
                _LoadInvoker?.Invoke(_BusinessEventLine);
                return _BusinessEventLine;
            }
            set
            {
                // Example: switching from line X to line Y whose RecordID is 7 removes this from
                // X's SuperPortalEventLineInfo, adds it to Y's, and sets _BusinessEventLineId to
                // 7. Assigning null sets it to 0.
                PBusinessEventLine oldValue = _BusinessEventLine;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Clearing the field before Remove means that a re-entrant call with null
                        // sees equal old and new values and stops.
                        _BusinessEventLine = null;
                        oldValue.SuperPortalEventLineInfo.Remove(this);
                    }
                    _BusinessEventLine = value;
                    if (value != null)
                    {
                        // The field already holds value before Add, so if Add leads back here with
                        // the same parent, the inequality check ends it. The copied key is the
                        // parent's RecordID, which is 0 if that parent has none yet.
                        value.SuperPortalEventLineInfo.Add(this);
                        _BusinessEventLineId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _BusinessEventLineId = 0;
                    }
                    SendPropertyChanged("BusinessEventLine");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PSuperPortalEventInfo SuperPortalEventInfo
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "SuperPortalEventInfo");
                _LoadInvoker?.Invoke(_SuperPortalEventInfo);
                return _SuperPortalEventInfo;
            }
            set
            {
                // Example: PSuperPortalEventInfo with RecordID 15 calling its attach handler
                // assigns itself here. The line leaves its old parent's set, joins the new set,
                // and _SuperPortalEventInfoId becomes 15.
                PSuperPortalEventInfo oldValue = _SuperPortalEventInfo;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The old link is cut before Remove, so a detach handler that assigns null
                        // back to this property finds nothing left to change.
                        _SuperPortalEventInfo = null;
                        oldValue.SuperPortalEventLineInfo.Remove(this);
                    }
                    _SuperPortalEventInfo = value;
                    if (value != null)
                    {
                        // The back reference is stored before Add, so an attach handler that
                        // assigns this same parent again returns through the equality check.
                        value.SuperPortalEventLineInfo.Add(this);
                        _SuperPortalEventInfoId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SuperPortalEventInfoId = 0;
                    }
                    SendPropertyChanged("SuperPortalEventInfo");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region: IEntity Implementation :

        /// <summary>
        /// This is the value parents do not copy; lines copy their parents' RealId into their own
        /// foreign keys.
        /// </summary>
        int IEntityServices.RealId { get { return this._RecordID; } }

        #endregion

        #region: INotifyPropertyChange Implementation :

        /// <summary>
        /// The shared args carry an empty name, so PropertyChanging only signals that some property
        /// is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The handlers are not serialized, so event subscribers are lost on a binary round trip.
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

        #region: IEntityServices Implementation :
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Only null slots are filled, and each factory is invoked only for its own null slot,
            // so earlier services are not replaced.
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
        void IEntityServices.ClearServices()
        {
            // Once cleared, navigation getters stop loading and every setter's change detection
            // call does nothing.
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        void IEntityServices.ForceDetectChanges()
        {
            // This is safe to call with no detector, which is the state after construction and
            // after ClearServices.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Resets the key silently: no events are raised and no detection is forced.
            this._RecordID = default;
        }
        #endregion
    }
}
