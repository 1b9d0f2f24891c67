/*
 * Holds one row of the Tag table as an Entity Framework entity with scalar properties and a
 * CardTagMapping collection. The scalar setters raise PropertyChanging and PropertyChanged and
 * then force change detection through an injected service. The collection is a NotifyingHashSet
 * created in the constructor. It is given two callbacks that set or clear each mapping's Tag
 * back-reference. Its getter lets an optional lazy loader and a load invoker run before returning
 * it. Services come from the two-argument constructor or SetServices, and ClearServices removes
 * them.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Microsoft.EntityFrameworkCore.Infrastructure;
  using VALNEVIK.Huxley.Utilities.Context;

  [Serializable]
  [Table("Tag")]
  public class PFTag : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
  {
    #region Fields

    /// <summary>
    /// These fields are not serialized, and every use goes through ?., so they are skipped while
    /// null.
    /// </summary>
    [NonSerialized]
    protected ILazyLoader _LazyLoader;                // May be null
    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;
    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;

    private int _RecordID;
    private byte[] _ChangeCtr;
    private string _Tag1;
    private string _Label;
    private bool _IsSystem;
    private ICollection<PFCardTagMapping> _CardTagMapping;

    /// <summary>
    /// Shared by all instances. Its empty name means PropertyChanging never says which property is
    /// changing.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    #endregion

    #region Constructors

    public PFTag()
    {
      // Created here, so a new instance always starts with a collection. The two private methods
      // are passed to the set as its attach and detach callbacks.
      _CardTagMapping = new NotifyingHashSet<PFCardTagMapping>(this, attach_CardTagMapping, detach_CardTagMapping);
    }

    /// <summary>
    /// The change detector is not set here, so setters skip forced detection until SetServices
    /// runs.
    /// </summary>
    public PFTag(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
      : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }

    #endregion

    #region Properties

    #region RecordID
    /// <summary>
    /// The Id of this <see cref="Tag"/>; read-write Int32.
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
        // Equal values are ignored. Otherwise: PropertyChanging, store the value, PropertyChanged,
        // then forced change detection.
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
    /// The ChangeCtr of this <see cref="Tag"/>; read-write ByteArray.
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
        // byte[] is compared by reference, so a new array with the same bytes still raises both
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

    #region Tag1
    /// <summary>
    /// The Tag1 of this <see cref="Tag"/>; read-write String.
    /// </summary>
	    [Mapped]
    [StringLength(255)]
    [Column("Tag")]
    public string Tag1
    {
      get 
      {
        return _Tag1;
      }
      set
      {
        // string != compares contents, so an equal but distinct string is no change.
        if (_Tag1 != value)
        {
          SendPropertyChanging();
          _Tag1 = value;
          // The notification uses the property name "Tag1", although the mapped column is "Tag".
          SendPropertyChanged("Tag1");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region Label
    /// <summary>
    /// The Label of this <see cref="Tag"/>; read-write String.
    /// </summary>
	    [Mapped]
    [StringLength(255)]
    [Column("Label")]
    public string Label
    {
      get 
      {
        return _Label;
      }
      set
      {
        if (_Label != value)
        {
          SendPropertyChanging();
          _Label = value;
          SendPropertyChanged("Label");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region IsSystem
    /// <summary>
    /// The IsSystem of this <see cref="Tag"/>; read-write Boolean.
    /// </summary>
	    [Mapped]
    [Column("IsSystem")]
    public bool IsSystem
    {
      get 
      {
        return _IsSystem;
      }
      set
      {
        if (_IsSystem != value)
        {
          SendPropertyChanging();
          _IsSystem = value;
          SendPropertyChanged("IsSystem");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region CardTagMapping
    /// <summary>
    /// The CardTagMapping of this <see cref="Tag"/>
    /// </summary>
	    [Mapped]
    public ICollection<PFCardTagMapping> CardTagMapping
    {
      get
      {
        // ILazyLoader.Load takes the navigation name from the calling member, so this loads
        // "CardTagMapping". It runs on every read, before the load invoker gets the current set.
        _LazyLoader?.Load(this);
        _LoadInvoker?.Invoke(_CardTagMapping);

        return _CardTagMapping;
      }
      set
      {
        // Replaces the collection outright. There is no equality check and no change event, and
        // mappings in the previous collection are left untouched. Only a NotifyingHashSet gets
        // this entity's services injected; any other ICollection is stored as is.
        _CardTagMapping = value;
        (value as NotifyingHashSet<PFCardTagMapping>)?.InjectEntityServices(this);
        ((IEntityServices)this).ForceDetectChanges();
      }
    }

    #endregion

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

    /// <summary>
    /// Raises PropertyChanging without a property name, then points the mapping's Tag at this tag.
    /// No PropertyChanged is raised here.
    /// </summary>
    private void attach_CardTagMapping(PFCardTagMapping entity)
    {
      SendPropertyChanging();
      entity.Tag = this;
    }

    /// <summary>
    /// The reverse of attach: it raises PropertyChanging and clears the mapping's Tag
    /// back-reference.
    /// </summary>
    private void detach_CardTagMapping(PFCardTagMapping entity)
    {
      SendPropertyChanging();
      entity.Tag = null;
    }

    #endregion

    #region EntityServices methods

    /// <summary>
    /// Each factory runs only when its field is null, so services already set are kept.
    /// ClearServices must run first to replace them.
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
    /// After this, setters still notify but skip change detection, and the collection getter
    /// returns the field without loading.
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
    /// Sets the key to 0 directly, without events or change detection.
    /// </summary>
    void IEntityServices.ResetEntityId()
      => _RecordID = default(int);

    #endregion
  }
}
