/*
 * Maps a row of the CustomReport table to an object for LINQ to SQL. Each column property stores
 * its value in a private field. Its setter does nothing when the value is unchanged; otherwise it
 * raises PropertyChanging before the write and PropertyChanged after it, which LINQ to SQL change
 * tracking relies on. The CreatedBy and ModifiedBy keys are tied to the User and ModifiedByUser
 * associations. Assigning a user updates the key and that user's collection of reports, and a
 * loaded or assigned user blocks any direct edit of the key.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
  [global::System.Serializable]
  [global::System.Data.Linq.Mapping.TableAttribute(Name="CustomReport")]
  public class PCustomReport : INotifyPropertyChanging, INotifyPropertyChanged
  {
    /// <summary>
    /// One shared instance, with an empty property name, is reused for every PropertyChanging
    /// event, so listeners learn that a change is coming but not which property.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

    private int _RecordID;

    /// <summary>
    /// Row version column: IsVersion makes LINQ to SQL use it for optimistic concurrency, and
    /// AutoSync.Always reads the new value back after each insert and update. Every other column
    /// here uses UpdateCheck.Never, so this value alone decides conflicts.
    /// </summary>
    private global::System.Data.Linq.Binary _ChangeCtr;

    private string _ReportName;

    private string _Description;

    private global::System.Data.Linq.Binary _ReportData;

    private global::System.Nullable<int> _ReportType;

    private global::System.Nullable<int> _CreatedBy;

    private global::System.Nullable<global::System.DateTime> _CreatedDate;

    private global::System.Nullable<int> _ModifiedBy;
    
    private EntityRef<VALNEVIK.Huxley.Presentation.Entities.PUser> _User;
    
    private EntityRef<VALNEVIK.Huxley.Presentation.Entities.PUser> _ModifiedByUser;

    /// <summary>
    /// The event fields are excluded from serialization so the subscribers are not serialized along
    /// with the entity.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;

    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    public PCustomReport()
    {
      // A default EntityRef has no loaded or assigned value, so the key setters accept changes
      // until a user is loaded or assigned.
      this._User = default(EntityRef<VALNEVIK.Huxley.Presentation.Entities.PUser>);
      this._ModifiedByUser = default(EntityRef<VALNEVIK.Huxley.Presentation.Entities.PUser>);
    }
    
    /// <summary>
    /// The database generates this identity key, and AutoSync.OnInsert copies it back into the
    /// object after the insert.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert, UpdateCheck=UpdateCheck.Never)]
    public int RecordID
    {
      get
      {
        return this._RecordID;
      }
      set
      {
        // Assigning the current value raises no events, so the object is not marked as changed.
        if ((this._RecordID != value))
        {
          this.SendPropertyChanging();
          this._RecordID = value;
          this.SendPropertyChanged("RecordID");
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
        if ((this._ChangeCtr != value))
        {
          this.SendPropertyChanging();
          this._ChangeCtr = value;
          this.SendPropertyChanged("ChangeCtr");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
    public string ReportName
    {
      get
      {
        return this._ReportName;
      }
      set
      {
        if ((this._ReportName != value))
        {
          this.SendPropertyChanging();
          this._ReportName = value;
          this.SendPropertyChanged("ReportName");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
    public string Description
    {
      get
      {
        return this._Description;
      }
      set
      {
        if ((this._Description != value))
        {
          this.SendPropertyChanging();
          this._Description = value;
          this.SendPropertyChanged("Description");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportData", DbType="Image", UpdateCheck=UpdateCheck.Never)]
    public global::System.Data.Linq.Binary ReportData
    {
      get
      {
        return this._ReportData;
      }
      set
      {
        if ((this._ReportData != value))
        {
          this.SendPropertyChanging();
          this._ReportData = value;
          this.SendPropertyChanged("ReportData");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportType", DbType="Int", UpdateCheck=UpdateCheck.Never)]
    public global::System.Nullable<int> ReportType
    {
      get
      {
        return this._ReportType;
      }
      set
      {
        if ((this._ReportType != value))
        {
          this.SendPropertyChanging();
          this._ReportType = value;
          this.SendPropertyChanged("ReportType");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedBy", DbType="Int", UpdateCheck=UpdateCheck.Never)]
    public global::System.Nullable<int> CreatedBy
    {
      get
      {
        return this._CreatedBy;
      }
      set
      {
        if ((this._CreatedBy != value))
        {
          // Once the User reference is loaded or assigned, a direct key edit would contradict it,
          // so the key has to be changed by assigning User instead.
          if (this._User.HasLoadedOrAssignedValue)
          {
            throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.SendPropertyChanging();
          this._CreatedBy = value;
          this.SendPropertyChanged("CreatedBy");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
    public global::System.Nullable<global::System.DateTime> CreatedDate
    {
      get
      {
        return this._CreatedDate;
      }
      set
      {
        if ((this._CreatedDate != value))
        {
          // Null is accepted. A non-null value must lie within the SqlDateTime range. For example,
          // DateTime.MinValue (year 1) is earlier than SqlDateTime.MinValue (1753-01-01), so it
          // throws HuxleyDataException with HUXERR_10012.
          if (value != null)
          {
            if ((value.Value < (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue))
            {
              throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HUXERR_10012, "Invalid Date", value);
            }
          }
          this.SendPropertyChanging();
          this._CreatedDate = value;
          this.SendPropertyChanged("CreatedDate");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedBy", DbType="Int", UpdateCheck=UpdateCheck.Never)]
    public global::System.Nullable<int> ModifiedBy
    {
      get
      {
        return this._ModifiedBy;
      }
      set
      {
        if ((this._ModifiedBy != value))
        {
          if (this._ModifiedByUser.HasLoadedOrAssignedValue)
          {
            throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.SendPropertyChanging();
          this._ModifiedBy = value;
          this.SendPropertyChanged("ModifiedBy");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomReport_CreatedUser", Storage="_User", ThisKey="CreatedBy", OtherKey="RecordID", IsForeignKey=true)]
    public VALNEVIK.Huxley.Presentation.Entities.PUser User
    {
      get
      {
        return this._User.Entity;
      }
      set
      {
        VALNEVIK.Huxley.Presentation.Entities.PUser previousValue = this._User.Entity;
        // The setter also runs when the reference has never been loaded or assigned, so a first
        // assignment goes through even when it matches the current Entity, for example null.
        if ((((object)previousValue != (object)value) 
                    || (this._User.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          // The old link is cleared before this report is removed from the previous user's
          // CustomReport collection, keeping both sides of the relationship consistent.
          if ((previousValue != null))
          {
            this._User.Entity = null;
            previousValue.CustomReport.Remove(this);
          }
          this._User.Entity = value;
          if ((value != null))
          {
            value.CustomReport.Add(this);
            // The key field is written directly because the CreatedBy setter would now throw,
            // since _User holds a value. Assigning a user with RecordID 7 sets CreatedBy to 7, and
            // assigning null sets it to null. Only a "User" PropertyChanged event is raised for
            // this change, not one for CreatedBy.
            this._CreatedBy = value.RecordID;
          }
          else
          {
            this._CreatedBy = default(Nullable<int>);
          }
          this.SendPropertyChanged("User");
        }
      }
    }
    
    /// <summary>
    /// Uses the same pattern as User, through ModifiedBy and the user's CustomReport_ModifiedUser
    /// collection. The key is again written straight to the field, so the guard in the ModifiedBy
    /// setter is never triggered.
    /// </summary>
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomReport_ModifiedUser", Storage="_ModifiedByUser", ThisKey="ModifiedBy", OtherKey="RecordID", IsForeignKey=true)]
    public VALNEVIK.Huxley.Presentation.Entities.PUser ModifiedByUser
    {
      get
      {
        return this._ModifiedByUser.Entity;
      }
      set
      {
        VALNEVIK.Huxley.Presentation.Entities.PUser previousValue = this._ModifiedByUser.Entity;
        if ((((object)previousValue != (object)value) 
                    || (this._ModifiedByUser.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            this._ModifiedByUser.Entity = null;
            previousValue.CustomReport_ModifiedUser.Remove(this);
          }
          this._ModifiedByUser.Entity = value;
          if ((value != null))
          {
            value.CustomReport_ModifiedUser.Add(this);
            this._ModifiedBy = value.RecordID;
          }
          else
          {
            this._ModifiedBy = default(Nullable<int>);
          }
          this.SendPropertyChanged("ModifiedByUser");
        }
      }
    }

    /// <summary>
    /// Raised before every field write, with the shared empty-name args. It is virtual so a
    /// subclass can add its own handling.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if ((this.PropertyChanging != null))
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    /// <summary>
    /// Unlike SendPropertyChanging, this creates new args on each call so that listeners receive
    /// the name of the property that changed.
    /// </summary>
    protected virtual void SendPropertyChanged(string propertyName)
    {
      if ((this.PropertyChanged != null))
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
