/*
 * Maps one row of the CardTagMapping table for LINQ to SQL, linking a card to a tag through the
 * CardId and TagId foreign keys. Each setter raises PropertyChanging before and PropertyChanged
 * after a real change, which lets a change-tracking context record edits. The Card and Tag setters
 * keep both sides of each link in step: they drop this row from the old parent's CardTagMapping
 * collection, add it to the new one, and copy the parent's RecordID into the key field. Once a
 * reference has been loaded or assigned, the matching key setter rejects direct changes so that
 * key and reference cannot disagree.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
  /// <summary>
  /// There are no comments for Entities.CardTagMapping in the schema.
  /// </summary>
  [global::System.Serializable()]
  [global::System.Data.Linq.Mapping.Table(Name="CardTagMapping")]
  public class PFCardTagMapping : INotifyPropertyChanging, INotifyPropertyChanged
  {
    /// <summary>
    /// One shared instance with an empty property name is reused for every changing notification,
    /// because SendPropertyChanging takes no name.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private int _RecordID;
    private System.Data.Linq.Binary _ChangeCtr;
    private int _CardId;
    private int _TagId;
    /// <summary>
    /// EntityRef holds the related card, loaded on demand, and HasLoadedOrAssignedValue reports
    /// whether it was loaded or set.
    /// </summary>
    private EntityRef<PFCard> _Card;
    private EntityRef<PFTag> _Tag;

    #region Instance Constructors
    
    public PFCardTagMapping()
    {
      // A default EntityRef has no loaded or assigned value, so CardId and TagId can be set
      // directly until Card or Tag is read or assigned.
      this._Card = default(EntityRef<PFCard>);
      this._Tag = default(EntityRef<PFTag>);
    }
    #endregion // Instance Constructors

    #region Table Mapped Properties

    #region RecordID
    /// <summary>
    ///  There are no comments for Property RecordID in the schema.
    /// </summary>
    [global::System.Data.Linq.Mapping.Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
    public int RecordID
    {
      get
      {
        return this._RecordID;
      }
      set
      {
        // The comparison means setting the same value raises no events; the database generates
        // this value and AutoSync.OnInsert copies it back after an insert.
        if ((this._RecordID != value))
        {
          this.SendPropertyChanging();
          this._RecordID = value;
          this.SendPropertyChanged("RecordID");
        }
      }
    }
    #endregion // RecordID

    #region ChangeCtr
    /// <summary>
    ///  There are no comments for Property ChangeCtr in the schema.
    /// </summary>
    [global::System.Data.Linq.Mapping.Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
    public System.Data.Linq.Binary ChangeCtr
    {
      get
      {
        return this._ChangeCtr;
      }
      set
      {
        // The database renews this rowversion on each write and AutoSync.Always reads it back;
        // IsVersion makes it the row's concurrency check.
        if ((this._ChangeCtr != value))
        {
          this.SendPropertyChanging();
          this._ChangeCtr = value;
          this.SendPropertyChanged("ChangeCtr");
        }
      }
    }
    #endregion // ChangeCtr

    #region CardId
    /// <summary>
    ///  There are no comments for Property CardId in the schema.
    /// </summary>
    [global::System.Data.Linq.Mapping.Column(Storage="_CardId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
    public int CardId
    {
      get
      {
        return this._CardId;
      }
      set
      {
        if ((this._CardId != value))
        {
          // After Card has been loaded or assigned, changing the key directly throws; for example,
          // after Card = c, setting CardId = 5 fails, so change the card through Card instead.
          if (this._Card.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.SendPropertyChanging();
          this._CardId = value;
          this.SendPropertyChanged("CardId");
        }
      }
    }
    #endregion // CardId

    #region TagId
    /// <summary>
    ///  There are no comments for Property TagId in the schema.
    /// </summary>
    [global::System.Data.Linq.Mapping.Column(Storage="_TagId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
    public int TagId
    {
      get
      {
        return this._TagId;
      }
      set
      {
        if ((this._TagId != value))
        {
          // Same guard as CardId: once Tag is loaded or assigned, the key can only change through
          // the Tag setter.
          if (this._Tag.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.SendPropertyChanging();
          this._TagId = value;
          this.SendPropertyChanged("TagId");
        }
      }
    }
    #endregion // TagId

    #endregion // Table Mapped Properties

    #region Table Mapped Associations

    #region Card
    /// <summary>
    /// There are no comments for Card in the schema.
    /// </summary>
    [global::System.Data.Linq.Mapping.Association(Name="FK_CardTagMapping_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
    public PFCard Card
    {
      get
      {
        return this._Card.Entity;
      }
      set
      {
        PFCard previousValue = this._Card.Entity;
        // The second test lets the body run even when the value looks unchanged but nothing was
        // loaded yet, so assigning null to an untouched Card still resets CardId.
        if (((previousValue != value) 
              || (this._Card.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // The reference is cleared before the old card's collection is updated, so this row
            // already reads as detached while that removal runs.
            this._Card.Entity = null;
            previousValue.CardTagMapping.Remove(this);
          }
          this._Card.Entity = value;
          if ((value != null))
          {
            value.CardTagMapping.Add(this);
            // The key follows the new card, e.g. a card with RecordID 7 sets CardId to 7.
            this._CardId = value.RecordID;
          }
          else
          {
            // Clearing the card sets CardId to 0.
            this._CardId = default(int);
          }
          this.SendPropertyChanged("Card");
        }
      }
    }
    #endregion // Card

    #region Tag
    /// <summary>
    /// There are no comments for Tag in the schema.
    /// </summary>
    [global::System.Data.Linq.Mapping.Association(Name="FK_CardTagMapping_Tag", Storage="_Tag", ThisKey="TagId", OtherKey="RecordID", IsForeignKey=true)]
    public PFTag Tag
    {
      get
      {
        return this._Tag.Entity;
      }
      set
      {
        PFTag previousValue = this._Tag.Entity;
        if (((previousValue != value) 
              || (this._Tag.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            this._Tag.Entity = null;
            previousValue.CardTagMapping.Remove(this);
          }
          // Same order as Card: detach from the old tag, attach to the new one, then copy its
          // RecordID into TagId, or 0 for null.
          this._Tag.Entity = value;
          if ((value != null))
          {
            value.CardTagMapping.Add(this);
            this._TagId = value.RecordID;
          }
          else
          {
            this._TagId = default(int);
          }
          this.SendPropertyChanged("Tag");
        }
      }
    }
    #endregion // Tag

    #endregion //Table Mapped Associations

    #region INotifyPropertyChanging, INotifyPropertyChanged implementation

    #region INotifyPropertyChanging implementation
    /// <summary>
    /// Event fields are excluded from serialization so subscribers are not written out with the
    /// entity.
    /// </summary>
    [field:NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected virtual void SendPropertyChanging()
    {
      // With no subscribers nothing is raised.
      if ((this.PropertyChanging != null))
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }
    #endregion // INotifyPropertyChanging implementation

    #region INotifyPropertyChanged implementation
    [field:NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Sends the notification that a property has changed.
    /// </summary>
    /// <param name="propertyName">The name of the property that has changed.</param>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((this.PropertyChanged != null))
      {
        // Unlike the changing event, each changed event carries the property's name in new
        // arguments.
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion // INotifyPropertyChanged implementation

    #endregion //INotifyPropertyChanging, INotifyPropertyChanged implementation

  }
}
