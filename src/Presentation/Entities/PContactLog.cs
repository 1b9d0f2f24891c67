/*
 * Maps one row of the ContactLog table for LINQ to SQL: a dated contact entry with notes, a
 * contact name, an elapsed-time count and an optional next contact date, belonging to one card.
 * Every setter returns at once on an equal value and otherwise raises PropertyChanging before
 * storing and PropertyChanged after it, so a change tracker sees each edit. The card link can be
 * set by number through CardRecordId or by object through Card. Once a card object is loaded or
 * assigned, only Card may change the link, and Card keeps the card's ContactLog collection and
 * CardRecordId in step.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Presentation.Entities
{
 /// <summary>
 /// Entity class which represents the target table 'ContactLog'.
 /// </summary>
 [Table(Name="ContactLog")]
 [global::System.Serializable]
 public class PContactLog : INotifyPropertyChanging, INotifyPropertyChanged
 {
  /// <summary>
  /// One args instance with an empty property name is shared by every PropertyChanging raise, so
  /// nothing is allocated per call, but listeners learn no property name from it.
  /// </summary>
  private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
  private int _RecordID;
  private Binary _ChangeCtr;
  private int _CardRecordId;
  private string _Notes;
  private string _ContactName;
  private System.DateTime _ContactDate;
  private int _ElapseTime;
  private System.Nullable<System.DateTime> _NextContactDate;

  
  /// <summary>
  /// A default EntityRef holds no card and reports nothing loaded or assigned, which is the only
  /// state in which CardRecordId may be set directly.
  /// </summary>
  private EntityRef<PCard> _Card;
  

  public PContactLog()
  {
   _Card = default(EntityRef<PCard>);
  }

  /// <summary>
  /// The database generates the identity value, and AutoSync.OnInsert copies it back into this
  /// property after the row is inserted.
  /// </summary>
  [Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
  public int RecordID
  {
   get
   {
    return _RecordID;
   }
   set
   {
    if ((_RecordID != value))
    {
     this.SendPropertyChanging();
     this._RecordID = value;
     this.SendPropertyChanged("RecordID");
    }
   }
  }
  
  /// <summary>
  /// This is a row version column that the database replaces on every insert and update, and
  /// AutoSync.Always reads it back each time. Every other column is marked UpdateCheck.Never, so
  /// this version is the value LINQ to SQL compares to detect concurrent edits.
  /// </summary>
  [Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
  public Binary ChangeCtr
  {
   get
   {
    return _ChangeCtr;
   }
   set
   {
    if ((_ChangeCtr != value))
    {
     this.SendPropertyChanging();
     this._ChangeCtr = value;
     this.SendPropertyChanged("ChangeCtr");
    }
   }
  }
  
  [Column(Storage="_CardRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
  public int CardRecordId
  {
   get
   {
    return _CardRecordId;
   }
   set
   {
    if ((_CardRecordId != value))
    {
     // Changing the raw key while a card object is loaded or assigned would leave key and object
     // disagreeing, so the setter throws instead; assign Card in that case.
     if (_Card.HasLoadedOrAssignedValue)
     {
      throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
     }
     this.SendPropertyChanging();
     this._CardRecordId = value;
     this.SendPropertyChanged("CardRecordId");
    }
   }
  }
  
  [Column(Storage="_Notes", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
  public string Notes
  {
   get
   {
    return _Notes;
   }
   set
   {
    if ((_Notes != value))
    {
     this.SendPropertyChanging();
     this._Notes = value;
     this.SendPropertyChanged("Notes");
    }
   }
  }
  
  [Column(Storage="_ContactName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
  public string ContactName
  {
   get
   {
    return _ContactName;
   }
   set
   {
    if ((_ContactName != value))
    {
     this.SendPropertyChanging();
     this._ContactName = value;
     this.SendPropertyChanged("ContactName");
    }
   }
  }
  
  [Column(Storage="_ContactDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
  public System.DateTime ContactDate
  {
   get
   {
    return _ContactDate;
   }
   set
   {
    if ((_ContactDate != value))
    {
     // Rejects values the SQL datetime type cannot hold; for example, default(DateTime) is below
     // SqlDateTime.MinValue and throws here. A new entity already holds default(DateTime), so
     // assigning that same value stops at the equality test and never reaches this check.
     if(((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) || (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)))
     {
      throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ArgumentIsInvalid, "Invalid Date", new object[] { value });
     }
     this.SendPropertyChanging();
     this._ContactDate = value;
     this.SendPropertyChanged("ContactDate");
    }
   }
  }
  
  [Column(Storage="_ElapseTime", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
  public int ElapseTime
  {
   get
   {
    return _ElapseTime;
   }
   set
   {
    if ((_ElapseTime != value))
    {
     this.SendPropertyChanging();
     this._ElapseTime = value;
     this.SendPropertyChanged("ElapseTime");
    }
   }
  }
  
  [Column(Storage="_NextContactDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
  public System.Nullable<System.DateTime> NextContactDate
  {
   get
   {
    return _NextContactDate;
   }
   set
   {
    if ((_NextContactDate != value))
    {
     // Null skips the range test and is stored as is, matching the nullable column; only a present
     // date must fit the SqlDateTime range.
     if ((value.HasValue == true))
     {
      
        if(((value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) || (value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)))
        {
         throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ArgumentIsInvalid, "Invalid Date", new object[] { value });
        }
     }
     this.SendPropertyChanging();
     this._NextContactDate = value;
     this.SendPropertyChanged("NextContactDate");
    }
   }
  }
  
  [Association(Name="FK_ContactLog_Card", Storage="_Card", ThisKey="CardRecordId", OtherKey="RecordID", IsForeignKey=true)]
  /// <summary>
  /// Represents the association between Card.PCard and ContactLog.PContactLog. i.e. Card is the parent, ContactLog is the child.
  /// </summary>
  public PCard Card
  {
   get
   {
    return this._Card.Entity;
   }
   set
   {
    PCard previousValue = this._Card.Entity;
    // The second test lets the first assignment through even when the value equals the
    // not-yet-loaded Entity, for example null on a new object.
    if (((previousValue != value) 
        || (this._Card.HasLoadedOrAssignedValue == false)))
    {
     this.SendPropertyChanging();
     if ((previousValue != null))
     {
      // Entity is cleared before Remove. If the removal calls back into this setter with null,
      // previousValue is already null and the reference counts as assigned, so the condition is
      // false and no second detach happens.
      this._Card.Entity = null;
      previousValue.ContactLog.Remove(this);
     }
     this._Card.Entity = value;
     if ((value != null))
     {
      value.ContactLog.Add(this);
      // Writes the field rather than the CardRecordId property, because that setter would throw
      // now that a card is assigned. A card with RecordID 42 leaves CardRecordId at 42; null
      // resets it to 0.
      this._CardRecordId = value.RecordID;
     }
     else
     {
      this._CardRecordId = default(int);
     }
     this.SendPropertyChanged("Card");
    }
   }
  }

   /// <summary>
   /// The backing delegate is excluded from serialization, so subscribed handlers are not
   /// serialized along with the entity.
   /// </summary>
   [field: global::System.NonSerialized]
   public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

  protected virtual void SendPropertyChanging() 
  {
   if ((this.PropertyChanging != null))
   {
    this.PropertyChanging(this, PContactLog.emptyChangingEventArgs);
   }
  }

  [field: global::System.NonSerialized]
  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

  /// <summary>
  /// Unlike the changing event, this one builds new args on each call that carry the changed
  /// property's name.
  /// </summary>
  protected virtual void SendPropertyChanged(String propertyName) 
  {
   if ((this.PropertyChanged != null))
   {
    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
   }
  }
 }

}
#pragma warning restore 1591
