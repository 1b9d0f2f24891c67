/*
 * Maps one row of the PeriodicActivityHistory table: a period number, three nullable decimal
 * amounts and the key of its yearly parent row, plus a navigation to that parent. Setters act only
 * on a real change, raising PropertyChanging, storing the value, raising PropertyChanged with the
 * name and then requesting change detection. The decimal setters reject values that do not fit
 * precision 19, scale 3 before anything is stored. The navigation setter keeps the parent's
 * PeriodicActivityHistory collection and the foreign key in step with the reference. Loader and
 * change services come through the constructor or IEntityServices.SetServices.
 */
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VALNEVIK.Huxley.API;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// The three service fields and both events are excluded from serialization, so a deserialized
    /// copy has no loading or change detection until SetServices runs.
    /// </summary>
    [Serializable()]
    [Table("PeriodicActivityHistory")]
    public class PFPeriodicActivityHistory : IEFFlatPresentationEntity
    {
        private int _RecordID;
        /// <summary>
        /// Concurrency token marked [Timestamp]; the setter compares arrays by reference, so a new
        /// array with the same bytes still counts as a change.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _Period;
        private decimal? _Units;
        private decimal? _SalesAmount;
        private decimal? _CostOfSalesAmount;
        /// <summary>
        /// Foreign key to the parent yearly row; the navigation setter writes this field directly,
        /// so it can change without its own PropertyChanged event.
        /// </summary>
        private int _YearlyActivityHistoryId;

        private PFYearlyActivityHistory _YearlyActivityHistory;

        /// <summary>
        /// Every use of these services goes through a null check, so without them the entity
        /// behaves as a plain object.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #region Construction
        public PFPeriodicActivityHistory():
            base()
        {
            _YearlyActivityHistory = null;
        }

        /// <summary>
        /// Services given here win, since SetServices only fills fields that are still null; the
        /// change detector is not set here and arrives only through SetServices.
        /// </summary>
        public PFPeriodicActivityHistory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker):
            this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        #endregion

        #region Properties
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // Equal values return early with no events and no change detection; every scalar
                // setter here follows this changing, store, changed, detect order.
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
            get
            {
                return _ChangeCtr;
            }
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
        [Column("Period")]
        public int Period
        {
            get
            {
                return _Period;
            }
            set
            {
                if (_Period != value)
                {
                    SendPropertyChanging();
                    _Period = value;
                    SendPropertyChanged("Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Units")]
        public decimal? Units
        {
            get
            {
                return _Units;
            }
            set
            {
                if (_Units != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            // The converted result is discarded; the call only throws when the
                            // value cannot be held at precision 19, scale 3, which leaves 16
                            // digits before the point, so 10000000000000000 with 17 integer digits
                            // fails. The original value is what gets stored.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 3);
                        }
                        catch (Exception ex)
                        {
                            // Any failure is rethrown as HuxleyDataException with the
                            // precision-scale code; this happens before SendPropertyChanging, so
                            // the field keeps its old value and no events fire.
                            throw new HuxleyDataException(ExceptionCodes.Exception_PrecScaleError, ex);
                        }
                    }
                    SendPropertyChanging();
                    _Units = value;
                    SendPropertyChanged("Units");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("SalesAmount")]
        public decimal? SalesAmount
        {
            get
            {
                return _SalesAmount;
            }
            set
            {
                if (_SalesAmount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 3);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Exception_PrecScaleError, ex);
                        }
                    }
                    SendPropertyChanging();
                    _SalesAmount = value;
                    SendPropertyChanged("SalesAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CostOfSalesAmount")]
        public decimal? CostOfSalesAmount
        {
            get
            {
                return _CostOfSalesAmount;
            }
            set
            {
                if (_CostOfSalesAmount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 3);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Exception_PrecScaleError, ex);
                        }
                    }
                    SendPropertyChanging();
                    _CostOfSalesAmount = value;
                    SendPropertyChanged("CostOfSalesAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("YearlyActivityHistoryId")]
        public int YearlyActivityHistoryId
        {
            get
            {
                return _YearlyActivityHistoryId;
            }
            set
            {
                if (_YearlyActivityHistoryId != value)
                {
                    SendPropertyChanging();
                    _YearlyActivityHistoryId = value;
                    SendPropertyChanged("YearlyActivityHistoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region Navigation Properties
        [Mapped]
        public PFYearlyActivityHistory YearlyActivityHistory
        {
            // Asks the lazy loader to load the YearlyActivityHistory navigation, passes the
            // field's current value to the load invoker, then returns the field; with no services
            // it just returns what is stored.
            get
            {
                (_LazyLoader as ILazyLoader)?.Load(this, "YearlyActivityHistory");
                _LoadInvoker?.Invoke(_YearlyActivityHistory);
                return _YearlyActivityHistory;
            }
            set
            {
                var previousValue = this._YearlyActivityHistory;
                if (!object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before removal from the old parent's collection, so
                        // if that removal calls back into this setter with null, the call finds
                        // null already stored and does nothing.
                        this._YearlyActivityHistory = null;
                        previousValue.PeriodicActivityHistory.Remove(this);
                    }
                    this._YearlyActivityHistory = value;
                    if (value != null)
                    {
                        // Likewise the field already holds the new parent when it is added to that
                        // parent's collection, so a callback assigning the same parent again is a
                        // no-op.
                        value.PeriodicActivityHistory.Add(this);
                        // The key is copied from the parent's RealId as it is now, e.g. 0 for a
                        // parent whose RecordID is not yet set; this setter does not refresh it
                        // later.
                        _YearlyActivityHistoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _YearlyActivityHistoryId = default(int);
                    }
                    SendPropertyChanged("YearlyActivityHistory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region IEntityServices Implementation
        int IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }
        #endregion

        #region IEntity Implementation
        [field:NonSerialized] public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        [field:NonSerialized] public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Always passes the shared args with an empty property name, so handlers learn a change is
        /// coming but not which property.
        /// </summary>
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
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region IEntityMethods Implementations
        /// <summary>
        /// Each factory is invoked only when its field is still null, so calling this again neither
        /// replaces services nor reruns the factories.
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
        /// Afterwards getters stop loading and setters stop requesting change detection; property
        /// events still fire.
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
        /// Writes the key field directly, setting it to 0 without events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        #endregion

        #region Constants
        /// <summary>
        /// One instance shared by every PropertyChanging raised by this type.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
    }
}
