/*
 * Maps one row of the PriceLevel table: a level index, a name, a system flag and four collections
 * of dependent rows that point back to this level through their PriceLevel property. The default
 * constructor creates each collection as a NotifyingHashSet owned by this entity, with callbacks
 * into the attach_ and detach_ methods that raise PropertyChanging here and then set or clear the
 * dependent's PriceLevel. Scalar setters follow a fixed order: skip equal values, raise
 * PropertyChanging, store, raise PropertyChanged, request change detection. Loader and change
 * services come from the constructor or IEntityServices.SetServices and are excluded from
 * serialization.
 */
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VALNEVIK.Huxley.API;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Serializable: the collections and scalar fields travel with the object, while the services
    /// and event handlers are left out.
    /// </summary>
    [Serializable()]
    [Table("PriceLevel")]
    public class PFPriceLevel : IEFFlatPresentationEntity
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _LevelIndex;
        private string _Name;
        private bool _IsSystem;

        /// <summary>
        /// Never null after the default constructor; only the collection setters can replace them,
        /// including with null.
        /// </summary>
        private ICollection<PFCompanyPreferences> _CompanyPreferences;
        private ICollection<PFCustomerSellingDetails> _CustomerSellingDetails;
        private ICollection<PFSoldItem> _SoldItem;
        private ICollection<PFSoldItemPriceMatrixLine> _SoldItemPriceMatrixLine;

        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #region Construction
        public PFPriceLevel():
            base()
        {
            // This entity is passed as owner and the two lambdas route to
            // attach_CompanyPreferences and detach_CompanyPreferences; the same pattern repeats
            // for the other three sets.
            _CompanyPreferences = new NotifyingHashSet<PFCompanyPreferences>(
                this,
                entity => this.attach_CompanyPreferences(entity),
                entity => this.detach_CompanyPreferences(entity)
            );
            _CustomerSellingDetails = new NotifyingHashSet<PFCustomerSellingDetails>(
                this,
                entity => this.attach_CustomerSellingDetails(entity),
                entity => this.detach_CustomerSellingDetails(entity)
            );
            _SoldItem = new NotifyingHashSet<PFSoldItem>(
                this,
                entity => this.attach_SoldItem(entity),
                entity => this.detach_SoldItem(entity)
            );
            _SoldItemPriceMatrixLine = new NotifyingHashSet<PFSoldItemPriceMatrixLine>(
                this,
                entity => this.attach_SoldItemPriceMatrixLine(entity),
                entity => this.detach_SoldItemPriceMatrixLine(entity)
            );
        }

        /// <summary>
        /// Runs the default constructor first so the four sets exist before the services are
        /// stored; SetServices later fills the change detector and any service still null.
        /// </summary>
        public PFPriceLevel(ILazyLoader lazyLoader, ILoadInvoker loadInvoker):
            this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        #endregion

        #region Properties
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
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
                // byte[] comparison is by reference, so a fresh array with identical bytes still
                // raises both events and requests detection.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LevelIndex")]
        public int LevelIndex
        {
            get
            {
                return _LevelIndex;
            }
            set
            {
                if (_LevelIndex != value)
                {
                    SendPropertyChanging();
                    _LevelIndex = value;
                    SendPropertyChanged("LevelIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The 256 limit is only an annotation here; the setter stores any length, including null.
        /// </summary>
        [Mapped]
        [StringLength(256)]
        [Column("Name")]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // String comparison is by content, so assigning equal text, or null over null,
                // does nothing.
                if (_Name != value)
                {
                    SendPropertyChanging();
                    _Name = value;
                    SendPropertyChanged("Name");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsSystem")]
        public bool IsSystem
        {
            get
            {
                return _IsSystem;
            }
            set
            {
                if (_IsSystem != value)
                {
                    SendPropertyChanging();
                    _IsSystem = value;
                    SendPropertyChanged("IsSystem");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region Navigation Properties
        [Mapped]
        public ICollection<PFCompanyPreferences> CompanyPreferences
        {
            // Lazy-loads the CompanyPreferences collection, hands the current set to the load
            // invoker, then returns the field, which may be a set other than the one built in the
            // constructor if the setter replaced it.
            get
            {
                (_LazyLoader as ILazyLoader)?.Load(this, "CompanyPreferences");
                _LoadInvoker?.Invoke(_CompanyPreferences);
                return _CompanyPreferences;
            }
            // Unlike the scalar setters there is no equality check and no PropertyChanging or
            // PropertyChanged; the field is replaced outright and change detection is requested
            // every time.
            set
            {
                // Only a NotifyingHashSet gets this entity's services injected; any other
                // ICollection, or null, is stored as given.
                _CompanyPreferences = value;
                (value as NotifyingHashSet<PFCompanyPreferences>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFCustomerSellingDetails> CustomerSellingDetails
        {
            get
            {
                (_LazyLoader as ILazyLoader)?.Load(this, "CustomerSellingDetails");
                _LoadInvoker?.Invoke(_CustomerSellingDetails);
                return _CustomerSellingDetails;
            }
            set
            {
                _CustomerSellingDetails = value;
                (value as NotifyingHashSet<PFCustomerSellingDetails>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFSoldItem> SoldItem
        {
            get
            {
                (_LazyLoader as ILazyLoader)?.Load(this, "SoldItem");
                _LoadInvoker?.Invoke(_SoldItem);
                return _SoldItem;
            }
            set
            {
                _SoldItem = value;
                (value as NotifyingHashSet<PFSoldItem>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFSoldItemPriceMatrixLine> SoldItemPriceMatrixLine
        {
            get
            {
                (_LazyLoader as ILazyLoader)?.Load(this, "SoldItemPriceMatrixLine");
                _LoadInvoker?.Invoke(_SoldItemPriceMatrixLine);
                return _SoldItemPriceMatrixLine;
            }
            set
            {
                _SoldItemPriceMatrixLine = value;
                (value as NotifyingHashSet<PFSoldItemPriceMatrixLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion

        #region IEntityServices Implementation
        /// <summary>
        /// Returns RecordID unchanged; 0 means the key is still the default or was reset by
        /// ResetEntityId.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }
        #endregion

        #region IEntity Implementation
        [field:NonSerialized] public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        [field:NonSerialized] public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Uses the shared empty-name args, so handlers cannot tell which property is about to
        /// change; the attach_ and detach_ methods also call this, so collection edits raise a
        /// change notice on this level.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Attachment methods
        /// <summary>
        /// Raises PropertyChanging on this level, then points the dependent at this level through
        /// its own PriceLevel setter; no PropertyChanged follows on this side.
        /// </summary>
        private void attach_CompanyPreferences(PFCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.PriceLevel = this;
        }

        /// <summary>
        /// Clears the dependent's back-reference by assigning null through its setter, after the
        /// same PropertyChanging notice.
        /// </summary>
        private void detach_CompanyPreferences(PFCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.PriceLevel = null;
        }

        private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.PriceLevel = this;
        }

        private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.PriceLevel = null;
        }

        private void attach_SoldItem(PFSoldItem entity)
        {
            this.SendPropertyChanging();
            entity.PriceLevel = this;
        }

        private void detach_SoldItem(PFSoldItem entity)
        {
            this.SendPropertyChanging();
            entity.PriceLevel = null;
        }

        private void attach_SoldItemPriceMatrixLine(PFSoldItemPriceMatrixLine entity)
        {
            this.SendPropertyChanging();
            entity.PriceLevel = this;
        }

        /// <summary>
        /// Like the other callbacks, this changes only the dependent and leaves this entity's
        /// fields untouched.
        /// </summary>
        private void detach_SoldItemPriceMatrixLine(PFSoldItemPriceMatrixLine entity)
        {
            this.SendPropertyChanging();
            entity.PriceLevel = null;
        }
        #endregion

        #region IEntityMethods Implementations
        /// <summary>
        /// Each factory runs only when its field is null, so repeated calls keep the first services
        /// and do not rerun the factories.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader();
            }
            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker();
            }
            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Drops all three services; afterwards getters return fields without loading and setters
        /// skip change detection, while events still fire.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no detector is set, which is the state after either constructor until
        /// SetServices runs.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Sets the key field to 0 directly, without events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        #endregion

        #region Constants
        /// <summary>
        /// Shared by every PropertyChanging raised by any PFPriceLevel.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
    }
}
