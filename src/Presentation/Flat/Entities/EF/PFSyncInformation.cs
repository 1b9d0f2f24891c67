/*
 * Holds one row of the SyncInformation table: a key, a timestamp and an integer status. It is an
 * Entity Framework entity whose setters raise PropertyChanging and PropertyChanged and then force
 * change detection through an injected service. It has no navigations, so the lazy loader and load
 * invoker it stores are only set and cleared, never called by its own getters. Services come from
 * the constructor or SetServices, and ClearServices removes them.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
  using System;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Microsoft.EntityFrameworkCore.Infrastructure;
  using VALNEVIK.Huxley.Utilities.Context;

  [Serializable]
  [Table("SyncInformation")]
  public class PFSyncInformation : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
  {
    #region Fields

    /// <summary>
    /// These fields are not serialized; after deserialization all three are null until SetServices
    /// supplies them.
    /// </summary>
    [NonSerialized]
    protected ILazyLoader _LazyLoader;                // May be null
    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;
    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;

    private int _RecordID;
    private byte[] _ChangeCtr;
    private int _SyncStatus;

    /// <summary>
    /// Shared by all instances. Its empty name means PropertyChanging never identifies which
    /// property is changing.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    #endregion

    #region Constructors

    public PFSyncInformation()
    {
    }

    /// <summary>
    /// Does not set the change detector, so setters skip forced detection until SetServices runs.
    /// </summary>
    public PFSyncInformation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
      : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }

    #endregion

    #region Properties

    #region RecordID
    /// <summary>
    /// The Id of this <see cref="SyncInformation"/>; read-write Int32.
    /// </summary>
	    /// <remarks>
    /// Key property. 
    /// </remarks>
	    [Mapped]
    [Key()]
	    [Column("RecordID")]
    public Int32 RecordID
    {
      get 
      {
        return _RecordID;
      }
      set
      {
        // Equal values are ignored. Otherwise the order is PropertyChanging, store the value,
        // PropertyChanged with the name, then forced change detection.
        if (_RecordID != value)
        {
          SendPropertyChanging();
          _RecordID = value;
          SendPropertyChanged("RecordID");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region ChangeCtr
    /// <summary>
    /// The ChangeCtr of this <see cref="SyncInformation"/>; read-write ByteArray.
    /// </summary>
	    /// <remarks>
    /// Timestamp property. 
    /// </remarks>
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
        // This is a reference comparison, so a new array with identical bytes still raises both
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

    #endregion

    #region SyncStatus
    /// <summary>
    /// The SyncStatus of this <see cref="SyncInformation"/>; read-write Int32.
    /// </summary>
	    [Mapped]
    [Column("SyncStatus")]
    public Int32 SyncStatus
    {
      get 
      {
        return _SyncStatus;
      }
      set
      {
        if (_SyncStatus != value)
        {
          SendPropertyChanging();
          _SyncStatus = value;
          SendPropertyChanged("SyncStatus");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    /// <summary>
    /// Returns the key field as the entity's id.
    /// </summary>
    int IEntityServices.RealId => _RecordID;

    #endregion

    #region Change event handlers

    [field: NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;

    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
        PropertyChanging(this, emptyChangingEventArgs);
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    #region EntityServices methods

    /// <summary>
    /// Factories run only for fields that are still null, so existing services are never replaced.
    /// Call ClearServices first to swap them.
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
    /// After clearing, setters still notify but no longer force change detection.
    /// </summary>
    void IEntityServices.ClearServices()
    {
      _LazyLoader = null;
      _LoadInvoker = null;
      _ForceDetectChanges = null;
    }

    /// <summary>
    /// A no-op while no change detector is set.
    /// </summary>
    void IEntityServices.ForceDetectChanges() 
      => _ForceDetectChanges?.ForceDetectChanges();

    /// <summary>
    /// Sets the key to 0 without events or change detection.
    /// </summary>
    void IEntityServices.ResetEntityId()
      => _RecordID = default(int);

    #endregion
  }
}
