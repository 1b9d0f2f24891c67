/*
 * Maps the UserProperty table to a base entity storing a named value for a user, with a Type
 * column used as a discriminator and a nullable Long value column. The typed subclasses in the
 * document each add one value column and set Type in their constructors. Setters follow a guarded
 * pattern: only a different value raises PropertyChanging, writes the field, raises
 * PropertyChanged and forces change detection. The User navigation keeps both sides in step by
 * moving this entity between users' UserProperty collections and copying the user's key into
 * UserId. Services for lazy loading, load invoking and change detection arrive through the
 * explicit IEntityServices members.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("UserProperty")]
    public class PUserProperty : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// _RecordID and _Type are protected so derived types can reach them; subclasses assign
        /// _Type directly because the Type setter rejects any change.
        /// </summary>
        protected int _RecordID;
        byte[] _ChangeCtr;
        protected int _Type;
        string _Name;
        int _UserId;
        long? _ValueLong;
        /// <summary>
        /// Backing field of the User navigation; unlike the service fields it is not excluded from
        /// serialization.
        /// </summary>
        PUser _User;

        // Variable to store reference to Navigation Properties' Lazy Loader.
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        // Variable to store reference to Navigation Properties' Load Invoker.
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Stays null until SetServices supplies it, so setters skip change detection until then.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Empty constructor required for OData
        /// </summary>
        public PUserProperty()
        {
            // New instances start with no user and with the Long data type; subclass constructors
            // run after this one and overwrite _Type with their own type.
            this._User = null;
            this._Type = (int)UserPropertyDataType.Long;
        }

        /// <summary>
        /// Constructor with Navigation Property dependencies
        /// </summary>
        /// <param name="lazyLoader">Class injected at time of instantiation by Virtual Property Microsoft Dependency Injection</param>
        /// <param name="loadInvoker">Class injected at time of instantiation by the context.Instantiate() service</param>
        public PUserProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // Services injected here survive SetServices, which only fills null slots.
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
                if (this._RecordID != value)
                {
                    SendPropertyChanging();
                    this._RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Timestamp marks ChangeCtr as the concurrency token; the != check compares array
        /// references, not contents.
        /// </summary>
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
                if (this._ChangeCtr != value)
                {
                    SendPropertyChanging();
                    this._ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Type cannot be changed through its setter. Assigning the value already held does
        /// nothing; any other value throws HuxleyDataException carrying the rejected value, e.g.
        /// setting the Boolean type on a base instance that holds Long.
        /// </summary>
        [Mapped]
        [Column("Type")]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if (this._Type != value)
                {
                    throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.UserSetupNotFoundOrInvalid, "Invalid Discriminator Value", value);
                }
            }
        }

        /// <summary>
        /// Up to 255 characters per the StringLength attribute; the setter itself does not check
        /// the length.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Name")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if (this._Name != value)
                {
                    SendPropertyChanging();
                    this._Name = value;
                    SendPropertyChanged("Name");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UserId")]
        public int UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if (this._UserId != value)
                {
                    SendPropertyChanging();
                    this._UserId = value;
                    SendPropertyChanged("UserId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A nullable comparison treats null and a number as different, so setting null over 7
        /// raises both events and forces change detection.
        /// </summary>
        [Mapped]
        [Column("ValueLong")]
        public long? ValueLong
        {
            get
            {
                return this._ValueLong;
            }
            set
            {
                if (this._ValueLong != value)
                {
                    SendPropertyChanging();
                    this._ValueLong = value;
                    SendPropertyChanged("ValueLong");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        // UserProperty *0..n ==> PUser User [FK_UserProperty_UserId_RecordID] ForeignKey=(UserId)
        
        [Mapped]
        public PUser User
        {
            // The lazy loader loads User by name, then the load invoker receives the field; both
            // calls are skipped when services are absent, and the getter just returns the field.
            get
            {
                this._LazyLoader?.Load(this, nameof(User));
                this._LoadInvoker?.Invoke(this._User);
                return this._User;
            }
            set
            {
                // The previous user is captured so it can be detached; reassigning the same
                // instance changes nothing and raises no event.
                PUser previous = this._User;
                if (previous != value)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // _User is cleared before this entity is removed from the previous user's
                        // collection, so during that call it no longer refers to the old user.
                        this._User = null;
                        previous.UserProperty.Remove(this);
                    }
                    this._User = value;

                    if (value != null)
                    {
                        value.UserProperty.Add(this);
                        // The key is written to the field, not through UserId, so no UserId events
                        // fire. For example, a user whose RealId is 42 sets UserId to 42, and a
                        // user whose key is still 0 gives 0.
                        this._UserId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the user also resets the key to 0.
                        this._UserId = 0;
                    }
                    SendPropertyChanged("User");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Static list of the discriminator ids 1 to 6, shared by all instances.
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PUserProperty_TypeIds = new List<int> { 1, 2, 3, 4, 5, 6 };

        /// <summary>
        /// Read from the key field; other entities copy it into their foreign keys.
        /// </summary>
        int IEntityServices.RealId => this._RecordID;

        #region Notify Property Changing/Changed

        /// <summary>
        /// Event fired when any property is about to change its value
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Event fired when any property has changed its value
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One shared empty-name instance is reused for every PropertyChanging event, so it does
        /// not say which property is changing.
        /// </summary>
        static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Method called when any property is about to change its value
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            PropertyChanging?.Invoke(
                this,
                PUserProperty.emptyChangingEventArgs);
        }

        /// <summary>
        /// Method called when any property has changed its value
        /// </summary>
        /// <param name="propertyName">Name of the property which has just changed its value</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(
                this,
                new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Fills each service slot only while it is null, invoking that slot's factory only then.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader.Invoke();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker.Invoke();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges.Invoke();
            }
        }

        /// <summary>
        /// After clearing, navigation getters return the bare field and setters stop forcing change
        /// detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            this._ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, without events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
    }
}
