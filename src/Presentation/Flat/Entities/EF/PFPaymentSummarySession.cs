/*
 * Maps one row of the PaymentSummarySession table: a payroll year tied to one
 * ElectronicReportingSpecification and owning a set of EmployeePaymentSummary records. The
 * specification navigation keeps both sides in step: its setter removes this session from the old
 * specification's PaymentSummarySession collection, adds it to the new one, and copies the new
 * specification's RealId into ElectronicReportingSpecificationId. The EmployeePaymentSummary set
 * uses attach and detach callbacks to set or clear each summary's PaymentSummarySession. Scalar
 * setters raise PropertyChanging and PropertyChanged and run change detection through services
 * supplied by the constructor or SetServices.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Microsoft.EntityFrameworkCore;
  using Microsoft.EntityFrameworkCore.Infrastructure;

  using VALNEVIK.Huxley.Utilities.Context;
  
  
    /// <summary>
    /// Serializable, with events and services excluded, so a deserialized copy has no listeners or
    /// loaders.
    /// </summary>
    [Serializable]
  [Table("PaymentSummarySession")]
  public class PFPaymentSummarySession : IEFFlatPresentationEntity 
  {
	#region Primitive Properties

    private int _RecordID;
		
	[Mapped]
	[Key]
    [Column("RecordID")]
	public int RecordID
	{
	  get { return _RecordID; }
	  set 
	  {
		  if(_RecordID != value)
		  {
				SendPropertyChanging();
				_RecordID = value;
				SendPropertyChanged("RecordID");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private byte[] _ChangeCtr;
		
	[Mapped]
	[Timestamp]
    [Column("ChangeCtr")]
	public byte[] ChangeCtr
	{
	  get { return _ChangeCtr; }
	  set 
	  {
		  if(_ChangeCtr != value)
		  {
				SendPropertyChanging();
				_ChangeCtr = value;
				SendPropertyChanged("ChangeCtr");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    /// <summary>
    /// Stored as a plain int with no range check.
    /// </summary>
    private int _PayrollYear;
		
	[Mapped]
    [Column("PayrollYear")]
	public int PayrollYear
	{
	  get { return _PayrollYear; }
	  set 
	  {
		  if(_PayrollYear != value)
		  {
				SendPropertyChanging();
				_PayrollYear = value;
				SendPropertyChanged("PayrollYear");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    /// <summary>
    /// Assigning this id directly leaves the ElectronicReportingSpecification reference unchanged;
    /// only the navigation setter updates both.
    /// </summary>
    private int _ElectronicReportingSpecificationId;
		
	[Mapped]
    [Column("ElectronicReportingSpecificationId")]
	public int ElectronicReportingSpecificationId
	{
	  get { return _ElectronicReportingSpecificationId; }
	  set 
	  {
		  if(_ElectronicReportingSpecificationId != value)
		  {
				SendPropertyChanging();
				_ElectronicReportingSpecificationId = value;
				SendPropertyChanged("ElectronicReportingSpecificationId");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
    #endregion



    #region Navigation Properties

    private PFElectronicReportingSpecification _ElectronicReportingSpecification;
    [Mapped]
    public PFElectronicReportingSpecification ElectronicReportingSpecification
    {
      // Uses the single-reference Invoke overload after the lazy loader has run; the field is
      // returned even if neither service is set.
      get
      {
        if (_LazyLoader != null)
        {
            _LazyLoader.Load(this, "ElectronicReportingSpecification");
        }
        if (_LoadInvoker != null)
        {
            _LoadInvoker.Invoke(_ElectronicReportingSpecification);
        }
        return _ElectronicReportingSpecification;
      }
      set
      {
        // Captured first so that the old specification can be unlinked after the field is cleared.
        var previousValue = this._ElectronicReportingSpecification;
        if(previousValue != value)
        {
          SendPropertyChanging();
          if(previousValue != null)
          {
            // The field is cleared before Remove, so if the removal calls back into this setter
            // with null, the comparison finds no change and returns at once.
            _ElectronicReportingSpecification = null;
            previousValue.PaymentSummarySession.Remove(this);
          }
          _ElectronicReportingSpecification = value;
          if(value != null)
          {
            // The field already holds the new value, so a callback from Add that sets the same
            // specification is a no-op.
            value.PaymentSummarySession.Add(this);
           // For a specification whose RecordID is 7, the foreign key becomes 7; a specification
           // still holding RecordID 0 gives 0.
           _ElectronicReportingSpecificationId = ((IEntityServices)value).RealId;
          }
          else
          {
            // Clearing the reference also clears the foreign key to 0.
            _ElectronicReportingSpecificationId = 0;
          }
          // Raised only after both sides of the link and the foreign key are updated.
          SendPropertyChanged("ElectronicReportingSpecification");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    private ICollection<PFEmployeePaymentSummary> _EmployeePaymentSummary;
    [Mapped]
    public ICollection<PFEmployeePaymentSummary> EmployeePaymentSummary
    {
        get
        {
            if (_LazyLoader != null)
            {
                _LazyLoader.Load(this, "EmployeePaymentSummary");
            }
            if (_LoadInvoker != null)
            {
                _LoadInvoker.Invoke<PFEmployeePaymentSummary>(_EmployeePaymentSummary);
            }
            return _EmployeePaymentSummary;
        }
        // Replacing the set raises no change events; only a NotifyingHashSet gets this entity's
        // services.
        set
        {
            _EmployeePaymentSummary = value;
            (value as NotifyingHashSet<PFEmployeePaymentSummary>)?.InjectEntityServices(this);
            ((IEntityServices)this).ForceDetectChanges();
        }
    }

	#endregion

	#region Ctor
	public PFPaymentSummarySession()
	{
          // Creates the summary set with its attach and detach callbacks.
          _ElectronicReportingSpecification = null;
        _EmployeePaymentSummary = new NotifyingHashSet<PFEmployeePaymentSummary>(this, attach_EmployeePaymentSummary, detach_EmployeePaymentSummary);
	}

    /// <summary>
    /// Chains to the default constructor, then keeps the given loader and invoker; the change
    /// detector comes later from SetServices.
    /// </summary>
    public PFPaymentSummarySession(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
        _LazyLoader = lazyLoader;
        _LoadInvoker = loadInvoker;
    }

    #endregion


    #region Change Tracking

    [field:NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;
    /// <summary>
    /// Shared empty-name arguments, so PropertyChanging listeners cannot tell which property is
    /// changing.
    /// </summary>
    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    protected virtual void SendPropertyChanging()
    {
        if (PropertyChanging != null)
        {
            PropertyChanging(this, emptyChangingEventArgs);
        }
    }


    [field:NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void SendPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    #endregion

    #region Associations

    /// <summary>
    /// On add, PropertyChanging is raised and the summary's PaymentSummarySession is set to this
    /// session.
    /// </summary>
    private void attach_EmployeePaymentSummary(PFEmployeePaymentSummary entity)
    {
        SendPropertyChanging();
        entity.PaymentSummarySession = this;
    }

    /// <summary>
    /// On removal, the summary's PaymentSummarySession is set to null.
    /// </summary>
    private void detach_EmployeePaymentSummary(PFEmployeePaymentSummary entity)
    {
        SendPropertyChanging();
        entity.PaymentSummarySession = null;
    }

    
    #endregion

    #region Transient Properties

    [NonSerialized]
    protected ILazyLoader _LazyLoader;
    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;
    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;

    /// <summary>
    /// Only null fields are filled, and their factories are called only then.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
        _LazyLoader = _LazyLoader == null ? lazyLoader() : _LazyLoader;
        _LoadInvoker = _LoadInvoker == null ? loadInvoker() : _LoadInvoker;
        _ForceDetectChanges = _ForceDetectChanges == null ? forceDetectChanges() : _ForceDetectChanges;
    }

    void IEntityServices.ClearServices()
    {
        _LazyLoader = null;
        _LoadInvoker = null;
        _ForceDetectChanges = null;
    }

    void IEntityServices.ForceDetectChanges()
    {
        if(_ForceDetectChanges != null) _ForceDetectChanges.ForceDetectChanges();
    }

    /// <summary>
    /// Writes the field directly, without events or change detection.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
        _RecordID = 0;
    }
    #endregion

    /// <summary>
    /// Used by related entities to fill their foreign key to this session.
    /// </summary>
    int IEntityServices.RealId => RecordID;

}

}
