/*
 * Holds one row of the ConsolidatedTaxCode table as an Entity Framework entity that links two
 * PTaxCode records and carries a SeqNum integer. TaxCode is paired with the key
 * TaxCodeElementRecordId, and TaxCodeOwnerRecord with TaxCodeOwnerRecordId. Every setter does
 * nothing when the value is unchanged; otherwise it raises PropertyChanging, stores the value,
 * raises PropertyChanged with the property name and then asks the injected IForceDetectChanges
 * service to run. Navigation setters also keep the matching collection on each PTaxCode in step
 * and copy the related entity's RealId into the paired key field. The three services live in
 * non-serialized fields, arrive through the constructor or SetServices, and are dropped by
 * ClearServices.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  [System.Serializable]
  [Table("ConsolidatedTaxCode")]
  public class PConsolidatedTaxCode : IEFPresentationEntity, IEntity
  {
    #region Fields
    /// <summary>
    /// One shared instance with an empty property name is passed on every PropertyChanging raise,
    /// so listeners of that event cannot tell which property is about to change; only
    /// PropertyChanged carries the name.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);    // Field of type Int32, named “RecordID”, primary key
    private int _RecordID;

    // Field of type Byte Array, named “ChangeCtr”
    private byte[] _ChangeCtr;

    // Field of type Int32, named “TaxCodeOwnerRecordId”, nullable
    private Nullable<int> _TaxCodeOwnerRecordId;

    // Field of type Int32, named “TaxCodeElementRecordId”, nullable
    private Nullable<int> _TaxCodeElementRecordId;

    // Field of type Int32, named “SeqNum”
    private int _SeqNum;

    /// <summary>
    /// Backing fields for the navigations; the TaxCode setter keeps _TaxCode paired with
    /// _TaxCodeElementRecordId, and the TaxCodeOwnerRecord setter keeps _TaxCodeOwnerRecord paired
    /// with _TaxCodeOwnerRecordId.
    /// </summary>
    private PTaxCode _TaxCode;
    private PTaxCode _TaxCodeOwnerRecord;
    /// <summary>
    /// The services are excluded from serialization, so a deserialized instance has none until
    /// SetServices runs; until then getters return the bare fields and ForceDetectChanges does
    /// nothing.
    /// </summary>
    [NonSerialized]
    protected ILazyLoader _LazyLoader;
    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;
    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;
    #endregion

    #region Constructors
    public PConsolidatedTaxCode()
    {
      _TaxCode = null;
      _TaxCodeOwnerRecord = null;
    }

    /// <summary>
    /// _ForceDetectChanges is not set here and stays null until SetServices supplies it, so before
    /// that, setters raise events but force no change detection.
    /// </summary>
    public PConsolidatedTaxCode(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }
    #endregion

    #region Properties    // Field of type Int32, named “RecordID”, primary key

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
        // Byte arrays compare by reference here, so a new array holding identical bytes still
        // counts as a change and raises both events.
        if (_ChangeCtr != value)
        {
          SendPropertyChanging();

          _ChangeCtr = value;

          SendPropertyChanged("ChangeCtr");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    // Field of type Int32, named “TaxCodeOwnerRecordId”, nullable

    [Mapped]
    [Column("TaxCodeOwnerRecordId")]
    public Nullable<int> TaxCodeOwnerRecordId
    {
      get { return _TaxCodeOwnerRecordId; }
      set
      {
        // The nullable comparison is lifted: assigning null over null raises nothing, while going
        // from null to 5 is a change.
        if (_TaxCodeOwnerRecordId != value)
        {
          SendPropertyChanging();

          _TaxCodeOwnerRecordId = value;

          SendPropertyChanged("TaxCodeOwnerRecordId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    // Field of type Int32, named “TaxCodeElementRecordId”, nullable

    [Mapped]
    [Column("TaxCodeElementRecordId")]
    public Nullable<int> TaxCodeElementRecordId
    {
      get { return _TaxCodeElementRecordId; }
      set
      {
        // Setting the key alone leaves _TaxCode untouched, so TaxCode can still return the
        // previous tax code until the navigation is set again.
        if (_TaxCodeElementRecordId != value)
        {
          SendPropertyChanging();

          _TaxCodeElementRecordId = value;

          SendPropertyChanged("TaxCodeElementRecordId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    // Field of type Int32, named “SeqNum”

    [Mapped]
    [Column("SeqNum")]
    public int SeqNum
    {
      get { return _SeqNum; }
      set
      {
        if (_SeqNum != value)
        {
          SendPropertyChanging();

          _SeqNum = value;

          SendPropertyChanged("SeqNum");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    public PTaxCode TaxCode
    {
      get 
      {
        // While a loader is present it is called on every read, before _LoadInvoker receives the
        // current field; with neither service the getter just returns the field.
        if (_LazyLoader != null)
          _LazyLoader.Load(this, "TaxCode");
        if (_LoadInvoker != null)
          _LoadInvoker.Invoke(_TaxCode);
        return _TaxCode; 
      }
      set
      {
        if (_TaxCode != value)
        {
          PTaxCode previousValue = _TaxCode;
          SendPropertyChanging();

          // The field is cleared before Remove, so while the old PTaxCode's ConsolidatedTaxCode
          // collection is being updated, this entity already points at nothing.
          if (previousValue != null)
          {
            _TaxCode = null;
            previousValue.ConsolidatedTaxCode.Remove(this);
          }

          _TaxCode = value;

          if (value != null)
          {
            value.ConsolidatedTaxCode.Add(this);
            // The key is written to the field directly, so only the TaxCode event is raised and no
            // separate TaxCodeElementRecordId event fires.
            _TaxCodeElementRecordId = ((IEntityServices)value).RealId;
          }
          else
          {
            // Clearing the navigation sets the nullable key to null rather than 0.
            _TaxCodeElementRecordId = null;
          }
          SendPropertyChanged("TaxCode");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    public PTaxCode TaxCodeOwnerRecord
    {
      get 
      {
        if (_LazyLoader != null)
          _LazyLoader.Load(this, "TaxCodeOwnerRecord");
        if (_LoadInvoker != null)
          _LoadInvoker.Invoke(_TaxCodeOwnerRecord);
        return _TaxCodeOwnerRecord; 
      }
      set
      {
        if (_TaxCodeOwnerRecord != value)
        {
          PTaxCode previousValue = _TaxCodeOwnerRecord;
          SendPropertyChanging();

          if (previousValue != null)
          {
            _TaxCodeOwnerRecord = null;
            // The owner side uses the ConsoliDatedTaxCode_Owner_TaxCode collection, not
            // ConsolidatedTaxCode, so a PTaxCode set as both TaxCode and TaxCodeOwnerRecord holds
            // this row in both collections.
            previousValue.ConsoliDatedTaxCode_Owner_TaxCode.Remove(this);
          }

          _TaxCodeOwnerRecord = value;

          if (value != null)
          {
            value.ConsoliDatedTaxCode_Owner_TaxCode.Add(this);
            _TaxCodeOwnerRecordId = ((IEntityServices)value).RealId;
          }
          else
          {
            _TaxCodeOwnerRecordId = null;
          }
          SendPropertyChanged("TaxCodeOwnerRecord");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }
    #endregion

    /// <summary>
    /// Returns this entity's own primary key through IEntityServices.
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
    /// Each factory is invoked only while its field is still null, so services from the constructor
    /// or an earlier call are kept and a second call replaces nothing.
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
    /// Afterwards getters stop loading and setters still raise events, but ForceDetectChanges
    /// becomes a no-op until SetServices installs services again.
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
        _ForceDetectChanges.ForceDetectChanges();
    }

    /// <summary>
    /// Writes the field directly, so unlike the RecordID setter it raises no events and forces no
    /// change detection.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      _RecordID = 0;
    }
  }
}
