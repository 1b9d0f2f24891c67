/*
 * Holds one row of the Address table as a change-tracked entity, with contact fields plus two
 * child collections, CardAddress and Location. Every mapped scalar setter follows the same
 * sequence: skip if the value is unchanged, raise PropertyChanging, store the value, raise
 * PropertyChanged with the property name, then ask the injected IForceDetectChanges service to
 * run. The child collections are NotifyingHashSet instances given attach/detach callbacks, which
 * set or clear each child's Address back-reference. Reading a collection first runs the lazy
 * loader and load invoker if they are present. The IEntityServices members let the context inject,
 * clear and use these services, and reset the key.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  #region Entity Classes
  /// <summary>
/// There are no comments for <see cref="VALNEVIK.Huxley.Presentation.Entities.EF.PAddress" />.
/// </summary>
  [Table("Address")]
  [Serializable()]
  public  class PAddress : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
  {
    /// <summary>
    /// Backing field for the key column; RealId reads it and ResetEntityId writes it directly,
    /// bypassing the RecordID setter and its notifications.
    /// </summary>
    private int _RecordID;
    /// <summary>
    /// Timestamp value for the ChangeCtr column; the setter compares it to new values by array
    /// reference, not by content.
    /// </summary>
    private byte[] _ChangeCtr;
    private string _Street;
    private string _City;
    private string _State;
    private string _PostalCode;
    private string _Country;
    private string _Phone01;
    private string _Phone02;
    private string _Phone03;
    private string _Fax;
    private string _Email;
    private string _CCEmail;
    private string _WebAddress;
    private string _ContactName;
    private string _Salutation;

    /// <summary>
    /// Child collection fields; the constructor starts them as NotifyingHashSet, but the property
    /// setters accept any ICollection implementation.
    /// </summary>
    private ICollection<PCardAddress> _CardAddress;
    private ICollection<PLocation> _Location;

    #region IEntityServices
    /// <summary>
    /// Lazy Loader
    /// </summary>> 
    [NonSerialized]      
    protected ILazyLoader _LazyLoader;
    /// <summary>
    /// Load Invoker
    /// </summary>> 
    [NonSerialized]      
    protected ILoadInvoker _LoadInvoker;
    /// <summary>
    /// Force Detect Changes
    /// </summary>> 
    [NonSerialized]      
    protected IForceDetectChanges _ForceDetectChanges;
    #endregion

    /// <summary>
    /// Constructor
    /// </summary>       
    public PAddress ()
    {
      // Each set receives this entity and the matching attach/detach methods, so every child added
      // to or removed from it can have its Address back-reference set or cleared.
      _CardAddress = new NotifyingHashSet< PCardAddress >(this, attach_CardAddress, detach_CardAddress);
      _Location = new NotifyingHashSet< PLocation >(this, attach_Location, detach_Location);
    }

    /// <summary>
    /// Constructor
    /// </summary>       
    public PAddress (ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
    {
      // Only the loader and invoker are supplied here; _ForceDetectChanges stays null until
      // SetServices runs, so setters before then raise events but force no change detection.
      _LazyLoader = lazyLoader;
      _LoadInvoker = loadInvoker;
    }


    /// <summary>
    /// Key property; changing it goes through the same notification path as any other column.
    /// </summary>
    [Mapped]
    [System.ComponentModel.DataAnnotations.Key]
    [Column("RecordID")]
    public  int RecordID
    {
      get
      {
        return _RecordID;
      }
      set
      {
        if (_RecordID != value)
        {
          // The order matters: listeners see PropertyChanging while the old value is still stored,
          // and PropertyChanged after the new value is in place.
          SendPropertyChanging();
          _RecordID = value;
          SendPropertyChanged("RecordID");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.Timestamp]
    [Column("ChangeCtr")]
    public  byte[] ChangeCtr
    {
      get
      {
        return _ChangeCtr;
      }
      set
      {
        // Because byte[] uses reference inequality, assigning a new array with identical bytes
        // still counts as a change and fires both events.
        if (_ChangeCtr != value)
        {
          SendPropertyChanging();
          _ChangeCtr = value;
          SendPropertyChanged("ChangeCtr");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// The StringLength value is annotation metadata; the setter itself does not check length, so a
    /// longer string is stored as given.
    /// </summary>
    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(4000)]
    [Column("Street")]
    public  string Street
    {
      get
      {
        return _Street;
      }
      set
      {
        // String != compares contents, so assigning an equal string is a no-op; null and an empty
        // string count as different, so null to "" fires both events.
        if (_Street != value)
        {
          SendPropertyChanging();
          _Street = value;
          SendPropertyChanged("Street");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("City")]
    public  string City
    {
      get
      {
        return _City;
      }
      set
      {
        if (_City != value)
        {
          SendPropertyChanging();
          _City = value;
          SendPropertyChanged("City");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("State")]
    public  string State
    {
      get
      {
        return _State;
      }
      set
      {
        if (_State != value)
        {
          SendPropertyChanging();
          _State = value;
          SendPropertyChanged("State");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("PostalCode")]
    public  string PostalCode
    {
      get
      {
        return _PostalCode;
      }
      set
      {
        if (_PostalCode != value)
        {
          SendPropertyChanging();
          _PostalCode = value;
          SendPropertyChanged("PostalCode");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("Country")]
    public  string Country
    {
      get
      {
        return _Country;
      }
      set
      {
        if (_Country != value)
        {
          SendPropertyChanging();
          _Country = value;
          SendPropertyChanged("Country");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [Column("Phone01")]
    public  string Phone01
    {
      get
      {
        return _Phone01;
      }
      set
      {
        if (_Phone01 != value)
        {
          SendPropertyChanging();
          _Phone01 = value;
          SendPropertyChanged("Phone01");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [Column("Phone02")]
    public  string Phone02
    {
      get
      {
        return _Phone02;
      }
      set
      {
        if (_Phone02 != value)
        {
          SendPropertyChanging();
          _Phone02 = value;
          SendPropertyChanged("Phone02");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [Column("Phone03")]
    public  string Phone03
    {
      get
      {
        return _Phone03;
      }
      set
      {
        if (_Phone03 != value)
        {
          SendPropertyChanging();
          _Phone03 = value;
          SendPropertyChanged("Phone03");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    [Column("Fax")]
    public  string Fax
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

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(4000)]
    [Column("Email")]
    public  string Email
    {
      get
      {
        return _Email;
      }
      set
      {
        if (_Email != value)
        {
          SendPropertyChanging();
          _Email = value;
          SendPropertyChanged("Email");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(4000)]
    [Column("CCEmail")]
    public  string CCEmail
    {
      get
      {
        return _CCEmail;
      }
      set
      {
        if (_CCEmail != value)
        {
          SendPropertyChanging();
          _CCEmail = value;
          SendPropertyChanged("CCEmail");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(4000)]
    [Column("WebAddress")]
    public  string WebAddress
    {
      get
      {
        return _WebAddress;
      }
      set
      {
        if (_WebAddress != value)
        {
          SendPropertyChanging();
          _WebAddress = value;
          SendPropertyChanged("WebAddress");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("ContactName")]
    public  string ContactName
    {
      get
      {
        return _ContactName;
      }
      set
      {
        if (_ContactName != value)
        {
          SendPropertyChanging();
          _ContactName = value;
          SendPropertyChanged("ContactName");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    [Mapped]
    [System.ComponentModel.DataAnnotations.StringLength(255)]
    [Column("Salutation")]
    public  string Salutation
    {
      get
      {
        return _Salutation;
      }
      set
      {
        if (_Salutation != value)
        {
          SendPropertyChanging();
          _Salutation = value;
          SendPropertyChanged("Salutation");
          ((IEntityServices)this).ForceDetectChanges();
        }
      }
    }

    /// <summary>
    /// There are no comments for CardAddresss in the schema.
    /// </summary>
    /// <remarks>
    /// No other remarks.
    /// </remarks>
    [Mapped]
   public  ICollection<PCardAddress> CardAddress
    {
      get
      {
        // Runs on every read, not just the first, passing the navigation name so the loader knows
        // which relation to fill.
        if (_LazyLoader != null)
          _LazyLoader.Load(this, "CardAddress");

        // After loading, the invoker receives the backing collection itself, before that
        // collection is returned.
        if (_LoadInvoker != null)
          _LoadInvoker.Invoke(_CardAddress);

        return _CardAddress;
      }
      set
      {
        // Replacing the collection raises no PropertyChanging or PropertyChanged events; only
        // ForceDetectChanges below signals the change.
        _CardAddress = value;

        // Only a NotifyingHashSet gets this entity's services injected; any other ICollection is
        // stored as is and gets no attach/detach wiring from here.
        if (value is NotifyingHashSet<PCardAddress>)
          ((NotifyingHashSet<PCardAddress>)value).InjectEntityServices(this);

        ((IEntityServices)this).ForceDetectChanges();
      }
    }

    /// <summary>
    /// There are no comments for Locations in the schema.
    /// </summary>
    /// <remarks>
    /// No other remarks.
    /// </remarks>
    [Mapped]
   public  ICollection<PLocation> Location
    {
      get
      {
        // Same load sequence as CardAddress, keyed by the navigation name "Location".
        if (_LazyLoader != null)
          _LazyLoader.Load(this, "Location");

        if (_LoadInvoker != null)
          _LoadInvoker.Invoke(_Location);

        return _Location;
      }
      set
      {
        // As with CardAddress, the field is replaced without change events, and only a
        // NotifyingHashSet value gets the services injected.
        _Location = value;

        if (value is NotifyingHashSet<PLocation>)
          ((NotifyingHashSet<PLocation>)value).InjectEntityServices(this);

        ((IEntityServices)this).ForceDetectChanges();
      }
    }

    /// <summary>
    /// Property Changing event
    /// </summary>
    /// <remarks>
    /// Occurs when a property value is changing.
    /// </remarks>
    [field: NonSerialized]
    public event   PropertyChangingEventHandler PropertyChanging;

    /// <summary>
    /// Property Changed event
    /// </summary>
    /// <remarks>
    /// Occurs when a property value has changed.
    /// </remarks>
    [field: NonSerialized]
    public event   PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Sends a <see cref="System.ComponentModel.PropertyChanging" /> notification.
    /// </summary>
    /// <remarks>
    /// Raises a <see cref="PAddress.PropertyChanging" /> event.
    /// </remarks>
    protected virtual  void SendPropertyChanging ()
    {
      // Skips raising the event when no handler is subscribed; the event field is NonSerialized,
      // so after deserialization no handlers remain.
      if (PropertyChanging != null)
      {
        // Reuses one shared static args object instead of allocating one per change, so handlers
        // cannot tell from the args which property is changing.
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    /// <summary>
    /// Sends a PropertyChanged notification.
    /// </summary>
    /// <param name="propertyName">
    /// Name of the property.
    /// </param>
    /// <remarks>
    /// Raises a <see cref="PAddress.PropertyChanged" /> event.
    /// </remarks>
    protected virtual  void SendPropertyChanged (string propertyName)
    {
      if (PropertyChanged != null)
      {
        // Unlike the changing event, this allocates args that name the property, so handlers can
        // react to a specific column.
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Attaches the <see cref="VALNEVIK.Huxley.Presentation.Entities.EF.PCardAddress" /> entity instance to <see cref="PAddress" />.
    /// </summary>
    /// <param name="entity">
    /// <see cref="VALNEVIK.Huxley.Presentation.Entities.EF.PCardAddress" /> instance to attach to this <see cref="PAddress" />.
    /// </param>
    /// <remarks>
    /// For internal use only.
    /// </remarks>
    private void attach_CardAddress ( PCardAddress entity )
    {
      // Raises PropertyChanging on this parent before the child's Address is pointed at it.
      this.SendPropertyChanging();
      entity.Address = this;
    }

    /// <summary>
    /// Detaches the <see cref="VALNEVIK.Huxley.Presentation.Entities.EF.PCardAddress" /> entity instance from <see cref="PAddress" />.
    /// </summary>
    /// <param name="entity">
    /// <see cref="VALNEVIK.Huxley.Presentation.Entities.EF.PCardAddress" /> instance to detach from this <see cref="PAddress" />.
    /// </param>
    /// <remarks>
    /// For internal use only.
    /// </remarks>
    private void detach_CardAddress ( PCardAddress entity )
    {
      // Clears the child's back-reference; the child's own Address setter is outside this class,
      // so its side effects are not shown here.
      this.SendPropertyChanging();
      entity.Address = null ;
    }

    /// <summary>
    /// Attaches the <see cref="VALNEVIK.Huxley.Presentation.Entities.EF.PLocation" /> entity instance to <see cref="PAddress" />.
    /// </summary>
    /// <param name="entity">
    /// <see cref="VALNEVIK.Huxley.Presentation.Entities.EF.PLocation" /> instance to attach to this <see cref="PAddress" />.
    /// </param>
    /// <remarks>
    /// For internal use only.
    /// </remarks>
    private void attach_Location ( PLocation entity )
    {
      // Location counterpart of attach_CardAddress; raises this entity's changing event, then sets
      // the child's back-reference.
      this.SendPropertyChanging();
      entity.Address = this;
    }

    /// <summary>
    /// Detaches the <see cref="VALNEVIK.Huxley.Presentation.Entities.EF.PLocation" /> entity instance from <see cref="PAddress" />.
    /// </summary>
    /// <param name="entity">
    /// <see cref="VALNEVIK.Huxley.Presentation.Entities.EF.PLocation" /> instance to detach from this <see cref="PAddress" />.
    /// </param>
    /// <remarks>
    /// For internal use only.
    /// </remarks>
    private void detach_Location ( PLocation entity )
    {
      // Location counterpart of detach_CardAddress; the child is left with a null Address.
      this.SendPropertyChanging();
      entity.Address = null ;
    }

    /// <summary>
    /// Exposes the key value to the context without raising any events.
    /// </summary>
    int IEntityServices.RealId { get { return _RecordID; } }

    /// <summary>
    /// Each factory is called only when its field is still null, so services passed through the
    /// constructor are kept and repeated calls do not replace existing services.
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
    /// Sets all three services to null; after that, collection reads skip loading and setters skip
    /// forced change detection until SetServices runs again.
    /// </summary>
    void IEntityServices.ClearServices()
    {
      //clear entity services so there is no mapping for the entity
      _LazyLoader = null;
      _LoadInvoker = null;
      _ForceDetectChanges = null;
    }
    
    /// <summary>
    /// Does nothing when no change-detection service has been injected, so setters work on a
    /// detached entity.
    /// </summary>
    void IEntityServices.ForceDetectChanges()
    {
      if (_ForceDetectChanges != null)
        _ForceDetectChanges.ForceDetectChanges();
    }

    /// <summary>
    /// Writes the field directly to 0, so no property events fire and no change detection is
    /// forced.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
      this._RecordID = 0;
    }
    
    /// <summary>
    /// Shared by every instance and every property; created once per type.
    /// </summary>
    static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
  }
  #endregion

}
