/*
 * Maps one row of the EmployeePaymentEventAllocation table, holding an allocation type, index and
 * two amounts linked to a PFBusinessEvent and a PFBankingDetails. Each setter ignores an unchanged
 * value. Both amounts must fit precision 19, scale 6 before the standard sequence runs:
 * PropertyChanging, store the value, PropertyChanged, then forced change detection. Each of the
 * two navigation setters moves this object between the owners' EmployeePaymentEventAllocation
 * collections and copies the owner's RealId into the matching key: BusinessEvent fills
 * EmployeePaymentEventId, and BankingDetails fills BankingDetailsId. The service fields come from
 * the constructor or SetServices and are not serialized.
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

    [Serializable]
    [global::System.ComponentModel.DataAnnotations.Schema.Table("EmployeePaymentEventAllocation")]
    public class PFEmployeePaymentEventAllocation : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        // Primitive properties


        private int _RecordID;

        /// <summary>
        /// Key column that RealId returns. ResetEntityId sets it to zero without raising events.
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
                if (_RecordID != value)
                {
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
                // For the timestamp array, != is a reference comparison. A new array with the same
                // bytes still raises both events and forces detection.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private int _AllocationType;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("AllocationType")]
        public int AllocationType
        {
            get
            {
                return _AllocationType;
            }
            set
            {
                if (_AllocationType != value)
                {
                    SendPropertyChanging();
                    _AllocationType = value;
                    SendPropertyChanged("AllocationType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private decimal _AllocationAmount;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("AllocationAmount")]
        public decimal AllocationAmount
        {
            get
            {
                return _AllocationAmount;
            }
            set
            {
                // AllocationAmount is not nullable, so every changed value is validated. Scale 6
                // within precision 19 leaves 13 integer digits: 1234567890123.456789 passes, while
                // 12345678901234 has 14 integer digits and fails.
                if (_AllocationAmount != value)
                {
                    try
                    {
                        var sqlValue = new SqlDecimal((decimal)value);
						// Only whether the conversion throws matters here; the result is thrown
						// away, and the field receives the value as passed.
						SqlDecimal.ConvertToPrecScale(sqlValue, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // A failed conversion is wrapped in a HuxleyDataException before any event
                        // fires, so the old amount stays in place.
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, ex);
                    }
                    SendPropertyChanging();
                    _AllocationAmount = value;
                    SendPropertyChanged("AllocationAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private int _AllocationIndex;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("AllocationIndex")]
        public int AllocationIndex
        {
            get
            {
                return _AllocationIndex;
            }
            set
            {
                if (_AllocationIndex != value)
                {
                    SendPropertyChanging();
                    _AllocationIndex = value;
                    SendPropertyChanged("AllocationIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private decimal _CalculatedAmount;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("CalculatedAmount")]
        public decimal CalculatedAmount
        {
            get
            {
                return _CalculatedAmount;
            }
            set
            {
                // Uses the same precision 19, scale 6 check as AllocationAmount, applied to every
                // changed value.
                if (_CalculatedAmount != value)
                {
                    try
                    {
                        var sqlValue = new SqlDecimal((decimal)value);
						SqlDecimal.ConvertToPrecScale(sqlValue, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, ex);
                    }
                    SendPropertyChanging();
                    _CalculatedAmount = value;
                    SendPropertyChanged("CalculatedAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private int _EmployeePaymentEventId;

        /// <summary>
        /// This key is filled by the BusinessEvent navigation setter, which writes the backing
        /// field directly. Setting it here does not change BusinessEvent or any collection.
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


        private int _BankingDetailsId;

        /// <summary>
        /// The BankingDetails setter writes this key the same way. A direct assignment here leaves
        /// the navigation and the related collection as they are.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("BankingDetailsId")]
        public int BankingDetailsId
        {
            get
            {
                return _BankingDetailsId;
            }
            set
            {
                if (_BankingDetailsId != value)
                {
                    SendPropertyChanging();
                    _BankingDetailsId = value;
                    SendPropertyChanged("BankingDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        // Navigation properties


        private PFBusinessEvent _BusinessEvent;

        [Mapped]
        public PFBusinessEvent BusinessEvent
        {
            get
            {
                // With a lazy loader attached, every read asks it to load BusinessEvent by name
                // before the field is returned.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "BusinessEvent");
                }
                
                if (_LoadInvoker != null)
                {
                    // The invoker receives whatever the field holds after loading, possibly null.
                    _LoadInvoker.Invoke(_BusinessEvent);
                }

                return _BusinessEvent;
            }
            set
            {
                var previousValue = _BusinessEvent;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Nulling the field before the removal means that if the removal calls
                        // back into this setter, that call sees the field already null and stops
                        // at the reference check.
                        _BusinessEvent = null;
                        // Detaches this object from the previous owner's allocation collection so
                        // the old owner no longer lists it.
                        previousValue.EmployeePaymentEventAllocation.Remove(this);
                    }
                    _BusinessEvent = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEventAllocation.Add(this);
                        // The owner's RealId goes straight into the key field, bypassing that
                        // property's setter, so only the BusinessEvent change is announced. An
                        // owner with RealId 0 leaves a key of 0.
                        _EmployeePaymentEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Removing the business event resets its key to zero.
                        _EmployeePaymentEventId = default(int);
                    }
                    SendPropertyChanged("BusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private PFBankingDetails _BankingDetails;

        [Mapped]
        public PFBankingDetails BankingDetails
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "BankingDetails");
                }
                
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_BankingDetails);
                }

                return _BankingDetails;
            }
            set
            {
                var previousValue = _BankingDetails;
                // The comparison is by reference: reassigning the same banking-details instance
                // does nothing.
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _BankingDetails = null;
                        previousValue.EmployeePaymentEventAllocation.Remove(this);
                    }
                    _BankingDetails = value;
                    if (value != null)
                    {
                        // Adds this object to the new owner's collection, so both sides of the
                        // link agree.
                        value.EmployeePaymentEventAllocation.Add(this);
                        // The key is copied from the owner's RealId, not through the
                        // BankingDetailsId setter.
                        _BankingDetailsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _BankingDetailsId = default(int);
                    }
                    SendPropertyChanged("BankingDetails");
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
                // The shared static args object carries an empty property name, so
                // PropertyChanging does not say which property is about to change.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        private static PropertyChangingEventArgs emptyChangingEventArgs
            = new PropertyChangingEventArgs(string.Empty);

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                // PropertyChanged builds new args on each call with the property's name.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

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
        /// Only services whose fields are still null are created, so loaders given to the
        /// constructor survive. A second call invokes no factory that is already satisfied.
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
        /// Removes all three services. Later reads do no lazy loading, and later setters raise
        /// events without forcing change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // With no change-detection service attached, this does nothing.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        void IEntityServices.ResetEntityId()
        {
            // Bypasses the RecordID setter, so the reset raises no events and forces no detection.
            _RecordID = 0;
        }

        // Methods

        public PFEmployeePaymentEventAllocation()
        {
            _BusinessEvent = null;
            _BankingDetails = null;
        }

        public PFEmployeePaymentEventAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // The constructor attaches no change-detection service; only SetServices fills that
            // field.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        
    }
}
