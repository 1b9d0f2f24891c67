/*
 * Holds one row of the ContactLog table as an Entity Framework entity tied to a PCard through
 * CardRecordId. Besides that key it carries notes, a contact name, the contact date, ElapseTime
 * and an optional next contact date. Each setter skips unchanged values; otherwise it raises
 * PropertyChanging, stores the value, raises PropertyChanged with the name and then asks the
 * IForceDetectChanges service to run. The two date setters first reject values that SQL Server's
 * datetime type cannot hold by throwing HuxleyDataException. The Card setter keeps
 * PCard.ContactLog in step and copies the card's RealId into CardRecordId. Services come from the
 * constructor or SetServices and are removed by ClearServices.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  /// <summary>
  /// Entity class which represents the target domain entity the  
  /// 'ContactLog' table.
  /// </summary>
  /// <remarks>
  /// Mapping to table: ContactLog
  /// </remarks>
  [System.Serializable]
  [Table("ContactLog")]
  public class PContactLog : IEFPresentationEntity, IEntity
  {
    #region Fields
    /// <summary>
    /// One shared instance with an empty name is used for every PropertyChanging raise; the
    /// property name appears only in PropertyChanged.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    // Field of type Int32, named “RecordID”, primary key
    private int _RecordID;
    // Field of type Byte Array, named “ChangeCtr”
    private byte[] _ChangeCtr;
    // Field of type Int32, named “CardRecordId”
    private int _CardRecordId;
    // Field of type String, named “Notes”, nullable
    private string _Notes;
    // Field of type String, named “ContactName”, nullable
    private string _ContactName;
    // Field of type DateTime, named “ContactDate”
    private DateTime _ContactDate;
    // Field of type Int32, named “ElapseTime”
    private int _ElapseTime;
    // Field of type DateTime, named “NextContactDate”, nullable
    private Nullable<System.DateTime> _NextContactDate;

    /// <summary>
    /// Backing field for Card, which the Card setter keeps paired with _CardRecordId.
    /// </summary>
    private PCard _Card;
    /// <summary>
    /// The services are not serialized, so after deserialization the getters do no loading and the
    /// setters force no detection until SetServices runs.
    /// </summary>
    [NonSerialized]
    protected ILazyLoader _LazyLoader;
    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;
    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;
    #endregion

    #region Constructors
    public PContactLog()
    {
      _Card = null;
    }

    /// <summary>
    /// This constructor leaves _ForceDetectChanges null, and SetServices is the only way to supply
    /// it.
    /// </summary>
    public PContactLog(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }
    #endregion

    #region Properties  // Field of type Int32, named “RecordID”, primary key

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
          SendPropertyChanging();

          _RecordID = value;

          SendPropertyChanged("RecordID");
          // Force detect switch on when primary key changes
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    // Field of type Byte Array, named “ChangeCtr”

    [Mapped]
    [Timestamp]
    [Column("ChangeCtr")]
    public byte[] ChangeCtr
    {
      get { return _ChangeCtr; }
      set
      {
        // The byte arrays are compared by reference, so a fresh array with the same bytes is still
        // treated as a change.
        if (_ChangeCtr != value)
        {
          SendPropertyChanging();

          _ChangeCtr = value;

          SendPropertyChanged("ChangeCtr");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    // Field of type Int32, named “CardRecordId”

    [Mapped]
    [Column("CardRecordId")]
    public int CardRecordId
    {
      get { return _CardRecordId; }
      set
      {
        // Setting the key alone leaves _Card untouched, so Card can still return the previous
        // card.
        if (_CardRecordId != value)
        {
          SendPropertyChanging();

          _CardRecordId = value;

          SendPropertyChanged("CardRecordId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    // Field of type String, named “Notes”, nullable

    [Mapped]
    [StringLength(4000)]
    [Column("Notes")]
    public string Notes
    {
      get { return _Notes; }
      set
      {
        // The setter does not enforce the 4000 limit from StringLength; longer text is stored and
        // raises events like any other change.
        if (_Notes != value)
        {
          SendPropertyChanging();

          _Notes = value;

          SendPropertyChanged("Notes");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    // Field of type String, named “ContactName”, nullable

    [Mapped]
    [StringLength(255)]
    [Column("ContactName")]
    public string ContactName
    {
      get { return _ContactName; }
      set
      {
        // Strings compare by value here, so null and an empty string count as different, and
        // switching between them raises both events.
        if (_ContactName != value)
        {
          SendPropertyChanging();

          _ContactName = value;

          SendPropertyChanged("ContactName");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    // Field of type DateTime, named “ContactDate”, inferred SQL Server column type is datetime

    [Mapped]
    [Column("ContactDate", TypeName = "datetime")]
    public DateTime ContactDate
    {
      get { return _ContactDate; }
      set
      {
        if (_ContactDate != value)
        {
          // The value must lie within SqlDateTime.MinValue and MaxValue, the range a datetime
          // column accepts; default(DateTime), for example, falls below the minimum and throws.
          // Because the check follows the equality test, the field's initial default value is
          // never validated.
          if ((value < SqlDateTime.MinValue.Value) || (value > SqlDateTime.MaxValue.Value))
          {
            // Throwing before SendPropertyChanging leaves the field unchanged and raises no
            // events.
            throw new HuxleyDataException(ExceptionCodes.InvalidDateTimeFormat,
              "Invalid Date",
              value
              );
          }

          SendPropertyChanging();

          _ContactDate = value;

          SendPropertyChanged("ContactDate");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    // Field of type Int32, named “ElapseTime”

    [Mapped]
    [Column("ElapseTime")]
    public int ElapseTime
    {
      get { return _ElapseTime; }
      set
      {
        if (_ElapseTime != value)
        {
          SendPropertyChanging();

          _ElapseTime = value;

          SendPropertyChanged("ElapseTime");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    // Field of type DateTime, named “NextContactDate”, nullable, inferred SQL Server column type is datetime

    [Mapped]
    [Column("NextContactDate", TypeName = "datetime")]
    public Nullable<System.DateTime> NextContactDate
    {
      get { return _NextContactDate; }
      set
      {
        if (_NextContactDate != value)
        {
          // Null skips the range check and is stored as a cleared date; only a value that is
          // present is tested against the SqlDateTime bounds.
          if (value != null)
            if ((value.Value < SqlDateTime.MinValue.Value) || (value.Value > SqlDateTime.MaxValue.Value))
            {
            throw new HuxleyDataException(ExceptionCodes.InvalidDateTimeFormat,
              "Invalid Date",
              value
              );
            }

          SendPropertyChanging();

          _NextContactDate = value;

          SendPropertyChanged("NextContactDate");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    public PCard Card
    {
      get 
      {
        // While a loader is present it runs on every read, before _LoadInvoker is handed the
        // current _Card.
        if (_LazyLoader != null)
          _LazyLoader.Load(this, "Card");
        if (_LoadInvoker != null)
          _LoadInvoker.Invoke(_Card);
        return _Card; 
      }
      set
      {
        if (_Card != value)
        {
          PCard previousValue = _Card;
          SendPropertyChanging();

          if (previousValue != null)
          {
            // The field is cleared before Remove, so this log already has no card while the old
            // card's ContactLog collection changes.
            _Card = null;
            previousValue.ContactLog.Remove(this);
          }

          _Card = value;

          if (value != null)
          {
            value.ContactLog.Add(this);
            // The card's RealId goes into the field directly, so no CardRecordId event fires; only
            // the Card event is raised.
            _CardRecordId = ((IEntityServices)value).RealId;
          }
          else
          {
            // CardRecordId is a non-null int, so clearing the card writes 0 instead of null.
            _CardRecordId = 0;
          }
          SendPropertyChanged("Card");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    #endregion

    /// <summary>
    /// Exposes this log's own primary key through IEntityServices.
    /// </summary>
    int IEntityServices.RealId => _RecordID;

    #region INotifyPropertyChanging and INotifyPropertyChanged Implementation

    [field: NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
        PropertyChanging(this, emptyChangingEventArgs);
    }

    protected virtual void SendPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion

    /// <summary>
    /// A factory is called only when its field is null, so services already present are never
    /// replaced.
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
    /// After clearing, getters return the bare fields and ForceDetectChanges does nothing until
    /// SetServices runs again.
    /// </summary>
    void IEntityServices.ClearServices()
    {
      _LazyLoader = null;
      _LoadInvoker = null;
      _ForceDetectChanges = null;
    }

    /// <summary>
    /// Every setter ends here; without a service this is a no-op.
    /// </summary>
    void IEntityServices.ForceDetectChanges()
    {
      if (_ForceDetectChanges != null)
        _ForceDetectChanges.ForceDetectChanges();
    }

    /// <summary>
    /// Resets the key without events or forced detection, unlike assigning RecordID.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      _RecordID = 0;
    }
  }
}
