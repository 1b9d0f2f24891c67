/*
 * An Entity Framework Core entity mapped to the IBoxSuperannuationFund table. It holds a key, a
 * concurrency value, two strings, an active flag and a collection of PFSuperannuationFund
 * children. Each scalar setter compares the new value with the stored one and, only on a
 * difference, raises PropertyChanging, stores the value, raises PropertyChanged and asks the
 * injected change-detection service to run. The three service fields are filled by the services
 * constructor or by SetServices and emptied by ClearServices; while they are null, lazy loading
 * and forced change detection are skipped without error. Children are linked back to this entity
 * through the attach and detach callbacks given to the collection.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
  #region Using Directives

  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Microsoft.EntityFrameworkCore;
  using Microsoft.EntityFrameworkCore.Infrastructure;

  using VALNEVIK.Huxley.Utilities.Context;

  #endregion
  /// <summary>
  /// Entity class which represents the entity 'IBoxSuperannuationFund'.<br/><br/>
  /// </summary>
	[Serializable, Table("IBoxSuperannuationFund")]
	public class PFIBoxSuperannuationFund : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
    #region Custom Properties
    #endregion
    private int _RecordID;
    private byte[] _ChangeCtr;
    private string _Description;
    private string _IBoxKey;
    private bool _IsActive;
    /// <summary>
    /// Created by the parameterless constructor, so a new instance has a non-null set unless the
    /// property setter later assigns null.
    /// </summary>
    private ICollection<PFSuperannuationFund> _SuperannuationFund;
    [NonSerialized]
    protected ILazyLoader _LazyLoader;
    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;
    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;
	
		#region Custom Attributes
		#endregion
		#region Statics

    /// <summary>
    /// One shared instance with an empty property name goes to every PropertyChanging handler, so
    /// handlers learn that something is about to change but not which property.
    /// </summary>
    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		#endregion
		
		#region Constructors
    /// <summary> Initializes a new instance of the <see cref="PFIBoxSuperannuationFund"/> class.</summary>
    public PFIBoxSuperannuationFund()
    {
      // The set receives this entity and both callbacks, so child entities have their
      // IBoxSuperannuationFund reference set or cleared by this class.
      _SuperannuationFund = new NotifyingHashSet<PFSuperannuationFund>(this, attach_SuperannuationFund, detach_SuperannuationFund);
		}
		
        
    /// <summary> Initializes a new instance of the <see cref="PFIBoxSuperannuationFund"/> class.</summary>
    // __LLBLGENPRO_USER_CODE_REGION_START ConstructorWithServices
    /// <param name="lazyLoader">An Lazy Loader service instance.</param>
    /// <param name="loadInvoker">A Load Invoker service instance.</param>
    // __LLBLGENPRO_USER_CODE_REGION_END
	public PFIBoxSuperannuationFund(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
      // __LLBLGENPRO_USER_CODE_REGION_START ConstructorWithServices_Init
      // __LLBLGENPRO_USER_CODE_REGION_END
      _LazyLoader = lazyLoader;
      // this() has already run, so the collection exists before the services are stored;
      // _ForceDetectChanges is not set here and stays null until SetServices supplies it.
      _LoadInvoker = loadInvoker;
      // __LLBLGENPRO_USER_CODE_REGION_START ConstructorWithServices_Finish
      // __LLBLGENPRO_USER_CODE_REGION_END
		}
		#endregion

		#region Class Property Declarations

    [Mapped]
    [Key]
    [Column("RecordID")]
    public int RecordID
    {
      get { return _RecordID;}
      set
      {
        if(_RecordID!=value)
        {
          // Order matters: PropertyChanging fires while the old value is still stored,
          // PropertyChanged after the new one is in place, and change detection runs last so it
          // sees the new value; assigning 5 over 5 does nothing.
          SendPropertyChanging();
          _RecordID = value;
          SendPropertyChanged("RecordID");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    /// <summary>
    /// Timestamp makes EF Core treat this column as the row's concurrency token.
    /// </summary>
    [Mapped, Timestamp]
    [Column("ChangeCtr")]
    public byte[] ChangeCtr
    {
      get { return _ChangeCtr;}
      set
      {
        // Arrays are compared by reference, so a new array with the same bytes still counts as a
        // change and raises both events.
        if(_ChangeCtr!=value)
        {
          SendPropertyChanging();
          _ChangeCtr = value;
          SendPropertyChanged("ChangeCtr");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    /// <summary>
    /// The 255 limit is a data annotation only; the setter stores longer strings unchanged.
    /// </summary>
    [Mapped]
    [StringLength(255)]
    [Column("Description")]
    public string Description
    {
      get { return _Description;}
      set
      {
        // string.Equals is ordinal and case-sensitive, and two nulls compare equal, so null over
        // null is skipped while "abc" over "ABC" raises the events.
        if(!string.Equals(_Description, value))
        {
          SendPropertyChanging();
          _Description = value;
          SendPropertyChanged("Description");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IBoxKey")]
    public string IBoxKey
    {
      get { return _IBoxKey;}
      set
      {
        if(!string.Equals(_IBoxKey, value))
        {
          SendPropertyChanging();
          _IBoxKey = value;
          SendPropertyChanged("IBoxKey");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [Column("IsActive")]
    public bool IsActive
    {
      get { return _IsActive;}
      set
      {
        if(_IsActive!=value)
        {
          SendPropertyChanging();
          _IsActive = value;
          SendPropertyChanged("IsActive");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    #region Collections
    [Mapped]
    public ICollection<PFSuperannuationFund> SuperannuationFund
    {
      get 
			{ 
				// With both services null the getter just returns the field; otherwise the loader
				// is asked to fill the navigation by its name, then the invoker runs on the set
				// before it is returned.
				_LazyLoader?.Load(this, "SuperannuationFund");
				_LoadInvoker?.Invoke(_SuperannuationFund);
				return _SuperannuationFund; 
			}
      set 
			{
				// No change events are raised here, and only a NotifyingHashSet gets the entity
				// services injected; any other ICollection is stored as it is.
				_SuperannuationFund = value; 
				((value as NotifyingHashSet<PFSuperannuationFund>))?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
    }
		/// <summary>
		/// Reads the backing field directly, giving 0 for an entity whose key was never set or was
		/// cleared by ResetEntityId.
		/// </summary>
		int IEntityServices.RealId => _RecordID;
    #endregion

		#endregion

		/// <summary>Raised before a property value changes.</summary>
		[field: NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>Raised after a property value has changed.</summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>Raises the <see cref="PropertyChanging"/> event.</summary>
		protected virtual void SendPropertyChanging()
		{
      if(this.PropertyChanging!=null)
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }
		
		/// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
      if(this.PropertyChanged!=null)
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
		}


    #region Included code
    #endregion

    /// <summary>
    /// Raises PropertyChanging on this entity, then points the given child at it.
    /// </summary>
    private void attach_SuperannuationFund(PFSuperannuationFund entity)
    {
      SendPropertyChanging();
      entity.IBoxSuperannuationFund = this;
    }

    private void detach_SuperannuationFund(PFSuperannuationFund entity)
    {
      SendPropertyChanging();
      // Setting the child's reference to null unlinks it from this entity on the child's side.
      entity.IBoxSuperannuationFund = null;
    }
    #region IEntityServices members
    // __LLBLGENPRO_USER_CODE_REGION_START IEntityServicesMembers
    // __LLBLGENPRO_USER_CODE_REGION_END
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START SetServices
			// __LLBLGENPRO_USER_CODE_REGION_END
			if(_LazyLoader == null)
			{
				// Each factory is called only when its slot is empty, so services passed to the
				// constructor are kept and a repeated call replaces nothing.
				_LazyLoader = lazyLoader();
				// __LLBLGENPRO_USER_CODE_REGION_START LazyLoader
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			if(_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
				// __LLBLGENPRO_USER_CODE_REGION_START LoadInvoker
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			if(_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
				// __LLBLGENPRO_USER_CODE_REGION_START ForceDetectChanges
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			// __LLBLGENPRO_USER_CODE_REGION_START SetServicesFinishForInit
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>
		/// After clearing, setters still raise both events, but forced change detection and lazy
		/// loading of the collection stop until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START ClearServices
			// __LLBLGENPRO_USER_CODE_REGION_END
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
			// __LLBLGENPRO_USER_CODE_REGION_START ClearServicesFinish
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		void IEntityServices.ForceDetectChanges()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START ForceDetectChanges
			// __LLBLGENPRO_USER_CODE_REGION_END
			if(_ForceDetectChanges != null)
			{
				// Setters call this through the interface after every effective change; with no
				// service set it does nothing.
				_ForceDetectChanges.ForceDetectChanges();
				// __LLBLGENPRO_USER_CODE_REGION_START ForceDetectChangesFinish
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>
		/// Writes the field rather than the property, so putting the key back to 0 raises no events
		/// and forces no change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START ResetEntityId
			// __LLBLGENPRO_USER_CODE_REGION_END
			_RecordID = 0;
			// __LLBLGENPRO_USER_CODE_REGION_START ResetEntityIdFinish
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
    #endregion


  }
}
