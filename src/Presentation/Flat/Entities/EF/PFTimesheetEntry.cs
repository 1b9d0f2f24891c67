/*
 * Maps one row of the TimesheetEntry table to an Entity Framework Core entity that raises change
 * notifications and keeps both ends of its relationships in step. Scalar setters ignore equal
 * values and check decimals and dates against SQL Server limits. They then raise PropertyChanging,
 * store the value, raise PropertyChanged and ask the injected change-detection service to run.
 * Reference setters move this entry from the old parent's collection to the new one and copy the
 * new parent's RealId into the matching foreign-key field. Services for lazy loading, load
 * invoking and change detection come from a constructor or SetServices and are dropped by
 * ClearServices; while they are absent, getters and setters skip them.
 */
using System;
using System.Collections.Generic;

using ms = System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'PFTimesheetEntry'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	[Table("TimesheetEntry")]
	public class PFTimesheetEntry : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Primary key backing field; IEntityServices.RealId returns it and ResetEntityId sets it
		/// to 0.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row version; [Timestamp] makes EF Core treat it as a database-generated concurrency
		/// token.
		/// </summary>
		private Byte[] _ChangeCtr;
		private decimal _Hours;
		private DateTime _Date;
		private decimal _HoursPaid;
		private string _Notes;
		private string _StartStopDescription;
		private Guid? _UID;
		private DateTime _LastModified;
		/// <summary>
		/// Foreign-key fields; the navigation setters write them directly, so no change
		/// notification is raised under the key's own name.
		/// </summary>
		private int _EmployeeId;
		private int _HourlyWagesPayrollCategoryId;
		/// <summary>
		/// Nullable, unlike _EmployeeId and _HourlyWagesPayrollCategoryId: clearing Card sets it to
		/// null, while clearing Employee or PayrollCategory sets their keys to 0.
		/// </summary>
		private int? _CustomerId;
		private int? _JobId;
		private PFCard _Employee;
		private PFPayrollCategory _PayrollCategory;
		private PFCard _Card;
        private PFJob _Job;
        private ICollection<PFEmployeePaymentEventTimeAllocation> _EmployeePaymentEventTimeAllocation;
        private ICollection<PFEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;
        private ICollection<PFTimeSheetEntryTransactionLine> _TimeSheetEntryTransactionLine;
		#region EntityServices

        /// <summary>
        /// The three service fields are [NonSerialized], so a deserialized entry has none until
        /// SetServices supplies them.
        /// </summary>
        [NonSerialized]
	    protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Constructors

		/// <summary>
		/// Passes this entry and its attach and detach methods to each NotifyingHashSet; those
		/// methods set or clear the child's TimesheetEntry back reference.
		/// </summary>
		public PFTimesheetEntry()
		{
			_Employee = null;
			_PayrollCategory = null;
			_Card = null;			_Job = null;
            _EmployeePaymentEventTimeAllocation = new NotifyingHashSet<PFEmployeePaymentEventTimeAllocation>(this, attach_EmployeePaymentEventTimeAllocation, detach_EmployeePaymentEventTimeAllocation);
            _EmployeePaymentTemplateTimeAllocation = new NotifyingHashSet<PFEmployeePaymentTemplateTimeAllocation>(this, attach_EmployeePaymentTemplateTimeAllocation, detach_EmployeePaymentTemplateTimeAllocation);
            _TimeSheetEntryTransactionLine = new NotifyingHashSet<PFTimeSheetEntryTransactionLine>(this, attach_TimeSheetEntryTransactionLine, detach_TimeSheetEntryTransactionLine);
            }

        /// <summary>
        /// _ForceDetectChanges is not set here, so setters skip change detection until SetServices
        /// provides it.
        /// </summary>
        public PFTimesheetEntry(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
		#region Class Property Declarations

		[Mapped]
        [Key]
        [Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Equal values return early, so no events fire and change detection does not run.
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
				// byte[] comparison is by reference: a new array holding the same bytes still
				// counts as a change and raises both events.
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
        [Column("Hours")]
		public decimal Hours
		{
			get { return _Hours; }
			set
			{
				if(_Hours != value)
				{
				    // The converted SqlDecimal is thrown away and the original value is stored.
				    // With precision 19 and scale 6, at most 13 digits fit before the point, so a
				    // 14-digit value such as 12345678901234 fails. Any exception from the
				    // conversion is wrapped in a HuxleyDataException with DataDataItemInvalid,
				    // before any event fires.
				    try
				    {
				        // force SQL conversion (just for validation the value is within allowed boundaries)
				        ms.SqlDecimal.ConvertToPrecScale(new ms.SqlDecimal(value), 19, 6);
				    }
				    catch (Exception ex)
				    {
				        throw new HuxleyDataException(ExceptionCodes.DataDataItemInvalid, ex);
				    }
					SendPropertyChanging();
					_Hours = value;
					SendPropertyChanged("Hours");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
        [Column("Date", TypeName = "datetime")]
		public DateTime Date
		{
			get { return _Date; }
			set
			{
				if(_Date != value)
				{
					// default(DateTime) lies below SqlDateTime.MinValue and is rejected here. A
					// new entry can still hold it unchecked, because the early equality return
					// skips this test when default is assigned to a default field.
					if (value < (DateTime)ms.SqlDateTime.MinValue || value > (DateTime)ms.SqlDateTime.MaxValue)
					{
                        throw new HuxleyDataException(ExceptionCodes.DataDataItemInvalid, "Invalid Date", value);
					}
					SendPropertyChanging();
					_Date = value;
					SendPropertyChanged("Date");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Same 19,6 range test as Hours.
		/// </summary>
		[Mapped]
        [Column("HoursPaid")]
		public decimal HoursPaid
		{
			get { return _HoursPaid; }
			set
			{
				if(_HoursPaid != value)
				{
				    try
				    {
				        // force SQL conversion (just for validation the value is within allowed boundaries)
				        ms.SqlDecimal.ConvertToPrecScale(new ms.SqlDecimal(value), 19, 6);
				    }
				    catch (Exception ex)
				    {
				        throw new HuxleyDataException(ExceptionCodes.DataDataItemInvalid, ex);
				    }
					SendPropertyChanging();
					_HoursPaid = value;
					SendPropertyChanged("HoursPaid");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The setter does not check the 255 limit; [StringLength] only gives metadata to the model
		/// and to validators.
		/// </summary>
		[Mapped]
		[StringLength(255)]
        [Column("Notes")]
		public string Notes
		{
			get { return _Notes; }
			set
			{
				if(_Notes != value)
				{
					SendPropertyChanging();
					_Notes = value;
					SendPropertyChanged("Notes");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
        [Column("StartStopDescription")]
		public string StartStopDescription
		{
			get { return _StartStopDescription; }
			set
			{
				if(_StartStopDescription != value)
				{
					SendPropertyChanging();
					_StartStopDescription = value;
					SendPropertyChanged("StartStopDescription");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
        [Column("UID")]
		public Guid? UID
		{
			get { return _UID; }
			set
			{
				if(_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        /// <summary>
		///	Mapped to column: TimesheetEntry.LastModified<br/>
		///</summary>
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				if(_LastModified != value)
				{
					// Same SqlDateTime bounds as Date; an out-of-range value throws before any
					// event fires.
					if (value < (DateTime)ms.SqlDateTime.MinValue || value > (DateTime)ms.SqlDateTime.MaxValue)
					{
                        throw new HuxleyDataException(ExceptionCodes.DataDataItemInvalid, "Invalid Date", value);
					}
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Setting the key directly does not touch _Employee, so the key and the loaded navigation
		/// can disagree until one of them is reassigned.
		/// </summary>
		[Mapped]
        [Column("EmployeeId")]
		public int EmployeeId
		{
			get { return _EmployeeId; }
			set
			{
				if(_EmployeeId != value)
				{
					SendPropertyChanging();
					_EmployeeId = value;
					SendPropertyChanged("EmployeeId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
        [Column("HourlyWagesPayrollCategoryId")]
		public int HourlyWagesPayrollCategoryId
		{
			get { return _HourlyWagesPayrollCategoryId; }
			set
			{
				if(_HourlyWagesPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_HourlyWagesPayrollCategoryId = value;
					SendPropertyChanged("HourlyWagesPayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
        [Column("CustomerId")]
		public int? CustomerId
		{
			get { return _CustomerId; }
			set
			{
				if(_CustomerId != value)
				{
					SendPropertyChanging();
					_CustomerId = value;
					SendPropertyChanged("CustomerId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
        [Column("JobId")]
		public int? JobId
		{
			get { return _JobId; }
			set
			{
				if(_JobId != value)
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		

		#endregion
		#region Related Entities

		/// <summary>
		/// Getter asks the lazy loader to load the navigation by name and then passes the field to
		/// the load invoker; with neither service set, it returns the field as it stands, possibly
		/// null.
		/// </summary>
		[Mapped]
		public PFCard Employee
		{
            get
            {
                _LazyLoader?.Load(this, "Employee");
                _LoadInvoker?.Invoke(_Employee);
                return _Employee;
            }
			set
            {
                var prevEntity = _Employee;
                // Compared by reference, so reassigning the same instance does nothing.
                if (!ReferenceEquals(prevEntity, value))
                {
                    SendPropertyChanging();
                    if (prevEntity != null)
                    {
                        // The field is cleared before Remove, so any assignment of null back into
                        // this property during that call matches the field and returns at once.
                        _Employee = null;
                        // Employee links through the card's TimesheetEntry_Employee collection,
                        // while Card uses TimesheetEntry, so one PFCard can hold an entry in both
                        // roles.
                        prevEntity.TimesheetEntry_Employee.Remove(this);
                    }
                    _Employee = value;
                    if (value != null)
                    {
                        value.TimesheetEntry_Employee.Add(this);
                        // The key is taken from the parent's RealId at assignment time; if the
                        // parent's RealId is 42, _EmployeeId becomes 42 and stays 42 even if the
                        // parent's key changes later.
                        _EmployeeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // The key is non-nullable, so 0 marks "no employee".
                        _EmployeeId = 0;
                    }
                    SendPropertyChanged("Employee");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
		}		

		/// <summary>
		/// Same unlink, link and key-copy steps as Employee; the copied key is
		/// HourlyWagesPayrollCategoryId.
		/// </summary>
		[Mapped]
		public PFPayrollCategory PayrollCategory
		{
            get
            {
                _LazyLoader?.Load(this, "PayrollCategory");
                _LoadInvoker?.Invoke(_PayrollCategory);
                return _PayrollCategory;
            }
			set
            {
                var prevEntity = _PayrollCategory;
                if (!ReferenceEquals(prevEntity, value))
                {
                    SendPropertyChanging();
                    if (prevEntity != null)
                    {
                        _PayrollCategory = null;
                        prevEntity.TimesheetEntry.Remove(this);
                    }
                    _PayrollCategory = value;
                    if (value != null)
                    {
                        value.TimesheetEntry.Add(this);
                        _HourlyWagesPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _HourlyWagesPayrollCategoryId = 0;
                    }
                    SendPropertyChanged("PayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
		}		

		/// <summary>
		/// Fills CustomerId from the card's RealId, or null when the card is cleared.
		/// </summary>
		[Mapped]
		public PFCard Card
		{
            get
            {
                _LazyLoader?.Load(this, "Card");
                _LoadInvoker?.Invoke(_Card);
                return _Card;
            }
			set
            {
                var prevEntity = _Card;
                if (!ReferenceEquals(prevEntity, value))
                {
                    SendPropertyChanging();
                    if (prevEntity != null)
                    {
                        _Card = null;
                        prevEntity.TimesheetEntry.Remove(this);
                    }
                    _Card = value;
                    if (value != null)
                    {
                        value.TimesheetEntry.Add(this);
                        _CustomerId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CustomerId = null;
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
		}		

		/// <summary>
		/// Fills JobId from the job's RealId, or null when the job is cleared.
		/// </summary>
		[Mapped]
		public PFJob Job
		{
            get
            {
                _LazyLoader?.Load(this, "Job");
                _LoadInvoker?.Invoke(_Job);
                return _Job;
            }
			set
            {
                var prevEntity = _Job;
                if (!ReferenceEquals(prevEntity, value))
                {
                    SendPropertyChanging();
                    if (prevEntity != null)
                    {
                        _Job = null;
                        prevEntity.TimesheetEntry.Remove(this);
                    }
                    _Job = value;
                    if (value != null)
                    {
                        value.TimesheetEntry.Add(this);
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _JobId = null;
                    }
                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
		}

		/// <summary>
		/// Collection getters follow the same load steps as the reference getters.
		/// </summary>
		[Mapped]
		public ICollection<PFEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation
		{
            get 
			{
                _LazyLoader?.Load(this, "EmployeePaymentEventTimeAllocation");
                _LoadInvoker?.Invoke(_EmployeePaymentEventTimeAllocation);
                return _EmployeePaymentEventTimeAllocation;
			}
			// Replaces the whole collection without an equality check or property events. Services
			// are injected only if the new value is a NotifyingHashSet; any other ICollection is
			// stored as is.
			set {
                _EmployeePaymentEventTimeAllocation = value;
                (value as NotifyingHashSet<PFEmployeePaymentEventTimeAllocation>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
		}
		
		[Mapped]
		public ICollection<PFEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation
		{
            get 
			{
                _LazyLoader?.Load(this, "EmployeePaymentTemplateTimeAllocation");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplateTimeAllocation);
                return _EmployeePaymentTemplateTimeAllocation;
			}
			set {
                _EmployeePaymentTemplateTimeAllocation = value;
                (value as NotifyingHashSet<PFEmployeePaymentTemplateTimeAllocation>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
		}
		
		[Mapped]
		public ICollection<PFTimeSheetEntryTransactionLine> TimeSheetEntryTransactionLine
		{
            get 
			{
                _LazyLoader?.Load(this, "TimeSheetEntryTransactionLine");
                _LoadInvoker?.Invoke(_TimeSheetEntryTransactionLine);
                return _TimeSheetEntryTransactionLine;
			}
			set {
                _TimeSheetEntryTransactionLine = value;
                (value as NotifyingHashSet<PFTimeSheetEntryTransactionLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
		}
		#endregion
		#region INotifyPropertyChanged and INotifyPropertyChanging Members

		// These events are explicitly implemented so that the methods can be attributed with the [field:NonSerialized] attribute. If this was auto-implemented the field would not be.
		#pragma warning disable 0067 // "The event is never used"
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#pragma warning restore 0067

		/// <summary>
		/// Always sends the shared args with an empty property name, so handlers cannot tell which
		/// property is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// One static instance is shared by every entry because it carries no per-call data.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#endregion

		#region EntityCollection attach/detach methods
		/// <summary>
		/// Raises PropertyChanging on this entry, then points the child's TimesheetEntry at it; the
		/// detach counterpart sets it to null.
		/// </summary>
		private void attach_EmployeePaymentEventTimeAllocation(PFEmployeePaymentEventTimeAllocation entity)
		{
			SendPropertyChanging();
			entity.TimesheetEntry = this;
		}
		
		private void detach_EmployeePaymentEventTimeAllocation(PFEmployeePaymentEventTimeAllocation entity)
		{
			SendPropertyChanging();
			entity.TimesheetEntry = null;
		}

		private void attach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity)
		{
			SendPropertyChanging();
			entity.TimesheetEntry = this;
		}
		
		private void detach_EmployeePaymentTemplateTimeAllocation(PFEmployeePaymentTemplateTimeAllocation entity)
		{
			SendPropertyChanging();
			entity.TimesheetEntry = null;
		}

		private void attach_TimeSheetEntryTransactionLine(PFTimeSheetEntryTransactionLine entity)
		{
			SendPropertyChanging();
			entity.TimesheetEntry = this;
		}
		
		private void detach_TimeSheetEntryTransactionLine(PFTimeSheetEntryTransactionLine entity)
		{
			SendPropertyChanging();
			entity.TimesheetEntry = null;
		}

		#endregion

    #region EntityServices

    /// <summary>
    /// The navigation setters in this entity read this same member from parent entities to fill
    /// their foreign keys.
    /// </summary>
    int IEntityServices.RealId
    {
        get { return _RecordID; }
    }

    /// <summary>
    /// Fills only services that are still null and calls a factory only for those. After the
    /// two-argument constructor, for example, only the forceDetectChanges factory runs.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
        if (_LazyLoader == null)
            _LazyLoader = lazyLoader();
        if (_LoadInvoker == null)
            _LoadInvoker = loadInvoker();
        if (_ForceDetectChanges == null)
            _ForceDetectChanges = forceDetectChanges();
    }

    /// <summary>
    /// Afterwards getters return fields without loading and setters skip change detection.
    /// </summary>
    void IEntityServices.ClearServices()
    {
        _LazyLoader = null;
        _LoadInvoker = null;
        _ForceDetectChanges = null;
    }
    
    /// <summary>
    /// Does nothing while _ForceDetectChanges is null.
    /// </summary>
    void IEntityServices.ForceDetectChanges()
    {
        if (_ForceDetectChanges != null)
            _ForceDetectChanges.ForceDetectChanges();
    }

    /// <summary>
    /// Writes the field directly, so neither notifications nor change detection happen.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
	    _RecordID = 0;
    }

    #endregion
  }
}
