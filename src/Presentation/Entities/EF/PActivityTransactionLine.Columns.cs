/*
 * Maps an ActivityTransactionLine row for Entity Framework Core: a line tied to an activity and to
 * an activity transaction, carrying bill, adjustment, rate and cost-of-sale figures. Scalar
 * setters skip equal values, validate, raise PropertyChanging, store, raise PropertyChanged and
 * force change detection. The decimal setters validate by test-converting to a SQL decimal
 * precision and scale and rethrowing any failure as HuxleyDataException. The two navigation
 * setters keep both ends of each relationship in step: they remove this line from the old parent's
 * collection, add it to the new one, and copy the parent's RealId into the matching foreign-key
 * field. Services for lazy loading, load invocation and change detection come from the constructor
 * or SetServices.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// A lined transaction billed at a number of units against an activity.
    /// </summary>
    [Serializable]
    [Table("ActivityTransactionLine")]
    public partial class PActivityTransactionLine : IEFPresentationEntity
    {
        #region Private fields

        #pragma warning disable 169
        // ReSharper disable once InconsistentNaming
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #pragma warning restore 169

        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Foreign-key field; the Activity setter writes it directly, bypassing the ActivityId
        /// setter and its events.
        /// </summary>
        private int? _ActivityId;
        /// <summary>
        /// Written directly by the ActivityTransaction setter in the same way.
        /// </summary>
        private int? _ActivityTransactionId;
        /// <summary>
        /// BillAmount, BillUnits and the two adjustment fields allow up to 13 integer digits with 6
        /// decimals (precision 19 minus scale 6); CostOfSaleAmount allows 16 with 3.
        /// </summary>
        private decimal? _BillAmount;
        private decimal? _BillUnits;
        private decimal? _AdjustmentAmount;
        private decimal? _AdjustmentUnits;
        /// <summary>
        /// The only double field, and the only numeric one with no range check.
        /// </summary>
        private double? _Rate;
        private decimal? _CostOfSaleAmount;
        private PActivity _Activity;
        private PActivityTransaction _ActivityTransaction;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PActivityTransactionLine"/> class.
        /// </summary>
        public PActivityTransactionLine()
        {
            // Both navigations start unset; the fields are written directly, so no events are
            // raised.
            _Activity = null;
            _ActivityTransaction = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PActivityTransactionLine"/> class.
        /// </summary>
        /// <param name="lazyLoader">The lazy loader.</param>
        /// <param name="loadInvoker">The load invoker.</param>
        public PActivityTransactionLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // Services supplied here take priority, because SetServices only fills slots that are
            // still null.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Mapped to table column 'ActivityTransactionLine.RecordID'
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
                    // Changing event, store, changed event, then change detection:
                    // PropertyChanging listeners still see the old value.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to table column 'ActivityTransactionLine.ChangeCtr'
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Compares array references, so a new array with the same bytes still counts as a
                // change.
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
        /// Mapped to table column 'ActivityTransactionLine.ActivityId'
        /// </summary>
        [Mapped]
        [Column("ActivityId")]
        public int? ActivityId
        {
            get { return _ActivityId; }
            set
            {
                // Setting the id alone leaves the Activity navigation as it was until that is
                // reassigned.
                if (_ActivityId != value)
                {
                    SendPropertyChanging();
                    _ActivityId = value;
                    SendPropertyChanged("ActivityId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to table column 'ActivityTransactionLine.ActivityTransactionId'
        /// </summary>
        [Mapped]
        [Column("ActivityTransactionId")]
        public int? ActivityTransactionId
        {
            get { return _ActivityTransactionId; }
            set
            {
                // Setting the id alone leaves the ActivityTransaction navigation and the parent's
                // collection unchanged.
                if (_ActivityTransactionId != value)
                {
                    SendPropertyChanging();
                    _ActivityTransactionId = value;
                    SendPropertyChanged("ActivityTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to table column 'ActivityTransactionLine.BillAmount'
        /// </summary>
        [Mapped]
        [Column("BillAmount")]
        public decimal? BillAmount
        {
            get { return _BillAmount; }
            set
            {
                if (_BillAmount != value)
                {
                    // Null skips validation and is stored as is.
                    if (value.HasValue)
                    {
                        try
                        {
                            // The SqlDecimal is thrown away: only whether conversion to precision
                            // 19, scale 6 throws matters, and the original value is what gets
                            // stored. For example 12345678901234 has 14 integer digits, more than
                            // the 13 allowed, so it fails.
                            System.Data.SqlTypes.SqlDecimal test = new System.Data.SqlTypes.SqlDecimal(value.Value);
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(test, 19, 6);
                        }
                        catch (Exception exc)
                        {
                            // The failure is wrapped and thrown before any event fires, so the
                            // field keeps its old value.
                            throw new HuxleyDataException(ExceptionCodes.ConvertingNullableToNonNullable, exc);
                        }
                    }

                    SendPropertyChanging();
                    _BillAmount = value;
                    SendPropertyChanged("BillAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to table column 'ActivityTransactionLine.BillUnits'
        /// </summary>
        [Mapped]
        [Column("BillUnits")]
        public decimal? BillUnits
        {
            get { return _BillUnits; }
            set
            {
                if (_BillUnits != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal test = new System.Data.SqlTypes.SqlDecimal(value.Value);
                            // Same 19,6 check as BillAmount: at most 13 integer digits.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(test, 19, 6);
                        }
                        catch (Exception exc)
                        {
                            throw new HuxleyDataException(ExceptionCodes.ConvertingNullableToNonNullable, exc);
                        }
                    }

                    SendPropertyChanging();
                    _BillUnits = value;
                    SendPropertyChanged("BillUnits");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to table column 'ActivityTransactionLine.AdjustmentAmount'
        /// </summary>
        [Mapped]
        [Column("AdjustmentAmount")]
        public decimal? AdjustmentAmount
        {
            get { return _AdjustmentAmount; }
            set
            {
                if (_AdjustmentAmount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal test = new System.Data.SqlTypes.SqlDecimal(value.Value);
                            // Same 19,6 check; a negative adjustment passes as long as its digits
                            // fit.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(test, 19, 6);
                        }
                        catch (Exception exc)
                        {
                            throw new HuxleyDataException(ExceptionCodes.ConvertingNullableToNonNullable, exc);
                        }
                    }

                    SendPropertyChanging();
                    _AdjustmentAmount = value;
                    SendPropertyChanged("AdjustmentAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to table column 'ActivityTransactionLine.AdjustmentUnits'
        /// </summary>
        [Mapped]
        [Column("AdjustmentUnits")]
        public decimal? AdjustmentUnits
        {
            get { return _AdjustmentUnits; }
            set
            {
                if (_AdjustmentUnits != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal test = new System.Data.SqlTypes.SqlDecimal(value.Value);
                            // Same 19,6 check as the other unit and amount fields.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(test, 19, 6);
                        }
                        catch (Exception exc)
                        {
                            throw new HuxleyDataException(ExceptionCodes.ConvertingNullableToNonNullable, exc);
                        }
                    }

                    SendPropertyChanging();
                    _AdjustmentUnits = value;
                    SendPropertyChanged("AdjustmentUnits");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to table column 'ActivityTransactionLine.Rate'
        /// </summary>
        [Mapped]
        [Column("Rate")]
        public double? Rate
        {
            get { return _Rate; }
            set
            {
                // Lifted nullable comparison: NaN never equals itself, so assigning NaN again
                // raises the events each time.
                if (_Rate != value)
                {
                    SendPropertyChanging();
                    _Rate = value;
                    SendPropertyChanged("Rate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to table column 'ActivityTransactionLine.CostOfSaleAmount'
        /// </summary>
        [Mapped]
        [Column("CostOfSaleAmount")]
        public decimal? CostOfSaleAmount
        {
            get { return _CostOfSaleAmount; }
            set
            {
                if (_CostOfSaleAmount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal test = new System.Data.SqlTypes.SqlDecimal(value.Value);
                            // Scale 3 instead of 6, so up to 16 integer digits pass; for example
                            // 1234567890123456 passes while 12345678901234567 fails.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(test, 19, 3);
                        }
                        catch (Exception exc)
                        {
                            throw new HuxleyDataException(ExceptionCodes.ConvertingNullableToNonNullable, exc);
                        }
                    }

                    SendPropertyChanging();
                    _CostOfSaleAmount = value;
                    SendPropertyChanged("CostOfSaleAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Provides Relationship access to the Activity related entity
        /// </summary>
        [Mapped]
        public PActivity Activity
        {
            get
            {
                // Reading the navigation lets the lazy loader fetch the activity first; the setter
                // reads the field, not this getter, so setting does not load the old value.
                _LazyLoader?.Load(this, nameof(Activity));
                _LoadInvoker?.Invoke(_Activity);
                return _Activity;
            }
            set
            {
                // Navigations are compared by reference.
                PActivity oldValue = _Activity;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Clearing the field before removing from the old activity's collection
                        // means any call back into this setter during Remove finds the link
                        // already null and stops.
                        _Activity = null;
                        // Goes through the old activity's collection getter, which may lazy load
                        // that collection first.
                        oldValue.ActivityTransactionLine.Remove(this);
                    }
                    // Stored before Add, so a callback that assigns this activity again finds it
                    // unchanged and returns.
                    _Activity = value;
                    if (value != null)
                    {
                        value.ActivityTransactionLine.Add(this);
                        // Copies whatever the activity reports as RealId at this moment; a later
                        // change to that id is not copied here.
                        _ActivityId = ((IEntityServices)value).RealId;
                    }
                    else 
                    { 
                        // Clearing the link clears the foreign key too.
                        _ActivityId = default(int?);
                    }
                    // The changed event names the navigation, not ActivityId, although both
                    // changed.
                    SendPropertyChanged(nameof(Activity));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Provides Relationship access to the ActivityTransaction related entity
        /// </summary>
        [Mapped]
        public PActivityTransaction ActivityTransaction
        {
            get
            {
                _LazyLoader?.Load(this, nameof(ActivityTransaction));
                _LoadInvoker?.Invoke(_ActivityTransaction);
                return _ActivityTransaction;
            }
            set
            {
                PActivityTransaction oldValue = _ActivityTransaction;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Clearing first means PActivityTransaction's detach callback, which
                        // assigns null to this property, finds nothing to change.
                        _ActivityTransaction = null;
                        oldValue.ActivityTransactionLine.Remove(this);
                    }
                    _ActivityTransaction = value;
                    if (value != null)
                    {
                        // If the set runs attach_ActivityTransactionLine, that sends the
                        // transaction's PropertyChanging and assigns this property again; since
                        // the field already holds value, the assignment stops at the equality
                        // check.
                        value.ActivityTransactionLine.Add(this);
                        // RealId is the transaction's RecordID, so a new PActivityTransaction that
                        // has no key yet sets ActivityTransactionId to 0.
                        _ActivityTransactionId = ((IEntityServices)value).RealId;
                    }
                    else 
                    { 
                        // Removing the transaction clears the foreign key to null, not 0.
                        _ActivityTransactionId = default(int?);
                    }
                    SendPropertyChanged(nameof(ActivityTransaction));
                    ((IEntityServices)this).ForceDetectChanges();
                }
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
            if (PropertyChanging != null)
            {
                // All properties share one static args instance with an empty property name.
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
        #region Service methods

        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Each factory is called only when its slot is empty, so services already held are neither
        /// replaced nor re-created.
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
            // Afterwards loading and change detection are skipped until SetServices runs again.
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
            // Writes the field directly: the key goes back to 0 with no events and no forced
            // change detection.
            _RecordID = default(int);
        }

        #endregion
    }
}
