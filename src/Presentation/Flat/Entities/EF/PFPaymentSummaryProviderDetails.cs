/*
 * Maps one row of the PaymentSummaryProviderDetails table to an Entity Framework Core entity that
 * holds a provider's company name and street address. Each scalar setter returns early when the
 * value is equal; otherwise it raises PropertyChanging, stores the value, raises PropertyChanged
 * and runs change detection. The ElectronicReportingSpecificationDataTemplate set calls back into
 * this class so that templates added or removed also get their PaymentSummaryProviderDetails
 * reference set or cleared. Services for loading and change detection arrive through the
 * constructor or SetServices, and until they do, reads return in-memory data and setters skip
 * detection.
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
    /// Serializable, with the events and service fields excluded, so listeners and services must be
    /// attached again after deserialization.
    /// </summary>
    [Serializable]
  [Table("PaymentSummaryProviderDetails")]
  public class PFPaymentSummaryProviderDetails : IEFFlatPresentationEntity 
  {
	#region Primitive Properties

    /// <summary>
    /// Key field; ResetEntityId sets it to 0 directly, bypassing the events and change detection.
    /// </summary>
    private int _RecordID;
		
	[Mapped]
	[Key]
    [Column("RecordID")]
	public int RecordID
	{
	  get { return _RecordID; }
	  set 
	  {
		  // Equal values short-circuit here, so redundant assignments cause no notifications.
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
    /// [Timestamp] makes this the row version that EF Core uses as a concurrency check on update.
    /// </summary>
    private byte[] _ChangeCtr;
		
	[Mapped]
	[Timestamp]
    [Column("ChangeCtr")]
	public byte[] ChangeCtr
	{
	  get { return _ChangeCtr; }
	  set 
	  {
		  // This compares array references, so an equal-content but distinct array is treated as a
		  // change.
		  if(_ChangeCtr != value)
		  {
				SendPropertyChanging();
				_ChangeCtr = value;
				SendPropertyChanged("ChangeCtr");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _CompanyName;
		
	/// <summary>
	/// All text columns of this entity are limited to 255 characters.
	/// </summary>
	[Mapped]
	[StringLength(255)]
    [Column("CompanyName")]
	public string CompanyName
	{
	  get { return _CompanyName; }
	  set 
	  {
		  if(_CompanyName != value)
		  {
				SendPropertyChanging();
				_CompanyName = value;
				SendPropertyChanged("CompanyName");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _StreetAddress1;
		
	[Mapped]
	[StringLength(255)]
    [Column("StreetAddress1")]
	public string StreetAddress1
	{
	  get { return _StreetAddress1; }
	  set 
	  {
		  if(_StreetAddress1 != value)
		  {
				SendPropertyChanging();
				_StreetAddress1 = value;
				SendPropertyChanged("StreetAddress1");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _StreetAddress2;
		
	[Mapped]
	[StringLength(255)]
    [Column("StreetAddress2")]
	public string StreetAddress2
	{
	  get { return _StreetAddress2; }
	  set 
	  {
		  if(_StreetAddress2 != value)
		  {
				SendPropertyChanging();
				_StreetAddress2 = value;
				SendPropertyChanged("StreetAddress2");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _City;
		
	[Mapped]
	[StringLength(255)]
    [Column("City")]
	public string City
	{
	  get { return _City; }
	  set 
	  {
		  if(_City != value)
		  {
				SendPropertyChanging();
				_City = value;
				SendPropertyChanged("City");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _State;
		
	[Mapped]
	[StringLength(255)]
    [Column("State")]
	public string State
	{
	  get { return _State; }
	  set 
	  {
		  if(_State != value)
		  {
				SendPropertyChanging();
				_State = value;
				SendPropertyChanged("State");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _Postcode;
		
	[Mapped]
	[StringLength(255)]
    [Column("Postcode")]
	public string Postcode
	{
	  get { return _Postcode; }
	  set 
	  {
		  if(_Postcode != value)
		  {
				SendPropertyChanging();
				_Postcode = value;
				SendPropertyChanged("Postcode");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _Country;
		
	[Mapped]
	[StringLength(255)]
    [Column("Country")]
	public string Country
	{
	  get { return _Country; }
	  set 
	  {
		  if(_Country != value)
		  {
				SendPropertyChanging();
				_Country = value;
				SendPropertyChanged("Country");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
    #endregion



    #region Navigation Properties

    /// <summary>
    /// Never null after construction unless the setter assigns null.
    /// </summary>
    private ICollection<PFElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;
    [Mapped]
    public ICollection<PFElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate
    {
        // Loading happens on every read when services are present: first the lazy loader for this
        // navigation name, then the load invoker on the collection.
        get
        {
            if (_LazyLoader != null)
            {
                _LazyLoader.Load(this, "ElectronicReportingSpecificationDataTemplate");
            }
            if (_LoadInvoker != null)
            {
                _LoadInvoker.Invoke<PFElectronicReportingSpecificationDataTemplate>(_ElectronicReportingSpecificationDataTemplate);
            }
            return _ElectronicReportingSpecificationDataTemplate;
        }
        set
        {
            // Only a NotifyingHashSet is handed this entity's services; no PropertyChanging or
            // PropertyChanged is raised for the swap.
            _ElectronicReportingSpecificationDataTemplate = value;
            (value as NotifyingHashSet<PFElectronicReportingSpecificationDataTemplate>)?.InjectEntityServices(this);
            ((IEntityServices)this).ForceDetectChanges();
        }
    }

	#endregion

	#region Ctor
	/// <summary>
	/// The set is given the attach and detach callbacks, which keep the templates' back-references
	/// consistent.
	/// </summary>
	public PFPaymentSummaryProviderDetails()
	{
        _ElectronicReportingSpecificationDataTemplate = new NotifyingHashSet<PFElectronicReportingSpecificationDataTemplate>(this, attach_ElectronicReportingSpecificationDataTemplate, detach_ElectronicReportingSpecificationDataTemplate);
	}

    /// <summary>
    /// Runs the default constructor first, then keeps the given loader and invoker; SetServices
    /// adds the change detector later.
    /// </summary>
    public PFPaymentSummaryProviderDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
        _LazyLoader = lazyLoader;
        _LoadInvoker = loadInvoker;
    }

    #endregion


    #region Change Tracking

    [field:NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;
    /// <summary>
    /// A static instance with an empty name, shared by every change, so listeners are not told
    /// which property is changing.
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
    /// When a template joins the set, PropertyChanging is raised here and the template's
    /// PaymentSummaryProviderDetails is set to this entity.
    /// </summary>
    private void attach_ElectronicReportingSpecificationDataTemplate(PFElectronicReportingSpecificationDataTemplate entity)
    {
        SendPropertyChanging();
        entity.PaymentSummaryProviderDetails = this;
    }

    /// <summary>
    /// When a template leaves the set, its PaymentSummaryProviderDetails is set to null.
    /// </summary>
    private void detach_ElectronicReportingSpecificationDataTemplate(PFElectronicReportingSpecificationDataTemplate entity)
    {
        SendPropertyChanging();
        entity.PaymentSummaryProviderDetails = null;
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
    /// Existing services are kept and factories run only for null fields, so a second call does not
    /// replace anything.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
        _LazyLoader = _LazyLoader == null ? lazyLoader() : _LazyLoader;
        _LoadInvoker = _LoadInvoker == null ? loadInvoker() : _LoadInvoker;
        _ForceDetectChanges = _ForceDetectChanges == null ? forceDetectChanges() : _ForceDetectChanges;
    }

    /// <summary>
    /// After this, no loading or change detection happens until SetServices is called again.
    /// </summary>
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
    /// Writes the field directly, so no events are raised and no change detection runs.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
        _RecordID = 0;
    }
    #endregion

    /// <summary>
    /// Other entities read this value to fill their foreign key columns.
    /// </summary>
    int IEntityServices.RealId => RecordID;

}

}
