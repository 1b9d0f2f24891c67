/*
 * Maps one row of the TaxTableLine table for Entity Framework Core. The row holds the LowEnd,
 * HighEnd, TaxAmount and TaxRate decimals and is linked to a parent PFTaxTable through TaxTableId
 * and the TaxTable navigation. Every setter skips equal values, raises PropertyChanging, stores
 * the value, raises PropertyChanged, then runs the injected change detection if it is present. The
 * decimal setters first check that the value fits the column's SQL precision and scale. The
 * TaxTable setter keeps the parent's TaxTableLine collection and the foreign key in step with the
 * reference.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("TaxTableLine")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class PFTaxTableLine : IEFFlatPresentationEntity
    {
        private int _RecordID;
        private Byte[] _ChangeCtr;
        private Decimal _LowEnd;
        private Decimal _HighEnd;
        private Decimal _TaxAmount;
        private Decimal _TaxRate;
        private Int32 _TaxTableId;
        /// <summary>
        /// Parent reference; the setter reads this field directly, so assigning a parent does not
        /// trigger lazy loading.
        /// </summary>
        private PFTaxTable _TaxTable;

        /// <summary>
        /// These services are excluded from serialization, so a deserialized instance has none
        /// until SetServices supplies them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PFTaxTableLine()
        {
            _TaxTable = null;
        }

        /// <summary>
        /// Leaves _ForceDetectChanges null, so setters trigger no change detection until
        /// SetServices runs.
        /// </summary>
        public PFTaxTableLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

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
        public Byte[] ChangeCtr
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
        [Column("LowEnd")]
        public Decimal LowEnd
        {
            get { return _LowEnd; }
            set
            {
                if (_LowEnd != value)
	            {
                    try
                    {
                        // The converted value is discarded; this only probes whether the value
                        // fits decimal(19,3), which leaves at most 16 digits before the point. For
                        // example, 12345678901234567 (17 digits) throws here, and the field keeps
                        // its old value.
                        var sqlValue = new SqlDecimal(value);
                        SqlDecimal.ConvertToPrecScale(sqlValue, 19, 3);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.D_10012, e);
                    }
                    SendPropertyChanging();
                    _LowEnd = value;
                    SendPropertyChanged("LowEnd");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("HighEnd")]
        public Decimal HighEnd
        {
            get { return _HighEnd; }
            set
            {
                if (_HighEnd != value)
	            {
                    try
                    {
                        var sqlValue = new SqlDecimal(value);
                        SqlDecimal.ConvertToPrecScale(sqlValue, 19, 3);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.D_10012, e);
                    }
                    SendPropertyChanging();
                    _HighEnd = value;
                    SendPropertyChanged("HighEnd");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxAmount")]
        public Decimal TaxAmount
        {
            get { return _TaxAmount; }
            set
            {
                if (_TaxAmount != value)
	            {
                    try
                    {
                        var sqlValue = new SqlDecimal(value);
                        // Same probe with scale 6, which leaves at most 13 digits before the
                        // decimal point.
                        SqlDecimal.ConvertToPrecScale(sqlValue, 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.D_10012, e);
                    }
                    SendPropertyChanging();
                    _TaxAmount = value;
                    SendPropertyChanged("TaxAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxRate")]
        public Decimal TaxRate
        {
            get { return _TaxRate; }
            set
            {
                if (_TaxRate != value)
	            {
                    try
                    {
                        var sqlValue = new SqlDecimal(value);
                        // TaxRate uses the same 19,6 limits as TaxAmount.
                        SqlDecimal.ConvertToPrecScale(sqlValue, 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.D_10012, e);
                    }
                    SendPropertyChanging();
                    _TaxRate = value;
                    SendPropertyChanged("TaxRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxTableId")]
        public Int32 TaxTableId
        {
            get { return _TaxTableId; }
            set
            {
                // Setting the key alone does not update the TaxTable reference or any parent's
                // TaxTableLine collection.
                if (_TaxTableId != value)
	            {
                    SendPropertyChanging();
                    _TaxTableId = value;
                    SendPropertyChanged("TaxTableId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFTaxTable TaxTable
        {
            get
            {
                // Asks the loader to fill the TaxTable navigation for this entity; with no loader,
                // whatever the field already holds is returned.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "TaxTable");
                }

                var lazyLoaded = _TaxTable;
                // The current value is handed to the load invoker, and the field is read again
                // afterwards for the return.
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(lazyLoaded);
                }

                return _TaxTable;
            }
            set
            {
                var previousValue = _TaxTable;
                // Reference comparison, so assigning the same parent again does nothing.
                if (!ReferenceEquals(previousValue, value))
	            {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before the old parent's collection is changed, so
                        // code reached from Remove sees this line with no parent.
                        _TaxTable = null;
                        previousValue.TaxTableLine.Remove(this);
                    }
                    _TaxTable = value;
                    if (value != null)
                    {
                        // Adds this line to the new parent's collection and copies the parent's
                        // RealId into the foreign key without going through the TaxTableId setter,
                        // so no TaxTableId events fire. For example, a parent whose RealId is 42
                        // gives TaxTableId 42.
                        value.TaxTableLine.Add(this);
                        _TaxTableId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the parent resets the foreign key to 0.
                        _TaxTableId = default(Int32);
                    }
                    SendPropertyChanged("TaxTable");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The identity reported through IEntityServices; a child can copy it into its foreign key,
        /// as this class does with its parent's RealId.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }
#pragma warning disable 0067
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore 0067
        /// <summary>
        /// Always passes the shared empty-name arguments, so listeners are not told which property
        /// is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Fills only the services that are still null, so services given to the constructor or set
        /// earlier are kept.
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
        /// After this, setters and the TaxTable getter run without loading, invoking or change
        /// detection until SetServices installs new services.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no service is set, so setters still work on an entity that has no
        /// services.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, so no change events are raised and no change detection runs.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        
        /// <summary>
        /// One shared instance with an empty property name, reused by every PropertyChanging call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
