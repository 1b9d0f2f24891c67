/*
 * Maps one row of the EmployeePaymentEventFinancialLineJobAllocation table: an optional amount and
 * a reimbursed flag, linked to a PFEmployeePaymentEventLine and a PFJob. Setters skip unchanged
 * values. A non-null Amount is checked against precision 19, scale 6, and each accepted change
 * raises PropertyChanging, stores the value, raises PropertyChanged and forces change detection.
 * The EmployeePaymentEventLine setter keeps EmployeePaymentLineId in step, and the Job setter
 * keeps JobId in step; each also moves this object between the owners'
 * EmployeePaymentEventFinancialLineJobAllocation collections. Services come from the constructor
 * or SetServices and are not serialized.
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
    [global::System.ComponentModel.DataAnnotations.Schema.Table("EmployeePaymentEventFinancialLineJobAllocation")]
    public class PFEmployeePaymentEventFinancialLineJobAllocation : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        // Primitive properties


        private int _RecordID;

        /// <summary>
        /// Key column that RealId returns and ResetEntityId zeroes.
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
                // This is a reference comparison on the timestamp array, so an equal copy still
                // counts as a change.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private decimal? _Amount;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("Amount")]
        public decimal? Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                if (_Amount != value)
                {
                    // A null Amount is stored without a check. A non-null one must have at most 13
                    // digits before the decimal point: 1234567890123.5 passes, while
                    // 12345678901234 fails.
                    if (value != null)
                    {
                        try
                        {
                            var sqlValue = new SqlDecimal((decimal)value);
							// The converted value is discarded; the field keeps the value as
							// passed.
							SqlDecimal.ConvertToPrecScale(sqlValue, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // A conversion failure is rethrown as a HuxleyDataException before any
                            // event or store happens.
                            throw new HuxleyDataException(ExceptionCodes.InvalidDate, ex);
                        }
                    }
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private bool _IsReimbursed;

        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("IsReimbursed")]
        public bool IsReimbursed
        {
            get
            {
                return _IsReimbursed;
            }
            set
            {
                if (_IsReimbursed != value)
                {
                    SendPropertyChanging();
                    _IsReimbursed = value;
                    SendPropertyChanged("IsReimbursed");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private int _EmployeePaymentLineId;

        /// <summary>
        /// Filled by the EmployeePaymentEventLine setter, not by a navigation of the same name.
        /// Assigning it directly changes neither that navigation nor any collection.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("EmployeePaymentLineId")]
        public int EmployeePaymentLineId
        {
            get
            {
                return _EmployeePaymentLineId;
            }
            set
            {
                if (_EmployeePaymentLineId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentLineId = value;
                    SendPropertyChanged("EmployeePaymentLineId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private int _JobId;

        /// <summary>
        /// The Job setter writes this key directly. A direct assignment here leaves Job unchanged.
        /// </summary>
        [Mapped]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("JobId")]
        public int JobId
        {
            get
            {
                return _JobId;
            }
            set
            {
                if (_JobId != value)
                {
                    SendPropertyChanging();
                    _JobId = value;
                    SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        // Navigation properties


        private PFEmployeePaymentEventLine _EmployeePaymentEventLine;

        [Mapped]
        public PFEmployeePaymentEventLine EmployeePaymentEventLine
        {
            get
            {
                // With a lazy loader present, every read requests the load of
                // EmployeePaymentEventLine before the field is returned.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EmployeePaymentEventLine");
                }
                
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_EmployeePaymentEventLine);
                }

                return _EmployeePaymentEventLine;
            }
            set
            {
                var previousValue = _EmployeePaymentEventLine;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Clearing the field first means that if removal from the old line's
                        // collection calls back into this setter, that call sees null and stops at
                        // the reference check.
                        _EmployeePaymentEventLine = null;
                        previousValue.EmployeePaymentEventFinancialLineJobAllocation.Remove(this);
                    }
                    _EmployeePaymentEventLine = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEventFinancialLineJobAllocation.Add(this);
                        // The line's RealId is copied straight into the key field, so no separate
                        // EmployeePaymentLineId event is raised. A line whose RealId is 0 gives a
                        // key of 0.
                        _EmployeePaymentLineId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Unsetting the line zeroes its key.
                        _EmployeePaymentLineId = default(int);
                    }
                    SendPropertyChanged("EmployeePaymentEventLine");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        private PFJob _Job;

        [Mapped]
        public PFJob Job
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Job");
                }
                
                if (_LoadInvoker != null)
                {
                    // The invoker is passed the Job field as it stands after loading, which may be
                    // null.
                    _LoadInvoker.Invoke(_Job);
                }

                return _Job;
            }
            set
            {
                var previousValue = _Job;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Job = null;
                        // Detaches this object from the previous job's collection so that job no
                        // longer lists it.
                        previousValue.EmployeePaymentEventFinancialLineJobAllocation.Remove(this);
                    }
                    _Job = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEventFinancialLineJobAllocation.Add(this);
                        // Copies the new job's RealId into JobId without calling the JobId setter.
                        // Clearing the job instead sets JobId to zero.
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _JobId = default(int);
                    }
                    SendPropertyChanged("Job");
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
                // All PropertyChanging calls reuse one static args object with an empty name, so
                // listeners cannot tell which property is changing.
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
        /// Fills only the service fields that are still null, so services given to the constructor
        /// are kept. A factory is never called for a field that is already set.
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
        /// Detaches all services. Setters keep raising events, but lazy loading and forced
        /// detection stop until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Without a change-detection service, setters raise their events but nothing further
            // happens here.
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
            // Assigns the field directly, skipping the RecordID setter, its events and change
            // detection.
            _RecordID = 0;
        }

        // Methods

        public PFEmployeePaymentEventFinancialLineJobAllocation()
        {
            _EmployeePaymentEventLine = null;
            _Job = null;
        }

        public PFEmployeePaymentEventFinancialLineJobAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // Only the loader and invoker are set here; change detection still needs SetServices.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        
    }
}
