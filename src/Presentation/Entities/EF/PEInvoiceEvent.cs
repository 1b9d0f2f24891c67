/*
 * Holds one EInvoiceEvent table row as an entity that raises change events and links many-to-one
 * to a PBusinessEvent. Every property setter follows one order: return if the value is unchanged,
 * raise PropertyChanging, store the field, raise PropertyChanged, then ask the injected
 * change-detection service to rescan. The BusinessEvent setter also keeps the related event's
 * EInvoiceEvent collection and the BusinessEventId column in step. Three services live in
 * non-serialized fields, are installed by SetServices or the two-argument constructor and are
 * dropped by ClearServices; while they are absent, lazy loading and forced change detection do
 * nothing.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("EInvoiceEvent")]
    public class PEInvoiceEvent : IEFPresentationEntity
    {
        public PEInvoiceEvent()
        {
            _BusinessEvent = null;
        }

        #region Default Constructor
        /// <summary>
        /// Chaining to the parameterless constructor leaves the navigation field null first. The
        /// change-detection service is not passed here, so it stays null until SetServices supplies
        /// it.
        /// </summary>
        public PEInvoiceEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        #endregion

        #region Model
        #region Mapped Properties
        private int _RecordID;
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Comparing before writing means assigning the current value raises no events and
                // triggers no change scan.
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
        /// With [Timestamp], Entity Framework treats this as a database-generated row version and
        /// uses it as an optimistic concurrency token.
        /// </summary>
        private byte[] _ChangeCtr;
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Arrays compare by reference here, so a new array holding the same bytes still
                // counts as a change and notifies.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private DateTime _DateOccurred;
        [Mapped]
        [Column("DateOccurred", TypeName = "datetime")]
        public DateTime DateOccurred
        {
            get { return _DateOccurred; }
            set
            {
                if (_DateOccurred != value)
                {
                    // The range check runs only when the value differs. SqlDateTime covers
                    // 1753-01-01 to 9999-12-31, so assigning default(DateTime) (year 1) over a set
                    // date throws before any event fires and leaves the field unchanged. A fresh
                    // entity already holds default, so assigning default to it skips the check.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                        throw new HuxleyDataException(ExceptionCodes.InvalidDateValue, "Invalid Date", value);
                    SendPropertyChanging();
                    _DateOccurred = value;
                    SendPropertyChanged("DateOccurred");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The setter does not enforce the 255-character limit; only the attribute declares it.
        /// </summary>
        private string _APPDevKey;
        [Mapped]
        [StringLength(255)]
        [Column("APPDevKey")]
        public string APPDevKey
        {
            get { return _APPDevKey; }
            set
            {
                if (_APPDevKey != value)
                {
                    SendPropertyChanging();
                    _APPDevKey = value;
                    SendPropertyChanged("APPDevKey");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _StatusCode;
        [Mapped]
        [StringLength(255)]
        [Column("StatusCode")]
        public string StatusCode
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

        private string _ResponseCode;
        [Mapped]
        [StringLength(255)]
        [Column("ResponseCode")]
        public string ResponseCode
        {
            get { return _ResponseCode; }
            set
            {
                if (_ResponseCode != value)
                {
                    SendPropertyChanging();
                    _ResponseCode = value;
                    SendPropertyChanged("ResponseCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _ResponseReason;
        [Mapped]
        [StringLength(2000)]
        [Column("ResponseReason")]
        public string ResponseReason
        {
            get { return _ResponseReason; }
            set
            {
                if (_ResponseReason != value)
                {
                    SendPropertyChanging();
                    _ResponseReason = value;
                    SendPropertyChanged("ResponseReason");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Setting this id changes only the scalar column; the BusinessEvent navigation field is
        /// left as it is.
        /// </summary>
        private int _BusinessEventId;
        [Mapped]
        [Column("BusinessEventId")]
        public int BusinessEventId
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
        #endregion // Mapped Properties

        #region Mapped Object Properties
        private PBusinessEvent _BusinessEvent;
        [Mapped]
        public PBusinessEvent BusinessEvent
        {
            get
            {
                // The lazy loader fills _BusinessEvent on first access when a loader is present.
                // The load invoker is then handed the current value, which may be null.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BusinessEvent");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_BusinessEvent);
                return _BusinessEvent;
            }
            set
            {
                if (!ReferenceEquals(_BusinessEvent, value))
                {
                    var previousValue = _BusinessEvent;
                    SendPropertyChanging();
                    // The field is cleared before Remove. If the collection's remove callback sets
                    // this property back to null, the ReferenceEquals guard then makes that call a
                    // no-op instead of recursing.
                    if (previousValue != null)
                    {
                        _BusinessEvent = null;
                        previousValue.EInvoiceEvent.Remove(this);
                    }
                    // The field is assigned before Add, so an add callback that sets this property
                    // to the same object also hits the ReferenceEquals guard.
                    _BusinessEvent = value;
                    if (value != null)
                    {
                        value.EInvoiceEvent.Add(this);
                        // The id is written straight to the field, so BusinessEventId raises no
                        // events of its own. RealId is the other entity's RecordID: linking an
                        // event with RecordID 42 stores 42, while an unsaved event stores 0, as
                        // does assigning null.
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
        #endregion // Mapped Object Properties
        #endregion

        #region INotifyPropertyChanging Members
        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Every changing event reuses one shared args object with an empty property name, so
        /// handlers cannot tell which property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }
        #endregion

        #region INotifyPropertyChanged Members
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion

        #region EntityServices Members
        /// <summary>
        /// These services are skipped during serialization, so a deserialized instance has none
        /// until SetServices runs again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        int IEntityServices.RealId => _RecordID;



        /// <summary>
        /// Each factory runs only when its service is missing, so repeat calls keep the first
        /// instances. Call ClearServices first to replace them.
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
        /// After this call, lazy loading stops and setters no longer trigger change detection until
        /// SetServices runs again.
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
        /// Writes the key field directly, with no events and no change scan. An entity with
        /// RecordID 0 gives RealId 0 to anything linked to it afterwards.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        #endregion
    }
}
