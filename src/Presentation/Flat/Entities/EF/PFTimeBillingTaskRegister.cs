/*
 * Holds one row of the TimeBillingTaskRegister table as an entity that reports its own changes.
 * Each setter that gets a new value raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name and then asks the injected change detector to run. The
 * three decimal setters first test that the value fits a SQL decimal with precision 19 and scale
 * 6. The TimeBillingTaskRegisters setter keeps both ends of the link in step: it moves this object
 * between the parents' TimeBillingTaskRegister collections and copies the parent's RealId into
 * TimeBillingTaskRegistersId. Lazy loading, load invocation and change detection come in through
 * the constructor or IEntityServices.SetServices, and each does nothing while it is unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;

using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;



namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("TimeBillingTaskRegister")]
    public class PFTimeBillingTaskRegister : IEFFlatPresentationEntity
    {
        #region Events and Static Instances

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field that the compiler makes for
        /// the event, so subscribers are not carried along when the entity is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Every changing notification shares one static argument whose property name is
                // empty, so handlers learn only that something on this entity is about to change,
                // not which property.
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

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion //Events and Statics


        #region Private Members

        /// <summary>
        /// Member Properties
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private decimal _Units;
        private decimal _Sales;
        private decimal _CostOfSales;
        private int _Month;
        private int _TimeBillingTaskRegistersId;

        private PFTimeBillingTaskRegisters _TimeBillingTaskRegisters;

        /// <summary>
        /// The services are not serialized. A deserialized copy has none until SetServices fills
        /// them, and until then getters return the fields as they are and setters skip change
        /// detection.
        /// </summary>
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
        public PFTimeBillingTaskRegister()
        {
            _TimeBillingTaskRegisters = null;
        }

        /// <summary>
        /// Takes the loader and invoker at once. SetServices later fills only the slots that are
        /// still null, so these two are kept, and change detection stays unset until SetServices
        /// runs.
        /// </summary>
        public PFTimeBillingTaskRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
                // Assigning the current value does nothing: no events fire and change detection is
                // not triggered. Every scalar setter here follows this rule.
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
                // byte[] is compared by reference, so assigning a different array with the same
                // bytes still counts as a change and raises both events.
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
		[Column("Units")]
        public decimal Units
        {
            get { return _Units; }
            set
            {
                 if (_Units != value)
                {
                    try
                    {
                        // The converted result is thrown away. The call only tests that the value
                        // fits precision 19 and scale 6, which leaves 13 digits before the point.
                        // For example, 10,000,000,000,000 (14 digits) fails here, while
                        // 9,999,999,999,999 passes. The field then keeps the original decimal.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure of the test is rethrown as HuxleyDataException with the
                        // inner exception attached. This happens before any event fires, so the
                        // old value stays in place.
                        throw new HuxleyDataException(ExceptionCodes.EL_LOCKINGERROR, ex);
                    }
                    SendPropertyChanging();
                    _Units = value;
                    SendPropertyChanged("Units");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        } 

		[Mapped]
		[Column("Sales")]
        public decimal Sales
        {
            get { return _Sales; }
            set
            {
                 if (_Sales != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.EL_LOCKINGERROR, ex);
                    }
                    SendPropertyChanging();
                    _Sales = value;
                    SendPropertyChanged("Sales");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        } 

		[Mapped]
		[Column("CostOfSales")]
        public decimal CostOfSales
        {
            get { return _CostOfSales; }
            set
            {
                 if (_CostOfSales != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.EL_LOCKINGERROR, ex);
                    }
                    SendPropertyChanging();
                    _CostOfSales = value;
                    SendPropertyChanged("CostOfSales");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        } 

		[Mapped]
		[Column("Month")]
        public int Month
        {
            get { return _Month; }
            set
            {
                if (_Month != value)
                {
                    SendPropertyChanging();
                    _Month = value;
                    SendPropertyChanged("Month");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        } 

		[Mapped]
		[Column("TimeBillingTaskRegistersId")]
        public int TimeBillingTaskRegistersId
        {
            get { return _TimeBillingTaskRegistersId; }
            set
            {
                // Setting the id alone leaves the loaded TimeBillingTaskRegisters reference
                // untouched, so the two can disagree until the navigation is set or reloaded.
                if (_TimeBillingTaskRegistersId != value)
                {
                    SendPropertyChanging();
                    _TimeBillingTaskRegistersId = value;
                    SendPropertyChanged("TimeBillingTaskRegistersId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        /// <summary>
        /// Gets or sets the PFTimeBillingTaskRegisters instance 
        /// </summary>
        [Mapped]
        public PFTimeBillingTaskRegisters TimeBillingTaskRegisters
        {
            get
            {
                // Loading goes by navigation name. With no loader attached, as after
                // ClearServices, the getter returns whatever the field holds, which may be null.
                _LazyLoader?.Load(this, "TimeBillingTaskRegisters");
                // The invoker gets the parent after the load attempt, so it sees a reference the
                // loader has just filled.
                _LoadInvoker?.Invoke(_TimeBillingTaskRegisters);
                return _TimeBillingTaskRegisters;
            }
            set
            {
                PFTimeBillingTaskRegisters oldValue = _TimeBillingTaskRegisters;

                if (oldValue != value)
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        // The field is cleared before Remove. A detach callback that sets this
                        // property to null then finds no old parent and returns at once, instead
                        // of running this removal again.
                        _TimeBillingTaskRegisters = null;
                        oldValue.TimeBillingTaskRegister.Remove(this);
                    }

                    // The field holds the new parent before Add, so an attach callback that
                    // assigns this property back finds the same value and does nothing.
                    _TimeBillingTaskRegisters = value;

                    if (value != null)
                    {
                        value.TimeBillingTaskRegister.Add(this);
                        // The key is the parent's RealId, which is its RecordID. A parent not yet
                        // saved, with RecordID 0, gives 0 here too. The field is written directly,
                        // so no separate event fires for TimeBillingTaskRegistersId.
                        _TimeBillingTaskRegistersId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching sets the key to 0, the same value a new entity starts with.
                        _TimeBillingTaskRegistersId = 0;
                    }

                    SendPropertyChanged("TimeBillingTaskRegisters");
                    ((IEntityServices)this).ForceDetectChanges();
                }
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
            // Each slot is filled only if it is empty, and its factory is called only then, so
            // services set earlier survive repeated calls.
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
        /// After this, getters no longer load and setters no longer trigger change detection, but
        /// both property events still fire.
        /// </summary>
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
            // Writes the field directly, so unlike the RecordID setter it raises no events and
            // triggers no change detection.
            _RecordID = 0;
        }

        #endregion //IEntityServices Implementation
    }
}
