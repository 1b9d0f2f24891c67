/*
 * Maps one row of the EmployeePayEvent table and keeps change tracking informed as its values
 * change. Every mapped property setter does nothing when the new value equals the old one;
 * otherwise it validates where needed, raises PropertyChanging, stores the value, raises
 * PropertyChanged and asks the injected change-detection service to run. The EmployeePaymentEvent
 * reference keeps the parent's EmployeePayEvent collection and the EmployeePaymentEventId foreign
 * key in step with it. The lazy loader, load invoker and change-detection service come from the
 * two-argument constructor or from SetServices, and ClearServices removes them; being
 * non-serialized, they are absent after deserialization until SetServices runs again.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    [Table("EmployeePayEvent")]
    public class PEmployeePayEvent : IEFPresentationEntity, IEntityServices
    {
        #region IEntity

        /// <summary>
        /// Key backing field, also exposed as RealId; ResetEntityId writes it directly to 0 without
        /// raising events.
        /// </summary>
        private int _RecordID;

        [Mapped]
        [Key]
        [Column(nameof(RecordID))]
        public int RecordID
        {
            get { return this._RecordID; }

            set
            {
                // Assigning the value already held raises no events and triggers no change
                // detection.
                if (this._RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged(nameof(RecordID));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Row-version backing field; the Timestamp attribute makes EF treat ChangeCtr as a
        /// concurrency token.
        /// </summary>
        private byte[] _ChangeCtr;

        [Mapped]
        [Timestamp]
        [Column(nameof(ChangeCtr))]
        public byte[] ChangeCtr
        {
            get { return this._ChangeCtr; }

            set
            {
                // This compares array references, not contents, so a new array with identical
                // bytes still counts as a change.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged(nameof(ChangeCtr));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        /// <summary>
        /// Foreign key to the parent payment event; the EmployeePaymentEvent setter also writes
        /// this field directly, bypassing this property's events.
        /// </summary>
        private int _EmployeePaymentEventId;

        [Mapped]
        [Column(nameof(EmployeePaymentEventId))]
        public int EmployeePaymentEventId
        {
            get { return this._EmployeePaymentEventId; }

            set
            {
                if (this._EmployeePaymentEventId != value)
                {
                    this.SendPropertyChanging();
                    this._EmployeePaymentEventId = value;
                    this.SendPropertyChanged(nameof(EmployeePaymentEventId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private System.Guid _PayrunId;

        [Mapped]
        [Column(nameof(PayrunId))]
        public System.Guid PayrunId
        {
            get { return this._PayrunId; }

            set
            {
                if (this._PayrunId != value)
                {
                    this.SendPropertyChanging();
                    this._PayrunId = value;
                    this.SendPropertyChanged(nameof(PayrunId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private System.DateTime _CreationDate;

        [Mapped]
        [Column(nameof(CreationDate), TypeName = "datetime")]
        public System.DateTime CreationDate
        {
            get { return this._CreationDate; }

            set
            {
                if (this._CreationDate != value)
                {
                    // SqlDateTime only covers 1753-01-01 to 9999-12-31, so a value such as
                    // DateTime.MinValue (0001-01-01) is rejected here before any event fires.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        // The rejected value travels with the exception in its argument array.
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, "Invalid Date", new object[] { value });
                    }

                    this.SendPropertyChanging();
                    this._CreationDate = value;
                    this.SendPropertyChanged(nameof(CreationDate));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _ProcessUser;

        [Mapped]
        [StringLength(255)]
        [Column(nameof(ProcessUser))]
        public string ProcessUser
        {
            get { return this._ProcessUser; }

            set
            {
                if (this._ProcessUser != value)
                {
                    this.SendPropertyChanging();
                    this._ProcessUser = value;
                    this.SendPropertyChanged(nameof(ProcessUser));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private System.Nullable<System.DateTime> _ProcessDate;

        [Mapped]
        [Column(nameof(ProcessDate), TypeName = "datetime")]
        public System.Nullable<System.DateTime> ProcessDate
        {
            get { return this._ProcessDate; }

            set
            {
                if (this._ProcessDate != value)
                {
                    // Null is always accepted; only a present date is range-checked.
                    if (value.HasValue && (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value))
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidValue, "Invalid Date", new object[] { value });
                    }

                    this.SendPropertyChanging();
                    this._ProcessDate = value;
                    this.SendPropertyChanged(nameof(ProcessDate));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _EventType;

        [Mapped]
        [StringLength(255)]
        [Column(nameof(EventType))]
        public string EventType
        {
            get { return this._EventType; }

            set
            {
                if (this._EventType != value)
                {
                    this.SendPropertyChanging();
                    this._EventType = value;
                    this.SendPropertyChanged(nameof(EventType));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _IsAdjustment;

        [Mapped]
        [Column(nameof(IsAdjustment))]
        public bool IsAdjustment
        {
            get { return this._IsAdjustment; }

            set
            {
                if (this._IsAdjustment != value)
                {
                    this.SendPropertyChanging();
                    this._IsAdjustment = value;
                    this.SendPropertyChanged(nameof(IsAdjustment));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private System.Nullable<decimal> _FinalPayNormalGrossPay;

        [Mapped]
        [Column(nameof(FinalPayNormalGrossPay))]
        public System.Nullable<decimal> FinalPayNormalGrossPay
        {
            get { return this._FinalPayNormalGrossPay; }

            set
            {
                if (this._FinalPayNormalGrossPay != value)
                {
                    // Null skips the precision check and is stored as is.
                    if (value != null)
                    {
                        try
                        {
                            // The converted result is discarded, so this is only a fit test for
                            // decimal(19,3); the stored value is the original decimal. With 16
                            // digits left before the point, 10^16 (17 integer digits) cannot fit
                            // and makes this call throw.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 3);
                        }
                        catch (Exception ex)
                        {
                            // Any failure from the conversion, overflow included, is rethrown
                            // wrapped as an invalid-value error.
                            throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._FinalPayNormalGrossPay = value;
                    this.SendPropertyChanged(nameof(FinalPayNormalGrossPay));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private PEmployeePaymentEvent _EmployeePaymentEvent;

        [Mapped]
        public PEmployeePaymentEvent EmployeePaymentEvent
        {
            get
            {
                // The lazy loader fills the reference first, then the load invoker receives
                // whatever value that leaves in the field.
                this._LazyLoader?.Load(this, nameof(this.EmployeePaymentEvent));
                this._LoadInvoker?.Invoke(this._EmployeePaymentEvent);

                return this._EmployeePaymentEvent;
            }

            set
            {
                // Reference comparison, so only a different object instance counts as a change.
                if (!ReferenceEquals(this._EmployeePaymentEvent, value))
                {
                    this.SendPropertyChanging();
                    var previousValue = this._EmployeePaymentEvent;
                    if (previousValue != null)
                    {
                        // The field is nulled before the old parent's collection is updated, so
                        // this entity no longer points at that parent during the removal.
                        this._EmployeePaymentEvent = null;
                        previousValue.EmployeePayEvent.Remove(this);
                    }

                    this._EmployeePaymentEvent = value;
                    if (value != null)
                    {
                        // The new parent gains this entity in its collection, keeping both sides
                        // of the relationship consistent.
                        value.EmployeePayEvent.Add(this);
                        // The foreign key is copied from the parent's RealId, which is the
                        // parent's RecordID in the same scheme.
                        this._EmployeePaymentEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching from any parent resets the foreign key to 0.
                        this._EmployeePaymentEventId = 0;
                    }

                    this.SendPropertyChanged(nameof(EmployeePaymentEvent));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Leaves all services null, so setters still raise events but change detection is a no-op
        /// until SetServices is called.
        /// </summary>
        public PEmployeePayEvent()
        {
            _EmployeePaymentEvent = null;
        }

        /// <summary>
        /// Lets the loading infrastructure supply the lazy loader and load invoker at creation; the
        /// change-detection service still arrives only through SetServices.
        /// </summary>
        public PEmployeePayEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #region IEntity

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // One shared argument object with an empty property name is reused for every property,
            // so handlers cannot tell which property is about to change.
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            // Unlike PropertyChanging, this names the specific property that changed.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// The identifier other entities copy as a foreign key, for example in the
        /// EmployeePaymentEvent setter.
        /// </summary>
        int IEntityServices.RealId => this._RecordID;
        #endregion

        #region IEntityServices implementation

        /// <summary>
        /// Each factory is called only when its field is still null, so services passed to the
        /// constructor are kept rather than replaced.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader is null)
            {
                this._LazyLoader = lazyLoader();
            }

            if (this._LoadInvoker is null)
            {
                this._LoadInvoker = loadInvoker();
            }

            if (this._ForceDetectChanges is null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// After this, loading on property access and change detection stop until SetServices
        /// supplies services again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Silently does nothing when no change-detection service is set.
            this._ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, so no PropertyChanging or PropertyChanged events and no
            // change detection occur.
            this._RecordID = 0;
        }

        #endregion
    }
}
