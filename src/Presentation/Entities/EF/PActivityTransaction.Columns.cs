/*
 * Maps an ActivityTransaction row for Entity Framework Core and keeps it observable. Each scalar
 * setter skips unchanged values, raises PropertyChanging, stores the field, raises
 * PropertyChanged, then asks the injected change-detection service to run. The two child
 * collections are NotifyingHashSet instances wired to the attach and detach methods, which point
 * each added or removed line or sale event back at this transaction or clear that link. Collection
 * getters first give the lazy loader and load invoker a chance to act on the backing set. Services
 * arrive through the constructor or later through SetServices, and every method that uses them
 * skips the call when the service is null.
 */
using System;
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
    [Table("ActivityTransaction")]
    public partial class PActivityTransaction : IEFPresentationEntity
    {
        #region Private fields

        #pragma warning disable 169
        // ReSharper disable once InconsistentNaming
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #pragma warning restore 169

        /// <summary>
        /// Backing value for the key; ResetEntityId writes it straight back to 0 without raising
        /// events.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private DateTime? _ActivityTransactionDate;
        /// <summary>
        /// Created in the constructor, so it is not null unless the setter is given null.
        /// </summary>
        private ICollection<PActivityTransactionLine> _ActivityTransactionLine;

        private ICollection<PSaleEvent> _SaleEvent;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PActivityTransaction"/> class.
        /// </summary>
        public PActivityTransaction()
        {
            // Each set receives this entity plus the attach and detach methods as callbacks, and
            // both sets exist before either constructor stores any loader.
            _ActivityTransactionLine = new NotifyingHashSet<PActivityTransactionLine>(this, attach_ActivityTransactionLine, detach_ActivityTransactionLine);
            _SaleEvent = new NotifyingHashSet<PSaleEvent>(this, attach_SaleEvent, detach_SaleEvent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PActivityTransaction"/> class.
        /// </summary>
        /// <param name="lazyLoader">The lazy loader.</param>
        /// <param name="loadInvoker">The load invoker.</param>
        public PActivityTransaction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // Services supplied here take priority over later ones, because SetServices only fills
            // slots that are still null.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Mapped to table column 'ActivityTransaction.RecordID'
        /// </summary>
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
                    // The order is changing event, store, changed event, then change detection, so
                    // PropertyChanging listeners still see the old value.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to table column 'ActivityTransaction.ChangeCtr'
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Compares array references, not contents, so a new array with the same bytes
                // still counts as a change; as a Timestamp column this is the concurrency token
                // Entity Framework checks on update.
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
        /// Mapped to table column 'ActivityTransaction.ActivityTransactionDate'
        /// </summary>
        [Mapped]
        [Column("ActivityTransactionDate", TypeName = "datetime")]
        public DateTime? ActivityTransactionDate
        {
            get { return _ActivityTransactionDate; }
            set
            {
                if (_ActivityTransactionDate != value)
                {
                    // Null skips the range check and is stored as is.
                    if (value.HasValue)
                    {
                        // SQL Server datetime only covers 1753-01-01 to 9999-12-31 23:59:59.997,
                        // so for example DateTime.MinValue (year 1) throws here before any event
                        // fires, and the field keeps its old value.
                        if ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                            || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(ExceptionCodes.ConvertingNullableToNonNullable, "Invalid Date", value);
                        }
                    }

                    SendPropertyChanging();
                    _ActivityTransactionDate = value;
                    SendPropertyChanged("ActivityTransactionDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PActivityTransactionLine> ActivityTransactionLine
        {
            get
            {
                // With no lazy loader or load invoker set, both calls are skipped and the set is
                // returned as it stands.
                _LazyLoader?.Load(this, nameof(ActivityTransactionLine));
                // The invoker gets the backing set itself, after lazy loading has had its turn.
                _LoadInvoker?.Invoke(_ActivityTransactionLine);
                return _ActivityTransactionLine;
            }
            set
            {
                // Unlike the scalar setters, there is no equality check and no PropertyChanging or
                // PropertyChanged event; a collection that is not a NotifyingHashSet is stored
                // without having entity services injected.
                _ActivityTransactionLine = value;
                (value as NotifyingHashSet<PActivityTransactionLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PSaleEvent> SaleEvent
        {
            get
            {
                _LazyLoader?.Load(this, nameof(SaleEvent));
                _LoadInvoker?.Invoke(_SaleEvent);
                return _SaleEvent;
            }
            set
            {
                _SaleEvent = value;
                (value as NotifyingHashSet<PSaleEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion
        #region Events

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occurs when a property value changed.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before a change is sent, performs any required pre-change logic.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Every property shares the same static args with an empty name, so listeners learn
            // only that something on this entity is about to change.
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called after a change has been sent, performs any required post-change logic.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        #region Associations

        /// <summary>
        /// Called when an associated PActivityTransactionLine is added.
        /// </summary>
        /// <param name="entity">The associated entity</param>
        private void attach_ActivityTransactionLine(PActivityTransactionLine entity)
        {
            // Assigning the line's ActivityTransaction runs that setter, which stores this
            // transaction's RecordID in the line's ActivityTransactionId; if the line already
            // points here, that setter does nothing.
            SendPropertyChanging();
            entity.ActivityTransaction = this;
        }

        /// <summary>
        /// Called when an associated PActivityTransactionLine is removed.
        /// </summary>
        /// <param name="entity">The associated entity</param>
        private void detach_ActivityTransactionLine(PActivityTransactionLine entity)
        {
            SendPropertyChanging();
            // Clears the line's link and its ActivityTransactionId; if the line's field is already
            // null the line's setter returns at its equality check, so the two do not call each
            // other in a loop.
            entity.ActivityTransaction = null;
        }

        /// <summary>
        /// Called when an associated PSaleEvent is added.
        /// </summary>
        /// <param name="entity">The associated entity</param>
        private void attach_SaleEvent(PSaleEvent entity)
        {
            SendPropertyChanging();
            // Only the assignment is made here; PSaleEvent's own setter decides what else changes.
            entity.ActivityTransaction = this;
        }

        /// <summary>
        /// Called when an associated PSaleEvent is removed.
        /// </summary>
        /// <param name="entity">The associated entity</param>
        private void detach_SaleEvent(PSaleEvent entity)
        {
            SendPropertyChanging();
            entity.ActivityTransaction = null;
        }

        #endregion

        #region Service methods

        /// <summary>
        /// NonSerialized keeps services out of serialized copies, so a deserialized entity has them
        /// null until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Each factory is called only when its slot is empty, so repeated calls neither replace
        /// nor re-create services already held.
        /// </summary>
        void IEntityServices.SetServices(System.Func<ILazyLoader> lazyLoader, System.Func<ILoadInvoker> loadInvoker, System.Func<IForceDetectChanges> forceDetectChanges)
        {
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
            // Afterwards loads and change detection are skipped until SetServices runs again.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Without a service this does nothing, so setters still work on entities that have no
            // services.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, so no change events fire and change detection is not
            // forced; the key goes back to 0, the value a new instance starts with.
            _RecordID = default(int);
        }

        #endregion
    }
}
