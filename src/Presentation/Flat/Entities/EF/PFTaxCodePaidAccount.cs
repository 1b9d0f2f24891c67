/*
 * Maps one TaxCodePaidAccount row as an Entity Framework Core entity that pairs a tax code, whose
 * id is the key, with an optional account. A mapped setter does nothing when the value is
 * unchanged; otherwise it raises PropertyChanging, stores the value, raises PropertyChanged and
 * forces change detection through the injected service. Setting TaxCode or Account also updates
 * the related entity's side of the link and writes its RealId into the foreign key field. The lazy
 * loader, load invoker and change detector are injected, can be cleared, and are not serialized.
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
  [Table("TaxCodePaidAccount")]
  public class PFTaxCodePaidAccount : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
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

    public PFTaxCodePaidAccount()
    {
      _TaxCode = null;
      _Account = null;
    }
    
    /// <summary>
    /// Only the loader and invoker are set here; the change detector stays null until SetServices
    /// runs, so setters do not force detection before that.
    /// </summary>
    public PFTaxCodePaidAccount(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
        // The test compares array references, so assigning a fresh array with identical bytes is
        // still treated as a change.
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
    /// No database-generated value exists for this key; it is normally filled by assigning TaxCode,
    /// which copies the tax code's RealId into it.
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
        // A null loader, as after the parameterless constructor or ClearServices, means the field
        // is returned as it stands, unloaded.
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

          // Nulling the field before clearing the old tax code's TaxCodePaidAccount means this
          // entity has already let go of it during that update.
          if (previousValue != null)
          {
            _TaxCode = null;
            previousValue.TaxCodePaidAccount = null;
          }
          
          _TaxCode = value;
          if (value != null)
          {
            value.TaxCodePaidAccount = this;
            // Stored straight into the field, so no TaxCodeId events are raised; a tax code with
            // RealId 12 makes TaxCodeId 12, and null makes it 0.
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
            // Removing from the old account's collection and adding to the new one keeps both
            // accounts' collections consistent when this row is moved.
            previousValue.TaxCodePaidAccount.Remove(this);
          }
          
          _Account = value;
          if (value != null)
          {
            value.TaxCodePaidAccount.Add(this);
            // Stored without AccountRecordId events; removing the account leaves this key null,
            // not 0.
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
    /// IEntityServices identity is the TaxCodeId key, the value the TaxCode setter takes from the
    /// linked tax code.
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
    /// Only empty slots are filled, so constructor-supplied services survive and the matching
    /// factories are never invoked.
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
    /// Sets the key field to 0 without events or forced change detection.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      this._TaxCodeId = default(int);
    }

    #endregion
    
    /// <summary>
    /// A single empty-named args object is reused for every PropertyChanging event, so no property
    /// name is reported.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    
  }

}
