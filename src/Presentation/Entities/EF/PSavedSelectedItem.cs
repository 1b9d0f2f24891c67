/*
 * Maps one row of the SavedSelectedItem table, pairing a name with a selected item id. The row is
 * keyed on RecordID and carries ChangeCtr as its row-version token. The class itself implements
 * the change events and entity services that other entities inherit. Each setter raises
 * PropertyChanging, stores the value, raises PropertyChanged and forces change detection, and does
 * so only when the value differs. Lazy-loading and change-detection services arrive through the
 * constructor or SetServices and can be removed with ClearServices.
 */
using System;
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
  [Table("SavedSelectedItem")]
  public class PSavedSelectedItem : IEFPresentationEntity
  {
    #region Fields
    private int _RecordID;
    private byte[] _ChangeCtr;
    private string _Name;
    private int _SelectedItemId;
    #endregion

    #region LazyLoading Helpers
    /// <summary>
    /// Service references are excluded from serialization, so a deserialized instance has none
    /// until SetServices supplies them.
    /// </summary>
    [NonSerialized] protected ILazyLoader _LazyLoader;
    [NonSerialized] protected ILoadInvoker _LoadInvoker;
    [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
    #endregion

    #region Constructors

    public PSavedSelectedItem()
    {
    }

    /// <summary>
    /// Supplies only the loader and invoker. _ForceDetectChanges stays null, so setters skip forced
    /// detection until SetServices is called.
    /// </summary>
    public PSavedSelectedItem(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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

    /// <summary>
    /// Marked as the concurrency token that is compared when the row is saved.
    /// </summary>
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
        // Arrays are compared by reference, so a new array with the same bytes still counts as a
        // change.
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
    [Column("SelectedItemId")]
    public int SelectedItemId
    {
      get
      {
        return _SelectedItemId;
      }

      set
      {
        if (_SelectedItemId != value)
        {
          SendPropertyChanging();
          _SelectedItemId = value;
          SendPropertyChanged("SelectedItemId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion
    #region RealIds

    /// <summary>
    /// Exposes the record key as the id that related entities copy into their foreign keys.
    /// </summary>
    int IEntityServices.RealId
    {
      get
      {
        return _RecordID;
      }
    }
    #endregion
    #region PropertyChanging & PropertyChanged Implementation

    /// <summary>
    /// One shared instance with an empty property name is reused for every change, so
    /// PropertyChanging listeners cannot tell which property is changing.
    /// </summary>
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

    #region IEntityServices Methods

    /// <summary>
    /// Each factory is called only when its service is missing. Services set earlier, such as those
    /// from the constructor, are kept.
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
    /// After this call, ForceDetectChanges does nothing until SetServices is called again.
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
    /// Sets the key to zero without raising change events or forcing detection.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      _RecordID = 0;
    }
    #endregion
  }
}
