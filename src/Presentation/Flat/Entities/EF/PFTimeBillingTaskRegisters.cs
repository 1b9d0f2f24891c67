/*
 * Holds one row of the TimeBillingTaskRegisters table. This entity is a parent that owns a
 * collection of PFTimeBillingTaskRegister children and itself points to a PFActivity. The scalar
 * setters skip equal values; otherwise they raise PropertyChanging, store the value, raise
 * PropertyChanged and then trigger change detection. The child collection is a NotifyingHashSet
 * that is given this entity and the attach and detach methods, which set each child's
 * TimeBillingTaskRegisters navigation to this parent or to null. The Activity setter moves this
 * entity between the activities' TimeBillingTaskRegisters collections and copies the activity's
 * RealId into TimeBillingTaskId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;

using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;



namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("TimeBillingTaskRegisters")]
    public class PFTimeBillingTaskRegisters : IEFFlatPresentationEntity
    {
        #region Events and Static Instances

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

        /// <summary>
        /// Raises this parent's PropertyChanging and then points the child at this parent. The
        /// child's setter adds the child to this collection only when its reference actually
        /// changes, so a child that already points here stops at that point.
        /// </summary>
        private void attach_TimeBillingTaskRegister(PFTimeBillingTaskRegister entity)
        {
            this.SendPropertyChanging();
            entity.TimeBillingTaskRegisters = this;
        }

        /// <summary>
        /// Counterpart for removal. The child's setter then clears its reference, sets its
        /// TimeBillingTaskRegistersId to 0 and calls Remove on this collection once more.
        /// </summary>
        private void detach_TimeBillingTaskRegister(PFTimeBillingTaskRegister entity)
        {
            this.SendPropertyChanging();
            entity.TimeBillingTaskRegisters = null;
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion //Events and Statics


        #region Private Members

        /// <summary>
        /// Member Properties
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _Year;
        private int _TimeBillingTaskId;

        /// <summary>
        /// The current activity, kept in step with _TimeBillingTaskId only through the Activity
        /// setter.
        /// </summary>
        private PFActivity _Activity;

        /// <summary>
        /// Not null after construction unless the collection setter is given null.
        /// </summary>
        private ICollection<PFTimeBillingTaskRegister> _TimeBillingTaskRegister;

        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion //Private Members

        /// <summary>
        /// Default Constructor
        /// </summary>
        public PFTimeBillingTaskRegisters()
        {
            _Activity = null;
            // The collection is built here, before any services exist, so a new entity starts with
            // an empty set already wired to the callbacks.
            _TimeBillingTaskRegister = new NotifyingHashSet<PFTimeBillingTaskRegister>(this,attach_TimeBillingTaskRegister, detach_TimeBillingTaskRegister);
        }

        /// <summary>
        /// Supplies the loader and invoker up front. Change detection still waits for SetServices,
        /// which leaves these two in place.
        /// </summary>
        public PFTimeBillingTaskRegisters(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the Int32 database generated Identity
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
		[Column("Year")]
        public int Year
        {
            get { return _Year; }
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

		[Mapped]
		[Column("TimeBillingTaskId")]
        public int TimeBillingTaskId
        {
            get { return _TimeBillingTaskId; }
            set
            {
                // Changing the id alone leaves the loaded Activity reference as it was.
                if (_TimeBillingTaskId != value)
                {
                    SendPropertyChanging();
                    _TimeBillingTaskId = value;
                    SendPropertyChanged("TimeBillingTaskId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        /// <summary>
        /// Gets or sets the PFActivity instance 
        /// </summary>
        [Mapped]
        public PFActivity Activity
        {
            get
            {
                // With no loader, as on a new or cleared entity, the getter returns the field as
                // it stands.
                _LazyLoader?.Load(this, "Activity");
                _LoadInvoker?.Invoke(_Activity);
                return _Activity;
            }
            set
            {
                PFActivity oldValue = _Activity;

                if (oldValue != value)
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        // The field is cleared first, so a callback that nulls this property
                        // during Remove sees no old activity and returns.
                        _Activity = null;
                        oldValue.TimeBillingTaskRegisters.Remove(this);
                    }

                    _Activity = value;

                    if (value != null)
                    {
                        value.TimeBillingTaskRegisters.Add(this);
                        // The id is taken from the activity's RealId, so an unsaved activity gives
                        // 0. It is written to the field directly, so no TimeBillingTaskId event
                        // fires.
                        _TimeBillingTaskId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TimeBillingTaskId = 0;
                    }

                    SendPropertyChanged("Activity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets the ICollection<PFTimeBillingTaskRegister> instance 
        /// </summary>
        [Mapped]
        public ICollection<PFTimeBillingTaskRegister> TimeBillingTaskRegister
        {
            get
            {
                // The collection is loaded by navigation name and then handed to the invoker.
                _LazyLoader?.Load(this, "TimeBillingTaskRegister");
                _LoadInvoker?.Invoke(_TimeBillingTaskRegister);
                return _TimeBillingTaskRegister;
            }
            set
            {
                // Replacing the collection raises neither PropertyChanging nor PropertyChanged.
                // Only a NotifyingHashSet gets this entity's services injected. Any other
                // ICollection, or null, is stored as it is, and its items get no attach or detach
                // calls from this class.
                _TimeBillingTaskRegister = value;
                (value as NotifyingHashSet<PFTimeBillingTaskRegister>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion //Public Properties


        #region IEntityServices Implementation

        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Fills only the empty slots, so a loader passed to the constructor is never replaced.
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
            // Zeroes the key without events or change detection.
            _RecordID = 0;
        }

        #endregion //IEntityServices Implementation
    }
}
