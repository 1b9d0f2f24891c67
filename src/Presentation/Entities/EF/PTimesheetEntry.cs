/*
 * Maps one row of the TimesheetEntry table to an entity whose scalar and reference setters all
 * follow one path: do nothing if the value is unchanged, check the range where one applies, raise
 * PropertyChanging, store, raise PropertyChanged, then ask the injected change detector to run.
 * The Card, Employee and Job setters also keep the matching foreign-key field in step and move
 * this entry between the inverse collections on the old and new parents. Navigation getters first
 * call the lazy loader and load invoker. These come from the constructor or from
 * IEntityServices.SetServices, and ClearServices drops them. Without those services, getters
 * return the fields as they are and forced change detection does nothing.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Data.SqlTypes;
  using VALNEVIK.Huxley.API;
  using Microsoft.EntityFrameworkCore.Infrastructure;
  using VALNEVIK.Huxley.Utilities.Context;
  /// <summary>
  /// Marked serializable, but the three service fields and both event backing fields are excluded,
  /// so a deserialized copy has no loader, invoker, change detector or subscribers until
  /// IEntityServices.SetServices supplies them again.
  /// </summary>
  [Serializable()]
  [Table("TimesheetEntry")]
  public class PTimesheetEntry:IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
  {
    /// <summary>
    /// One shared args object with an empty property name goes out with every PropertyChanging
    /// event, so a listener cannot tell from it which property is about to change; only
    /// PropertyChanged carries the name.
    /// </summary>
    static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    /// <summary>
    /// Backing field for the key; IEntityServices.RealId reads it directly, and ResetEntityId
    /// zeroes it without raising events.
    /// </summary>
    int _RecordID;
    byte[] _ChangeCtr;
    decimal _Hours;
    DateTime _Date;
    decimal _HoursPaid;
    string _Notes;
    string _StartStopDescription;
    int _EmployeeId;
    int _HourlyWagesPayrollCategoryId;
    int? _CustomerId;
    int? _JobId;
    Guid? _UID;
    DateTime _LastModified;
    /// <summary>
    /// Card and Employee are both PCard references: _Card pairs with _CustomerId and _Employee
    /// pairs with _EmployeeId, and the matching navigation setter writes each key.
    /// </summary>
    PCard _Card;
    PCard _Employee;
    PJob _Job;
    PPayrollCategory _PayrollCategory;
    /// <summary>
    /// The three collection fields start as NotifyingHashSet instances in the parameterless
    /// constructor, but their property setters accept any ICollection in their place.
    /// </summary>
    ICollection<PEmployeePaymentEventTimeAllocation> _EmployeePaymentEventTimeAllocation;
    ICollection<PEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;
    ICollection<PTimeSheetEntryTransactionLine> _TimeSheetEntryTransactionLine;
    [NonSerialized]
    protected ILazyLoader _LazyLoader;
    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;
    /// <summary>
    /// Neither constructor sets this field; only SetServices does, so until then each
    /// ForceDetectChanges call on this entity does nothing.
    /// </summary>
    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;
    public PTimesheetEntry()
    {
      _Card = null;
      _Employee = null;
      _Job = null;
      _PayrollCategory = null;
      // Each set is given this entity plus its attach and detach handlers, which set or clear the
      // child's TimesheetEntry back-reference.
      _EmployeePaymentEventTimeAllocation = new NotifyingHashSet<PEmployeePaymentEventTimeAllocation>(this, attach_EmployeePaymentEventTimeAllocation, detach_EmployeePaymentEventTimeAllocation);
      _EmployeePaymentTemplateTimeAllocation = new NotifyingHashSet<PEmployeePaymentTemplateTimeAllocation>(this, attach_EmployeePaymentTemplateTimeAllocation, detach_EmployeePaymentTemplateTimeAllocation);
      _TimeSheetEntryTransactionLine = new NotifyingHashSet<PTimeSheetEntryTransactionLine>(this, attach_TimeSheetEntryTransactionLine, detach_TimeSheetEntryTransactionLine);
    }

    /// <summary>
    /// Runs the parameterless constructor first so the collections exist, then keeps the given
    /// loader and invoker; a later SetServices leaves these two as they are because it fills only
    /// null fields.
    /// </summary>
    public PTimesheetEntry(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
        : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }

    [Mapped()]
    [Key()]
    [Column("RecordID")]
    public int RecordID
    {
      get { return _RecordID; }
      set
      {
        // Assigning the current value does nothing: no events fire and no change detection is
        // forced.
        if (_RecordID != value)
        {
          SendPropertyChanging();
          _RecordID = value;
          SendPropertyChanged("RecordID");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    [Timestamp()]
    [Column("ChangeCtr")]
    public byte[] ChangeCtr
    {
      get { return _ChangeCtr; }
      set
      {
        // Arrays compare by reference here, so a new array holding the same bytes still counts as
        // a change and raises both events.
        if (_ChangeCtr != value)
        {
          SendPropertyChanging();
          _ChangeCtr = value;
          SendPropertyChanged("ChangeCtr");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    [Column("Hours")]
    public decimal Hours
    {
      get { return _Hours; }
      set
      {
        if (_Hours != value)
        {
          try
          {
            // Only checks the value: the conversion result is discarded and the value is stored
            // unrounded. Precision 19 with scale 6 leaves 13 digits before the point, so
            // 9999999999999 passes while 10000000000000 needs 14 digits and fails.
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception ex)
          {
            // A failed conversion surfaces as an out-of-range HuxleyDataException with the
            // original exception attached, and the field keeps its old value because neither the
            // events nor the assignment have run yet.
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataEntityPropertyValueOutOfRange, ex);
          }
          SendPropertyChanging();
          _Hours = value;
          SendPropertyChanged("Hours");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    [Column("Date", TypeName="datetime")]
    public DateTime Date
    {
      get { return _Date; }
      set
      {
        if (_Date != value)
        {
          // The bounds are those of the SQL datetime type. default(DateTime) lies below
          // SqlDateTime.MinValue, so assigning it to an entry holding another date throws. A fresh
          // entry that already holds the default passes because the equality guard skips the
          // check.
          if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataEntityPropertyValueOutOfRange, "Invalid Date", new object[] { value });
          }
          SendPropertyChanging();
          _Date = value;
          SendPropertyChanged("Date");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// HoursPaid goes through the same 19,6 fit check as Hours, with the same 13-digit limit before
    /// the point.
    /// </summary>
    [Mapped()]
    [Column("HoursPaid")]
    public decimal HoursPaid
    {
      get { return _HoursPaid; }
      set
      {
        if (_HoursPaid != value)
        {
          try
          {
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception ex)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataEntityPropertyValueOutOfRange, ex);
          }
          SendPropertyChanging();
          _HoursPaid = value;
          SendPropertyChanged("HoursPaid");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// The 255-character limit is declared only as an attribute for the model; this setter stores
    /// strings of any length and also accepts null.
    /// </summary>
    [Mapped()]
    [StringLength(255)]
    [Column("Notes")]
    public string Notes
    {
      get { return _Notes; }
      set
      {
        if (_Notes != value)
        {
          SendPropertyChanging();
          _Notes = value;
          SendPropertyChanged("Notes");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    [StringLength(255)]
    [Column("StartStopDescription")]
    public string StartStopDescription
    {
      get { return _StartStopDescription; }
      set
      {
        if (_StartStopDescription != value)
        {
          SendPropertyChanging();
          _StartStopDescription = value;
          SendPropertyChanged("StartStopDescription");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// Writing the key directly leaves _Employee as it is; only the Employee setter keeps the
    /// reference and the key together.
    /// </summary>
    [Mapped()]
    [Column("EmployeeId")]
    public int EmployeeId
    {
      get { return _EmployeeId; }
      set
      {
        if (_EmployeeId != value)
        {
          SendPropertyChanging();
          _EmployeeId = value;
          SendPropertyChanged("EmployeeId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    [Column("HourlyWagesPayrollCategoryId")]
    public int HourlyWagesPayrollCategoryId
    {
      get { return _HourlyWagesPayrollCategoryId; }
      set
      {
        if (_HourlyWagesPayrollCategoryId != value)
        {
          SendPropertyChanging();
          _HourlyWagesPayrollCategoryId = value;
          SendPropertyChanged("HourlyWagesPayrollCategoryId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// CustomerId is the key behind the Card reference; setting it here does not touch _Card.
    /// </summary>
    [Mapped()]
    [Column("CustomerId")]
    public int? CustomerId
    {
      get { return _CustomerId; }
      set
      {
        if (_CustomerId != value)
        {
          SendPropertyChanging();
          _CustomerId = value;
          SendPropertyChanged("CustomerId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    [Column("JobId")]
    public int? JobId
    {
      get { return _JobId; }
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

    [Mapped()]
    [Column("UID")]
    public Guid? UID
    {
      get { return _UID; }
      set
      {
        if (_UID != value)
        {
          SendPropertyChanging();
          _UID = value;
          SendPropertyChanged("UID");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    [Column("LastModified", TypeName="datetime")]
    public DateTime LastModified
    {
      get { return _LastModified; }
      set
      {
        if (_LastModified != value)
        {
          if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataEntityPropertyValueOutOfRange, "Invalid Date", new object[] { value });
          }
          SendPropertyChanging();
          _LastModified = value;
          SendPropertyChanged("LastModified");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// Setting Card keeps both sides of the link in step. Moving an entry from card A to card B
    /// removes it from A's TimesheetEntry collection, adds it to B's and sets CustomerId to B's
    /// RealId; setting Card to null instead clears CustomerId.
    /// </summary>
    [Mapped()]
    public PCard Card
    {
      get
      {
        // Lazy loading runs before the field is read, so the getter returns whatever the loader
        // placed in _Card, and the invoker receives that current reference.
        if (_LazyLoader != null) { _LazyLoader.Load(this, "Card"); }
        if(_LoadInvoker != null) { _LoadInvoker.Invoke(_Card); }
        return _Card;
      }
      set
      {
        var previousValue = _Card;
        if(previousValue != value)
        {
          SendPropertyChanging();
          if (previousValue != null)
          {
            // The field is cleared before the old card's collection is touched, so a call back
            // into this setter during Remove finds no previous value and returns without repeating
            // the work.
            _Card = null;
            previousValue.TimesheetEntry.Remove(this);
          }
          _Card = value;
          if (value != null)
          {
              value.TimesheetEntry.Add(this);
              // The key is written to the field, bypassing the CustomerId setter, so no separate
              // CustomerId change event is raised.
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
    /// Employee mirrors Card but uses the card's TimesheetEntry_Employee collection and the
    /// non-nullable EmployeeId.
    /// </summary>
    [Mapped()]
    public PCard Employee
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "Employee"); }
        if(_LoadInvoker != null) { _LoadInvoker.Invoke(_Employee); }
        return _Employee;
      }
      set
      {
        var previousValue = _Employee;
        if(previousValue != value)
        {
          SendPropertyChanging();
          if (previousValue != null)
          {
            _Employee = null;
            previousValue.TimesheetEntry_Employee.Remove(this);
          }
          _Employee = value;
          if (value != null)
          {
              value.TimesheetEntry_Employee.Add(this);
              _EmployeeId = ((IEntityServices)value).RealId;
          }
          else
          {
              // EmployeeId cannot be null, so clearing Employee leaves the key at 0.
              _EmployeeId = default(int);
          }
          SendPropertyChanged("Employee");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    public PJob Job
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "Job"); }
        if(_LoadInvoker != null) { _LoadInvoker.Invoke(_Job); }
        return _Job;
      }
      set
      {
        var previousValue = _Job;
        if(previousValue != value)
        {
          SendPropertyChanging();
          if (previousValue != null)
          {
            _Job = null;
            previousValue.TimesheetEntry.Remove(this);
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
    /// PayrollCategory tracks only its key; unlike Card, Employee and Job, it adds or removes
    /// nothing on the category side.
    /// </summary>
    [Mapped()]
    public PPayrollCategory PayrollCategory
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "PayrollCategory"); }
        if(_LoadInvoker != null) { _LoadInvoker.Invoke(_PayrollCategory); }
        return _PayrollCategory;
      }
      set
      {
        if(_PayrollCategory != value)
        {
          SendPropertyChanging();
          _PayrollCategory = value;
          // PropertyChanged is raised before the key below is updated, so a handler that reads
          // HourlyWagesPayrollCategoryId at that moment still sees the old id.
          SendPropertyChanged("PayrollCategory");
          if (value != null)
          {
              _HourlyWagesPayrollCategoryId = ((IEntityServices)value).RealId;
          }
          else
          {
              _HourlyWagesPayrollCategoryId = default(int);
          }
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped()]
    public ICollection<PEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "EmployeePaymentEventTimeAllocation"); }
        if(_LoadInvoker != null) { _LoadInvoker.Invoke(_EmployeePaymentEventTimeAllocation); }
        return _EmployeePaymentEventTimeAllocation;
      }
      set
      {
        // Replacing the collection skips any equality check and always forces change detection. A
        // NotifyingHashSet gets this entity's services injected, while any other ICollection is
        // stored without that wiring.
        _EmployeePaymentEventTimeAllocation = value;
        (value as NotifyingHashSet<PEmployeePaymentEventTimeAllocation>)?.InjectEntityServices(this);
        ((IEntityServices)this).ForceDetectChanges();
      }
    }

    [Mapped()]
    public ICollection<PEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "EmployeePaymentTemplateTimeAllocation"); }
        if(_LoadInvoker != null) { _LoadInvoker.Invoke(_EmployeePaymentTemplateTimeAllocation); }
        return _EmployeePaymentTemplateTimeAllocation;
      }
      set
      {
        _EmployeePaymentTemplateTimeAllocation = value;
        (value as NotifyingHashSet<PEmployeePaymentTemplateTimeAllocation>)?.InjectEntityServices(this);
        ((IEntityServices)this).ForceDetectChanges();
      }
    }

    [Mapped()]
    public ICollection<PTimeSheetEntryTransactionLine> TimeSheetEntryTransactionLine
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "TimeSheetEntryTransactionLine"); }
        if(_LoadInvoker != null) { _LoadInvoker.Invoke(_TimeSheetEntryTransactionLine); }
        return _TimeSheetEntryTransactionLine;
      }
      set
      {
        _TimeSheetEntryTransactionLine = value;
        (value as NotifyingHashSet<PTimeSheetEntryTransactionLine>)?.InjectEntityServices(this);
        ((IEntityServices)this).ForceDetectChanges();
      }
    }

    #region Entity Framework change-tracking

    [field: NonSerialized()]
    public event PropertyChangingEventHandler PropertyChanging;

    [field: NonSerialized()]
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      // The handler is copied to a local first, so an unsubscribe on another thread between the
      // null test and the call cannot lead to a call on null.
      var propertyChanging = PropertyChanging;
      if (propertyChanging != null) { propertyChanging(this, emptyChangingEventArgs); }
    }

    protected virtual void SendPropertyChanged(string propertyName)
    {
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
    }

    /// <summary>
    /// Each attach handler raises PropertyChanging on this entry and then points the child's
    /// TimesheetEntry at it; the matching detach handler sets that reference to null.
    /// </summary>
    void attach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
    {
      SendPropertyChanging();
      entity.TimesheetEntry = this;
    }

    void detach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
    {
      SendPropertyChanging();
      entity.TimesheetEntry = null;
    }

    void attach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
    {
      SendPropertyChanging();
      entity.TimesheetEntry = this;
    }

    void detach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
    {
      SendPropertyChanging();
      entity.TimesheetEntry = null;
    }

    void attach_TimeSheetEntryTransactionLine(PTimeSheetEntryTransactionLine entity)
    {
      SendPropertyChanging();
      entity.TimesheetEntry = this;
    }

    void detach_TimeSheetEntryTransactionLine(PTimeSheetEntryTransactionLine entity)
    {
      SendPropertyChanging();
      entity.TimesheetEntry = null;
    }

    /// <summary>
    /// Each factory runs only when its field is still null, so services passed to the constructor
    /// survive and repeated calls never replace existing ones.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
      if (_LazyLoader == null) { _LazyLoader = lazyLoader(); }
      if (_LoadInvoker == null) { _LoadInvoker = loadInvoker(); }
      if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges(); }
    }

    /// <summary>
    /// After clearing, getters return the fields without loading, and setters still raise events
    /// but skip forced change detection.
    /// </summary>
    void IEntityServices.ClearServices()
    {
      _LazyLoader = null;
      _LoadInvoker = null;
      _ForceDetectChanges = null;
    }

    void IEntityServices.ForceDetectChanges()
    {
      if (_ForceDetectChanges != null) { _ForceDetectChanges.ForceDetectChanges(); }
    }

    /// <summary>
    /// Zeroes the key without events or change detection, so RealId returns 0 afterwards.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      this._RecordID = default(int);
    }

    int IEntityServices.RealId
    {
      get { return _RecordID; }
    }

    #endregion
    
  }
}
