/*
 * Holds one row of the SupplierPaymentDetails table as an Entity Framework entity. Each setter
 * raises change notifications and then asks an injected change detector to run. The two navigation
 * getters let an optional EF Core lazy loader and a load invoker act before they return the
 * reference. The navigation setters keep both sides of a relationship in step: they remove this
 * entity from the old parent's SupplierPaymentDetails collection, add it to the new one and copy
 * the parent's RealId into the matching foreign key field. Services come either from the
 * two-argument constructor or later from IEntityServices.SetServices, and ClearServices drops
 * them.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Microsoft.EntityFrameworkCore.Infrastructure;
  using VALNEVIK.Huxley.Utilities.Context;

  [Serializable]
  [Table("SupplierPaymentDetails")]
  public class PFSupplierPaymentDetails : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
  {
    #region Fields

    /// <summary>
    /// The three service fields are not serialized, so a deserialized instance has none until
    /// SetServices runs. Every use goes through ?. and is skipped while the field is null.
    /// </summary>
    [NonSerialized]
    protected ILazyLoader _LazyLoader;                // May be null
    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;
    /// <summary>
    /// Neither constructor sets this field; only SetServices does. Until then, setters skip the
    /// forced change detection.
    /// </summary>
    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;

    private int _RecordID;
    private byte[] _ChangeCtr;
    private bool _PayElectronically;
    private int? _RemittanceMethod;
    private string _Email;
    private string _Fax;
    private int _SupplierId;
    private int? _BankingDetailsId;
    private PFCard _Card;
    private PFBankingDetails _BankingDetails;

    /// <summary>
    /// One instance is shared by all objects of this class. Its empty property name means a
    /// PropertyChanging event never says which property is about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    #endregion

    #region Constructors

    public PFSupplierPaymentDetails()
    {
      _Card = null;
      _BankingDetails = null;
    }

    /// <summary>
    /// This constructor does not take the change-detection service; see _ForceDetectChanges.
    /// </summary>
    public PFSupplierPaymentDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
      : this()
    {
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }

    #endregion

    #region Properties

    #region RecordID
    /// <summary>
    /// The Id of this <see cref="SupplierPaymentDetails"/>; read-write Int32.
    /// </summary>
	    /// <remarks>
    /// Key property. 
    /// </remarks>
	    [Mapped]
    [Key()]
	    [Column("RecordID")]
    public Int32 RecordID
    {
      get 
      {
        return _RecordID;
      }
      set
      {
        // Assigning an equal value does nothing: no events and no change detection. Every scalar
        // setter follows the same order: PropertyChanging, store the value, PropertyChanged with
        // the property's name, then forced change detection.
        if (_RecordID != value)
        {
          SendPropertyChanging();
          _RecordID = value;
          SendPropertyChanged("RecordID");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region ChangeCtr
    /// <summary>
    /// The ChangeCtr of this <see cref="SupplierPaymentDetails"/>; read-write ByteArray.
    /// </summary>
	    /// <remarks>
    /// Timestamp property. 
    /// </remarks>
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
        // byte[] is compared by reference here, so assigning a new array with the same bytes still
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

    #endregion

    #region PayElectronically
    /// <summary>
    /// The PayElectronically of this <see cref="SupplierPaymentDetails"/>; read-write Boolean.
    /// </summary>
	    [Mapped]
    [Column("PayElectronically")]
    public bool PayElectronically
    {
      get 
      {
        return _PayElectronically;
      }
      set
      {
        if (_PayElectronically != value)
        {
          SendPropertyChanging();
          _PayElectronically = value;
          SendPropertyChanged("PayElectronically");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region RemittanceMethod
    /// <summary>
    /// The RemittanceMethod of this <see cref="SupplierPaymentDetails"/>; read-write nullable Int32 (null values allowed).
    /// </summary>
	    [Mapped]
    [Column("RemittanceMethod")]
    public int? RemittanceMethod
    {
      get 
      {
        return _RemittanceMethod;
      }
      set
      {
        // Nullable comparison: null to null is no change, but null to 5 or 5 to null is a change.
        if (_RemittanceMethod != value)
        {
          SendPropertyChanging();
          _RemittanceMethod = value;
          SendPropertyChanged("RemittanceMethod");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region Email
    /// <summary>
    /// The Email of this <see cref="SupplierPaymentDetails"/>; read-write String.
    /// </summary>
	    [Mapped]
    [StringLength(256)]
    [Column("Email")]
    public string Email
    {
      get 
      {
        return _Email;
      }
      set
      {
        // string != compares contents, so an equal but distinct string object is treated as no
        // change.
        if (_Email != value)
        {
          SendPropertyChanging();
          _Email = value;
          SendPropertyChanged("Email");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region Fax
    /// <summary>
    /// The Fax of this <see cref="SupplierPaymentDetails"/>; read-write String.
    /// </summary>
	    [Mapped]
    [StringLength(50)]
    [Column("Fax")]
    public string Fax
    {
      get 
      {
        return _Fax;
      }
      set
      {
        if (_Fax != value)
        {
          SendPropertyChanging();
          _Fax = value;
          SendPropertyChanged("Fax");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region SupplierId
    /// <summary>
    /// The SupplierId of this <see cref="SupplierPaymentDetails"/>; read-write Int32.
    /// </summary>
	    [Mapped]
    [Column("SupplierId")]
    public Int32 SupplierId
    {
      get 
      {
        return _SupplierId;
      }
      set
      {
        if (_SupplierId != value)
        {
          SendPropertyChanging();
          _SupplierId = value;
          SendPropertyChanged("SupplierId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region BankingDetailsId
    /// <summary>
    /// The BankingDetailsId of this <see cref="SupplierPaymentDetails"/>; read-write nullable Int32 (null values allowed).
    /// </summary>
	    [Mapped]
    [Column("BankingDetailsId")]
    public int? BankingDetailsId
    {
      get 
      {
        return _BankingDetailsId;
      }
      set
      {
        if (_BankingDetailsId != value)
        {
          SendPropertyChanging();
          _BankingDetailsId = value;
          SendPropertyChanged("BankingDetailsId");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region Card
    /// <summary>
    /// The Card of this <see cref="SupplierPaymentDetails"/>
    /// </summary>
	    [Mapped]
    public PFCard Card
    {
      get
      {
        // EF Core's ILazyLoader.Load fills in the navigation name from the calling member, so this
        // asks it to load "Card". It runs on every read, before the load invoker receives the
        // current field value.
        _LazyLoader?.Load(this);
        _LoadInvoker?.Invoke(_Card);

        return _Card;
      }
      set
      {
        PFCard old = _Card;
        if (old != value)
        {
          SendPropertyChanging();

          if (old != null)
          {
            // The field is cleared before the removal. If that removal re-enters this setter with
            // null, the old != value check then finds nothing to do, and the recursion stops.
            _Card = null;
            old.SupplierPaymentDetails.Remove(this);
          }

          _Card = value;

          // _Card already holds the new value when Add runs, so a re-entrant assignment of the
          // same card is a no-op. Assigning null resets SupplierId to 0, because that key is not
          // nullable.
          if (value != null)
          {
            value.SupplierPaymentDetails.Add(this);
            // The foreign key is written straight to the field, so no "SupplierId" notification is
            // raised; only "Card" is reported. Example: a card whose RealId is 42 sets SupplierId
            // to 42.
            _SupplierId = ((IEntityServices)value).RealId;
          }
          else
            _SupplierId = default(int);

          SendPropertyChanged("Card");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    #region BankingDetails
    /// <summary>
    /// The BankingDetails of this <see cref="SupplierPaymentDetails"/>
    /// </summary>
    [Mapped]
    public PFBankingDetails BankingDetails
    {
      get
      {
        _LazyLoader?.Load(this);
        _LoadInvoker?.Invoke(_BankingDetails);

        return _BankingDetails;
      }
      set
      {
        PFBankingDetails old = _BankingDetails;
        if (old != value)
        {
          SendPropertyChanging();

          if (old != null)
          {
            // The same ordering as the Card setter: clearing the field first makes any re-entrant
            // null assignment from the old collection a no-op.
            _BankingDetails = null;
            old.SupplierPaymentDetails.Remove(this);
          }

          _BankingDetails = value;

          if (value != null)
          {
            value.SupplierPaymentDetails.Add(this);
            // BankingDetailsId is nullable, unlike SupplierId, so clearing BankingDetails sets it
            // to null rather than 0. A banking details entity with RealId 7 sets it to 7, and no
            // separate BankingDetailsId event is raised.
            _BankingDetailsId = ((IEntityServices)value).RealId;
          }
          else
            _BankingDetailsId = null;

          SendPropertyChanged("BankingDetails");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    #endregion

    /// <summary>
    /// Exposes the key as a plain int through the interface, the same way this class reads RealId
    /// from its card and banking details.
    /// </summary>
    int IEntityServices.RealId => _RecordID;

    #endregion

    #region Change event handlers

    [field: NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;

    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Fires only when a handler is attached. The event fields are not serialized, so a
    /// deserialized instance starts with no handlers.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
        PropertyChanging(this, emptyChangingEventArgs);
    }

    /// <summary>
    /// Unlike the shared changing args, each call creates a new args object that carries the
    /// property name.
    /// </summary>
    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    #region EntityServices methods

    /// <summary>
    /// Each factory is called only when its field is null. Services already supplied by the
    /// constructor are kept, and a second call changes nothing; ClearServices must run first before
    /// services can be replaced.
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
    /// After this, setters still raise events but no longer force change detection, and navigation
    /// getters return their fields without loading.
    /// </summary>
    void IEntityServices.ClearServices()
    {
      _LazyLoader = null;
      _LoadInvoker = null;
      _ForceDetectChanges = null;
    }

    /// <summary>
    /// Does nothing while no change detector has been set.
    /// </summary>
    void IEntityServices.ForceDetectChanges() 
      => _ForceDetectChanges?.ForceDetectChanges();

    /// <summary>
    /// Sets the key to 0 directly, with no change events and no change detection.
    /// </summary>
    void IEntityServices.ResetEntityId()
      => _RecordID = default(int);

    #endregion
  }
}
