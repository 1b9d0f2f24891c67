/*
 * Maps the Schedule table as the base of a family of schedule types that share one Type
 * discriminator. The class holds a name, two due dates, a creation date and a collection of
 * schedule actions. Date setters reject values outside the SQL datetime range before raising
 * PropertyChanging, storing the value, raising PropertyChanged and forcing change detection. The
 * action collection is a NotifyingHashSet wired to callbacks that set or clear each action's
 * Schedule back-reference as items are added or removed. Entity services are set, cleared and used
 * as in the other entities, and the ScheduleAction getter consults the lazy loader on each read.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  [Serializable]
  [Table("Schedule")]
  public class PSchedule : IEFPresentationEntity
  {
    #region Static Fields
    /// <summary>
    /// Lists the discriminator values of this family; this class itself sets 4.
    /// </summary>
    [NonSerialized]
    public static IEnumerable<int> PSchedule_TypeIds = new List<int>() { 1, 2, 3, 4 };
    #endregion


    #region Fields
    /// <summary>
    /// Protected, so derived types can set the key and discriminator directly.
    /// </summary>
    protected int _RecordID;
    private byte[] _ChangeCtr;
    protected int _Type;
    private string _Name;
    private DateTime _NextDue;
    private DateTime? _NextDue2;
    private DateTime _CreationDate;
    private ICollection<PScheduleAction> _ScheduleAction;
    #endregion

    #region LazyLoading Helpers
    [NonSerialized] protected ILazyLoader _LazyLoader;
    [NonSerialized] protected ILoadInvoker _LoadInvoker;
    [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
    #endregion

    #region Constructors

    public PSchedule()
    {
      // Adding an action to this set calls attach_ScheduleAction, and removing one calls
      // detach_ScheduleAction.
      _ScheduleAction = new NotifyingHashSet<PScheduleAction>(this, attach_ScheduleAction, detach_ScheduleAction);
      // Derived classes that chain to this constructor can overwrite this default.
      _Type = 4;
    }

    public PSchedule(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }
    #endregion
    #region Properties

    [Mapped]
    [Column("RecordID")]
    [Key]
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
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("ChangeCtr")]
    [Timestamp]
    public byte[] ChangeCtr
    {
      get
      {
        return _ChangeCtr;
      }

      set
      {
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
    [Column("Type")]
    public int Type
    {
      get
      {
        return _Type;
      }

      set
      {
        if (_Type != value)
        {
          // This setter never changes the field. Assigning the current value does nothing and any
          // other value throws. For example, on a plain PSchedule, setting Type to 4 is a no-op
          // while setting it to 2 throws.
          throw new HuxleyDataException(ExceptionCodes.HuxleyDataException_Invalid_TypeId, "Invalid Discriminator Value", new object[]{value});
        }
      }
    }

    [Mapped]
    [Column("Name")]
    [StringLength(255)]
    public string Name
    {
      get
      {
        return _Name;
      }

      set
      {
        if (_Name != value)
        {
          SendPropertyChanging();
          _Name = value;
          SendPropertyChanged("Name");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("NextDue", TypeName = "datetime")]
    public DateTime NextDue
    {
      get
      {
        return _NextDue;
      }

      set
      {
        if (_NextDue != value)
        {
          // Values outside the SQL datetime range are rejected, so default(DateTime) throws here
          // instead of failing at save time.
          if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataException_Invalid_Decimal, "Invalid Date", new object[]{value});
          }

          SendPropertyChanging();
          _NextDue = value;
          SendPropertyChanged("NextDue");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("NextDue2", TypeName = "datetime")]
    public DateTime? NextDue2
    {
      get
      {
        return _NextDue2;
      }

      set
      {
        if (_NextDue2 != value)
        {
          // Null skips the range check and clears the second due date.
          if (value != null)
          {
            if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
            {
              throw new HuxleyDataException(ExceptionCodes.HuxleyDataException_Invalid_Decimal, "Invalid Date", new object[]{value});
            }
          }

          SendPropertyChanging();
          _NextDue2 = value;
          SendPropertyChanged("NextDue2");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("CreationDate", TypeName = "datetime")]
    public DateTime CreationDate
    {
      get
      {
        return _CreationDate;
      }

      set
      {
        if (_CreationDate != value)
        {
          if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
          {
            throw new HuxleyDataException(ExceptionCodes.HuxleyDataException_Invalid_Decimal, "Invalid Date", new object[]{value});
          }

          SendPropertyChanging();
          _CreationDate = value;
          SendPropertyChanged("CreationDate");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    public ICollection<PScheduleAction> ScheduleAction
    {
      get
      {
        // Each read asks the lazy loader to load the actions and then passes the current
        // collection to the invoker.
        _LazyLoader?.Load(this, "ScheduleAction");
        _LoadInvoker?.Invoke(_ScheduleAction);
        return _ScheduleAction;
      }
      set 
      {
        // The collection is replaced wholesale, without an equality check and without
        // PropertyChanging or PropertyChanged. Only a NotifyingHashSet receives this entity's
        // services; any other ICollection is stored as it is.
        _ScheduleAction = value;
        (value as NotifyingHashSet<PScheduleAction>)?.InjectEntityServices(this);
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
    #endregion
    #region RealIds

    int IEntityServices.RealId
    {
      get
      {
        return _RecordID;
      }
    }
    #endregion
    #region PropertyChanging & PropertyChanged Implementation

    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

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

    #region Private Methods
    /// <summary> Connects this entity to the "parent" entity being attached to the collection.</summary>
    /// <param name="entity"> The "parent" instance.</param>
    private void attach_ScheduleAction(PScheduleAction entity)
    {
      // Raises this schedule's changing event, then points the added action at this schedule.
      SendPropertyChanging();
      entity.Schedule = this;
    }

    /// <summary> Detaches this entity from the "parent" entity being removed from the collection.</summary>
    /// <param name="entity"> The "parent" instance.</param>
    private void detach_ScheduleAction(PScheduleAction entity)
    {
      SendPropertyChanging();
      // Clears the removed action's Schedule reference after raising this schedule's changing
      // event.
      entity.Schedule = null;
    }
    #endregion

    #region IEntityServices Methods

    /// <summary>
    /// Fills only the services still missing, leaving any already supplied in place.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
      if (_LazyLoader == null)
      {
        _LazyLoader = lazyLoader();
      }

      if (_LoadInvoker == null)
      {
        _LoadInvoker = loadInvoker();
      }

      if (_ForceDetectChanges == null)
      {
        _ForceDetectChanges = forceDetectChanges();
      }
    }

    /// <summary>
    /// Drops all three services; lazy loading and forced detection stop until SetServices runs
    /// again.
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
    /// Sets the key to zero directly, with no events and no forced detection.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      _RecordID = 0;
    }
    #endregion
  }
}
