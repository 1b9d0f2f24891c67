/*
 * Maps one row of the EventProperty table to a change-tracked object that stores a named, typed
 * value in one of several nullable value columns and is linked to a parent PFBusinessEvent. Every
 * setter follows the same order: compare with the current value, raise PropertyChanging, store the
 * new value, raise PropertyChanged with the property name, then ask the injected
 * IForceDetectChanges service to run change detection. The BusinessEvent navigation keeps both
 * sides in step. It moves this instance between parents' EventProperty collections and copies the
 * parent's RealId into the foreign key. Services arrive through the two-argument constructor or
 * IEntityServices.SetServices, and ClearServices drops them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("EventProperty")]
    public class PFEventProperty : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /* ********************************************************
		 * RELATIONS
		 *********************************************************/
                private int _BusinessEventId;
        /// <summary>
        /// Backing field for the parent navigation. Assigning BusinessEvent overwrites
        /// _BusinessEventId above, but assigning BusinessEventId alone leaves this field holding
        /// whatever object it had.
        /// </summary>
        private PFBusinessEvent _BusinessEvent;

        /* ********************************************************
		 * SERVICES
		 *********************************************************/
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        /// <summary>
        /// The three service slots are not serialized. A deserialized copy therefore starts without
        /// lazy loading or change detection until SetServices fills them.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        

        /* ********************************************************
		 * PRIVATE FIELDS
		 *********************************************************/

        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _Type;
        private string _Name;
        private long? _ValueLong;
        private bool? _ValueBool;
        private DateTime? _ValueDateTime;
        private double? _ValueFloat;
        private int? _ValueInt;
        private string _ValueString;

        /* ********************************************************
		 * PUBLIC PROPERTIES
		 *********************************************************/

        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get => _RecordID;
            set
            {
                // An equal value returns early, so a redundant assignment raises no events and
                // triggers no change detection.
                if (_RecordID != value)
                {
                    // PropertyChanging is raised before the field changes and carries an empty
                    // property name, so listeners learn only that some property is about to
                    // change.
                    SendPropertyChanging();
                    _RecordID = value;
                    // Change detection runs last so that the detector sees the stored value; it
                    // does nothing while no IForceDetectChanges service is set.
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
            get => _ChangeCtr;
            set
            {
                // Arrays compare by reference here, so assigning a new array with identical bytes
                // still counts as a change and raises both events.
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
        [Column("Type")]
        public int Type
        {
            get => _Type;
            set
            {
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("Name")]
        public string Name
        {
            get => _Name;
            set
            {
                if (_Name != value)
                {
                    SendPropertyChanging();
                    _Name = value;
                    SendPropertyChanged("Name");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ValueLong")]
        public long? ValueLong
        {
            get => _ValueLong;
            set
            {
                if (_ValueLong != value)
                {
                    SendPropertyChanging();
                    _ValueLong = value;
                    SendPropertyChanged("ValueLong");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ValueBool")]
        public bool? ValueBool
        {
            get => _ValueBool;
            set
            {
                if (_ValueBool != value)
                {
                    SendPropertyChanging();
                    _ValueBool = value;
                    SendPropertyChanged("ValueBool");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ValueDateTime", TypeName = "datetime")]
        public DateTime? ValueDateTime
        {
            get => _ValueDateTime;
            set
            {
                if (_ValueDateTime != value)
                {
                    // Null clears the value and skips the range check.
                    if (value != null)
                    {
                        // The allowed range is that of SQL Server datetime, matching the column
                        // type: SqlDateTime.MinValue is 1 January 1753. A default DateTime in year
                        // 1 therefore throws HuxleyDataException before any event fires, and the
                        // field keeps its old value.
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue ||
                            value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidTimeOrDate, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _ValueDateTime = value;
                    SendPropertyChanged("ValueDateTime");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ValueFloat")]
        public double? ValueFloat
        {
            get => _ValueFloat;
            set
            {
                if (_ValueFloat != value)
                {
                    SendPropertyChanging();
                    _ValueFloat = value;
                    SendPropertyChanged("ValueFloat");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ValueInt")]
        public int? ValueInt
        {
            get => _ValueInt;
            set
            {
                if (_ValueInt != value)
                {
                    SendPropertyChanging();
                    _ValueInt = value;
                    SendPropertyChanged("ValueInt");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("ValueString")]
        public string ValueString
        {
            get => _ValueString;
            set
            {
                if (_ValueString != value)
                {
                    SendPropertyChanging();
                    _ValueString = value;
                    SendPropertyChanged("ValueString");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("BusinessEventId")]
        public int BusinessEventId
        {
            get => _BusinessEventId;
            set
            {
                // Changing the key changes only the key; the loaded _BusinessEvent object is not
                // cleared or reloaded.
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
        public PFBusinessEvent BusinessEvent
        {
            get
            {
                // The lazy loader runs first so that the load invoker receives the value after any
                // load. With neither service set, the getter simply returns the field.
                _LazyLoader?.Load(this, "BusinessEvent");
                _LoadInvoker?.Invoke(_BusinessEvent);
                return _BusinessEvent;
            }
            set
            {
                var initialValue = _BusinessEvent;
                if (initialValue != value)
                {
                    SendPropertyChanging();
                    // The field is cleared before leaving the old parent's EventProperty
                    // collection, so this entity no longer points at the old parent while that
                    // Remove runs.
                    if (initialValue != null)
                    {
                        _BusinessEvent = null;
                        initialValue.EventProperty.Remove(this);
                    }

                    _BusinessEvent = value;
                    if (value != null)
                    {
                        // The link is mirrored on the parent side, and the key is then copied from
                        // the parent's RealId, which is its RecordID. A parent with RecordID 42
                        // gives BusinessEventId 42, while an unsaved parent still at 0 gives 0.
                        value.EventProperty.Add(this);
                        _BusinessEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching from every parent writes 0 into the key field.
                        _BusinessEventId = 0;
                    }

                    // Only "BusinessEvent" is reported; the key written directly above raises no
                    // event of its own.
                    SendPropertyChanged("BusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /* ********************************************************
		 * TECHNICAL FIELDS
		 *********************************************************/

        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// One instance is shared by all objects of this class, because every setter raises
        /// PropertyChanging with the same empty name.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /* ********************************************************
		 * CONSTRUCTORS
		 *********************************************************/
        public PFEventProperty()
        {
            _BusinessEvent = null;
            
        }

        /// <summary>
        /// Leaves _ForceDetectChanges null, so setters skip change detection until SetServices
        /// supplies that service.
        /// </summary>
        public PFEventProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /* ********************************************************
		 * TECHNICAL METHODS
		 *********************************************************/

        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((PropertyChanged != null))
            {
                // A fresh args object carries the name passed by the calling setter.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory is called only when its slot is empty. Services given to the
            // constructor are therefore kept, and a repeated SetServices call replaces nothing.
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            // Once cleared, setters still raise both events, but navigation getters stop loading
            // and change detection stops running.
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
            // Writes the field directly, with no events and no change detection; RealId returns 0
            // from then on.
            _RecordID = 0;
        }
    }
}
