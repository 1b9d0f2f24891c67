/*
 * Maps one row of the PeriodicActivityHistory table to an Entity Framework Core entity. Each
 * scalar setter returns early on an equal value; otherwise it raises PropertyChanging, stores the
 * value, raises PropertyChanged with the property name and calls ForceDetectChanges through the
 * injected service. The three decimal amounts are checked against a SQL precision of 19 and scale
 * 3 before anything changes. The YearlyActivityHistory navigation lazily loads the parent and
 * keeps the parent's PeriodicActivityHistory collection and the YearlyActivityHistoryId key in
 * step. The loader, load invoker and change detector come from the constructor or SetServices and
 * are dropped by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Serializable]
    [Table("PeriodicActivityHistory")]
    public class PPeriodicActivityHistory : IEFPresentationEntity, IEntityServices
    {
        /// <summary>
        /// Primary key, also returned by IEntityServices.RealId; ResetEntityId sets it back to 0
        /// without any change event.
        /// </summary>
        private int _RecordID;

        /// <summary>
        /// Row version mapped with Timestamp. The setter's != compares array references, so
        /// assigning a new array with the same bytes still counts as a change and raises both
        /// events.
        /// </summary>
        private byte[] _ChangeCtr;

        /// <summary>
        /// Foreign key to the yearly record. The YearlyActivityHistory setter writes this field
        /// directly, so that path raises no YearlyActivityHistoryId events.
        /// </summary>
        private int _YearlyActivityHistoryId;

        private int _Period;

        private decimal? _Units;

        private decimal? _SalesAmount;

        private decimal? _CostOfSalesAmount;

        private PYearlyActivityHistory _YearlyActivityHistory;

        /// <summary>
        /// Services are excluded from serialization, so a deserialized copy has none until
        /// SetServices runs. While they are null, getters skip loading and setters skip change
        /// detection.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Starts with no parent and no services, so a new instance neither loads lazily nor forces
        /// change detection until services arrive.
        /// </summary>
        public PPeriodicActivityHistory()
        {
            _YearlyActivityHistory = null;

        }

        /// <summary>
        /// Runs the parameterless constructor first. Only the loader and load invoker are taken
        /// here; the change detector still comes from SetServices.
        /// </summary>
        public PPeriodicActivityHistory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
: this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Column("RecordID")]
        [Key]
        public int RecordID
        {
            get { return _RecordID; }
            set {
                // An equal value returns early, so no events fire and no change detection is
                // requested. Otherwise the order is PropertyChanging, store, PropertyChanged,
                // ForceDetectChanges.
                if (_RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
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
            set {
                if (_ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("YearlyActivityHistoryId")]
        public int YearlyActivityHistoryId
        {
            get { return _YearlyActivityHistoryId; }
            set {
                if (_YearlyActivityHistoryId != value)
                {
                    this.SendPropertyChanging();
                    this._YearlyActivityHistoryId = value;
                    this.SendPropertyChanged("YearlyActivityHistoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Period")]
        public int Period
        {
            get { return _Period; }
            set {
                if (_Period != value)
                {
                    this.SendPropertyChanging();
                    this._Period = value;
                    this.SendPropertyChanged("Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Units")]
        public decimal? Units
        {
            get { return _Units; }
            set {
                if (_Units != value)
                {
                    // Null skips the check. ConvertToPrecScale serves only as a test: its result
                    // is discarded and the original value is stored. Precision 19 with scale 3
                    // leaves 16 digits before the point, so 1234567890123456.5 passes. A 17-digit
                    // whole number throws, and that exception is rethrown as a HuxleyDataException
                    // before any event fires or the field changes.
                    if (value != null)
                    {
                        try {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 3); }
                        catch (Exception ex) { 
                            throw new HuxleyDataException(
                                                ExceptionCodes.DALInvalidCastException, ex); }
                    }
                    this.SendPropertyChanging();
                    this._Units = value;
                    this.SendPropertyChanged("Units");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("SalesAmount")]
        public decimal? SalesAmount
        {
            get { return _SalesAmount; }
            set {
                if (_SalesAmount != value)
                {
                    // Same precision 19, scale 3 check as Units. A failing value leaves the field
                    // and its listeners untouched.
                    if (value != null)
                    {
                        try {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 3); }
                        catch (Exception ex) { 
                            throw new HuxleyDataException(
                                                ExceptionCodes.DALInvalidCastException, ex); }
                    }
                    this.SendPropertyChanging();
                    this._SalesAmount = value;
                    this.SendPropertyChanged("SalesAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CostOfSalesAmount")]
        public decimal? CostOfSalesAmount
        {
            get { return _CostOfSalesAmount; }
            set {
                if (_CostOfSalesAmount != value)
                {
                    // Same check again. Null is stored without it.
                    if (value != null)
                    {
                        try {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 3); }
                        catch (Exception ex) { 
                            throw new HuxleyDataException(
                                                ExceptionCodes.DALInvalidCastException, ex); }
                    }
                    this.SendPropertyChanging();
                    this._CostOfSalesAmount = value;
                    this.SendPropertyChanged("CostOfSalesAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PYearlyActivityHistory YearlyActivityHistory
        {
            get
            {
                // Lets the lazy loader fill the navigation named "YearlyActivityHistory" first,
                // then hands the possibly loaded value to the load invoker. With no services, the
                // field is returned as it is.
                _LazyLoader?.Load(this, "YearlyActivityHistory");
                _LoadInvoker?.Invoke(_YearlyActivityHistory);
                return _YearlyActivityHistory;
            }
            set
            {
                // Keeps both ends in step. This entity is removed from the old parent's
                // PeriodicActivityHistory collection and added to the new one's, and the foreign
                // key is copied from the new parent's RealId.
                PYearlyActivityHistory previousValue = _YearlyActivityHistory;
                if (previousValue != value)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before Remove, so while the old parent's collection
                        // is updated this entity no longer points at that parent.
                        _YearlyActivityHistory = null;
                        previousValue.PeriodicActivityHistory.Remove(this);
                    }

                    _YearlyActivityHistory = value;

                    if (value != null)
                    {
                        value.PeriodicActivityHistory.Add(this);
                        _YearlyActivityHistoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching resets the key to 0.
                        _YearlyActivityHistoryId = default(int);
                    }
                    this.SendPropertyChanged("YearlyActivityHistory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region Type specific code.
        #endregion

        #region INotifyPropertyChanging & INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One shared args instance with an empty property name: PropertyChanging listeners are not
        /// told which property is about to change, whereas PropertyChanged carries the name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, PPeriodicActivityHistory.emptyChangingEventArgs);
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

        #region IEntityServices

        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Fills only services that are still null. Loaders passed to the constructor are kept, and
        /// each factory is invoked only when its slot is empty.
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
        /// After this, getters stop loading and setters stop forcing change detection until
        /// SetServices is called again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Zeroes the key through the field, with no change events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }

        #endregion
    }
}
