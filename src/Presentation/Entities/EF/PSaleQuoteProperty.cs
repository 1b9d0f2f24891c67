/*
 * Maps a named value tied to a sale quote onto the SaleQuoteProperty table, as the root of typed
 * subclasses told apart by the Type column. Mapped setters follow one sequence: skip if unchanged,
 * raise PropertyChanging, write the field, raise PropertyChanged, then ask the injected change
 * detector to run. Services come through the constructor or later through SetServices, and
 * ClearServices drops them again.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities.EF;

[Serializable]
[Table("SaleQuoteProperty")]
public class PSaleQuoteProperty : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
{
  /// <summary>
  /// Shared by every PropertyChanging event, so listeners receive an empty property name rather
  /// than the one that is changing.
  /// </summary>
  private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
  [NonSerialized]
  public static IEnumerable<int> PSaleQuoteProperty_TypeIds = new List<int> { 1, 2, 3, 4, 5, 6 };

  [Mapped]
  [Key]
  [Column("RecordID")]
  public int RecordID
  {
    get { return _RecordID; }
    set
    {
      if (_RecordID != value)
      {
        this.SendPropertyChanging();
        this._RecordID = value;
        this.SendPropertyChanged("RecordID");
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
  }
  protected int _RecordID;

  [Mapped]
  [Timestamp]
  [Column("ChangeCtr")]
  public byte[] ChangeCtr
  {
    get { return _ChangeCtr; }
    set
    {
      // Byte arrays compare by reference here, so a new array with identical contents still counts
      // as a change.
      if (_ChangeCtr != value)
      {
        this.SendPropertyChanging();
        this._ChangeCtr = value;
        this.SendPropertyChanged("ChangeCtr");
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
  }
  private byte[] _ChangeCtr;

  [Mapped]
  [Column("Type")]
  public int Type
  {
    get { return _Type; }
    set
    {
      // The discriminator can't be changed through this property. Assigning the current value does
      // nothing and any other value throws ER10010, so only constructors set it, via _Type.
      if (_Type != value)
      {
        throw new HuxleyDataException(ExceptionCodes.ER10010, "Invalid Discriminator Value", new object[] { value });
      }
    }
  }
  protected int _Type;

  [Mapped]
  [Column("SaleQuoteId")]
  public int SaleQuoteId
  {
    get { return _SaleQuoteId; }
    set
    {
      if (_SaleQuoteId != value)
      {
        this.SendPropertyChanging();
        this._SaleQuoteId = value;
        this.SendPropertyChanged("SaleQuoteId");
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
  }
  private int _SaleQuoteId;

  [Mapped]
  [StringLength(255)]
  [Column("Name")]
  public string Name
  {
    get { return _Name; }
    set
    {
      if (_Name != value)
      {
        this.SendPropertyChanging();
        this._Name = value;
        this.SendPropertyChanged("Name");
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
  }
  private string _Name;

  [Mapped]
  [Column("ValueLong")]
  public long? ValueLong
  {
    get { return _ValueLong; }
    set
    {
      if (_ValueLong != value)
      {
        this.SendPropertyChanging();
        this._ValueLong = value;
        this.SendPropertyChanged("ValueLong");
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
  }
  private long? _ValueLong;


  [Mapped]
  public PSaleQuote SaleQuote
  {
    // Each service call is skipped when that service is null, so an instance without services just
    // returns the field.
    get { this._LazyLoader?.Load(this, "SaleQuote"); this._LoadInvoker?.Invoke(_SaleQuote); return _SaleQuote; }
    set
    {
      var entity = this._SaleQuote;

      if (!Object.ReferenceEquals(entity, value))
      {
        this.SendPropertyChanging();

        // The field is cleared before the removal from the old quote's collection. If that removal
        // assigns null back to this property, the reference check above then finds nothing to
        // change.
        if (entity != null)
        {
          this._SaleQuote = (PSaleQuote)null;
          entity.SaleQuoteProperty.Remove(this);
        }

        this._SaleQuote = value;

        if (value != null)
        {
          value.SaleQuoteProperty.Add(this);
          // Written to the field rather than through SaleQuoteId, so no SaleQuoteId notification
          // is raised. It copies the quote's RealId as it stands now.
          this._SaleQuoteId = ((IEntityServices)value).RealId;
        }
        else
        {
          this._SaleQuoteId = 0;
        }

        this.SendPropertyChanged("SaleQuote");
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
  }
  private PSaleQuote _SaleQuote;


  [NonSerialized]
  protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
  [NonSerialized]
  protected ILoadInvoker _LoadInvoker;
  [NonSerialized]
  protected IForceDetectChanges _ForceDetectChanges;

  [field: NonSerialized]
  public event PropertyChangingEventHandler PropertyChanging;

  [field: NonSerialized]
  public event PropertyChangedEventHandler PropertyChanged;

  protected virtual void SendPropertyChanging()
  {
    if ((this.PropertyChanging != null))
    {
      this.PropertyChanging(this, emptyChangingEventArgs);
    }
  }

  protected virtual void SendPropertyChanged(string propertyName)
  {
    if ((this.PropertyChanged != null))
    {
      this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  public PSaleQuoteProperty()
  {
    this._SaleQuote = null;
    // A subclass constructor runs after this one and overwrites the 6; for example,
    // PSaleQuotePropertyBool ends with 4.
    _Type = 6;
  }

  public PSaleQuoteProperty(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }

  void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
  {
    // Each factory is called only when its service is still missing, so services passed to the
    // constructor are kept.
    if (_LazyLoader == null)
      _LazyLoader = lazyLoader();

    if (_LoadInvoker == null)
      _LoadInvoker = loadInvoker();

    if (_ForceDetectChanges == null)
      _ForceDetectChanges = forceDetectChanges();
  }

  void IEntityServices.ClearServices()
  {
    // From here on, getters skip lazy loading and ForceDetectChanges does nothing until
    // SetServices runs again.
    this._LazyLoader = null;
    this._LoadInvoker = null;
    this._ForceDetectChanges = null;
  }

  void IEntityServices.ForceDetectChanges()
  {
    if (this._ForceDetectChanges != null)
      this._ForceDetectChanges.ForceDetectChanges();
  }

  void IEntityServices.ResetEntityId()
  {
    // Writes the field directly, so no change events or change detection follow.
    this._RecordID = 0;
  }

  int IEntityServices.RealId => _RecordID;
}
