/*
 * Maps rows of the Address table to an entity that raises change events and keeps its children's
 * back-references in step. Each scalar setter skips an equal value, then raises PropertyChanging,
 * stores the value, raises PropertyChanged with the property name and finally asks the attached
 * change-detection service, if any, to run. The two child collections start as NotifyingHashSet
 * instances that are handed callbacks which set or clear a child's Address. Lazy-loading,
 * load-invoking and change-detection services live in non-serialized fields that SetServices fills
 * and ClearServices empties. Without them, collection reads load nothing and setters trigger no
 * change detection, but events still fire.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel;
    
    /// <summary>
    /// Only fields not marked NonSerialized are serialized, so the service fields and event
    /// handlers are left out. A deserialized copy therefore has no services or listeners until
    /// SetServices runs and handlers are attached again.
    /// </summary>
    [Serializable()]
    [Table("Address")]
    public class PFAddress : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
    
        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// event, so no arguments object is allocated per change. Listeners cannot tell from it
        /// which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;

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
        /// The constructor creates this as a NotifyingHashSet wired to this entity's callbacks. A
        /// collection assigned later through the setter brings its own behaviour, and only the sets
        /// built here call attach_CardAddress and detach_CardAddress.
        /// </summary>
        private ICollection<PFCardAddress> _CardAddress;

        private ICollection<PFLocation> _Location;
    
    
        /// <summary>
        /// Null until the two-argument constructor or SetServices supplies it; every use checks for
        /// null first.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
    
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Only SetServices fills this, and neither constructor does. Setters on a freshly built
        /// entity therefore skip change detection until services are set.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
    
        public PFAddress()
        {
            // Hands each set this entity plus the attach and detach callbacks, which raise
            // PropertyChanging here and set or clear the child's Address when the set invokes
            // them.
            this._CardAddress = new NotifyingHashSet<PFCardAddress>(this, new Action<PFCardAddress>(this.attach_CardAddress), new Action<PFCardAddress>(this.detach_CardAddress));
            this._Location = new NotifyingHashSet<PFLocation>(this, new Action<PFLocation>(this.attach_Location), new Action<PFLocation>(this.detach_Location));
        }
    
        /// <summary>
        /// Chains to the parameterless constructor, so both collections exist before the two
        /// services are stored. _ForceDetectChanges stays null.
        /// </summary>
        public PFAddress(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
    
    	[Mapped]
    	[Key]
    	[Column("RecordID")]
        public int RecordID
        {
          get
          {
            return this._RecordID;
          }
          set
          {
            // An equal value returns before any event or change detection, so assigning the
            // current key is a no-op.
            if (this._RecordID == value)
              return;
            // PropertyChanging fires before the field changes and PropertyChanged after, so
            // listeners see the old value and then the new one. Change detection runs last, once
            // the new value is stored.
            this.SendPropertyChanging();
            this._RecordID = value;
            this.SendPropertyChanged(nameof (RecordID));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[Timestamp]
    	[Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
          get
          {
            return this._ChangeCtr;
          }
          set
          {
            // Byte arrays compare by reference here, so a new array holding the same bytes still
            // counts as a change and raises both events.
            if (this._ChangeCtr == value)
              return;
            this.SendPropertyChanging();
            this._ChangeCtr = value;
            this.SendPropertyChanged(nameof (ChangeCtr));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	/// <summary>
    	/// StringLength sets the mapped column size for EF Core; the setter itself accepts text of
    	/// any length.
    	/// </summary>
    	[Mapped]
    	[StringLength(4000)]
    	[Column("Street")]
        public string Street
        {
          get
          {
            return this._Street;
          }
          set
          {
            // String equality is by value, so reassigning the same text does nothing. Null and the
            // empty string differ, so switching between them counts as a change.
            if (!(this._Street != value))
              return;
            this.SendPropertyChanging();
            this._Street = value;
            this.SendPropertyChanged(nameof (Street));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("City")]
        public string City
        {
          get
          {
            return this._City;
          }
          set
          {
            if (!(this._City != value))
              return;
            this.SendPropertyChanging();
            this._City = value;
            this.SendPropertyChanged(nameof (City));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("State")]
        public string State
        {
          get
          {
            return this._State;
          }
          set
          {
            if (!(this._State != value))
              return;
            this.SendPropertyChanging();
            this._State = value;
            this.SendPropertyChanged(nameof (State));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("PostalCode")]
        public string PostalCode
        {
          get
          {
            return this._PostalCode;
          }
          set
          {
            if (!(this._PostalCode != value))
              return;
            this.SendPropertyChanging();
            this._PostalCode = value;
            this.SendPropertyChanged(nameof (PostalCode));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("Country")]
        public string Country
        {
          get
          {
            return this._Country;
          }
          set
          {
            if (!(this._Country != value))
              return;
            this.SendPropertyChanging();
            this._Country = value;
            this.SendPropertyChanged(nameof (Country));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(50)]
    	[Column("Phone01")]
        public string Phone01
        {
          get
          {
            return this._Phone01;
          }
          set
          {
            if (!(this._Phone01 != value))
              return;
            this.SendPropertyChanging();
            this._Phone01 = value;
            this.SendPropertyChanged(nameof (Phone01));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(50)]
    	[Column("Phone02")]
        public string Phone02
        {
          get
          {
            return this._Phone02;
          }
          set
          {
            if (!(this._Phone02 != value))
              return;
            this.SendPropertyChanging();
            this._Phone02 = value;
            this.SendPropertyChanged(nameof (Phone02));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(50)]
    	[Column("Phone03")]
        public string Phone03
        {
          get
          {
            return this._Phone03;
          }
          set
          {
            if (!(this._Phone03 != value))
              return;
            this.SendPropertyChanging();
            this._Phone03 = value;
            this.SendPropertyChanged(nameof (Phone03));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(50)]
    	[Column("Fax")]
        public string Fax
        {
          get
          {
            return this._Fax;
          }
          set
          {
            if (!(this._Fax != value))
              return;
            this.SendPropertyChanging();
            this._Fax = value;
            this.SendPropertyChanged(nameof (Fax));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(4000)]
    	[Column("Email")]
        public string Email
        {
          get
          {
            return this._Email;
          }
          set
          {
            if (!(this._Email != value))
              return;
            this.SendPropertyChanging();
            this._Email = value;
            this.SendPropertyChanged(nameof (Email));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(4000)]
    	[Column("CCEmail")]
        public string CCEmail
        {
          get
          {
            return this._CCEmail;
          }
          set
          {
            if (!(this._CCEmail != value))
              return;
            this.SendPropertyChanging();
            this._CCEmail = value;
            this.SendPropertyChanged(nameof (CCEmail));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(4000)]
    	[Column("WebAddress")]
        public string WebAddress
        {
          get
          {
            return this._WebAddress;
          }
          set
          {
            if (!(this._WebAddress != value))
              return;
            this.SendPropertyChanging();
            this._WebAddress = value;
            this.SendPropertyChanged(nameof (WebAddress));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("ContactName")]
        public string ContactName
        {
          get
          {
            return this._ContactName;
          }
          set
          {
            if (!(this._ContactName != value))
              return;
            this.SendPropertyChanging();
            this._ContactName = value;
            this.SendPropertyChanged(nameof (ContactName));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
    	[StringLength(255)]
    	[Column("Salutation")]
        public string Salutation
        {
          get
          {
            return this._Salutation;
          }
          set
          {
            if (!(this._Salutation != value))
              return;
            this.SendPropertyChanging();
            this._Salutation = value;
            this.SendPropertyChanged(nameof (Salutation));
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
        public ICollection<PFCardAddress> CardAddress
        {
          get
          {
            // Each read first asks the lazy loader to load CardAddress; in EF Core this loads the
            // navigation only if it is not loaded yet. The current set is then passed to the load
            // invoker. With neither service attached, the field is returned as it is.
            ILazyLoader lazyLoader = this._LazyLoader;
            if (lazyLoader != null)
              lazyLoader.Load(this, nameof (CardAddress));
            ILoadInvoker loadInvoker = this._LoadInvoker;
            if (loadInvoker != null)
              loadInvoker.Invoke<PFCardAddress>((IEnumerable<PFCardAddress>) this._CardAddress);
            return this._CardAddress;
          }
          set
          {
            // Replaces the set without raising PropertyChanging or PropertyChanged. A
            // NotifyingHashSet is given this entity's services, any other collection is stored
            // unchanged, and change detection runs afterwards.
            this._CardAddress = value;
            (value as NotifyingHashSet<PFCardAddress>)?.InjectEntityServices((IEntityServices) this);
            ((IEntityServices) this).ForceDetectChanges();
          }
        }
    
    	[Mapped]
        public ICollection<PFLocation> Location
        {
          get
          {
            // Location is handled the same way as CardAddress: lazy load by navigation name, then
            // the load invoker, then the field.
            ILazyLoader lazyLoader = this._LazyLoader;
            if (lazyLoader != null)
              lazyLoader.Load(this, nameof (Location));
            ILoadInvoker loadInvoker = this._LoadInvoker;
            if (loadInvoker != null)
              loadInvoker.Invoke<PFLocation>((IEnumerable<PFLocation>) this._Location);
            return this._Location;
          }
          set
          {
            this._Location = value;
            (value as NotifyingHashSet<PFLocation>)?.InjectEntityServices((IEntityServices) this);
            ((IEntityServices) this).ForceDetectChanges();
          }
        }


        /// <summary>
        /// Reads the key field directly, so it returns 0 for an entity whose key was never set or
        /// was reset.
        /// </summary>
        int IEntityServices.RealId => this._RecordID;
    
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// Called before every scalar change and from each attach and detach callback, always with
        /// the shared empty-name arguments.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    
        /// <summary>
        /// Called only after the new value is stored and names the property, for example "City"
        /// after City changes. The collection setters do not call it.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

	    /// <summary>
	    /// Raises PropertyChanging on this parent, then points the child's Address at this entity.
	    /// detach_CardAddress does the same but sets Address to null.
	    /// </summary>
	    private void attach_CardAddress(PFCardAddress entity){ this.SendPropertyChanging(); entity.Address = this; }

        private void detach_CardAddress(PFCardAddress entity){ this.SendPropertyChanging(); entity.Address = null; }

	    /// <summary>
	    /// Mirrors the CardAddress callbacks for PFLocation children.
	    /// </summary>
	    private void attach_Location(PFLocation entity){ this.SendPropertyChanging(); entity.Address = this; }

        private void detach_Location(PFLocation entity){ this.SendPropertyChanging(); entity.Address = null; }

        /// <summary>
        /// Each slot is filled only when it is empty, and its factory is called only then. Services
        /// given to the constructor therefore win, and repeated calls keep the first ones; call
        /// ClearServices first to replace them.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }

            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }

            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Drops all three services. Afterwards collection reads skip loading and setters skip
        /// change detection, while property events still fire.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Every property setter ends here; with no service attached this does nothing.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, so unlike the RecordID setter no events fire and change
        /// detection is not triggered.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
    }
}
