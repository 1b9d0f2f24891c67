/*
 * Maps the shared EmployeePayrollDetailsLine table for a family of line entities told apart by the
 * Type discriminator. This base sets Type 15, and the derived line classes overwrite _Type in
 * their own constructors, which run after this one: for example 3 for deduction lines and 16 for
 * financial lines. It carries the columns common to every line (key, row version, parent id and
 * nullable Amount) and the parent navigation. Each setter follows the same pattern of comparing,
 * notifying and requesting change detection. Lazy loading, load invocation and change detection
 * are external services that may be absent, so every use of them is null-conditional.
 */
using System;
using System.Collections.Generic;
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
	[Table("EmployeePayrollDetailsLine")]
	public class PEmployeePayrollDetailsLineBase : IEFPresentationEntity
	{
        #region Fields

        /// <summary>
        /// Testing for specific types
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PEmployeePayrollDetailsLineBase_TypeIds = new List<int> {1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17};

        #endregion
        #region Private fields

        /// <summary>
        /// Every line shares this one instance, and its empty property name means PropertyChanging
        /// never identifies which property is changing.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        /// <summary>
        /// The service fields are protected so that derived constructors can store injected
        /// services. They are also non-serialized, so they are null after deserialization until
        /// SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// _RecordID and _Type are protected: derived constructors assign _Type, and ResetEntityId
        /// clears _RecordID without events.
        /// </summary>
        protected int _RecordID;
        byte[] _ChangeCtr;
        protected int _Type;
        int _EmployeePayrollDetailsId;
        Nullable<decimal> _Amount;
        PEmployeePayrollDetails _EmployeePayrollDetails;

        #endregion
        #region Constructor

        /// <summary>
        ///	Initializes a new instance of the PEmployeePayrollDetailsLineBase class.
        /// </summary>
        public PEmployeePayrollDetailsLineBase() : base()
        {
            _EmployeePayrollDetails = null;
			// This value is kept only when no derived constructor replaces it; it appears in
			// PEmployeePayrollDetailsLineBase_TypeIds along with 1 to 14, 16 and 17.
			_Type = 15;
        }
		
		/// <summary>
		///	Initializes a new instance of the PEmployeePayrollDetailsLineBase class.
		/// </summary>
		/// <param name='lazyLoader'> An instance of ILazyLoader which will be stored by the entity. </param>    
        /// <param name='loadInvoker'> An instance of ILoadInvoker. Provides a method for storing current entity state prior to loading a navigation property.</param>        
        public PEmployeePayrollDetailsLineBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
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
                // Assigning the current value returns without events or change detection; the
                // other scalar setters work the same way.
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
                // Arrays compare by reference, so a new array with the same bytes still counts as
                // a change.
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
        #region Type

        /// <summary>
        ///	Gets or sets the Type column value.
        /// </summary>
        [Mapped]
		[Column("Type")]
        public int Type
        {
            get { return _Type; }
            set
            {
                // Type cannot really be changed: writing the value the constructor chose is
                // accepted silently, any other value throws InvalidDiscriminatorValue with the
                // rejected value, and no events fire. For a deduction line (_Type 3), setting 3
                // passes and setting 5 throws, so a row must be materialized as the class that
                // matches its Type column.
                if (_Type != value)
                {
                    throw new HuxleyDataException(ExceptionCodes.InvalidDiscriminatorValue, "Invalid Discriminator Value", value);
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
        #region Amount

        /// <summary>
        ///	Gets or sets the Amount column value.
        /// </summary>
        [Mapped]
		[Column("Amount")]
        public Nullable<decimal> Amount
        {
            get { return _Amount; }
            set
            {
                if (_Amount != value)
                {
                    // A null Amount skips validation and is stored directly; a null-to-null
                    // assignment never reaches this point, because the lifted != treats two nulls
                    // as equal.
                    if (value.HasValue)
                    {
                        try
                        {
                            // Only whether the conversion to decimal(19,6) throws matters; the
                            // result is discarded and the original value is stored. The check
                            // comes before SendPropertyChanging, so a rejected value leaves the
                            // line unchanged and raises no events.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        } catch (Exception ex) {
                            throw new HuxleyDataException(ExceptionCodes.NumericScaleValueOutsideOfRange, ex);
                        }
                    }

                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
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
                // Loading runs before the field is read, so the first access on a tracked line can
                // fill _EmployeePayrollDetails; without a loader the cached reference is returned
                // as it is.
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
                    if(oldValue != null)
                    {
                        // Clearing first means that a removal which calls back into this setter
                        // with null finds no change and stops. The same holds for Add below,
                        // because the new parent is stored before it is added, which keeps the
                        // parent's EmployeePayrollDetailsLine collection and this reference in
                        // step.
                        _EmployeePayrollDetails = null;
                        oldValue.EmployeePayrollDetailsLine.Remove(this);
                    }
                    
                    _EmployeePayrollDetails = value;
                    if(value != null)
                    {
                        value.EmployeePayrollDetailsLine.Add(this);
                        // The parent's RealId goes straight into the key field, so no
                        // EmployeePayrollDetailsId event is raised; removing the parent sets the
                        // key to 0.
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
        /// Other entities copy this value into their foreign keys when this line is assigned to
        /// them; it is the RecordID key.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }

        /// <summary>
        /// Fills only null slots and calls a factory only for those, so services from the
        /// constructor are kept.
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
        /// Afterwards getters return cached references without loading and ForceDetectChanges does
        /// nothing; the events still fire.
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
        /// Sets the key directly, bypassing events and change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion
    }
}
