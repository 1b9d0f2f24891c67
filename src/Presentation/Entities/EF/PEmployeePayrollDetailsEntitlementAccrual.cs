/*
 * Holds one row of the EmployeePayrollDetailsEntitlementAccrual table as an entity that reports
 * its own changes. Each mapped setter ignores a value equal to the current one; otherwise it
 * raises PropertyChanging, stores the value, raises PropertyChanged and asks the injected
 * change-detection service to rescan. On read, the two navigation properties load through the
 * optional lazy loader and load invoker; on write, they copy the related entity's RealId into the
 * matching foreign-key field. Services arrive through the second constructor or
 * IEntityServices.SetServices, and ClearServices drops them, after which reads return the cached
 * references unchanged and change detection does nothing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Provides an in-memory, object-orientated view of one or more related rows of data stored in the database.
	/// </summary>
	[Serializable]
	[Table("EmployeePayrollDetailsEntitlementAccrual")]
	public class PEmployeePayrollDetailsEntitlementAccrual : IEFPresentationEntity
	{
        #region Private fields

        /// <summary>
        /// Every instance and every PropertyChanging call share this one instance, and its empty
        /// property name tells subscribers that something is about to change but not which
        /// property.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        /// <summary>
        /// The three service fields are excluded from serialization, so a deserialized copy has
        /// null services until SetServices fills them; every use of them is null-conditional.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// The navigation setters and ResetEntityId write these backing fields directly, which
        /// skips the events and validation of the public properties.
        /// </summary>
        int _RecordID;
        byte[] _ChangeCtr;
        int _EmployeePayrollDetailsId;
        int _EntitlementPayrollCategoryId;
        decimal _CarryOver;
        int _PayrollYear;
        PEmployeePayrollDetails _EmployeePayrollDetails;
        PPayrollCategory _PayrollCategory;

        #endregion
        #region Constructor

        /// <summary>
        ///	Initializes a new instance of the PEmployeePayrollDetailsEntitlementAccrual class.
        /// </summary>
        public PEmployeePayrollDetailsEntitlementAccrual() : base()
        {
            _EmployeePayrollDetails = null;
            _PayrollCategory = null;
        }
		
		/// <summary>
		///	Initializes a new instance of the PEmployeePayrollDetailsEntitlementAccrual class.
		/// </summary>
		/// <param name='lazyLoader'> An instance of ILazyLoader which will be stored by the entity. </param>    
        /// <param name='loadInvoker'> An instance of ILoadInvoker. Provides a method for storing current entity state prior to loading a navigation property.</param>        
        public PEmployeePayrollDetailsEntitlementAccrual(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // The parameterless constructor runs first through this(), so both navigation fields
            // are already null here; _ForceDetectChanges is not supplied and stays null until
            // SetServices.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        #region Public Events

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        #region Public Properties

        #region RecordID

        /// <summary>
        ///	Gets or sets the RecordID column value.
        /// </summary>
        [Key]
        [Mapped]
		[Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Assigning the current value returns here without raising events or triggering
                // change detection; every other scalar setter behaves the same way.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region ChangeCtr

        /// <summary>
        ///	Gets or sets the ChangeCtr column value.
        /// </summary>
        [Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Arrays compare by reference, so assigning a different array with identical bytes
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

        #endregion
        #region EmployeePayrollDetailsId

        /// <summary>
        ///	Gets or sets the EmployeePayrollDetailsId column value.
        /// </summary>
        [Mapped]
		[Column("EmployeePayrollDetailsId")]
        public int EmployeePayrollDetailsId
        {
            get { return _EmployeePayrollDetailsId; }
            set
            {
                if (_EmployeePayrollDetailsId != value)
                {
                    SendPropertyChanging();
                    _EmployeePayrollDetailsId = value;
                    SendPropertyChanged("EmployeePayrollDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region EntitlementPayrollCategoryId

        /// <summary>
        ///	Gets or sets the EntitlementPayrollCategoryId column value.
        /// </summary>
        [Mapped]
		[Column("EntitlementPayrollCategoryId")]
        public int EntitlementPayrollCategoryId
        {
            get { return _EntitlementPayrollCategoryId; }
            set
            {
                if (_EntitlementPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _EntitlementPayrollCategoryId = value;
                    SendPropertyChanged("EntitlementPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region CarryOver

        /// <summary>
        ///	Gets or sets the CarryOver column value.
        /// </summary>
        [Mapped]
		[Column("CarryOver")]
        public decimal CarryOver
        {
            get { return _CarryOver; }
            set
            {
                if (_CarryOver != value)
                {
                    // Validation runs before SendPropertyChanging, so a rejected value leaves the
                    // field unchanged and raises no events. The converted SqlDecimal is discarded;
                    // the call only tests the value against decimal(19,6), which leaves 13 digits
                    // before the point, so 12345678901234m (14 integer digits) is rejected.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    } catch (Exception ex) {
                        // Any failure of the conversion is rethrown as HuxleyDataException with
                        // the range code, keeping the original exception as the inner one.
                        throw new HuxleyDataException(ExceptionCodes.NumericScaleValueOutsideOfRange, ex);
                    }

                    SendPropertyChanging();
                    _CarryOver = value;
                    SendPropertyChanged("CarryOver");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region PayrollYear

        /// <summary>
        ///	Gets or sets the PayrollYear column value.
        /// </summary>
        [Mapped]
		[Column("PayrollYear")]
        public int PayrollYear
        {
            get { return _PayrollYear; }
            set
            {
                if (_PayrollYear != value)
                {
                    SendPropertyChanging();
                    _PayrollYear = value;
                    SendPropertyChanged("PayrollYear");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region EmployeePayrollDetails

        /// <summary>
        ///	Gets or sets the PEmployeePayrollDetailsEntity object related to this entity.
        /// </summary>
		[Mapped]
        public PEmployeePayrollDetails EmployeePayrollDetails
        {
            get
            {
                // Loading happens before the field is read, so the first access on a tracked
                // entity can fill _EmployeePayrollDetails; with no loader the getter returns
                // whatever is cached, possibly null.
                _LazyLoader?.Load(this, "EmployeePayrollDetails");
                _LoadInvoker?.Invoke(_EmployeePayrollDetails);
                return _EmployeePayrollDetails;
            }
            set
            {
                var oldValue = _EmployeePayrollDetails;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    // The field is cleared before the removal so that, if removing from the old
                    // parent's collection calls back into this setter with null, the setter sees
                    // no change and returns instead of recursing.
                    if(oldValue != null)
                    {
                        _EmployeePayrollDetails = null;
                        oldValue.EmployeePayrollDetailsEntitlementAccrual.Remove(this);
                    }
                    
                    // The new parent is stored before Add, so a call back with the same parent
                    // stops at the equality check, and the parent's
                    // EmployeePayrollDetailsEntitlementAccrual collection stays in step with this
                    // reference.
                    _EmployeePayrollDetails = value;
                    if(value != null)
                    {
                        value.EmployeePayrollDetailsEntitlementAccrual.Add(this);
                        // The key is copied once from the parent's RealId and set on the field
                        // directly, so no EmployeePayrollDetailsId event is raised and a later
                        // change to the parent's key is not picked up; clearing the parent resets
                        // it to 0.
                        _EmployeePayrollDetailsId = ((IEntityServices)value).RealId;
                    } else  {
                        	_EmployeePayrollDetailsId = 0;
                    }

                    SendPropertyChanged("EmployeePayrollDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
                
		#endregion
		#region PayrollCategory

        /// <summary>
        ///	Gets or sets the PayrollCategoryEntity object related to this entity.
        /// </summary>
		[Mapped]
        public PPayrollCategory PayrollCategory
        {
            get
            {
                _LazyLoader?.Load(this, "PayrollCategory");
                _LoadInvoker?.Invoke(_PayrollCategory);
                return _PayrollCategory;
            }
            set
            {
                // Unlike EmployeePayrollDetails, this navigation is one-sided: no collection on
                // PPayrollCategory is updated.
                if (_PayrollCategory != value)
                {
                    SendPropertyChanging();
                
                    _PayrollCategory = value;

                    // PropertyChanged fires before EntitlementPayrollCategoryId is updated, so a
                    // handler that reads that key during the event still sees the previous id.
                    SendPropertyChanged("PayrollCategory");
                    
                    if(value != null)
                    {
                        // A category whose RealId is 42 sets EntitlementPayrollCategoryId to 42;
                        // assigning null sets it to 0.
                        _EntitlementPayrollCategoryId = ((IEntityServices)value).RealId;
                    }else  {
                        _EntitlementPayrollCategoryId = 0;
                    }
                    
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

		#endregion
		#endregion
		#region Protected Methods

        /// <summary>
        ///	Invokes event when a property changing is indicated
        /// </summary>
		protected virtual void SendPropertyChanging()
		{
            PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

        /// <summary>
        ///	Invokes event when a property change is indicated
        /// </summary>
        /// <param name='propertyName'> Represents the property name (case-sensitive) to indicate has changed</param>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

        #endregion
        #region Interface Implementations

        /// <summary>
        /// The navigation setters of related entities copy this value into their foreign keys; here
        /// it is the RecordID key.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }

        /// <summary>
        /// Only empty slots are filled, and each factory is called only when its slot is null, so
        /// services passed to the constructor survive a later SetServices.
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
        /// After clearing, navigation getters stop loading and the ForceDetectChanges call at the
        /// end of every setter does nothing, while property events still fire.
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
        /// Writes the key field directly, raising no events and not triggering change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion
    }
}
