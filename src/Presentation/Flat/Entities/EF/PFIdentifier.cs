/*
 * An Entity Framework Core entity mapped to the Identifier table, with an integer key, a
 * concurrency value and twenty-six string columns, IdentifierA to IdentifierZ, each annotated with
 * a 255-character limit. Every setter follows one pattern: skip when the value is unchanged,
 * otherwise raise PropertyChanging, store the value, raise PropertyChanged with the property's
 * name and then request change detection through IEntityServices. Change detection depends on a
 * service held in a field that SetServices fills and ClearServices empties, alongside the lazy
 * loader and load invoker. Unlike the superannuation fund entity it has no navigation collection,
 * so the parameterless constructor has nothing to create.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
  #region Using Directives

  using System;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Microsoft.EntityFrameworkCore;
  using Microsoft.EntityFrameworkCore.Infrastructure;

  using VALNEVIK.Huxley.Utilities.Context;

  #endregion
  /// <summary>
  /// Entity class which represents the entity 'Identifier'.<br/><br/>
  /// </summary>
	[Serializable, Table("Identifier")]
	public class PFIdentifier : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
    #region Custom Properties
    #endregion
    /// <summary>
    /// The backing fields are written only through their setters, except _RecordID, which
    /// ResetEntityId sets directly.
    /// </summary>
    private int _RecordID;
    private byte[] _ChangeCtr;
    private string _IdentifierA;
    private string _IdentifierB;
    private string _IdentifierC;
    private string _IdentifierD;
    private string _IdentifierE;
    private string _IdentifierF;
    private string _IdentifierG;
    private string _IdentifierH;
    private string _IdentifierI;
    private string _IdentifierJ;
    private string _IdentifierK;
    private string _IdentifierL;
    private string _IdentifierM;
    private string _IdentifierN;
    private string _IdentifierO;
    private string _IdentifierP;
    private string _IdentifierQ;
    private string _IdentifierR;
    private string _IdentifierS;
    private string _IdentifierT;
    private string _IdentifierU;
    private string _IdentifierV;
    private string _IdentifierW;
    private string _IdentifierX;
    private string _IdentifierY;
    private string _IdentifierZ;
    /// <summary>
    /// The service fields are NonSerialized, so a copy restored by the runtime serializer has all
    /// three null and skips change detection until SetServices is called.
    /// </summary>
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
    /// Created once for the class and reused by every instance; its empty name tells
    /// PropertyChanging handlers only that some property is about to change.
    /// </summary>
    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		#endregion
		
		#region Constructors
    /// <summary> Initializes a new instance of the <see cref="PFIdentifier"/> class.</summary>
    public PFIdentifier()
    {
		}
		
        
    /// <summary> Initializes a new instance of the <see cref="PFIdentifier"/> class.</summary>
    // __LLBLGENPRO_USER_CODE_REGION_START ConstructorWithServices
    /// <param name="lazyLoader">An Lazy Loader service instance.</param>
    /// <param name="loadInvoker">A Load Invoker service instance.</param>
    // __LLBLGENPRO_USER_CODE_REGION_END
	public PFIdentifier(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
      // __LLBLGENPRO_USER_CODE_REGION_START ConstructorWithServices_Init
      // __LLBLGENPRO_USER_CODE_REGION_END
      _LazyLoader = lazyLoader;
      // The this() call does nothing here, since the parameterless constructor is empty;
      // _ForceDetectChanges stays null, so setters on an entity built this way force no change
      // detection until SetServices runs.
      _LoadInvoker = loadInvoker;
      // __LLBLGENPRO_USER_CODE_REGION_START ConstructorWithServices_Finish
      // __LLBLGENPRO_USER_CODE_REGION_END
		}
		#endregion

		#region Class Property Declarations

    /// <summary>
    /// Key makes RecordID the primary key; ResetEntityId bypasses this setter when it puts the
    /// value back to 0.
    /// </summary>
    [Mapped]
    [Key]
    [Column("RecordID")]
    public int RecordID
    {
      get { return _RecordID;}
      set
      {
        // Integers compare by value: assigning 7 to a key that already holds 7 raises nothing and
        // forces no detection.
        if(_RecordID!=value)
        {
          SendPropertyChanging();
          _RecordID = value;
          SendPropertyChanged("RecordID");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    /// <summary>
    /// Timestamp makes EF Core use this column as the row's concurrency token.
    /// </summary>
    [Mapped, Timestamp]
    [Column("ChangeCtr")]
    public byte[] ChangeCtr
    {
      get { return _ChangeCtr;}
      set
      {
        // The != test compares array references, not bytes, so a freshly created array counts as
        // different even with identical contents, while changing bytes inside the current array
        // passes through no setter at all.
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
    /// StringLength(255) is metadata for validation and schema; the setter itself accepts and
    /// stores strings of any length.
    /// </summary>
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierA")]
    public string IdentifierA
    {
      get { return _IdentifierA;}
      set
      {
        // string.Equals here is ordinal: null over null is skipped, "" over null counts as a
        // change, and "a" over "A" counts as a change.
        if(!string.Equals(_IdentifierA, value))
        {
          // PropertyChanging is raised before the field changes, so a handler reading IdentifierA
          // still sees the old value.
          SendPropertyChanging();
          _IdentifierA = value;
          // The name passed must match the property name exactly, because PropertyChanged handlers
          // and bindings match on it; a different string would leave them unaware of this change.
          SendPropertyChanged("IdentifierA");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierB")]
    public string IdentifierB
    {
      get { return _IdentifierB;}
      set
      {
        if(!string.Equals(_IdentifierB, value))
        {
          SendPropertyChanging();
          _IdentifierB = value;
          SendPropertyChanged("IdentifierB");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierC")]
    public string IdentifierC
    {
      get { return _IdentifierC;}
      set
      {
        // Clearing a value, such as setting IdentifierC from "x" to null, passes the test as a
        // change and runs the full sequence.
        if(!string.Equals(_IdentifierC, value))
        {
          SendPropertyChanging();
          _IdentifierC = value;
          SendPropertyChanged("IdentifierC");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierD")]
    public string IdentifierD
    {
      get { return _IdentifierD;}
      set
      {
        if(!string.Equals(_IdentifierD, value))
        {
          SendPropertyChanging();
          _IdentifierD = value;
          SendPropertyChanged("IdentifierD");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierE")]
    public string IdentifierE
    {
      get { return _IdentifierE;}
      set
      {
        if(!string.Equals(_IdentifierE, value))
        {
          SendPropertyChanging();
          _IdentifierE = value;
          SendPropertyChanged("IdentifierE");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierF")]
    public string IdentifierF
    {
      get { return _IdentifierF;}
      set
      {
        if(!string.Equals(_IdentifierF, value))
        {
          SendPropertyChanging();
          _IdentifierF = value;
          // Detection is requested only after PropertyChanged returns, so a handler that sets
          // other properties runs their whole setter sequence, detection included, before this one
          // reaches its own.
          SendPropertyChanged("IdentifierF");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierG")]
    public string IdentifierG
    {
      get { return _IdentifierG;}
      set
      {
        if(!string.Equals(_IdentifierG, value))
        {
          SendPropertyChanging();
          _IdentifierG = value;
          SendPropertyChanged("IdentifierG");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierH")]
    public string IdentifierH
    {
      get { return _IdentifierH;}
      set
      {
        if(!string.Equals(_IdentifierH, value))
        {
          SendPropertyChanging();
          _IdentifierH = value;
          SendPropertyChanged("IdentifierH");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierI")]
    public string IdentifierI
    {
      get { return _IdentifierI;}
      set
      {
        if(!string.Equals(_IdentifierI, value))
        {
          SendPropertyChanging();
          _IdentifierI = value;
          SendPropertyChanged("IdentifierI");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierJ")]
    public string IdentifierJ
    {
      get { return _IdentifierJ;}
      set
      {
        // Comparison is by characters, not by reference, so an equal string held in a different
        // instance counts as unchanged.
        if(!string.Equals(_IdentifierJ, value))
        {
          SendPropertyChanging();
          _IdentifierJ = value;
          SendPropertyChanged("IdentifierJ");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierK")]
    public string IdentifierK
    {
      get { return _IdentifierK;}
      set
      {
        if(!string.Equals(_IdentifierK, value))
        {
          SendPropertyChanging();
          _IdentifierK = value;
          SendPropertyChanged("IdentifierK");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierL")]
    public string IdentifierL
    {
      get { return _IdentifierL;}
      set
      {
        if(!string.Equals(_IdentifierL, value))
        {
          SendPropertyChanging();
          _IdentifierL = value;
          SendPropertyChanged("IdentifierL");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierM")]
    public string IdentifierM
    {
      get { return _IdentifierM;}
      set
      {
        if(!string.Equals(_IdentifierM, value))
        {
          SendPropertyChanging();
          _IdentifierM = value;
          SendPropertyChanged("IdentifierM");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierN")]
    public string IdentifierN
    {
      get { return _IdentifierN;}
      set
      {
        // With no handler attached to either event, the only effects are storing the value and, if
        // the service is set, forcing change detection.
        if(!string.Equals(_IdentifierN, value))
        {
          SendPropertyChanging();
          _IdentifierN = value;
          SendPropertyChanged("IdentifierN");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierO")]
    public string IdentifierO
    {
      get { return _IdentifierO;}
      set
      {
        if(!string.Equals(_IdentifierO, value))
        {
          SendPropertyChanging();
          _IdentifierO = value;
          SendPropertyChanged("IdentifierO");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierP")]
    public string IdentifierP
    {
      get { return _IdentifierP;}
      set
      {
        if(!string.Equals(_IdentifierP, value))
        {
          SendPropertyChanging();
          _IdentifierP = value;
          SendPropertyChanged("IdentifierP");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierQ")]
    public string IdentifierQ
    {
      get { return _IdentifierQ;}
      set
      {
        if(!string.Equals(_IdentifierQ, value))
        {
          SendPropertyChanging();
          _IdentifierQ = value;
          SendPropertyChanged("IdentifierQ");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierR")]
    public string IdentifierR
    {
      get { return _IdentifierR;}
      set
      {
        // Each setter changes only its own field and raises events only for itself, so setting one
        // identifier never notifies about another.
        if(!string.Equals(_IdentifierR, value))
        {
          SendPropertyChanging();
          _IdentifierR = value;
          SendPropertyChanged("IdentifierR");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierS")]
    public string IdentifierS
    {
      get { return _IdentifierS;}
      set
      {
        if(!string.Equals(_IdentifierS, value))
        {
          SendPropertyChanging();
          _IdentifierS = value;
          SendPropertyChanged("IdentifierS");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierT")]
    public string IdentifierT
    {
      get { return _IdentifierT;}
      set
      {
        if(!string.Equals(_IdentifierT, value))
        {
          SendPropertyChanging();
          _IdentifierT = value;
          SendPropertyChanged("IdentifierT");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierU")]
    public string IdentifierU
    {
      get { return _IdentifierU;}
      set
      {
        if(!string.Equals(_IdentifierU, value))
        {
          SendPropertyChanging();
          _IdentifierU = value;
          SendPropertyChanged("IdentifierU");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierV")]
    public string IdentifierV
    {
      get { return _IdentifierV;}
      set
      {
        // If a PropertyChanging handler throws, the exception leaves the setter before the field
        // is written, so the old value is kept.
        if(!string.Equals(_IdentifierV, value))
        {
          SendPropertyChanging();
          _IdentifierV = value;
          SendPropertyChanged("IdentifierV");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierW")]
    public string IdentifierW
    {
      get { return _IdentifierW;}
      set
      {
        if(!string.Equals(_IdentifierW, value))
        {
          SendPropertyChanging();
          _IdentifierW = value;
          SendPropertyChanged("IdentifierW");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierX")]
    public string IdentifierX
    {
      get { return _IdentifierX;}
      set
      {
        if(!string.Equals(_IdentifierX, value))
        {
          SendPropertyChanging();
          _IdentifierX = value;
          SendPropertyChanged("IdentifierX");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierY")]
    public string IdentifierY
    {
      get { return _IdentifierY;}
      set
      {
        if(!string.Equals(_IdentifierY, value))
        {
          SendPropertyChanging();
          _IdentifierY = value;
          SendPropertyChanged("IdentifierY");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    [Mapped]
    [StringLength(255)]
    [Column("IdentifierZ")]
    public string IdentifierZ
    {
      get { return _IdentifierZ;}
      set
      {
        // If a PropertyChanged handler throws, the new value is already stored but change
        // detection is not requested for it.
        if(!string.Equals(_IdentifierZ, value))
        {
          SendPropertyChanging();
          _IdentifierZ = value;
          SendPropertyChanged("IdentifierZ");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
		/// <summary>
		/// Exposes the key through the interface by reading the field, giving 0 for a new or reset
		/// entity.
		/// </summary>
		int IEntityServices.RealId => _RecordID;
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
      // Checks for subscribers first, because invoking an event with none attached would throw a
      // NullReferenceException.
      if(this.PropertyChanging!=null)
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }
		
		/// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
      // Unlike the changing event, a new args object is built on each call so every notification
      // carries the property's name.
      if(this.PropertyChanged!=null)
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
		}


    #region Included code
    #endregion

    #region IEntityServices members
    // __LLBLGENPRO_USER_CODE_REGION_START IEntityServicesMembers
    // __LLBLGENPRO_USER_CODE_REGION_END
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START SetServices
			// __LLBLGENPRO_USER_CODE_REGION_END
			if(_LazyLoader == null)
			{
				// Only empty slots are filled and only their factories are invoked; a factory
				// whose slot already holds a service, for example one from the constructor, is
				// never called.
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
				// This is the only place in the class where _ForceDetectChanges gets a value, so
				// until it runs the setters skip change detection.
				_ForceDetectChanges = forceDetectChanges();
				// __LLBLGENPRO_USER_CODE_REGION_START ForceDetectChanges
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
			// __LLBLGENPRO_USER_CODE_REGION_START SetServicesFinishForInit
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>
		/// Emptying all three slots lets a later SetServices install fresh services, since
		/// SetServices fills only null slots.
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
				// Reached after every effective property change; the null check makes the call a
				// no-op for an entity without the service.
				_ForceDetectChanges.ForceDetectChanges();
				// __LLBLGENPRO_USER_CODE_REGION_START ForceDetectChangesFinish
				// __LLBLGENPRO_USER_CODE_REGION_END
			}
		}

		/// <summary>
		/// Puts the key back to the int default 0 by writing the field, so no events fire, change
		/// detection is not forced, and RealId then reads 0.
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
