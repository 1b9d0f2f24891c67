/*
 * Maps one TaxCodeCollectedAccount row as an Entity Framework Core entity that links a tax code,
 * whose id is the key, to an optional account. Each mapped setter skips an unchanged value, raises
 * PropertyChanging, stores the value, raises PropertyChanged and then forces change detection
 * through the injected service. The navigation setters also update the other side of each relation
 * and copy the related entity's RealId into the matching key field. Services come from the
 * constructor or SetServices, are dropped by ClearServices and are not serialized.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
  using Microsoft.EntityFrameworkCore.Infrastructure;
  using VALNEVIK.Huxley.Utilities.Context;
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  [Serializable]
  [Table("TaxCodeCollectedAccount")]
  public class PFTaxCodeCollectedAccount : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
  {
    private byte[] _ChangeCtr;
    private int _TaxCodeId;
    private int? _AccountRecordId;
    private PFTaxCode _TaxCode;
    private PFAccount _Account;

    [NonSerialized]
    protected ILazyLoader _LazyLoader;

    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;

    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;

    public PFTaxCodeCollectedAccount()
    {
      _TaxCode = null;
      _Account = null;
    }
    
    /// <summary>
    /// Sets only the loader and invoker; _ForceDetectChanges stays null until SetServices fills it,
    /// so until then setters do not force change detection.
    /// </summary>
    public PFTaxCodeCollectedAccount(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
      : this()
    {
      this._LazyLoader = lazyLoader;
      this._LoadInvoker = loadInvoker;
    }

    [Mapped]
    [Timestamp]
    [Column("ChangeCtr")]
    public byte[] ChangeCtr
    {
      get
      {
        return _ChangeCtr;
      }
      set
      { 
        // Compares array references, so a new array holding the same bytes still counts as a
        // change and raises both events.
        if (_ChangeCtr != value)
        {
          SendPropertyChanging();
          _ChangeCtr = value;
          SendPropertyChanged("ChangeCtr");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// With DatabaseGeneratedOption.None the database supplies no key, so the value must come from
    /// code, usually by assigning TaxCode, which copies that entity's RealId here.
    /// </summary>
    [Mapped]
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("TaxCodeId")]
    public int TaxCodeId
    {
      get
      {
        return _TaxCodeId;
      }
      set
      { 
        if (_TaxCodeId != value)
        {
          SendPropertyChanging();
          _TaxCodeId = value;
          SendPropertyChanged("TaxCodeId");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [Column("AccountRecordId")]
    public int? AccountRecordId
    {
      get
      {
        return _AccountRecordId;
      }
      set
      { 
        if (_AccountRecordId != value)
        {
          SendPropertyChanging();
          _AccountRecordId = value;
          SendPropertyChanged("AccountRecordId");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    
    [Mapped]
    public PFTaxCode TaxCode
    {
      get
      {
        // With no loader, as after the parameterless constructor or ClearServices, the getter
        // returns whatever the field holds without loading it.
        _LazyLoader?.Load(this, "TaxCode");

        _LoadInvoker?.Invoke(_TaxCode);  // It should be called after _LazyLoader.Load(..), otherwise there is nothing to invert

        return _TaxCode;
      }
      set
      {
        var previousValue = _TaxCode;

        if (!ReferenceEquals(previousValue, value))
        {
          SendPropertyChanging();

          // The field is cleared before the old tax code is told to drop this link, so during that
          // call this entity no longer points at it.
          if (previousValue != null)
          {
            _TaxCode = null;
            previousValue.TaxCodeCollectedAccount = null;
          }
          
          _TaxCode = value;
          if (value != null)
          {
            value.TaxCodeCollectedAccount = this;
            // The key field is written directly, so no TaxCodeId events fire; assigning a tax code
            // whose RealId is 7 makes TaxCodeId 7, and assigning null resets it to 0.
            _TaxCodeId = (value as IEntityServices).RealId;
          }
          else
            _TaxCodeId = default(int);

          SendPropertyChanged("TaxCode");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }

    
    [Mapped]
    public PFAccount Account
    {
      get
      {
        _LazyLoader?.Load(this, "Account");

        _LoadInvoker?.Invoke(_Account);  // It should be called after _LazyLoader.Load(..), otherwise there is nothing to invert

        return _Account;
      }
      set
      {
        var previousValue = _Account;

        if (!ReferenceEquals(previousValue, value))
        {
          SendPropertyChanging();

          if (previousValue != null)
          {
            _Account = null;
            // The old account loses this row from its collection and the new one gains it, so both
            // sides stay in step when a row moves between accounts.
            previousValue.TaxCodeCollectedAccount.Remove(this);
          }
          
          _Account = value;
          if (value != null)
          {
            value.TaxCodeCollectedAccount.Add(this);
            // Written directly, without AccountRecordId events; clearing the account sets this key
            // to null rather than 0.
            _AccountRecordId = (value as IEntityServices).RealId;
          }
          else
            _AccountRecordId = default(int?);

          SendPropertyChanged("Account");
          (this as IEntityServices).ForceDetectChanges();
        }
      }
    }
    
    /// <summary>
    /// The row's identity for IEntityServices is its TaxCodeId key, the same value the TaxCode
    /// setter copies from the linked tax code.
    /// </summary>
    int IEntityServices.RealId
    {
      get
      {
        return this._TaxCodeId;
      }
    }

    #region INotifyPropertyChanged, INotifyPropertyChanging implementation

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
    
    #region IEntityServices implementation
    /// <summary>
    /// Each slot is filled only when empty, so services given to the constructor are kept and their
    /// factories are not called.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
      if (this._LazyLoader == null)
        this._LazyLoader = lazyLoader();

      if (this._LoadInvoker == null)
        this._LoadInvoker = loadInvoker();

      if (this._ForceDetectChanges == null)
        this._ForceDetectChanges = forceDetectChanges();
    }

    void IEntityServices.ClearServices()
    {
      this._LazyLoader = null;
      this._LoadInvoker = null;
      this._ForceDetectChanges = null;
    }

    void IEntityServices.ForceDetectChanges()
    {
      if (this._ForceDetectChanges != null)
        _ForceDetectChanges.ForceDetectChanges();
    }

    /// <summary>
    /// Zeroes the key field directly, raising no events and not forcing change detection.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      this._TaxCodeId = default(int);
    }

    #endregion
    
    /// <summary>
    /// One shared args instance with an empty name serves every PropertyChanging event, so
    /// listeners are not told which property is changing.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    
  }

}
