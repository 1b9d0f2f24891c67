/*
 * Maps one row of the EventTemplateProperty table to a change-tracked object holding a named value
 * with a numeric Type and one nullable column per value kind, owned by a PFBusinessEventTemplate.
 * Each setter checks for a real change, raises PropertyChanging with an empty name, stores the
 * value, raises PropertyChanged, and finally calls the IForceDetectChanges service if one is
 * present. Assigning BusinessEventTemplate detaches this instance from the old template's
 * EventTemplateProperty collection, adds it to the new one, and sets the foreign key from the new
 * template's RealId. SetServices, ClearServices, ForceDetectChanges and ResetEntityId are
 * reachable only through the IEntityServices interface.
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
    [Table("EventTemplateProperty")]
    public class PFEventTemplateProperty : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /* ********************************************************
		 * RELATIONS
		 *********************************************************/
                private int _BusinessEventTemplateId;
        /// <summary>
        /// Holds the loaded template object; the separate _BusinessEventTemplateId key is rewritten
        /// only when this navigation is assigned, not the other way round.
        /// </summary>
        private PFBusinessEventTemplate _BusinessEventTemplate;

        /* ********************************************************
		 * SERVICES
		 *********************************************************/
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        /// <summary>
        /// Marked NonSerialized so that services tied to a live context are not carried into a
        /// serialized copy; such a copy must get them again through SetServices.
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
                // Assigning the current value is a no-op, with no notifications and no change
                // detection.
                if (_RecordID != value)
                {
                    // PropertyChanging fires while the old value is still in place and names no
                    // property.
                    SendPropertyChanging();
                    _RecordID = value;
                    // ForceDetectChanges follows the changed event so the detector sees the new
                    // key; without an injected detector the call is a no-op.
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
                // Reference comparison: a different array object with the same bytes still raises
                // both events and triggers change detection.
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
                // Strings compare by value, so assigning an equal string from a different instance
                // does nothing.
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
                    // A null value bypasses the range test and clears the field.
                    if (value != null)
                    {
                        // Rejects values outside SQL Server datetime, the type declared on the
                        // column. For example, DateTime.MinValue lies before the 1753 lower bound,
                        // so the setter throws HuxleyDataException with InvalidTimeOrDate, and no
                        // event fires or field changes.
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
                // Nullable comparison: a change between null and a number, or between two
                // different numbers, counts; null to null does not.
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
        [Column("BusinessEventTemplateId")]
        public int BusinessEventTemplateId
        {
            get => _BusinessEventTemplateId;
            set
            {
                // Only the key is changed here; _BusinessEventTemplate is neither cleared nor
                // reloaded to match it.
                if (_BusinessEventTemplateId != value)
                {
                    SendPropertyChanging();
                    _BusinessEventTemplateId = value;
                    SendPropertyChanged("BusinessEventTemplateId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        [Mapped]
        public PFBusinessEventTemplate BusinessEventTemplate
        {
            get
            {
                // Loading comes first, then the invoker is handed the possibly freshly loaded
                // field. Either service may be absent, and the field is returned as it stands.
                _LazyLoader?.Load(this, "BusinessEventTemplate");
                _LoadInvoker?.Invoke(_BusinessEventTemplate);
                return _BusinessEventTemplate;
            }
            set
            {
                var initialValue = _BusinessEventTemplate;
                // Reference comparison, so reassigning the same template object returns without
                // touching either collection.
                if (initialValue != value)
                {
                    SendPropertyChanging();
                    if (initialValue != null)
                    {
                        // The field is nulled before the old template drops this instance from its
                        // EventTemplateProperty collection, so during that Remove this side
                        // already shows no template.
                        _BusinessEventTemplate = null;
                        initialValue.EventTemplateProperty.Remove(this);
                    }

                    _BusinessEventTemplate = value;
                    if (value != null)
                    {
                        // Registers this instance in the new template's collection, then copies
                        // the template's RealId into the key. A template with RecordID 7 yields
                        // BusinessEventTemplateId 7, and a template not yet saved yields 0.
                        value.EventTemplateProperty.Add(this);
                        _BusinessEventTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // A null template leaves the key at 0.
                        _BusinessEventTemplateId = 0;
                    }

                    // The key was set through its field, so no "BusinessEventTemplateId"
                    // notification is raised, only this one for the navigation.
                    SendPropertyChanged("BusinessEventTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /* ********************************************************
		 * TECHNICAL FIELDS
		 *********************************************************/

        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// Shared static args with an empty property name, reused by every PropertyChanging
        /// notification of this class.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /* ********************************************************
		 * CONSTRUCTORS
		 *********************************************************/
        public PFEventTemplateProperty()
        {
            _BusinessEventTemplate = null;
            
        }

        /// <summary>
        /// Takes only the loader and invoker; the change detector remains null until SetServices
        /// provides it.
        /// </summary>
        public PFEventTemplateProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                // The name comes from the setter that called this method, one new args object per
                // notification.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Factories run only for empty slots, so values from the constructor are kept and
            // repeated calls do not overwrite earlier services.
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            // After this, the navigation getter returns only what is already held and setters no
            // longer trigger change detection, though events still fire.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Used by every setter as its last step; with no service set it returns without doing
            // anything.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Resets the key silently, bypassing the setter's events and change detection; RealId
            // reads 0 afterwards.
            _RecordID = 0;
        }
    }
}
