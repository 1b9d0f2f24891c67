/*
 * Maps a row of the PurchaseOrderProperty table: a named value attached to a purchase order, held
 * in one of several typed columns chosen by the Type discriminator. This class holds the shared
 * columns and a nullable long value; subclasses add one typed value each and set _Type to 1
 * through 5, while a plain instance keeps 6. Setters raise PropertyChanging and PropertyChanged
 * around each real change and then force change detection through an injected service. The
 * PurchaseOrder navigation loads lazily on read, and on write it moves this property between the
 * old and new orders' collections and copies the new order's id into PurchaseOrderId.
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
    [Table("PurchaseOrderProperty")]
    public class PPurchaseOrderProperty : IEFPresentationEntity, IEntityServices, INotifyPropertyChanging, INotifyPropertyChanged
    {
        [field: NonSerialized] public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every discriminator value this hierarchy may hold: 6 is this class itself, and 1 to 5
        /// belong to the Int, String, Float, Bool and DateTime subclasses.
        /// </summary>
        [NonSerialized] public static IEnumerable<int> PPurchaseOrderProperty_TypeIds = new List<int> { 1, 2, 3, 4, 5, 6 };

        protected int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Protected so each subclass constructor can assign its discriminator without the Type
        /// setter, which rejects changes.
        /// </summary>
        protected int _Type;
        private int _PurchaseOrderId;
        private string _Name;
        /// <summary>
        /// Nullable, so the inequality in its setter treats null and 0 as different values, and
        /// null to null as no change.
        /// </summary>
        private long? _ValueLong;
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        #region ILazyLoading and IForceDetectChanges injection

        /// <summary>
        /// Not serialized: a deserialized instance has no loader, invoker or detector until
        /// SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion ILazyLoading and IForceDetectChanges injection

        /// <summary>
        /// A direct instance of this class is typed 6; subclass constructors call this first and
        /// then overwrite _Type.
        /// </summary>
        public PPurchaseOrderProperty()
        {
            _PurchaseOrder = null;
            _Type = 6;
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
                // This is the pattern every scalar setter shares: an equal value does nothing;
                // otherwise it runs changing, write, changed, then forced detection, in that
                // order.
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
                // The arrays are compared by reference, so a different array with equal content is
                // still treated as a change.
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
                // Only the current discriminator is accepted; for example, on a
                // PPurchaseOrderPropertyBool, Type = 4 is ignored and Type = 2 throws
                // HuxleyDataException.
                if (_Type != value)
                    throw new HuxleyDataException(ExceptionCodes.INVALID_DISCRIMINATOR, "Invalid Discriminator Value", value);
            }
        }

        [Mapped, Column("PurchaseOrderId")]
        public int PurchaseOrderId
        {
            get { return _PurchaseOrderId; }
            set
            {
                // Changing the id alone leaves any loaded PurchaseOrder reference as it was.
                if (_PurchaseOrderId != value)
                {
                    SendPropertyChanging();
                    _PurchaseOrderId = value;
                    SendPropertyChanged(nameof(PurchaseOrderId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The 255-character limit is an attribute on the model; the setter does not enforce it.
        /// </summary>
        [Mapped, StringLength(255), Column("Name")]
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    SendPropertyChanging();
                    _Name = value;
                    SendPropertyChanged(nameof(Name));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped, Column("ValueLong")]
        public long? ValueLong
        {
            get { return _ValueLong; }
            set
            {
                if (_ValueLong != value)
                {
                    SendPropertyChanging();
                    _ValueLong = value;
                    SendPropertyChanged(nameof(ValueLong));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// Runs the default constructor first, then keeps the two services; forced detection stays
        /// off until SetServices provides a detector.
        /// </summary>
        public PPurchaseOrderProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Navigation Properties

        private PPurchaseOrder _PurchaseOrder;

        [Mapped]
        public PPurchaseOrder PurchaseOrder
        {
            get
            {
                // When a loader is present, loading is requested on every read; the invoker then
                // receives the current value, which may still be null.
                _LazyLoader?.Load(this, nameof(PurchaseOrder));
                _LoadInvoker?.Invoke(_PurchaseOrder);

                return _PurchaseOrder;
            }
            set
            {
                var purchaseOrderVar = _PurchaseOrder;
                if (!ReferenceEquals(purchaseOrderVar, value))
                {
                    SendPropertyChanging();
                    if (purchaseOrderVar != null)
                    {
                        // Cleared first so that a callback from the old collection's Remove into
                        // this setter sees null and returns early instead of recursing.
                        _PurchaseOrder = null;
                        purchaseOrderVar.PurchaseOrderProperty.Remove(this);
                    }
                    _PurchaseOrder = value;
                    if (value != null)
                    {
                        // Added only after the field holds the new order, so any re-entry through
                        // Add finds the same reference and stops.
                        value.PurchaseOrderProperty.Add(this);
                        // The id is copied from the order's RealId into the field directly, so no
                        // PurchaseOrderId event fires; clearing the order sets it to 0.
                        _PurchaseOrderId = ((IEntityServices)value).RealId;
                    }
                    else
                        _PurchaseOrderId = 0;
                    SendPropertyChanged(nameof(PurchaseOrder));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion Navigation Properties

        #region HelperMethods

        /// <summary>
        /// The key value other entities read when linking to this one, as the PurchaseOrder setter
        /// does with its order.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        protected virtual void SendPropertyChanging()
        {
            // Reuses one static args object, which names no property, for every changing
            // notification.
            PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each factory is called only if its slot is empty, so the constructor's loader and
        /// invoker survive and repeated calls replace nothing.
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
        /// Drops all three services; the entity keeps working but no longer loads lazily or forces
        /// detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Resets the key silently: no events and no forced detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion HelperMethods
   }
}
