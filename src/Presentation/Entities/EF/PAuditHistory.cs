/*
 * Holds one row of the AuditHistory table as a change-tracked entity describing a change to a
 * resource: its identity, old and new values, the operation, timing and user/session context.
 * Every mapped setter does nothing when the value is unchanged; otherwise it raises
 * PropertyChanging, stores the value, raises PropertyChanged with the property name, and asks the
 * injected IForceDetectChanges service to run. DateCreated alone validates its input, rejecting
 * values outside the SQL Server datetime range before any event fires. The IEntityServices members
 * let the context inject and clear the services, read the key, and reset it to 0.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  #region Entity Classes
  /// <summary>
/// There are no comments for <see cref="VALNEVIK.Huxley.Presentation.Entities.EF.PAuditHistory" />.
/// </summary>
  [Table("AuditHistory")]
  [Serializable()]
  public  class PAuditHistory : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
  {
    /// <summary>
    /// Key backing field, read by RealId and set straight to 0 by ResetEntityId.
    /// </summary>
    private int _RecordID;
    private byte[] _ChangeCtr;
    private int _ResourceId;
    private string _ResourceName;
    /// <summary>
    /// Non-nullable Guid; a new instance holds Guid.Empty until it is assigned.
    /// </summary>
    private System.Guid _CorrelationId;
    private string _EntityType;
    private string _ResourceType;
    private string _OldValue;
    private string _NewValue;
    private string _Operation;
    private DateTime _DateCreated;
    private string _Metadata;
    /// <summary>
    /// Nullable Guid fields; null means no value and is stored as such.
    /// </summary>
    private System.Guid? _AuthenticationUserId;
    private string _LoggedInUserEmail;
    private System.Guid? _SessionId;
    private string _FileLevelUserName;
    private string _ProductOrigin;

    #region IEntityServices
    /// <summary>
    /// Lazy Loader
    /// </summary>> 
    [NonSerialized]      
    protected ILazyLoader _LazyLoader;
    /// <summary>
    /// Load Invoker
    /// </summary>> 
    [NonSerialized]      
    protected ILoadInvoker _LoadInvoker;
    /// <summary>
    /// Force Detect Changes
    /// </summary>> 
    [NonSerialized]      
    protected IForceDetectChanges _ForceDetectChanges;
    #endregion

    /// <summary>
    /// Constructor
    /// </summary>       
    public PAuditHistory ()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>       
    public PAuditHistory (ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
      // Stores the loader and invoker only; _ForceDetectChanges remains null until SetServices, so
      // earlier setter calls force no change detection.
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }


    [Mapped]
    [System.ComponentModel.DataAnnotations.Key]
    [Column("RecordID")]
    public  int RecordID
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

    [Mapped]
    [System.ComponentModel.DataAnnotations.Timestamp]
    [Column("ChangeCtr")]
    public  byte[] ChangeCtr
    {
      get
      {
        return _ChangeCtr;
      }
      set
      {
        // Reference comparison: assigning a different array with the same bytes still fires both
        // events.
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
    [Column("ResourceId")]
    public  int ResourceId
    {
      get
      {
        return _ResourceId;
      }
      set
      {
        // Plain int comparison; setting the current value again does nothing.
        if (_ResourceId != value)
        {
          SendPropertyChanging();
          _ResourceId = value;
          SendPropertyChanged("ResourceId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("ResourceName")]
    public  string ResourceName
    {
      get
      {
        return _ResourceName;
      }
      set
      {
        if (_ResourceName != value)
        {
          SendPropertyChanging();
          _ResourceName = value;
          SendPropertyChanged("ResourceName");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("CorrelationId")]
    public  System.Guid CorrelationId
    {
      get
      {
        return _CorrelationId;
      }
      set
      {
        // Guid compares by value, so assigning an equal Guid from another source raises no events.
        if (_CorrelationId != value)
        {
          SendPropertyChanging();
          _CorrelationId = value;
          SendPropertyChanged("CorrelationId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("EntityType")]
    public  string EntityType
    {
      get
      {
        return _EntityType;
      }
      set
      {
        if (_EntityType != value)
        {
          SendPropertyChanging();
          _EntityType = value;
          SendPropertyChanged("EntityType");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("ResourceType")]
    public  string ResourceType
    {
      get
      {
        return _ResourceType;
      }
      set
      {
        if (_ResourceType != value)
        {
          SendPropertyChanging();
          _ResourceType = value;
          SendPropertyChanged("ResourceType");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("OldValue")]
    public  string OldValue
    {
      get
      {
        return _OldValue;
      }
      set
      {
        if (_OldValue != value)
        {
          SendPropertyChanging();
          _OldValue = value;
          SendPropertyChanged("OldValue");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("NewValue")]
    public  string NewValue
    {
      get
      {
        return _NewValue;
      }
      set
      {
        if (_NewValue != value)
        {
          SendPropertyChanging();
          _NewValue = value;
          SendPropertyChanged("NewValue");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("Operation")]
    public  string Operation
    {
      get
      {
        return _Operation;
      }
      set
      {
        if (_Operation != value)
        {
          SendPropertyChanging();
          _Operation = value;
          SendPropertyChanged("Operation");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("DateCreated", TypeName="datetime")]
    public  DateTime DateCreated
    {
      get
      {
        return _DateCreated;
      }
      set
      {
        // The equality check runs before validation: a new instance holds default(DateTime), so
        // assigning default(DateTime) is a silent no-op rather than an error.
        if (_DateCreated != value)
        {
          // SqlDateTime's range starts well after DateTime.MinValue, so, e.g., assigning
          // DateTime.MinValue when the field holds another date fails here.
          if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue||value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
          {
            // Throws before any event or assignment, so the old value and all listeners stay
            // untouched when the date is rejected.
            throw new HuxleyDataException(ExceptionCodes.ERR_DATETIME, "Invalid Date", new object[] { value });
          }
          SendPropertyChanging();
          _DateCreated = value;
          SendPropertyChanged("DateCreated");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("Metadata")]
    public  string Metadata
    {
      get
      {
        return _Metadata;
      }
      set
      {
        if (_Metadata != value)
        {
          SendPropertyChanging();
          _Metadata = value;
          SendPropertyChanged("Metadata");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("AuthenticationUserId")]
    public  System.Guid? AuthenticationUserId
    {
      get
      {
        return _AuthenticationUserId;
      }
      set
      {
        // Lifted comparison: null to null is no change; null to a Guid, or a Guid to null, fires
        // both events.
        if (_AuthenticationUserId != value)
        {
          SendPropertyChanging();
          _AuthenticationUserId = value;
          SendPropertyChanged("AuthenticationUserId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// The length allowed here is larger than the 255 used by the other text columns; like the
    /// others, it is annotation metadata and the setter does not enforce it.
    /// </summary>
    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(320)]
    [Column("LoggedInUserEmail")]
    public  string LoggedInUserEmail
    {
      get
      {
        return _LoggedInUserEmail;
      }
      set
      {
        if (_LoggedInUserEmail != value)
        {
          SendPropertyChanging();
          _LoggedInUserEmail = value;
          SendPropertyChanged("LoggedInUserEmail");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("SessionId")]
    public  System.Guid? SessionId
    {
      get
      {
        return _SessionId;
      }
      set
      {
        if (_SessionId != value)
        {
          SendPropertyChanging();
          _SessionId = value;
          SendPropertyChanged("SessionId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("FileLevelUserName")]
    public  string FileLevelUserName
    {
      get
      {
        return _FileLevelUserName;
      }
      set
      {
        if (_FileLevelUserName != value)
        {
          SendPropertyChanging();
          _FileLevelUserName = value;
          SendPropertyChanged("FileLevelUserName");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("ProductOrigin")]
    public  string ProductOrigin
    {
      get
      {
        return _ProductOrigin;
      }
      set
      {
        if (_ProductOrigin != value)
        {
          SendPropertyChanging();
          _ProductOrigin = value;
          SendPropertyChanged("ProductOrigin");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }


    /// <summary>
    /// Property Changing event
    /// </summary>
    /// <remarks>
    /// Occurs when a property value is changing.
    /// </remarks>
    [field: NonSerialized]
    public event   PropertyChangingEventHandler PropertyChanging;

    /// <summary>
    /// Property Changed event
    /// </summary>
    /// <remarks>
    /// Occurs when a property value has changed.
    /// </remarks>
    [field: NonSerialized]
    public event   PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Sends a <see cref="System.ComponentModel.PropertyChanging" /> notification.
    /// </summary>
    /// <remarks>
    /// Raises a <see cref="PAuditHistory.PropertyChanging" /> event.
    /// </remarks>
    protected virtual  void SendPropertyChanging ()
    {
      // Raises nothing when there are no subscribers; handlers are not serialized, so a
      // deserialized instance starts with none.
      if (PropertyChanging != null)
      {
        // Passes the shared static args, so the changing event does not say which property is
        // changing.
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    /// <summary>
    /// Sends a PropertyChanged notification.
    /// </summary>
    /// <param name="propertyName">
    /// Name of the property.
    /// </param>
    /// <remarks>
    /// Raises a <see cref="PAuditHistory.PropertyChanged" /> event.
    /// </remarks>
    protected virtual  void SendPropertyChanged (string propertyName)
    {
      if (PropertyChanged != null)
      {
        // Creates args naming the changed property for each call.
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }


      /// <summary>
      /// Gives the context the key value directly, with no events.
      /// </summary>
      int IEntityServices.RealId { get { return _RecordID; } }

    /// <summary>
    /// Each factory is called only if its field is null, so existing services, including ones set
    /// by the constructor, are kept.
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
    /// After this, setters still raise property events but no longer force change detection.
    /// </summary>
    void IEntityServices.ClearServices()
    {
      //clear entity services so there is no mapping for the entity
      _LazyLoader = null;
      _LoadInvoker = null;
      _ForceDetectChanges = null;
    }
    
    /// <summary>
    /// No-op when no service is injected, so the entity can be edited outside a context.
    /// </summary>
    void IEntityServices.ForceDetectChanges()
    {
      if (_ForceDetectChanges != null)
        _ForceDetectChanges.ForceDetectChanges();
    }

    /// <summary>
    /// Direct field write: RecordID listeners are not notified and change detection is not forced.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      this._RecordID = 0;
    }
    
    /// <summary>
    /// Created once per type and shared by all instances for every PropertyChanging notification.
    /// </summary>
    static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
  }
  #endregion

}
