/*
 * Maps three entities to database tables for LINQ to SQL: a portal event header, its event lines,
 * and a superannuation payroll category whose columns extend PPayrollCategory. Each property
 * setter ignores an unchanged value, raises PropertyChanging before storing and PropertyChanged
 * after, so a change tracker listening on those events can record the original state. Header and
 * lines stay linked both ways: the header's EntitySet callbacks set each line's parent reference,
 * and the line's parent setter updates the header's set and copies its RecordID into the foreign
 * key. Foreign-key ID setters refuse a new value once the matching reference is loaded or
 * assigned.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;
namespace VALNEVIK.Huxley.Presentation.Entities
{
[global::System.Serializable, global::System.Data.Linq.Mapping.TableAttribute(Name="SuperPortalEventInfo")]
public partial class PSuperPortalEventInfo : INotifyPropertyChanging, INotifyPropertyChanged
{
/// <summary>
/// One shared args instance with an empty property name serves every PropertyChanging raise, so no
/// object is allocated per change; listeners learn only that something on this entity is about to
/// change.
/// </summary>
private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

 private int _RecordID;

    
 /// <summary>
 /// Holds the database rowversion; the mapping marks it IsVersion, so LINQ to SQL compares it on
 /// update and delete to detect a row changed elsewhere, while every other column in this class
 /// opts out with UpdateCheck.Never.
 /// </summary>
 private global::System.Data.Linq.Binary _ChangeCtr;

    
 private string _SuperBatchId;

    
 private int _BusinessEventId;

    
 private string _Status;

    
 private int _StatusCode;

    
 private int _EmployeeCount;

    
 /// <summary>
 /// Starts unloaded; BusinessEventId stays editable only while this reference has been neither
 /// loaded nor assigned.
 /// </summary>
 private EntityRef<PBusinessEvent> _BusinessEvent;

    
 /// <summary>
 /// Child lines of this header; the set is built in the constructor with attach and detach
 /// callbacks that keep each line's parent reference in step.
 /// </summary>
 private EntitySet<PSuperPortalEventLineInfo> _SuperPortalEventLineInfo;

    #region Extensibility Method Declarations

  /// <summary>
  /// Partial hooks with no bodies here; when no other part of the partial class implements one, the
  /// compiler drops its calls, so the setters pay nothing for them. LINQ to SQL itself calls
  /// OnLoaded after materialising a row and OnValidate before submitting a change.
  /// </summary>
  partial void OnLoaded();
  partial void OnValidate(ChangeAction action);
  partial void OnCreated();
  partial void OnRecordIDChanging(int value);
  partial void OnRecordIDChanged();
  partial void OnChangeCtrChanging(global::System.Data.Linq.Binary value);
  partial void OnChangeCtrChanged();
  partial void OnSuperBatchIdChanging(string value);
  partial void OnSuperBatchIdChanged();
  partial void OnBusinessEventIdChanging(int value);
  partial void OnBusinessEventIdChanged();
  partial void OnStatusChanging(string value);
  partial void OnStatusChanged();
  partial void OnStatusCodeChanging(int value);
  partial void OnStatusCodeChanged();
  partial void OnEmployeeCountChanging(int value);
  partial void OnEmployeeCountChanged();
    #endregion

 public PSuperPortalEventInfo()
 {
  this._BusinessEvent = default(EntityRef<PBusinessEvent>);
  // Passing these callbacks is what makes Add(line) and Remove(line) on the set re-point the
  // line's SuperPortalEventInfo at this header or at null.
  this._SuperPortalEventLineInfo = new EntitySet<PSuperPortalEventLineInfo>(new Action<PSuperPortalEventLineInfo>(this.attach_SuperPortalEventLineInfo), new Action<PSuperPortalEventLineInfo>(this.detach_SuperPortalEventLineInfo));

  // Runs last, so any OnCreated implementation sees both association fields already initialised.
  OnCreated();
 }[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
 public int RecordID
 {
  get
  {
   return this._RecordID;
  }
  // The column is an IDENTITY primary key with AutoSync.OnInsert, so the database assigns it on
  // insert and LINQ to SQL writes it back into _RecordID; before that it holds 0.
  set
  {
   // Every scalar setter in the two event classes keeps this order: skip equal values so no
   // spurious events fire, call the OnXChanging hook, raise PropertyChanging while the old value
   // is still stored, store, raise PropertyChanged with the name, then call the OnXChanged hook.
   // Storing ahead of PropertyChanging would let a tracker snapshot the new value as the original.
   if ((this._RecordID != value))
   {
    this.OnRecordIDChanging(value);
    this.SendPropertyChanging();
    this._RecordID = value;
    this.SendPropertyChanged("RecordID");
    this.OnRecordIDChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
 public global::System.Data.Linq.Binary ChangeCtr
 {
  get
  {
   return this._ChangeCtr;
  }
  set
  {
   // Binary compares by content through its overloaded != operator, so assigning a copy with the
   // same bytes raises no events.
   if ((this._ChangeCtr != value))
   {
    this.OnChangeCtrChanging(value);
    this.SendPropertyChanging();
    this._ChangeCtr = value;
    this.SendPropertyChanged("ChangeCtr");
    this.OnChangeCtrChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperBatchId", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
 public string SuperBatchId
 {
  get
  {
   return this._SuperBatchId;
  }
  set
  {
   // Strings compare by value here, so an equal string instance changes nothing, while null and
   // empty count as different values.
   if ((this._SuperBatchId != value))
   {
    this.OnSuperBatchIdChanging(value);
    this.SendPropertyChanging();
    this._SuperBatchId = value;
    this.SendPropertyChanged("SuperBatchId");
    this.OnSuperBatchIdChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
 public int BusinessEventId
 {
  get
  {
   return this._BusinessEventId;
  }
  set
  {
   if ((this._BusinessEventId != value))
   {
    // Once BusinessEvent has been loaded or assigned, the key may change only through that
    // reference, so the ID and the referenced object cannot name different rows. The check runs
    // only for a differing value, so writing back the same ID never throws.
    if (this._BusinessEvent.HasLoadedOrAssignedValue)
    {
     throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
    }
    this.OnBusinessEventIdChanging(value);
    this.SendPropertyChanging();
    this._BusinessEventId = value;
    this.SendPropertyChanged("BusinessEventId");
    this.OnBusinessEventIdChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
 public string Status
 {
  get
  {
   return this._Status;
  }
  set
  {
   if ((this._Status != value))
   {
    this.OnStatusChanging(value);
    this.SendPropertyChanging();
    this._Status = value;
    this.SendPropertyChanged("Status");
    this.OnStatusChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusCode", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
 public int StatusCode
 {
  get
  {
   return this._StatusCode;
  }
  set
  {
   if ((this._StatusCode != value))
   {
    this.OnStatusCodeChanging(value);
    this.SendPropertyChanging();
    this._StatusCode = value;
    this.SendPropertyChanged("StatusCode");
    this.OnStatusCodeChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeCount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
 public int EmployeeCount
 {
  get
  {
   return this._EmployeeCount;
  }
  set
  {
   if ((this._EmployeeCount != value))
   {
    this.OnEmployeeCountChanging(value);
    this.SendPropertyChanging();
    this._EmployeeCount = value;
    this.SendPropertyChanged("EmployeeCount");
    this.OnEmployeeCountChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperPortalEventInfo_BusinessEvent", Storage="_BusinessEvent", ThisKey="BusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
 public PBusinessEvent BusinessEvent
 {
  get
  {
   return this._BusinessEvent.Entity;
  }
  set
  {
   PBusinessEvent previousValue = this._BusinessEvent.Entity;
   // Proceeds when the target differs or when the reference was never loaded or assigned, so even
   // assigning null to a fresh entity marks the reference as assigned and from then on locks
   // BusinessEventId.
   if (((previousValue != value) 
    || (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
   {
    this.SendPropertyChanging();
    if ((previousValue != null))
    {
     // The reference is cleared before the old parent's collection is told, so if that removal
     // calls back into this setter it finds no previous parent and stops.
     this._BusinessEvent.Entity = null;
     previousValue.SuperPortalEventInfo.Remove(this);
    }
    this._BusinessEvent.Entity = value;
    if ((value != null))
    {
     value.SuperPortalEventInfo.Add(this);
     // The key is copied from whatever RecordID the parent holds at this moment; writing the field
     // directly skips BusinessEventId's throwing check and its change events.
     this._BusinessEventId = value.RecordID;
    }
    else
    {
     // Clearing the parent zeroes the key, and since the column is Int NOT NULL, 0 is what would
     // be written.
     this._BusinessEventId = default(int);
    }
    this.SendPropertyChanged("BusinessEvent");
   }
  }
 }

    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperPortalEventLineInfo_SuperPortalEventInfo", Storage="_SuperPortalEventLineInfo", ThisKey="RecordID", OtherKey="SuperPortalEventInfoId", DeleteRule="NO ACTION")]
 public EntitySet<PSuperPortalEventLineInfo> SuperPortalEventLineInfo
 {
  get
  {
   return this._SuperPortalEventLineInfo;
  }
  set
  {
   // Assign replaces the whole contents, so removed lines pass through detach and added ones
   // through attach, and their parent references follow.
   this._SuperPortalEventLineInfo.Assign(value);
  }
 }

    /// <summary>
    /// NonSerialized on the backing field keeps subscribers, such as a DataContext's change
    /// tracker, out of binary serialization of the entity.
    /// </summary>
    [field: global::System.NonSerialized]
 public event PropertyChangingEventHandler PropertyChanging;

    [field: global::System.NonSerialized]
 public event PropertyChangedEventHandler PropertyChanged;

 /// <summary>
 /// Virtual so a subclass can change how notification happens; with no subscriber nothing is
 /// raised.
 /// </summary>
 protected virtual void SendPropertyChanging()
 {
  if ((this.PropertyChanging != null))
  {
   this.PropertyChanging(this, emptyChangingEventArgs);
  }
 }

 protected virtual void SendPropertyChanged(String propertyName)
 {
  if ((this.PropertyChanged != null))
  {
   // A new args object per call carries the property name, unlike the shared empty args used for
   // PropertyChanging.
   this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
  }
 }

    private void attach_SuperPortalEventLineInfo(PSuperPortalEventLineInfo entity)
    {
 // Raises this header's PropertyChanging so a tracker sees the header touched, then sets the
 // line's parent reference, whose setter also copies this header's RecordID into the line's
 // SuperPortalEventInfoId.
 this.SendPropertyChanging();
 entity.SuperPortalEventInfo = this;
    }

    private void detach_SuperPortalEventLineInfo(PSuperPortalEventLineInfo entity)
    {
 this.SendPropertyChanging();
 // Nulling the line's parent also sets its SuperPortalEventInfoId to 0.
 entity.SuperPortalEventInfo = null;
    }
}
}

namespace VALNEVIK.Huxley.Presentation.Entities
{
[global::System.Serializable, global::System.Data.Linq.Mapping.TableAttribute(Name="SuperPortalEventLineInfo")]
public partial class PSuperPortalEventLineInfo : INotifyPropertyChanging, INotifyPropertyChanged
{
/// <summary>
/// Same shared empty PropertyChanging args as the header class, one instance for every raise.
/// </summary>
private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

 private int _RecordID;

    
 private global::System.Data.Linq.Binary _ChangeCtr;

    
 private string _SuperBatchLineId;

    
 private int _BusinessEventLineId;

    
 private int _SuperPortalEventInfoId;

    
 private string _Status;

    
 private int _StatusCode;

    
 private EntityRef<PBusinessEventLine> _BusinessEventLine;

    
 private EntityRef<PSuperPortalEventInfo> _SuperPortalEventInfo;

    #region Extensibility Method Declarations

  partial void OnLoaded();
  partial void OnValidate(ChangeAction action);
  partial void OnCreated();
  partial void OnRecordIDChanging(int value);
  partial void OnRecordIDChanged();
  partial void OnChangeCtrChanging(global::System.Data.Linq.Binary value);
  partial void OnChangeCtrChanged();
  partial void OnSuperBatchLineIdChanging(string value);
  partial void OnSuperBatchLineIdChanged();
  partial void OnBusinessEventLineIdChanging(int value);
  partial void OnBusinessEventLineIdChanged();
  partial void OnSuperPortalEventInfoIdChanging(int value);
  partial void OnSuperPortalEventInfoIdChanged();
  partial void OnStatusChanging(string value);
  partial void OnStatusChanged();
  partial void OnStatusCodeChanging(int value);
  partial void OnStatusCodeChanged();
    #endregion

 public PSuperPortalEventLineInfo()
 {
  // Both references start unloaded, leaving BusinessEventLineId and SuperPortalEventInfoId
  // editable until the matching reference is loaded or assigned.
  this._BusinessEventLine = default(EntityRef<PBusinessEventLine>);
  this._SuperPortalEventInfo = default(EntityRef<PSuperPortalEventInfo>);

  OnCreated();
 }[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
 public int RecordID
 {
  get
  {
   return this._RecordID;
  }
  set
  {
   if ((this._RecordID != value))
   {
    this.OnRecordIDChanging(value);
    this.SendPropertyChanging();
    this._RecordID = value;
    this.SendPropertyChanged("RecordID");
    this.OnRecordIDChanged();
   }
  }
 }

    /// <summary>
    /// Version column as on the header, used for conflict detection, with every other column in
    /// this class set to UpdateCheck.Never.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
 public global::System.Data.Linq.Binary ChangeCtr
 {
  get
  {
   return this._ChangeCtr;
  }
  set
  {
   if ((this._ChangeCtr != value))
   {
    this.OnChangeCtrChanging(value);
    this.SendPropertyChanging();
    this._ChangeCtr = value;
    this.SendPropertyChanged("ChangeCtr");
    this.OnChangeCtrChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperBatchLineId", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
 public string SuperBatchLineId
 {
  get
  {
   return this._SuperBatchLineId;
  }
  set
  {
   if ((this._SuperBatchLineId != value))
   {
    this.OnSuperBatchLineIdChanging(value);
    this.SendPropertyChanging();
    this._SuperBatchLineId = value;
    this.SendPropertyChanged("SuperBatchLineId");
    this.OnSuperBatchLineIdChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventLineId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
 public int BusinessEventLineId
 {
  get
  {
   return this._BusinessEventLineId;
  }
  set
  {
   if ((this._BusinessEventLineId != value))
   {
    // Same lock as the header's BusinessEventId: once BusinessEventLine is loaded or assigned, the
    // key may change only through it.
    if (this._BusinessEventLine.HasLoadedOrAssignedValue)
    {
     throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
    }
    this.OnBusinessEventLineIdChanging(value);
    this.SendPropertyChanging();
    this._BusinessEventLineId = value;
    this.SendPropertyChanged("BusinessEventLineId");
    this.OnBusinessEventLineIdChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperPortalEventInfoId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
 public int SuperPortalEventInfoId
 {
  get
  {
   return this._SuperPortalEventInfoId;
  }
  set
  {
   if ((this._SuperPortalEventInfoId != value))
   {
    // Setting this ID links a line by key alone; after the SuperPortalEventInfo reference is
    // loaded or assigned, a different ID throws ForeignKeyReferenceAlreadyHasValueException.
    if (this._SuperPortalEventInfo.HasLoadedOrAssignedValue)
    {
     throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
    }
    this.OnSuperPortalEventInfoIdChanging(value);
    this.SendPropertyChanging();
    this._SuperPortalEventInfoId = value;
    this.SendPropertyChanged("SuperPortalEventInfoId");
    this.OnSuperPortalEventInfoIdChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
 public string Status
 {
  get
  {
   return this._Status;
  }
  set
  {
   if ((this._Status != value))
   {
    this.OnStatusChanging(value);
    this.SendPropertyChanging();
    this._Status = value;
    this.SendPropertyChanged("Status");
    this.OnStatusChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusCode", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
 public int StatusCode
 {
  get
  {
   return this._StatusCode;
  }
  set
  {
   if ((this._StatusCode != value))
   {
    this.OnStatusCodeChanging(value);
    this.SendPropertyChanging();
    this._StatusCode = value;
    this.SendPropertyChanged("StatusCode");
    this.OnStatusCodeChanged();
   }
  }
 }

    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperPortalEventLineInfo_BusinessEventLine", Storage="_BusinessEventLine", ThisKey="BusinessEventLineId", OtherKey="RecordID", IsForeignKey=true)]
 public PBusinessEventLine BusinessEventLine
 {
  get
  {
   return this._BusinessEventLine.Entity;
  }
  set
  {
   PBusinessEventLine previousValue = this._BusinessEventLine.Entity;
   // Same flow as the header's BusinessEvent setter, keeping the target's SuperPortalEventLineInfo
   // collection and BusinessEventLineId in step.
   if (((previousValue != value) 
    || (this._BusinessEventLine.HasLoadedOrAssignedValue == false)))
   {
    this.SendPropertyChanging();
    if ((previousValue != null))
    {
     this._BusinessEventLine.Entity = null;
     previousValue.SuperPortalEventLineInfo.Remove(this);
    }
    this._BusinessEventLine.Entity = value;
    if ((value != null))
    {
     value.SuperPortalEventLineInfo.Add(this);
     this._BusinessEventLineId = value.RecordID;
    }
    else
    {
     this._BusinessEventLineId = default(int);
    }
    this.SendPropertyChanged("BusinessEventLine");
   }
  }
 }

    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperPortalEventLineInfo_SuperPortalEventInfo", Storage="_SuperPortalEventInfo", ThisKey="SuperPortalEventInfoId", OtherKey="RecordID", IsForeignKey=true)]
 public PSuperPortalEventInfo SuperPortalEventInfo
 {
  get
  {
   return this._SuperPortalEventInfo.Entity;
  }
  set
  {
   PSuperPortalEventInfo previousValue = this._SuperPortalEventInfo.Entity;
   if (((previousValue != value) 
    || (this._SuperPortalEventInfo.HasLoadedOrAssignedValue == false)))
   {
    this.SendPropertyChanging();
    if ((previousValue != null))
    {
     // Tracing a move from header A to header B: the reference is nulled first, then A's set
     // removes this line and its detach callback sets this property to null. That nested call sees
     // previous null equal to value null on an assigned reference and returns at once, so there is
     // no loop.
     this._SuperPortalEventInfo.Entity = null;
     previousValue.SuperPortalEventLineInfo.Remove(this);
    }
    this._SuperPortalEventInfo.Entity = value;
    if ((value != null))
    {
     // Continuing the trace, B's set adds this line and its attach callback sets this property to
     // B, which already equals the stored reference and so does nothing; the key then takes B's
     // RecordID.
     value.SuperPortalEventLineInfo.Add(this);
     this._SuperPortalEventInfoId = value.RecordID;
    }
    else
    {
     // Unlinking stores 0 in the Int NOT NULL key column.
     this._SuperPortalEventInfoId = default(int);
    }
    this.SendPropertyChanged("SuperPortalEventInfo");
   }
  }
 }

    /// <summary>
    /// As on the header, the event backing fields are kept out of serialization.
    /// </summary>
    [field: global::System.NonSerialized]
 public event PropertyChangingEventHandler PropertyChanging;

    [field: global::System.NonSerialized]
 public event PropertyChangedEventHandler PropertyChanged;

 protected virtual void SendPropertyChanging()
 {
  if ((this.PropertyChanging != null))
  {
   this.PropertyChanging(this, emptyChangingEventArgs);
  }
 }

 protected virtual void SendPropertyChanged(String propertyName)
 {
  if ((this.PropertyChanged != null))
  {
   this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
  }
 }
}
}

namespace VALNEVIK.Huxley.Presentation.Entities
{
/// <summary>
/// Adds superannuation calculation and limit columns to PPayrollCategory; its setters raise the
/// inherited SendPropertyChanging and SendPropertyChanged but have no partial hooks.
/// </summary>
[global::System.Serializable]
public class PSuperannuationPayrollCategory : PPayrollCategory
{
 private bool _PrintOnPayAdvice;

    
 private int _CalculationBasis;

    
 private decimal _CalculationBasisPercentage;

    
 private decimal _CalculationBasisAmount;

    
 private int _CalculationBasisPeriod;

    
 private int _LimitType;

    
 private decimal _LimitPercentage;

    
 private decimal _LimitAmount;

    
 private int _LimitBasisPeriod;

    
 private int _CalculationBasisPayrollCategoryId;

    
 private int _CalculationBasisPayrollCategoryType;

    
 private int _LimitPayrollCategoryId;

    
 private int _LimitPayrollCategoryType;

    
 private decimal _Threshold;

    
 private decimal _Exclusion;

    
 /// <summary>
 /// Two references to other payroll categories, one for the calculation basis and one for the
 /// limit, each keyed by its own ID column against the target's RecordID.
 /// </summary>
 private EntityRef<PPayrollCategoryBase> _CalculationBasisPayrollCategory;

    
 private EntityRef<PPayrollCategoryBase> _LimitPayrollCategory;

 public PSuperannuationPayrollCategory()
 {
  // Both start unloaded, so the two ID setters accept values until a reference is loaded or
  // assigned.
  this._CalculationBasisPayrollCategory = default(EntityRef<PPayrollCategoryBase>);
  this._LimitPayrollCategory = default(EntityRef<PPayrollCategoryBase>);
 }[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintOnPayAdvice", DbType="Bit")]
 public bool PrintOnPayAdvice
 {
  get
  {
   return this._PrintOnPayAdvice;
  }
  set
  {
   if ((this._PrintOnPayAdvice != value))
   {
    this.SendPropertyChanging();
    this._PrintOnPayAdvice = value;
    this.SendPropertyChanged("PrintOnPayAdvice");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasis", DbType="Int")]
 public int CalculationBasis
 {
  get
  {
   return this._CalculationBasis;
  }
  set
  {
   if ((this._CalculationBasis != value))
   {
    this.SendPropertyChanging();
    this._CalculationBasis = value;
    this.SendPropertyChanged("CalculationBasis");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPercentage", DbType="Decimal(19,6)")]
 public decimal CalculationBasisPercentage
 {
  get
  {
   return this._CalculationBasisPercentage;
  }
  set
  {
   if ((this._CalculationBasisPercentage != value))
   {
    try
    {
     // The trial conversion to Decimal(19,6) only validates; its result is discarded, so the
     // stored value is the input itself. Precision 19 with scale 6 leaves 13 integer digits:
     // 1234567890123.5 fits, 12345678901234 does not and the conversion throws. The failure is
     // rethrown as HuxleyDataException with the original as inner exception, before any change
     // event fires, so the entity keeps its old value.
     System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((new System.Data.SqlTypes.SqlDecimal(value)), 19, 6);
    }
    catch (Exception e)
    {
     throw new HuxleyDataException(ExceptionCodes.CONCURRENCY_VIOLATION, e);
    }
    this.SendPropertyChanging();
    this._CalculationBasisPercentage = value;
    this.SendPropertyChanged("CalculationBasisPercentage");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisAmount", DbType="Decimal(19,6)")]
 public decimal CalculationBasisAmount
 {
  get
  {
   return this._CalculationBasisAmount;
  }
  set
  {
   if ((this._CalculationBasisAmount != value))
   {
    try
    {
     // Same Decimal(19,6) range check as CalculationBasisPercentage, run before any event is
     // raised.
     System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((new System.Data.SqlTypes.SqlDecimal(value)), 19, 6);
    }
    catch (Exception e)
    {
     throw new HuxleyDataException(ExceptionCodes.CONCURRENCY_VIOLATION, e);
    }
    this.SendPropertyChanging();
    this._CalculationBasisAmount = value;
    this.SendPropertyChanged("CalculationBasisAmount");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPeriod", DbType="Int")]
 public int CalculationBasisPeriod
 {
  get
  {
   return this._CalculationBasisPeriod;
  }
  set
  {
   if ((this._CalculationBasisPeriod != value))
   {
    this.SendPropertyChanging();
    this._CalculationBasisPeriod = value;
    this.SendPropertyChanged("CalculationBasisPeriod");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitType", DbType="Int")]
 public int LimitType
 {
  get
  {
   return this._LimitType;
  }
  set
  {
   if ((this._LimitType != value))
   {
    this.SendPropertyChanging();
    this._LimitType = value;
    this.SendPropertyChanged("LimitType");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitPercentage", DbType="Decimal(19,6)")]
 public decimal LimitPercentage
 {
  get
  {
   return this._LimitPercentage;
  }
  set
  {
   if ((this._LimitPercentage != value))
   {
    try
    {
     // Same range check; a value with more than 13 integer digits is rejected and the old value
     // kept.
     System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((new System.Data.SqlTypes.SqlDecimal(value)), 19, 6);
    }
    catch (Exception e)
    {
     throw new HuxleyDataException(ExceptionCodes.CONCURRENCY_VIOLATION, e);
    }
    this.SendPropertyChanging();
    this._LimitPercentage = value;
    this.SendPropertyChanged("LimitPercentage");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitAmount", DbType="Decimal(19,6)")]
 public decimal LimitAmount
 {
  get
  {
   return this._LimitAmount;
  }
  set
  {
   if ((this._LimitAmount != value))
   {
    try
    {
     // Same Decimal(19,6) check, wrapping any conversion failure in HuxleyDataException.
     System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((new System.Data.SqlTypes.SqlDecimal(value)), 19, 6);
    }
    catch (Exception e)
    {
     throw new HuxleyDataException(ExceptionCodes.CONCURRENCY_VIOLATION, e);
    }
    this.SendPropertyChanging();
    this._LimitAmount = value;
    this.SendPropertyChanged("LimitAmount");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitBasisPeriod", DbType="Int")]
 public int LimitBasisPeriod
 {
  get
  {
   return this._LimitBasisPeriod;
  }
  set
  {
   if ((this._LimitBasisPeriod != value))
   {
    this.SendPropertyChanging();
    this._LimitBasisPeriod = value;
    this.SendPropertyChanged("LimitBasisPeriod");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPayrollCategoryId", DbType="Int")]
 public int CalculationBasisPayrollCategoryId
 {
  get
  {
   return this._CalculationBasisPayrollCategoryId;
  }
  set
  {
   if ((this._CalculationBasisPayrollCategoryId != value))
   {
    // Locked once CalculationBasisPayrollCategory is loaded or assigned; assigning that reference
    // does not copy its RecordID here, so after assignment this key keeps whatever value it
    // already held.
    if (this._CalculationBasisPayrollCategory.HasLoadedOrAssignedValue)
    {
     throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
    }
    this.SendPropertyChanging();
    this._CalculationBasisPayrollCategoryId = value;
    this.SendPropertyChanged("CalculationBasisPayrollCategoryId");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPayrollCategoryType", DbType="Int")]
 public int CalculationBasisPayrollCategoryType
 {
  get
  {
   return this._CalculationBasisPayrollCategoryType;
  }
  set
  {
   if ((this._CalculationBasisPayrollCategoryType != value))
   {
    this.SendPropertyChanging();
    this._CalculationBasisPayrollCategoryType = value;
    this.SendPropertyChanged("CalculationBasisPayrollCategoryType");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitPayrollCategoryId", DbType="Int")]
 public int LimitPayrollCategoryId
 {
  get
  {
   return this._LimitPayrollCategoryId;
  }
  set
  {
   if ((this._LimitPayrollCategoryId != value))
   {
    // Same lock as CalculationBasisPayrollCategoryId, tied to LimitPayrollCategory.
    if (this._LimitPayrollCategory.HasLoadedOrAssignedValue)
    {
     throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
    }
    this.SendPropertyChanging();
    this._LimitPayrollCategoryId = value;
    this.SendPropertyChanged("LimitPayrollCategoryId");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitPayrollCategoryType", DbType="Int")]
 public int LimitPayrollCategoryType
 {
  get
  {
   return this._LimitPayrollCategoryType;
  }
  set
  {
   if ((this._LimitPayrollCategoryType != value))
   {
    this.SendPropertyChanging();
    this._LimitPayrollCategoryType = value;
    this.SendPropertyChanged("LimitPayrollCategoryType");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Threshold", DbType="Decimal(19,6)")]
 public decimal Threshold
 {
  get
  {
   return this._Threshold;
  }
  set
  {
   if ((this._Threshold != value))
   {
    try
    {
     // Same Decimal(19,6) range check as the other decimal columns.
     System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((new System.Data.SqlTypes.SqlDecimal(value)), 19, 6);
    }
    catch (Exception e)
    {
     throw new HuxleyDataException(ExceptionCodes.CONCURRENCY_VIOLATION, e);
    }
    this.SendPropertyChanging();
    this._Threshold = value;
    this.SendPropertyChanged("Threshold");
   }
  }
 }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exclusion", DbType="Decimal(19,6)")]
 public decimal Exclusion
 {
  get
  {
   return this._Exclusion;
  }
  set
  {
   if ((this._Exclusion != value))
   {
    try
    {
     // Same range check; failure leaves the stored value and raises no events.
     System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((new System.Data.SqlTypes.SqlDecimal(value)), 19, 6);
    }
    catch (Exception e)
    {
     throw new HuxleyDataException(ExceptionCodes.CONCURRENCY_VIOLATION, e);
    }
    this.SendPropertyChanging();
    this._Exclusion = value;
    this.SendPropertyChanged("Exclusion");
   }
  }
 }

    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory", Storage="_CalculationBasisPayrollCategory", ThisKey="CalculationBasisPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
 public PPayrollCategoryBase CalculationBasisPayrollCategory
 {
  get
  {
   return this._CalculationBasisPayrollCategory.Entity;
  }
  set
  {
   PPayrollCategoryBase previousValue = this._CalculationBasisPayrollCategory.Entity;
   // Compares by reference through object casts, so any == overload on the category type is
   // bypassed. This swaps only the entity: it neither copies the target's RecordID into
   // CalculationBasisPayrollCategoryId nor updates a collection on the target. Assigning null to a
   // never-loaded reference finds null equal to null and returns without marking it assigned.
   if (((object)previousValue != (object)value))
   {
    this.SendPropertyChanging();
    this._CalculationBasisPayrollCategory.Entity = value;
    this.SendPropertyChanged("CalculationBasisPayrollCategory");
   }
  }
 }

    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory1", Storage="_LimitPayrollCategory", ThisKey="LimitPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
 public PPayrollCategoryBase LimitPayrollCategory
 {
  get
  {
   return this._LimitPayrollCategory.Entity;
  }
  set
  {
   PPayrollCategoryBase previousValue = this._LimitPayrollCategory.Entity;
   // Same reference-only swap as CalculationBasisPayrollCategory; LimitPayrollCategoryId keeps its
   // current value.
   if (((object)previousValue != (object)value))
   {
    this.SendPropertyChanging();
    this._LimitPayrollCategory.Entity = value;
    this.SendPropertyChanged("LimitPayrollCategory");
   }
  }
 }
}
}
