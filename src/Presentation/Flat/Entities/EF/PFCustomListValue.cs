/*
 * Maps one row of the CustomListValue table to an entity that keeps its parent custom list and
 * three child collections linked in both directions. Scalar and parent setters skip unchanged
 * values, raise PropertyChanging, store the value, raise PropertyChanged, then ask an injected
 * change-detection service to run. Navigation getters first ask an injected lazy loader to load
 * the named relation, then pass the field to a load invoker, so whether a read touches the
 * database depends on which services were supplied. The child sets are NotifyingHashSets whose
 * attach and detach callbacks set or clear each child's CustomListValue reference.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable()]
  [Table("CustomListValue")]
  public class PFCustomListValue : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanged, INotifyPropertyChanging, IEntityServices
  {
    /// <summary>
    /// Returns the key field directly, so a child can copy it into its foreign key without going
    /// through the RecordID getter.
    /// </summary>
    int IEntityServices.RealId
    {
      get { return _RecordID; }
    }

    /// <summary>
    /// The services are not serialized, so after deserialization they are null and navigation reads
    /// return the raw fields until SetServices supplies them again.
    /// </summary>
    [NonSerialized]
    protected ILazyLoader _LazyLoader;
    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;
    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;
    /// <summary>
    /// Builds the three child sets with this entity as owner and the attach/detach callbacks, so
    /// adding a child to a set also points that child back at this value.
    /// </summary>
    public PFCustomListValue()
    {
      _CustomList = null;
      _CardCustomListValue = new NotifyingHashSet<PFCardCustomListValue>(this, attach_CardCustomListValue, detach_CardCustomListValue);
      _InventoryCustomListValue = new NotifyingHashSet<PFInventoryCustomListValue>(this, attach_InventoryCustomListValue, detach_InventoryCustomListValue);
      _PayRunCustomListValue = new NotifyingHashSet<PFPayRunCustomListValue>(this, attach_PayRunCustomListValue, detach_PayRunCustomListValue);
    }

    /// <summary>
    /// Chains to this() so the sets exist before the services are stored; no change-detection
    /// service is set here, so setters skip detection until SetServices provides one.
    /// </summary>
    public PFCustomListValue(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
      : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }
    
    private int _RecordID;
    [Column("RecordID")]
    [Mapped]
    [Key]
    public int RecordID
    {
      get { return _RecordID; }
      set
      {
        if (_RecordID != value)
        {
          this.SendPropertyChanging();
          _RecordID = value;
          this.SendPropertyChanged("RecordID");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    private byte[] _ChangeCtr;
    [Column("ChangeCtr")]
    [Mapped]
    [Timestamp()]
    public byte[] ChangeCtr
    {
      get { return _ChangeCtr; }
      set
      {
        // For byte arrays != compares references, so a new array holding identical bytes still
        // counts as a change and raises events.
        if (_ChangeCtr != value)
        {
          this.SendPropertyChanging();
          _ChangeCtr = value;
          this.SendPropertyChanged("ChangeCtr");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    private string _Value;
    [Column("Value")]
    [Mapped]
    [StringLength(255)]
    public string Value
    {
      get { return _Value; }
      set
      {
        // String != compares text, so assigning equal text in a different string instance raises
        // no events.
        if (_Value != value)
        {
          this.SendPropertyChanging();
          _Value = value;
          this.SendPropertyChanged("Value");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    private int _CustomListRecordId;
    [Column("CustomListRecordId")]
    [Mapped]
    public int CustomListRecordId
    {
      get { return _CustomListRecordId; }
      set
      {
        // Writing the key here leaves _CustomList untouched; only the CustomList setter keeps key
        // and reference in step.
        if (_CustomListRecordId != value)
        {
          this.SendPropertyChanging();
          _CustomListRecordId = value;
          this.SendPropertyChanged("CustomListRecordId");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }


    private PFCustomList _CustomList;
    [Mapped]
    public PFCustomList CustomList
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "CustomList"); }
        if (_LoadInvoker != null) { _LoadInvoker.Invoke(_CustomList); }
        return _CustomList;
      }
      set
      {
        // Reference comparison, not Equals, decides whether the parent changed.
        var previousValue = _CustomList;
        if (!object.ReferenceEquals(previousValue, value))
        {
          this.SendPropertyChanging();

          if (previousValue != null)
          {
            // The field is cleared before the old parent's collection is edited, so if that
            // removal calls back with CustomList = null, the reference check sees null equals null
            // and returns at once instead of recursing.
            _CustomList = null;
            previousValue.CustomListValue.Remove(this);
          }

          _CustomList = value;

          if (value != null)
          {
            // If the new parent's collection calls back into this setter, _CustomList already
            // equals value, so the reference check ends that call.
            value.CustomListValue.Add(this);
            // The key is copied from the parent's RealId into the field directly, so no separate
            // CustomListRecordId event fires; an unsaved parent with key 0 gives a key of 0 here.
            _CustomListRecordId = (value as IEntityServices).RealId;
          }
          else
          {
            _CustomListRecordId = default(int);
          }
          
          this.SendPropertyChanged("CustomList");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    private ICollection<PFCardCustomListValue> _CardCustomListValue;
    [Mapped]
    public ICollection<PFCardCustomListValue> CardCustomListValue
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "CardCustomListValue"); }
        if (_LoadInvoker != null) { _LoadInvoker.Invoke(_CardCustomListValue); }
        return _CardCustomListValue;
      }
      set
      {
        // Replacing the collection raises no PropertyChanging or PropertyChanged; a collection
        // that is not a NotifyingHashSet gets no entity services.
        _CardCustomListValue = value;
        (value as NotifyingHashSet<PFCardCustomListValue>)?.InjectEntityServices(this);
        (this as IEntityServices).ForceDetectChanges();
      }
    }

    private ICollection<PFInventoryCustomListValue> _InventoryCustomListValue;
    [Mapped]
    public ICollection<PFInventoryCustomListValue> InventoryCustomListValue
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "InventoryCustomListValue"); }
        if (_LoadInvoker != null) { _LoadInvoker.Invoke(_InventoryCustomListValue); }
        return _InventoryCustomListValue;
      }
      set
      {
        _InventoryCustomListValue = value;
        (value as NotifyingHashSet<PFInventoryCustomListValue>)?.InjectEntityServices(this);
        (this as IEntityServices).ForceDetectChanges();
      }
    }

    private ICollection<PFPayRunCustomListValue> _PayRunCustomListValue;
    [Mapped]
    public ICollection<PFPayRunCustomListValue> PayRunCustomListValue
    {
      get
      {
        if (_LazyLoader != null) { _LazyLoader.Load(this, "PayRunCustomListValue"); }
        if (_LoadInvoker != null) { _LoadInvoker.Invoke(_PayRunCustomListValue); }
        return _PayRunCustomListValue;
      }
      set
      {
        _PayRunCustomListValue = value;
        (value as NotifyingHashSet<PFPayRunCustomListValue>)?.InjectEntityServices(this);
        (this as IEntityServices).ForceDetectChanges();
      }
    }
    
    [field: NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;
    
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;
    
    /// <summary>
    /// One shared argument object with an empty property name is used for every PropertyChanging
    /// event, so listeners learn that something will change but not which property.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    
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
    
    /// <summary>
    /// Setting the child's reference here makes adding to CardCustomListValue and setting the
    /// child's CustomListValue equivalent.
    /// </summary>
    private void attach_CardCustomListValue(PFCardCustomListValue entity)
    {
      this.SendPropertyChanging();
      entity.CustomListValue = this;
    }
    
    /// <summary>
    /// Removal from the set clears the child's reference to null.
    /// </summary>
    private void detach_CardCustomListValue(PFCardCustomListValue entity)
    {
      this.SendPropertyChanging();
      entity.CustomListValue = null;
    }
    
    private void attach_InventoryCustomListValue(PFInventoryCustomListValue entity)
    {
      this.SendPropertyChanging();
      entity.CustomListValue = this;
    }
    
    private void detach_InventoryCustomListValue(PFInventoryCustomListValue entity)
    {
      this.SendPropertyChanging();
      entity.CustomListValue = null;
    }
    
    private void attach_PayRunCustomListValue(PFPayRunCustomListValue entity)
    {
      this.SendPropertyChanging();
      entity.CustomListValue = this;
    }
    
    private void detach_PayRunCustomListValue(PFPayRunCustomListValue entity)
    {
      this.SendPropertyChanging();
      entity.CustomListValue = null;
    }

    /// <summary>
    /// Only null services are filled in, so services given to the constructor are kept and their
    /// factories are not called.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
      if (_LazyLoader == null) { _LazyLoader = lazyLoader(); }
      if (_LoadInvoker == null) { _LoadInvoker = loadInvoker(); }
      if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges(); }
    }
    
    /// <summary>
    /// After this, navigation reads return the raw fields and setters skip change detection.
    /// </summary>
    void IEntityServices.ClearServices()
    {
      _LazyLoader = null;
      _LoadInvoker = null;
      _ForceDetectChanges = null;
    }
    
    void IEntityServices.ForceDetectChanges()
    {
      if (_ForceDetectChanges != null)
      {
        _ForceDetectChanges.ForceDetectChanges();
      }
    }
    
    /// <summary>
    /// Writes the key field directly, so the key becomes 0 without any event or detection run.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      _RecordID = default(int);
    }
  }
}
