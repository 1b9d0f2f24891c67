/*
 * Maps one row of the EmployeePayEvent table as an entity that reports its own changes. Each
 * property setter does nothing when the value is unchanged. Otherwise it validates where needed
 * (the two dates against the SQL datetime range, the gross pay against precision 19, scale 3),
 * raises PropertyChanging, stores the value, raises PropertyChanged and then asks the
 * change-detection service to run. The EmployeePaymentEvent navigation keeps both sides of its
 * link in step: it moves this object between PFBusinessEvent.EmployeePayEvent collections and
 * copies the target's RealId into EmployeePaymentEventId. Lazy loading, a load invoker and change
 * detection come from the constructor or IEntityServices.SetServices, and ClearServices removes
 * them.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using System.Runtime.CompilerServices;

    using Microsoft.EntityFrameworkCore.Infrastructure;

    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;

    /// <summary>
    /// Binary serialization copies every field except those marked NonSerialized below, so a
    /// deserialized copy arrives with no event subscribers and no services.
    /// </summary>
    [Serializable]
    [global::System.ComponentModel.DataAnnotations.Schema.Table("EmployeePayEvent")]
    public class PFEmployeePayEvent : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        // Primitive properties


        private int _RecordID;

        /// <summary>
        /// Key column. IEntityServices.RealId reads this same field, and ResetEntityId zeroes it
        /// without going through this setter.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Key]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // An unchanged value returns here without raising events or forcing change
                // detection; every setter in this class opens with the same guard.
                if (_RecordID != value)
                {
                    // The order matters: PropertyChanging fires while the old value is still
                    // stored, PropertyChanged fires after the new one is in place, and change
                    // detection runs last so it sees the new state.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private Byte[] _ChangeCtr;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Timestamp]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
        public Byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // For this byte array, != compares references, not contents, so assigning a new
                // array with identical bytes still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private System.Guid _PayrunId;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("PayrunId")]
        public System.Guid PayrunId
        {
            get
            {
                return _PayrunId;
            }
            set
            {
                if (_PayrunId != value)
                {
                    SendPropertyChanging();
                    _PayrunId = value;
                    SendPropertyChanged("PayrunId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private DateTime _CreationDate;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("CreationDate", TypeName = "datetime")]
        public DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                if (_CreationDate != value)
                {
                    // Rejects dates that a SQL Server datetime column cannot hold, using the
                    // SqlDateTime.MinValue and SqlDateTime.MaxValue limits. Assigning
                    // DateTime.MinValue throws once CreationDate holds another value. On a new
                    // instance the same assignment is accepted, because the field's default
                    // already equals it and the guard above returns first.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        // Nothing has been raised or stored at this point, so a rejected date
                        // leaves the object unchanged.
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _CreationDate = value;
                    SendPropertyChanged("CreationDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private string _ProcessUser;

        /// <summary>
        /// The setter does not enforce the 255 limit; it accepts any length and null.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("ProcessUser")]
        public string ProcessUser
        {
            get
            {
                return _ProcessUser;
            }
            set
            {
                if (_ProcessUser != value)
                {
                    SendPropertyChanging();
                    _ProcessUser = value;
                    SendPropertyChanged("ProcessUser");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private DateTime? _ProcessDate;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("ProcessDate", TypeName = "datetime")]
        public DateTime? ProcessDate
        {
            get
            {
                return _ProcessDate;
            }
            set
            {
                if (_ProcessDate != value)
                {
                    // A null value skips the range check, so clearing ProcessDate is never
                    // rejected. A non-null value is checked the same way as CreationDate.
                    if (value != null)
                    {
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _ProcessDate = value;
                    SendPropertyChanged("ProcessDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private string _EventType;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("EventType")]
        public string EventType
        {
            get
            {
                return _EventType;
            }
            set
            {
                if (_EventType != value)
                {
                    SendPropertyChanging();
                    _EventType = value;
                    SendPropertyChanged("EventType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private bool _IsAdjustment;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("IsAdjustment")]
        public bool IsAdjustment
        {
            get
            {
                return _IsAdjustment;
            }
            set
            {
                if (_IsAdjustment != value)
                {
                    SendPropertyChanging();
                    _IsAdjustment = value;
                    SendPropertyChanged("IsAdjustment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private decimal? _FinalPayNormalGrossPay;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("FinalPayNormalGrossPay")]
        public decimal? FinalPayNormalGrossPay
        {
            get
            {
                return _FinalPayNormalGrossPay;
            }
            set
            {
                if (_FinalPayNormalGrossPay != value)
                {
                    // A null amount skips validation. A non-null amount must fit precision 19,
                    // scale 3, which leaves 16 digits before the decimal point:
                    // 1234567890123456.789 passes, while 12345678901234567 has 17 integer digits
                    // and fails.
                    if (value != null)
                    {
                        try
                        {
                            var sqlValue = new SqlDecimal((decimal)value);
							// The converted result is discarded; only whether the conversion
							// throws matters. The field therefore stores the value as passed, not
							// the converted one.
							SqlDecimal.ConvertToPrecScale(sqlValue, 19, 3);
                        }
                        catch (Exception ex)
                        {
                            // A conversion failure is wrapped in a HuxleyDataException before any
                            // event fires or the field changes.
                            throw new HuxleyDataException(ExceptionCodes.InvalidDate, ex);
                        }
                    }
                    SendPropertyChanging();
                    _FinalPayNormalGrossPay = value;
                    SendPropertyChanged("FinalPayNormalGrossPay");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private int _EmployeePaymentEventId;

        /// <summary>
        /// Setting this key directly leaves the EmployeePaymentEvent field and the related
        /// collection as they are. The navigation setter below writes the backing field without
        /// calling this setter.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("EmployeePaymentEventId")]
        public int EmployeePaymentEventId
        {
            get
            {
                return _EmployeePaymentEventId;
            }
            set
            {
                if (_EmployeePaymentEventId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentEventId = value;
                    SendPropertyChanged("EmployeePaymentEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        // Navigation properties


        private PFBusinessEvent _EmployeePaymentEvent;

        [Mapped]
        public PFBusinessEvent EmployeePaymentEvent
        {
            get
            {
                // When a lazy loader is attached, each read asks it to load the reference by name
                // before returning. Without one, the getter returns only what was already assigned
                // or loaded.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EmployeePaymentEvent");
                }
                
                // The load invoker receives the current field value, which can still be null.
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_EmployeePaymentEvent);
                }

                return _EmployeePaymentEvent;
            }
            set
            {
                var previousValue = _EmployeePaymentEvent;
                // The comparison is by reference: assigning the same instance does nothing, while
                // a different instance counts as a change even if it holds equal data.
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before this object is removed from the old owner's
                        // collection. If that removal assigns back into this setter, the
                        // assignment finds the field already null and stops at the ReferenceEquals
                        // check.
                        _EmployeePaymentEvent = null;
                        previousValue.EmployeePayEvent.Remove(this);
                    }
                    _EmployeePaymentEvent = value;
                    if (value != null)
                    {
                        value.EmployeePayEvent.Add(this);
                        // The key is copied from the target's RealId straight into the field,
                        // bypassing the EmployeePaymentEventId setter, so only the
                        // EmployeePaymentEvent change is announced. A target whose RealId is 0
                        // gives a key of 0.
                        _EmployeePaymentEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation also zeroes the foreign key.
                        _EmployeePaymentEventId = default(int);
                    }
                    SendPropertyChanged("EmployeePaymentEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                // Every PropertyChanging call shares one static args object with an empty property
                // name. Listeners therefore learn that a change is coming but not which property.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        private static PropertyChangingEventArgs emptyChangingEventArgs
            = new PropertyChangingEventArgs(string.Empty);

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// None of the three services is serialized, so a deserialized copy has none until
        /// SetServices runs.
        /// </summary>
        [NonSerialized]
        // ReSharper disable once InconsistentNaming
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        // ReSharper disable once InconsistentNaming
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        // ReSharper disable once InconsistentNaming
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// A service is created only while its field is still null. Services passed to the
        /// constructor are kept, and repeated calls neither replace services nor call the factories
        /// again.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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

        /// <summary>
        /// After this call, reads no longer lazy-load. Setters still raise events but no longer
        /// force change detection, until SetServices is called again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Without a change-detection service this does nothing. That is the state after either
            // constructor, until SetServices supplies one.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Writes the field directly, so no events are raised and no change detection is forced.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        // Methods

        public PFEmployeePayEvent()
        {
            _EmployeePaymentEvent = null;
        }

        /// <summary>
        /// The lazy loader and load invoker are supplied here. The change-detection service stays
        /// null, and only SetServices can provide it.
        /// </summary>
        public PFEmployeePayEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        
    }
}
