/*
 * Holds one row of the EmployeePaymentEventFinancialLineJobAllocation table: a payment line id, a
 * job id, an optional amount and a reimbursed flag. Every setter does nothing when the value is
 * unchanged. Otherwise a column setter raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name and then asks the injected service to run change
 * detection. The two parent properties keep both sides of a link in step: they move this row
 * between the parents' allocation collections and copy the parent's RealId into the matching id
 * field. Lazy loading and change detection only work once services are supplied, by the lazy-load
 * constructor or by IEntityServices.SetServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    #region Includes
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    #endregion

    #region Attribute
    [Serializable]
    [Table("EmployeePaymentEventFinancialLineJobAllocation")]
    #endregion
    public class PEmployeePaymentEventFinancialLineJobAllocation : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Constructor
        /// <summary>
        /// Both parents start unset and both id fields start at 0, so a new allocation points at no
        /// line or job until a parent or an id is assigned.
        /// </summary>
        public PEmployeePaymentEventFinancialLineJobAllocation()
        {
            _EmployeePaymentEventLine = null;
            _Job = null;
        }
        #endregion
                
        #region Private fields
        /// <summary>
        /// Primary key value; IEntityServices.RealId returns it and ResetEntityId sets it back to
        /// 0.
        /// </summary>
        private Int32 _RecordID;
        private System.Byte[] _ChangeCtr;
        private Int32 _EmployeePaymentLineId;
        private Int32 _JobId;
        /// <summary>
        /// Null means no amount; a non-null value must pass the precision check in the Amount
        /// setter before it is stored.
        /// </summary>
        private System.Decimal? _Amount;
        private Boolean _IsReimbursed;
        #endregion

        #region Parent Association properties
        private PEmployeePaymentEventFinancialLine _EmployeePaymentEventLine;
        private PJob _Job;
        #endregion

        #region Lazy Loader
        /// <summary>
        /// These services are not serialized, so a deserialized copy has none until SetServices is
        /// called; until then the navigation getters return the fields as they are and
        /// ForceDetectChanges does nothing.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Runs the parameterless constructor first, then stores the two loaders; the
        /// change-detection service stays null here and is only filled by SetServices.
        /// </summary>
        public PEmployeePaymentEventFinancialLineJobAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        #endregion

        #region Type specific Column properties
        [Mapped]
        #region Attributes
        [Key]
        [Column("RecordID")]
        #endregion
        public Int32 RecordID 
        { 
            get 
            { 
                return _RecordID; 
            }
            set 
            { 
                // An equal value returns early, so assigning the same key again raises no events
                // and triggers no change detection.
                if(_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// [Timestamp] marks this column as the row version that EF uses as a concurrency token.
        /// </summary>
        [Mapped]
        #region Attributes
        [Timestamp]
        [Column("ChangeCtr")]
        #endregion
        public System.Byte[] ChangeCtr 
        { 
            get 
            { 
                return _ChangeCtr; 
            }
            set 
            { 
                // Arrays compare by reference here, so a new array holding the same bytes still
                // counts as a change and raises the events.
                if(_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        #region Attributes
        [Column("EmployeePaymentLineId")]
        #endregion
        public Int32 EmployeePaymentLineId 
        { 
            get 
            { 
                return _EmployeePaymentLineId; 
            }
            set 
            { 
                // Assigning the id directly leaves the _EmployeePaymentEventLine reference
                // untouched, so the id and an already loaded parent can differ.
                if(_EmployeePaymentLineId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentLineId = value;
                    SendPropertyChanged("EmployeePaymentLineId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        #region Attributes
        [Column("JobId")]
        #endregion
        public Int32 JobId 
        { 
            get 
            { 
                return _JobId; 
            }
            set 
            { 
                // As with EmployeePaymentLineId, this does not update or clear an already loaded
                // Job.
                if(_JobId != value)
                {
                    SendPropertyChanging();
                    _JobId = value;
                    SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        #region Attributes
        [Column("Amount")]
        #endregion
        public System.Decimal? Amount 
        { 
            get 
            { 
                return _Amount; 
            }
            set 
            { 
                if(_Amount != value)
                {
                    // Null skips the check, so clearing the amount never throws.
                    if(value.HasValue)
                    {
                        try
                        {
                            // Only whether this call throws matters: its converted result is
                            // discarded and the original value is stored. Precision 19 with scale
                            // 6 leaves 13 digits before the point, so 12345678901234m (14 digits)
                            // cannot fit and throws.
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // Any failure is rethrown as a HuxleyDataException with the
                            // invalid-precision code and the original exception passed along; the
                            // field and the events are left untouched.
                            throw new HuxleyDataException(ExceptionCodes.DA_FAIL_INVALID_PRECISION, ex);
                        }
                    }
                    
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        #region Attributes
        [Column("IsReimbursed")]
        #endregion
        public Boolean IsReimbursed 
        { 
            get 
            { 
                return _IsReimbursed; 
            }
            set 
            { 
                if(_IsReimbursed != value)
                {
                    SendPropertyChanging();
                    _IsReimbursed = value;
                    SendPropertyChanged("IsReimbursed");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Parent Property Handlers
        [Mapped]
        public PEmployeePaymentEventFinancialLine EmployeePaymentEventLine
        {
            get
            {
                // Asks EF Core's lazy loader to load the named navigation before the field is
                // read, so the invoker and the caller both get the loaded value.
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
                PEmployeePaymentEventFinancialLine oldValue = _EmployeePaymentEventLine;
                // The same reference returns early; this also stops the recursion described below.
                if (oldValue != value)
                {
                    SendPropertyChanging();
                
                    if (oldValue != null)
                    {
                        // The field is nulled before the removal. If removing from the old
                        // parent's collection calls back into this setter with null, the equality
                        // check then finds nothing to change and returns at once.
                        _EmployeePaymentEventLine = null;
                        oldValue.EmployeePaymentEventFinancialLineJobAllocation.Remove(this);
                    }

                    // The field is set before Add for the same reason: a callback that assigns
                    // this same parent finds no change.
                    _EmployeePaymentEventLine = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEventFinancialLineJobAllocation.Add(this);
                        // The id is copied from the parent's RealId at the moment of assignment;
                        // only the navigation's name is raised in PropertyChanged, not
                        // EmployeePaymentLineId.
                        _EmployeePaymentLineId = ((IEntityServices)value).RealId;
                    }
                    else
                    { 
                        // Clearing the parent resets the id to 0.
                        _EmployeePaymentLineId = default(Int32);
                    }
                
                    SendPropertyChanged("EmployeePaymentEventLine");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Works like EmployeePaymentEventLine, but uses the job's allocation collection and copies
        /// the job's RealId into JobId.
        /// </summary>
        [Mapped]
        public PJob Job
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Job");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Job);
                }

                return _Job;
            }
            set
            {
                PJob oldValue = _Job;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                
                    if (oldValue != null)
                    {
                        _Job = null;
                        oldValue.EmployeePaymentEventFinancialLineJobAllocation.Remove(this);
                    }

                    _Job = value;
                    if (value != null)
                    {
                        value.EmployeePaymentEventFinancialLineJobAllocation.Add(this);
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    { 
                        _JobId = default(Int32);
                    }
                
                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region IEntityServices
        /// <summary>
        /// Returns the primary key through IEntityServices; the parent setters above read this same
        /// member from PEmployeePaymentEventFinancialLine and PJob.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }
        #endregion

        #region INotifyPropertyChanged, INotifyPropertyChanging
        /// <summary>
        /// One shared argument object with an empty property name is reused for every
        /// PropertyChanging event, so handlers cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Handlers are not serialized, so a deserialized copy starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                // A new argument object carrying the property name is created for each event.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion        

        #region IEntityServices Methods
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Only empty slots are filled, and each factory is called only for an empty slot, so
            // services passed to the constructor or set earlier are kept.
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
            // After this the getters stop lazy loading and the setters stop triggering change
            // detection until SetServices is called again.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Without a service this does nothing, so the setters still work when no context
            // service is attached.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, with no events and no change detection; RealId reports 0
            // afterwards.
            _RecordID = 0;
        }
        #endregion        
    }
}
