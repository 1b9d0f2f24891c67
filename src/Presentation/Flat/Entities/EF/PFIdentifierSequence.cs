/*
 * Maps one row of the IdentifierSequence table to an Entity Framework entity whose columns and two
 * parent links raise change notifications and ask an injected service to detect changes. When a
 * setter gets a new value, it raises PropertyChanging, stores the value, raises PropertyChanged
 * and then calls ForceDetectChanges, in that order. The SequenceNumber and Account navigations
 * keep the parent's IdentifierSequence collection and the matching foreign-key field in step when
 * reassigned. Their getters first let the lazy loader fill them. Services come from the
 * constructor or from SetServices and are dropped by ClearServices; none of them are serialized.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable()]
    [Table(name: "IdentifierSequence")]
    public class PFIdentifierSequence : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region ctor
        /// <summary>
        /// Leaves every service null, so lazy loading and forced change detection stay off until
        /// SetServices supplies them; both navigation fields start out with no parent.
        /// </summary>
        public PFIdentifierSequence()
        {
            this._SequenceNumber = null;
            this._Account        = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor, then keeps the EF Core lazy loader and the load
        /// invoker; _ForceDetectChanges is not set here, so setters do not reach change detection
        /// until SetServices fills it.
        /// </summary>
        public PFIdentifierSequence(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader  = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        #endregion

        #region Properties

        #region RecordID

        private int _RecordID;

        [Mapped]
        [Key]
        [Column(name: "RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Equal values return early with no events and no change detection; setting
                // RecordID to 7 twice raises the notifications only the first time.
                if (this._RecordID != value)
                {
                    // Changing fires before the field moves so listeners can still read the old
                    // value; Changed carries the property name after the store.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region ChangeCtr

        private Byte[] _ChangeCtr;

        /// <summary>
        /// [Timestamp] makes Entity Framework treat this column as a row version used for
        /// optimistic concurrency checks on update.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column(name: "ChangeCtr")]
        public Byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Byte arrays are compared by reference, so a new array with the same bytes still
                // counts as a change and raises both events.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region Type
        private Int32 _Type;

        [Mapped]
        [Column(name: "Type")]
        public Int32 Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if (this._Type != value)
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region Prefix
        private String _Prefix;

        /// <summary>
        /// StringLength(10) limits Prefix in the EF model and validation; the setter itself does
        /// not check the length.
        /// </summary>
        [Mapped]
        [StringLength(10)]
        [Column(name: "Prefix")]
        public String Prefix
        {
            get
            {
                return this._Prefix;
            }
            set
            {
                if (this._Prefix != value)
                {
                    this.SendPropertyChanging();
                    this._Prefix = value;
                    this.SendPropertyChanged("Prefix");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region EventType
        private Int32 _EventType;

        [Mapped]
        [Column(name: "EventType")]
        public Int32 EventType
        {
            get
            {
                return this._EventType;
            }
            set
            {
                if (this._EventType != value)
                {
                    this.SendPropertyChanging();
                    this._EventType = value;
                    this.SendPropertyChanged("EventType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region MaxValue
        private Int64 _MaxValue;

        [Mapped]
        [Column(name: "MaxValue")]
        public Int64 MaxValue
        {
            get
            {
                return this._MaxValue;
            }
            set
            {
                if (this._MaxValue != value)
                {
                    this.SendPropertyChanging();
                    this._MaxValue = value;
                    this.SendPropertyChanged("MaxValue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region FormatSpecifier
        private String _FormatSpecifier;

        [Mapped]
        [StringLength(255)]
        [Column(name: "FormatSpecifier")]
        public String FormatSpecifier
        {
            get
            {
                return this._FormatSpecifier;
            }
            set
            {
                if (this._FormatSpecifier != value)
                {
                    this.SendPropertyChanging();
                    this._FormatSpecifier = value;
                    this.SendPropertyChanged("FormatSpecifier");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion
        
        #region Id_SequenceNumber

        private Int32 _SequenceNumberId;

        [Mapped]
        [Column(name: "SequenceNumberId")]
        public Int32 SequenceNumberId
        {
            get
            {
                return this._SequenceNumberId;
            }
            set
            {
                if (this._SequenceNumberId != value)
                {
                    this.SendPropertyChanging();
                    this._SequenceNumberId = value;
                    this.SendPropertyChanged("SequenceNumberId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Id_Account
        /// <summary>
        /// Nullable, so a row can exist with no account; SequenceNumberId has no such null and
        /// falls back to 0.
        /// </summary>
        private int? _AccountId;

        [Mapped]
        [Column(name: "AccountId")]
        public Int32? AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                if (this._AccountId != value)
                {
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region SequenceNumberEntity

        private PFSequenceNumber _SequenceNumber;

        [Mapped]
        public PFSequenceNumber SequenceNumber
        {
            get
            {
                // Lets EF Core's lazy loader fill the navigation on first access, then hands the
                // current value to the load invoker; each step is skipped when its service is
                // null.
                this._LazyLoader?.Load(this, "SequenceNumber");
                this._LoadInvoker?.Invoke(this._SequenceNumber);
                return this._SequenceNumber;
            }
            set
            {
                PFSequenceNumber oldValue = this._SequenceNumber;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before the old parent removes this entity, so a
                        // callback that sets SequenceNumber to null meets null == null and returns
                        // at once instead of recursing.
                        this._SequenceNumber = null;
                        oldValue.IdentifierSequence.Remove(this);
                    }

                    // The field is stored before the new parent's Add, so a re-entrant set to the
                    // same parent stops at the equality check.
                    this._SequenceNumber = value;
                    if (value != null)
                    {
                        value.IdentifierSequence.Add(this);
                        // Copies the parent's RealId straight into the backing field, bypassing
                        // the SequenceNumberId setter, so no separate SequenceNumberId events are
                        // raised.
                        this._SequenceNumberId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // SequenceNumberId is not nullable, so removing the parent writes 0.
                        this._SequenceNumberId = 0;
                    }

                    this.SendPropertyChanged("SequenceNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region AccountEntity

        private PFAccount _Account;

        [Mapped]
        public PFAccount Account
        {
            get
            {
                this._LazyLoader?.Load(this, "Account");
                this._LoadInvoker?.Invoke(this._Account);
                return this._Account;
            }
            set
            {
                PFAccount oldValue = this._Account;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._Account = null;
                        oldValue.IdentifierSequence.Remove(this);
                    }

                    this._Account = value;
                    if (value != null)
                    {
                        value.IdentifierSequence.Add(this);
                        this._AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // AccountId is nullable, so clearing Account writes null rather than 0.
                        this._AccountId = null;
                    }

                    this.SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #endregion

        #region IEntityServices members

        /// <summary>
        /// Exposes RecordID through the interface; navigation setters like the ones above read it
        /// from a parent to fill their foreign-key fields.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }
        #endregion
        #endregion

        #region notification streams

        /// <summary>
        /// The event fields are excluded from serialization so subscribers are not carried along
        /// with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                // Reuses the shared empty-name args, so listeners learn that a change is coming
                // but not which property.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region lazy loading and service injections
        /// <summary>
        /// Services are not serialized; a deserialized copy has none until SetServices runs again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
       
        /// <summary>
        /// Fills only the services that are still null, so those given to the constructor are kept
        /// and each factory runs only when needed; a second call leaves the first services in
        /// place.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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
        /// Drops all three services, after which getters skip lazy loading and setters skip forced
        /// change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no change-detection service has been set.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key directly, with no events and no change detection, unlike the RecordID
        /// setter.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }

        /// <summary>
        /// A single static instance with an empty property name, shared by every
        /// SendPropertyChanging call instead of allocating one per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
    } 
}
