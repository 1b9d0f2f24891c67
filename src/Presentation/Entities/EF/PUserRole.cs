/*
 * Maps the UserRole table, a link row joining one user to one role through UserId and RoleId, as a
 * change-tracked entity. Scalar setters raise PropertyChanging and PropertyChanged and force
 * change detection only when the value differs. The Role and User navigations each keep both sides
 * consistent. Setting one removes this row from the old target's UserRole collection, adds it to
 * the new target's collection and copies the target's RealId into the matching key field. Lazy
 * loading, load invoking and change detection come through services held in non-serialized fields
 * and managed by the explicit IEntityServices members.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Serializable; the service fields and both events are excluded, so a deserialized copy has no
    /// services or subscribers until SetServices runs.
    /// </summary>
    [Serializable]
    [Table("UserRole")]
    public class PUserRole : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        int _RecordID;
        byte[] _ChangeCtr;
        int _UserId;
        int _RoleId;
        PRole _Role;
        PUser _User;

        // Variable to store reference to Navigation Properties' Lazy Loader.
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        // Variable to store reference to Navigation Properties' Load Invoker.
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Null until SetServices supplies it; until then each setter's change-detection call does
        /// nothing.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Empty constructor required for OData
        /// </summary>
        public PUserRole()
        {
            // Both navigations start null, and both key fields start at 0.
            this._Role = null;
            this._User = null;
        }

        /// <summary>
        /// Constructor with Navigation Property dependencies
        /// </summary>
        /// <param name="lazyLoader">Class injected at time of instantiation by Virtual Property Microsoft Dependency Injection</param>
        /// <param name="loadInvoker">Class injected at time of instantiation by the context.Instantiate() service</param>
        public PUserRole(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // Services set here are kept, because SetServices only fills null slots.
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Primary key; setting the value already held raises no event.
        /// </summary>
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
        /// references, so an equal-content new array still counts as a change.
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
        /// Setting UserId writes only the key field and leaves _User untouched.
        /// </summary>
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
        /// Setting RoleId writes only the key field and leaves _Role untouched.
        /// </summary>
        [Mapped]
        [Column("RoleId")]
        public int RoleId
        {
            get
            {
                return this._RoleId;
            }
            set
            {
                if (this._RoleId != value)
                {
                    SendPropertyChanging();
                    this._RoleId = value;
                    SendPropertyChanged("RoleId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        // UserRole *0..n ==> PRole Role [FK_UserRole_RoleId_RecordID] ForeignKey=(RoleId)
        
        [Mapped]
        public PRole Role
        {
            // The lazy loader loads Role by name, then the load invoker receives the field;
            // without services both are skipped and the field is returned as is.
            get
            {
                this._LazyLoader?.Load(this, nameof(Role));
                this._LoadInvoker?.Invoke(this._Role);
                return this._Role;
            }
            set
            {
                // The previous role is captured so it can be detached; reassigning the same
                // instance does nothing.
                PRole previous = this._Role;
                if (previous != value)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // _Role is cleared before this row leaves the old role's UserRole
                        // collection, so during that call it no longer refers to the old role.
                        this._Role = null;
                        previous.UserRole.Remove(this);
                    }
                    this._Role = value;

                    if (value != null)
                    {
                        value.UserRole.Add(this);
                        // The key goes straight to the field, so no RoleId events fire; e.g. a
                        // role whose RealId is 7 sets RoleId to 7.
                        this._RoleId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the role resets RoleId to 0.
                        this._RoleId = 0;
                    }
                    SendPropertyChanged("Role");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        // UserRole *0..n ==> PUser User [FK_UserRole_UserId_RecordID] ForeignKey=(UserId)
        
        [Mapped]
        public PUser User
        {
            // Loads User the same way Role is loaded: lazy loader by name, then the load invoker
            // on the field.
            get
            {
                this._LazyLoader?.Load(this, nameof(User));
                this._LoadInvoker?.Invoke(this._User);
                return this._User;
            }
            set
            {
                // Same detach-then-attach sequence as Role, but against the user's UserRole
                // collection and the UserId key.
                PUser previous = this._User;
                if (previous != value)
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        this._User = null;
                        previous.UserRole.Remove(this);
                    }
                    this._User = value;

                    if (value != null)
                    {
                        value.UserRole.Add(this);
                        // For example, a user whose key is still 0 leaves UserId at 0 even though
                        // the navigation is set.
                        this._UserId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._UserId = 0;
                    }
                    SendPropertyChanged("User");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Read from the key field; PUser and PRole rows linked here see this value through
        /// IEntityServices.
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
        /// A shared empty-name instance is reused for all PropertyChanging events.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Method called when any property is about to change its value
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            PropertyChanging?.Invoke(
                this,
                PUserRole.emptyChangingEventArgs);
        }

        /// <summary>
        /// Method called when any property has changed its value
        /// </summary>
        /// <param name="propertyName">Name of the property which has just changed its value</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(
                this,
                new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// A factory is invoked only for a slot that is still null; existing services are kept.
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
        /// Afterwards setters still raise events but skip change detection, and navigation getters
        /// no longer load.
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
        /// Resets the key without events or change detection, unlike the RecordID setter.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
    }
}
