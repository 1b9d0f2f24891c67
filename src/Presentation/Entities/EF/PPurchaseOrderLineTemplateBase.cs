/*
 * Maps a row of the PurchaseOrderLineTemplate table for Entity Framework Core and is the base of a
 * line-template hierarchy told apart by Type, where subclasses only overwrite _Type in their
 * constructors. Every scalar setter follows one sequence: it returns if the value is unchanged,
 * else raises PropertyChanging, stores, raises PropertyChanged and then asks the injected detector
 * to run. The PurchaseOrderTemplate navigation keeps the parent's collection and the foreign-key
 * field in step. The three service fields come from the loader constructor or SetServices and are
 * cleared by ClearServices, and every use of them tolerates null, so an instance without services
 * still works but neither loads nor forces detection.
 */
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("PurchaseOrderLineTemplate")]
    public class PPurchaseOrderLineTemplateBase : IEFPresentationEntity, IEntityServices, INotifyPropertyChanging, INotifyPropertyChanged
    {
        [field: NonSerialized] public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Discriminator values this hierarchy accepts, 1 through 9; subclasses of this base take
        /// values from it, such as 3, 8 and 9. Nothing in this class checks _Type against the list.
        /// </summary>
        [NonSerialized] public static IEnumerable<int> PPurchaseOrderLineTemplateBase_TypeIds = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9 };

        protected int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Protected so subclass constructors can assign their discriminator directly, since the
        /// Type setter rejects any new value.
        /// </summary>
        protected int _Type;
        private string _Description;
        private int _ParentPurchaseOrderTemplateId;
        private int _LineNumber;
        /// <summary>
        /// One shared args instance is reused for every PropertyChanging event, so nothing is
        /// allocated per change; it does not name the property that is changing.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        #region ILazyLoading and IForceDetectChanges injection

        /// <summary>
        /// The services are NonSerialized, so a deserialized copy has none of them until
        /// SetServices supplies them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion ILazyLoading and IForceDetectChanges injection

        /// <summary>
        /// Defaults the discriminator to 1 for an instance of this class itself; subclass
        /// constructors run after this and replace it.
        /// </summary>
        public PPurchaseOrderLineTemplateBase()
        {
            _PurchaseOrderTemplate = null;
            _Type = 1;
        }

        #region Properties

        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Only a real change notifies: PropertyChanging comes before the write,
                // PropertyChanged after it, and ForceDetectChanges last, so the detector sees the
                // stored value.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged(nameof(RecordID));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped, Timestamp, Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // byte[] is compared by reference here, so assigning a new array with the same
                // bytes still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged(nameof(ChangeCtr));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped, Column("Type")]
        public int Type
        {
            get { return _Type; }
            set
            {
                // The discriminator is fixed at construction: assigning the current value is
                // ignored and any other value throws. For example, a sub-total template holds 3,
                // so Type = 3 does nothing and Type = 8 throws HuxleyDataException.
                if (_Type != value)
                    throw new HuxleyDataException(ExceptionCodes.INVALID_DISCRIMINATOR, "Invalid Discriminator Value", value);
            }
        }

        /// <summary>
        /// The 1000-character limit is declared by the attribute only; the setter stores a string
        /// of any length, or null.
        /// </summary>
        [Mapped, StringLength(1000), Column("Description")]
        public string Description
        {
            get { return _Description; }
            set
            {
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged(nameof(Description));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Writing this id directly leaves PurchaseOrderTemplate as it is, so the id and a loaded
        /// navigation can differ until the navigation is set or loaded again.
        /// </summary>
        [Mapped, Column("ParentPurchaseOrderTemplateId")]
        public int ParentPurchaseOrderTemplateId
        {
            get { return _ParentPurchaseOrderTemplateId; }
            set
            {
                if (_ParentPurchaseOrderTemplateId != value)
                {
                    SendPropertyChanging();
                    _ParentPurchaseOrderTemplateId = value;
                    SendPropertyChanged(nameof(ParentPurchaseOrderTemplateId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped, Column("LineNumber")]
        public int LineNumber
        {
            get { return _LineNumber; }
            set
            {
                if (_LineNumber != value)
                {
                    SendPropertyChanging();
                    _LineNumber = value;
                    SendPropertyChanged(nameof(LineNumber));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// Chains to the default constructor first, so the discriminator and the null navigation
        /// are set before the services are stored; _ForceDetectChanges stays null until SetServices
        /// fills it.
        /// </summary>
        public PPurchaseOrderLineTemplateBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Navigation Properties

        /// <summary>
        /// Backing field that the setter reads and writes directly, so a write never goes through
        /// the getter's lazy load.
        /// </summary>
        private PPurchaseOrderTemplate _PurchaseOrderTemplate;

        [Mapped]
        public PPurchaseOrderTemplate PurchaseOrderTemplate
        {
            get
            {
                // Each read first asks the lazy loader to load this navigation, then hands the
                // current value to the load invoker; without services both steps are skipped and
                // the field is returned as it stands.
                _LazyLoader?.Load(this, nameof(PurchaseOrderTemplate));
                _LoadInvoker?.Invoke(_PurchaseOrderTemplate);

                return _PurchaseOrderTemplate;
            }
            set
            {
                var purchaseOrderTemplateVar = _PurchaseOrderTemplate;
                if (!ReferenceEquals(purchaseOrderTemplateVar, value))
                {
                    SendPropertyChanging();
                    if (purchaseOrderTemplateVar != null)
                    {
                        // The field is cleared before this line is removed from the old parent's
                        // collection, so if that removal calls back into this setter, the
                        // ReferenceEquals check finds null already and stops.
                        _PurchaseOrderTemplate = null;
                        purchaseOrderTemplateVar.PurchaseOrderLineTemplate.Remove(this);
                    }
                    // Stored before Add for the same reason: a re-entrant set with this value
                    // finds the same reference and does nothing.
                    _PurchaseOrderTemplate = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLineTemplate.Add(this);
                        // The foreign key is written to the field, not through
                        // ParentPurchaseOrderTemplateId, so only the PurchaseOrderTemplate change
                        // is announced; it takes the parent's RealId at this moment, and a null
                        // parent sets it to 0.
                        _ParentPurchaseOrderTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                        _ParentPurchaseOrderTemplateId = 0;
                    // One changed event covers both the reference and the id.
                    SendPropertyChanged(nameof(PurchaseOrderTemplate));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion Navigation Properties

        #region HelperMethods

        /// <summary>
        /// Exposes the stored key with no events and no loading.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        protected virtual void SendPropertyChanging()
        {
            PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Fills only empty slots, so services passed to the constructor are kept and each factory
        /// runs only when its slot is null; repeated calls replace nothing.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Afterwards navigation reads return the field without loading, and ForceDetectChanges
        /// does nothing.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no detector has been set, as for an instance built with the default
        /// constructor and never given services.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, bypassing the RecordID setter, so the key drops to 0 with no
        /// change events and no forced detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion HelperMethods
    }
}
