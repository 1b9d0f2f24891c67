/*
 * Maps one row of the PaymentSummaryProviderContactDetails table to an Entity Framework Core
 * entity that holds a contact's name, phone, fax, email, AbnWpn, file reference and postal
 * address. Every scalar setter follows the same sequence: skip if the value is unchanged, raise
 * PropertyChanging, store the value, raise PropertyChanged with the property name, then ask the
 * injected change detector to run. The ElectronicReportingSpecificationDataTemplate collection is
 * a NotifyingHashSet whose attach and detach callbacks keep each template's back-reference
 * pointing at this record. The loader, load invoker and change detector come from the constructor
 * or IEntityServices.SetServices, and ClearServices removes them; while they are unset, loading
 * and change detection do nothing.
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
    /// Marked serializable, but the event fields and the three service fields are NonSerialized, so
    /// a deserialized copy has no listeners and no loader until services are set again.
    /// </summary>
    [Serializable]
  [Table("PaymentSummaryProviderContactDetails")]
  public class PFPaymentSummaryProviderContactDetails : IEFFlatPresentationEntity 
  {
	#region Primitive Properties

    /// <summary>
    /// Primary key backing field; ResetEntityId writes it straight to 0 without raising any events.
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
		  // Strings compare by value here, so assigning an equal string raises no events and does
		  // not trigger change detection.
		  if(_RecordID != value)
		  {
				// PropertyChanging fires before the store so listeners can still read the old
				// value, and ForceDetectChanges runs last so the detector sees the new value.
				SendPropertyChanging();
				_RecordID = value;
				SendPropertyChanged("RecordID");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    /// <summary>
    /// Because of [Timestamp], EF Core treats this as a database-generated row version and checks
    /// it on update; a save fails with a concurrency error if the stored version no longer matches.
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
		  // Arrays compare by reference, so assigning a new array with identical bytes still
		  // counts as a change and raises both events.
		  if(_ChangeCtr != value)
		  {
				SendPropertyChanging();
				_ChangeCtr = value;
				SendPropertyChanged("ChangeCtr");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _Name;
		
	[Mapped]
	[StringLength(255)]
    [Column("Name")]
	public string Name
	{
	  get { return _Name; }
	  set 
	  {
		  if(_Name != value)
		  {
				SendPropertyChanging();
				_Name = value;
				SendPropertyChanged("Name");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _Phone;
		
	/// <summary>
	/// Phone, Fax and AbnWpn allow 50 characters and the other text columns allow 255; EF Core uses
	/// StringLength as the column's maximum length.
	/// </summary>
	[Mapped]
	[StringLength(50)]
    [Column("Phone")]
	public string Phone
	{
	  get { return _Phone; }
	  set 
	  {
		  if(_Phone != value)
		  {
				SendPropertyChanging();
				_Phone = value;
				SendPropertyChanged("Phone");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _Fax;
		
	[Mapped]
	[StringLength(50)]
    [Column("Fax")]
	public string Fax
	{
	  get { return _Fax; }
	  set 
	  {
		  if(_Fax != value)
		  {
				SendPropertyChanging();
				_Fax = value;
				SendPropertyChanged("Fax");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _Email;
		
	[Mapped]
	[StringLength(255)]
    [Column("Email")]
	public string Email
	{
	  get { return _Email; }
	  set 
	  {
		  if(_Email != value)
		  {
				SendPropertyChanging();
				_Email = value;
				SendPropertyChanged("Email");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _AbnWpn;
		
	[Mapped]
	[StringLength(50)]
    [Column("AbnWpn")]
	public string AbnWpn
	{
	  get { return _AbnWpn; }
	  set 
	  {
		  if(_AbnWpn != value)
		  {
				SendPropertyChanging();
				_AbnWpn = value;
				SendPropertyChanged("AbnWpn");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _FileReference;
		
	[Mapped]
	[StringLength(255)]
    [Column("FileReference")]
	public string FileReference
	{
	  get { return _FileReference; }
	  set 
	  {
		  if(_FileReference != value)
		  {
				SendPropertyChanging();
				_FileReference = value;
				SendPropertyChanged("FileReference");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _Address1;
		
	[Mapped]
	[StringLength(255)]
    [Column("Address1")]
	public string Address1
	{
	  get { return _Address1; }
	  set 
	  {
		  if(_Address1 != value)
		  {
				SendPropertyChanging();
				_Address1 = value;
				SendPropertyChanged("Address1");
				((IEntityServices)this).ForceDetectChanges();
		  }
	  }
	}
	
    private string _Address2;
		
	[Mapped]
	[StringLength(255)]
    [Column("Address2")]
	public string Address2
	{
	  get { return _Address2; }
	  set 
	  {
		  if(_Address2 != value)
		  {
				SendPropertyChanging();
				_Address2 = value;
				SendPropertyChanged("Address2");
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
	
    private string _PostCode;
		
	[Mapped]
	[StringLength(255)]
    [Column("PostCode")]
	public string PostCode
	{
	  get { return _PostCode; }
	  set 
	  {
		  if(_PostCode != value)
		  {
				SendPropertyChanging();
				_PostCode = value;
				SendPropertyChanged("PostCode");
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
    /// Created by the constructor, so it is null only if the setter assigns null.
    /// </summary>
    private ICollection<PFElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;
    [Mapped]
    public ICollection<PFElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate
    {
        // Each read first asks the lazy loader to fill this navigation and then passes the
        // collection to the load invoker before returning it; with neither service set, only what
        // is already in memory is returned.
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
            // The setter replaces the whole set and raises neither PropertyChanging nor
            // PropertyChanged; only a NotifyingHashSet receives this entity's services, and any
            // other collection type is stored as it is.
            _ElectronicReportingSpecificationDataTemplate = value;
            (value as NotifyingHashSet<PFElectronicReportingSpecificationDataTemplate>)?.InjectEntityServices(this);
            ((IEntityServices)this).ForceDetectChanges();
        }
    }

	#endregion

	#region Ctor
	/// <summary>
	/// Builds the empty set and wires its attach and detach callbacks, so adding or removing a
	/// template also updates that template's back-reference.
	/// </summary>
	public PFPaymentSummaryProviderContactDetails()
	{
        _ElectronicReportingSpecificationDataTemplate = new NotifyingHashSet<PFElectronicReportingSpecificationDataTemplate>(this, attach_ElectronicReportingSpecificationDataTemplate, detach_ElectronicReportingSpecificationDataTemplate);
	}

    /// <summary>
    /// Chains to the default constructor so the set exists first, then stores the loader and
    /// invoker; the change detector stays null until SetServices supplies one.
    /// </summary>
    public PFPaymentSummaryProviderContactDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
        _LazyLoader = lazyLoader;
        _LoadInvoker = loadInvoker;
    }

    #endregion


    #region Change Tracking

    [field:NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;
    /// <summary>
    /// One shared instance with an empty property name, so PropertyChanging listeners learn that
    /// something will change but not which property.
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
    /// <summary>
    /// Unlike PropertyChanging, this creates new arguments on each call so that listeners receive
    /// the changed property's name.
    /// </summary>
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
    /// The set calls this when a template is added: PropertyChanging is raised on this record, then
    /// the template's PaymentSummaryProviderContactDetails is pointed here.
    /// </summary>
    private void attach_ElectronicReportingSpecificationDataTemplate(PFElectronicReportingSpecificationDataTemplate entity)
    {
        SendPropertyChanging();
        entity.PaymentSummaryProviderContactDetails = this;
    }

    /// <summary>
    /// On removal the template's back-reference is cleared to null, so it no longer refers to any
    /// contact record.
    /// </summary>
    private void detach_ElectronicReportingSpecificationDataTemplate(PFElectronicReportingSpecificationDataTemplate entity)
    {
        SendPropertyChanging();
        entity.PaymentSummaryProviderContactDetails = null;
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
    /// Each service is filled only when its field is null, and its factory is invoked only in that
    /// case; after the two-argument constructor, for example, only forceDetectChanges() is called
    /// and the given loader and invoker stay.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
        _LazyLoader = _LazyLoader == null ? lazyLoader() : _LazyLoader;
        _LoadInvoker = _LoadInvoker == null ? loadInvoker() : _LoadInvoker;
        _ForceDetectChanges = _ForceDetectChanges == null ? forceDetectChanges() : _ForceDetectChanges;
    }

    /// <summary>
    /// Once cleared, the navigation getter returns the in-memory collection without loading, and
    /// setters skip change detection.
    /// </summary>
    void IEntityServices.ClearServices()
    {
        _LazyLoader = null;
        _LoadInvoker = null;
        _ForceDetectChanges = null;
    }

    /// <summary>
    /// Does nothing when no change detector has been set.
    /// </summary>
    void IEntityServices.ForceDetectChanges()
    {
        if(_ForceDetectChanges != null) _ForceDetectChanges.ForceDetectChanges();
    }

    /// <summary>
    /// Writes the field directly, so neither change event is raised and no change detection runs.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
        _RecordID = 0;
    }
    #endregion

    /// <summary>
    /// Exposes the key to other entities; PFPaymentSummarySession, for example, copies a related
    /// entity's RealId into its foreign key.
    /// </summary>
    int IEntityServices.RealId => RecordID;

}

}
