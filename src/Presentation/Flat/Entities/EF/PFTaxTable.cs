/*
 * Maps one TaxTable row as an Entity Framework Core entity with scalar columns and two child
 * collections, employee payroll details and tax table lines. Scalar setters skip unchanged values,
 * raise PropertyChanging and PropertyChanged around the store, then force change detection through
 * the injected service; the two datetime setters first reject values outside the SQL Server
 * datetime range. Each collection starts as a NotifyingHashSet built with this owner and callbacks
 * that set or clear the child's TaxTable, and each collection getter lazy-loads before returning.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
  using Microsoft.EntityFrameworkCore.Infrastructure;
  using VALNEVIK.Huxley.API;
  using VALNEVIK.Huxley.Utilities.Context;
  using System;
  using System.CodeDom.Compiler;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Data.SqlTypes;

  [Serializable]
  [Table("TaxTable")]
  public class PFTaxTable : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
  {
    private int _RecordID;
    private byte[] _ChangeCtr;
    private string _Description;
    private DateTime _RevisionDate;
    private Guid? _UID;
    private DateTime _LastModified;
    private ICollection<PFEmployeePayrollDetails> _EmployeePayrollDetails;
    private ICollection<PFTaxTableLine> _TaxTableLine;

    [NonSerialized]
    protected ILazyLoader _LazyLoader;

    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;

    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;

    /// <summary>
    /// Both sets exist from construction, so a new table's collections are empty rather than null;
    /// the attach and detach methods below are handed to them as callbacks.
    /// </summary>
    public PFTaxTable()
    {
      this._EmployeePayrollDetails = new NotifyingHashSet<PFEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
      this._TaxTableLine = new NotifyingHashSet<PFTaxTableLine>(this, attach_TaxTableLine, detach_TaxTableLine);
    }
    
    public PFTaxTable(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
      : this()
    {
      this._LazyLoader = lazyLoader;
      this._LoadInvoker = loadInvoker;
    }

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
        if (_RecordID != value)
        {
          SendPropertyChanging();
          _RecordID = value;
          SendPropertyChanged("RecordID");
          (this as IEntityServices).ForceDetectChanges();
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
        // Compares array references, so a fresh array with identical bytes still counts as a
        // change.
        if (_ChangeCtr != value)
        {
          SendPropertyChanging();
          _ChangeCtr = value;
          SendPropertyChanged("ChangeCtr");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [StringLength(255)]
    [Column("Description")]
    public string Description
    {
      get
      {
        return _Description;
      }
      set
      { 
        // String inequality compares contents; this setter does not enforce StringLength(255), so
        // longer text is stored as given.
        if (_Description != value)
        {
          SendPropertyChanging();
          _Description = value;
          SendPropertyChanged("Description");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("RevisionDate", TypeName = "datetime")]
    public DateTime RevisionDate
    {
      get
      {
        return _RevisionDate;
      }
      set
      { 
        if (_RevisionDate != value)
        {
          // The range check runs before any event, so a rejected value leaves the field and
          // listeners untouched; default(DateTime) lies below the SqlDateTime minimum and throws,
          // unless the field already holds it, in which case the equality test skips the check.
          if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value) throw new HuxleyDataException(ExceptionCodes.DatabaseOperation_InvalidDate, "Invalid Date", value);
          SendPropertyChanging();
          _RevisionDate = value;
          SendPropertyChanged("RevisionDate");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("UID")]
    public Guid? UID
    {
      get
      {
        return _UID;
      }
      set
      { 
        if (_UID != value)
        {
          SendPropertyChanging();
          _UID = value;
          SendPropertyChanged("UID");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("LastModified", TypeName = "datetime")]
    public DateTime LastModified
    {
      get
      {
        return _LastModified;
      }
      set
      { 
        if (_LastModified != value)
        {
          // Same range rule as RevisionDate, applied before any event is raised.
          if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value) throw new HuxleyDataException(ExceptionCodes.DatabaseOperation_InvalidDate, "Invalid Date", value);
          SendPropertyChanging();
          _LastModified = value;
          SendPropertyChanged("LastModified");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    
    [Mapped]
    public ICollection<PFEmployeePayrollDetails> EmployeePayrollDetails
    {
      get
      {
        // With no loader, the getter returns the set built by the constructor or the last assigned
        // collection, unloaded.
        _LazyLoader?.Load(this, "EmployeePayrollDetails");

        _LoadInvoker?.Invoke(_EmployeePayrollDetails);  // It should be called after _LazyLoader.Load(..), otherwise there is nothing to invert

        return _EmployeePayrollDetails;
      }
      set
      {
        // Replacing the collection raises no property events and does no equality check; only a
        // NotifyingHashSet gets this entity's services injected, so any other ICollection, or
        // null, is stored as is.
        _EmployeePayrollDetails = value;
        (value as NotifyingHashSet<PFEmployeePayrollDetails>)?.InjectEntityServices(this);
        (this as IEntityServices).ForceDetectChanges();
      }
    }
    
    [Mapped]
    public ICollection<PFTaxTableLine> TaxTableLine
    {
      get
      {
        _LazyLoader?.Load(this, "TaxTableLine");

        _LoadInvoker?.Invoke(_TaxTableLine);  // It should be called after _LazyLoader.Load(..), otherwise there is nothing to invert

        return _TaxTableLine;
      }
      set
      {
        // Same rule as EmployeePayrollDetails: no events, and services go only into a
        // NotifyingHashSet.
        _TaxTableLine = value;
        (value as NotifyingHashSet<PFTaxTableLine>)?.InjectEntityServices(this);
        (this as IEntityServices).ForceDetectChanges();
      }
    }
    
    /// <summary>
    /// IEntityServices identity is the RecordID key.
    /// </summary>
    int IEntityServices.RealId
    {
      get
      {
        return this._RecordID;
      }
    }

    #region INotifyPropertyChanged, INotifyPropertyChanging implementation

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

    protected virtual void SendPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    
    #endregion
    
    /// <summary>
    /// Raises only PropertyChanging on this table, not PropertyChanged, then points the child at
    /// this table through the child's TaxTable setter.
    /// </summary>
    private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
    {
      SendPropertyChanging();
      entity.TaxTable = this;
    }

    /// <summary>
    /// Clears the child's TaxTable reference, again raising only PropertyChanging on this table.
    /// </summary>
    private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
    {
      SendPropertyChanging();
      entity.TaxTable = null;
    }

    /// <summary>
    /// Same pattern for tax table lines: PropertyChanging only, then the line's TaxTable is set to
    /// this table.
    /// </summary>
    private void attach_TaxTableLine(PFTaxTableLine entity)
    {
      SendPropertyChanging();
      entity.TaxTable = this;
    }

    private void detach_TaxTableLine(PFTaxTableLine entity)
    {
      SendPropertyChanging();
      entity.TaxTable = null;
    }
    
    #region IEntityServices implementation
    /// <summary>
    /// Fills only empty slots, keeping services already set by the constructor; factories for
    /// filled slots are never called.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
      if (this._LazyLoader == null)
        this._LazyLoader = lazyLoader();

      if (this._LoadInvoker == null)
        this._LoadInvoker = loadInvoker();

      if (this._ForceDetectChanges == null)
        this._ForceDetectChanges = forceDetectChanges();
    }

    /// <summary>
    /// After clearing, getters stop lazy-loading and setters no longer force change detection until
    /// SetServices runs again.
    /// </summary>
    void IEntityServices.ClearServices()
    {
      this._LazyLoader = null;
      this._LoadInvoker = null;
      this._ForceDetectChanges = null;
    }

    void IEntityServices.ForceDetectChanges()
    {
      if (this._ForceDetectChanges != null)
        _ForceDetectChanges.ForceDetectChanges();
    }

    /// <summary>
    /// Zeroes RecordID without events or forced detection; RealId then reports 0.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      this._RecordID = default(int);
    }

    #endregion
    
    /// <summary>
    /// Shared empty-named args, so PropertyChanging never says which property is changing.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    
  }

}
