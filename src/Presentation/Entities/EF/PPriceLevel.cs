/*
 * Maps a row of the PriceLevel table to an Entity Framework Core entity that is also the parent of
 * four child collections. Scalar setters return early on an equal value; otherwise they raise
 * PropertyChanging, store, raise PropertyChanged with the name and call ForceDetectChanges. Each
 * collection is a NotifyingHashSet built with this price level and a pair of attach and detach
 * callbacks, which set or clear the child's PriceLevel. Collection getters first let the lazy
 * loader fill the navigation by name. Services come from the constructor or SetServices and are
 * dropped by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Serializable]
    [Table("PriceLevel")]
    public class PPriceLevel : IEFPresentationEntity, IEntityServices, IPresentationTable
    {
        private int _RecordID;

        private byte[] _ChangeCtr;

        private int _LevelIndex;

        private string _Name;

        private bool _IsSystem;

        /// <summary>
        /// The constructor creates the child collections as NotifyingHashSets, so they exist on a
        /// new instance. A setter can still replace them with any ICollection, null included.
        /// </summary>
        private ICollection<PCompanyPreferences> _CompanyPreferences;

        private ICollection<PCustomerSellingDetails> _CustomerSellingDetails;

        private ICollection<PSoldItem> _SoldItem;

        private ICollection<PSoldItemPriceMatrixLine> _SoldItemPriceMatrixLine;

        /// <summary>
        /// Excluded from serialization. While null, collection getters skip loading and setters
        /// skip change detection.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PPriceLevel()
        {
			// Each set receives this price level and its attach and detach callbacks, which write
			// the child's PriceLevel.
			_CompanyPreferences = new NotifyingHashSet<PCompanyPreferences>(this, attach_CompanyPreferences, detach_CompanyPreferences);
			_CustomerSellingDetails = new NotifyingHashSet<PCustomerSellingDetails>(this, attach_CustomerSellingDetails, detach_CustomerSellingDetails);
			_SoldItem = new NotifyingHashSet<PSoldItem>(this, attach_SoldItem, detach_SoldItem);
			_SoldItemPriceMatrixLine = new NotifyingHashSet<PSoldItemPriceMatrixLine>(this, attach_SoldItemPriceMatrixLine, detach_SoldItemPriceMatrixLine);
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the four sets exist before the loaders are
        /// stored. The change detector comes only through SetServices.
        /// </summary>
        public PPriceLevel(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
: this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Column("RecordID")]
        [Key]
        public int RecordID
        {
            get { return _RecordID; }
            set {
                if (_RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set {
                // Reference comparison: a new array with the same bytes still raises both events.
                if (_ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LevelIndex")]
        public int LevelIndex
        {
            get { return _LevelIndex; }
            set {
                if (_LevelIndex != value)
                {
                    this.SendPropertyChanging();
                    this._LevelIndex = value;
                    this.SendPropertyChanged("LevelIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The setter does not check the 256-character annotation; it stores any length and null.
        /// </summary>
        [Mapped]
        [Column("Name")]
        [StringLength(256)]
        public string Name
        {
            get { return _Name; }
            set {
                if (_Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsSystem")]
        public bool IsSystem
        {
            get { return _IsSystem; }
            set {
                if (_IsSystem != value)
                {
                    this.SendPropertyChanging();
                    this._IsSystem = value;
                    this.SendPropertyChanged("IsSystem");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PCompanyPreferences> CompanyPreferences
        {
            get
            {
                // Asks the lazy loader to fill the navigation named "CompanyPreferences" before
                // the field is read, so the name must match the property. The load invoker then
                // receives the current set.
                _LazyLoader?.Load(this, "CompanyPreferences");
                _LoadInvoker?.Invoke(_CompanyPreferences);
                return _CompanyPreferences;
            }
            set
            {
                // Unlike the scalar setters, this compares nothing and raises no PropertyChanging
                // or PropertyChanged. Only a NotifyingHashSet gets this entity's services
                // injected; any other collection is stored as it is. Change detection is requested
                // on every assignment.
                _CompanyPreferences = value;
                (value as NotifyingHashSet<PCompanyPreferences>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PCustomerSellingDetails> CustomerSellingDetails
        {
            get
            {
                _LazyLoader?.Load(this, "CustomerSellingDetails");
                _LoadInvoker?.Invoke(_CustomerSellingDetails);
                return _CustomerSellingDetails;
            }
            set
            {
                _CustomerSellingDetails = value;
                (value as NotifyingHashSet<PCustomerSellingDetails>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PSoldItem> SoldItem
        {
            get
            {
                _LazyLoader?.Load(this, "SoldItem");
                _LoadInvoker?.Invoke(_SoldItem);
                return _SoldItem;
            }
            set
            {
                _SoldItem = value;
                (value as NotifyingHashSet<PSoldItem>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        [Mapped]
        public ICollection<PSoldItemPriceMatrixLine> SoldItemPriceMatrixLine
        {
            get
            {
                _LazyLoader?.Load(this, "SoldItemPriceMatrixLine");
                _LoadInvoker?.Invoke(_SoldItemPriceMatrixLine);
                return _SoldItemPriceMatrixLine;
            }
            set
            {
                _SoldItemPriceMatrixLine = value;
                (value as NotifyingHashSet<PSoldItemPriceMatrixLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #region Type specific code.
        #endregion

        #region INotifyPropertyChanging & INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared empty-name args, so PropertyChanging listeners cannot tell which property is
        /// changing, unlike PropertyChanged listeners.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, PPriceLevel.emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A fresh args object carrying the property name is created for each change.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        #region NotifyingHashSet Events
        /// <summary>
        /// Raises this price level's PropertyChanging, then points the child at this price level
        /// through its PriceLevel property.
        /// </summary>
        private void attach_CompanyPreferences(PCompanyPreferences entity)
        {
            SendPropertyChanging();
            entity.PriceLevel = this;
        }

        /// <summary>
        /// Raises PropertyChanging, then clears the child's PriceLevel. The same pair pattern
        /// repeats for the other three collections below.
        /// </summary>
        private void detach_CompanyPreferences(PCompanyPreferences entity)
        {
            SendPropertyChanging();
            entity.PriceLevel = null;
        }
        private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
        {
            SendPropertyChanging();
            entity.PriceLevel = this;
        }

        private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
        {
            SendPropertyChanging();
            entity.PriceLevel = null;
        }
        private void attach_SoldItem(PSoldItem entity)
        {
            SendPropertyChanging();
            entity.PriceLevel = this;
        }

        private void detach_SoldItem(PSoldItem entity)
        {
            SendPropertyChanging();
            entity.PriceLevel = null;
        }
        private void attach_SoldItemPriceMatrixLine(PSoldItemPriceMatrixLine entity)
        {
            SendPropertyChanging();
            entity.PriceLevel = this;
        }

        private void detach_SoldItemPriceMatrixLine(PSoldItemPriceMatrixLine entity)
        {
            SendPropertyChanging();
            entity.PriceLevel = null;
        }
        #endregion

        #region IEntityServices

        /// <summary>
        /// Exposes the primary key field, which is 0 after ResetEntityId.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Fills only null services, so constructor-supplied loaders survive and each factory runs
        /// only for an empty slot.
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
        /// Afterwards, getters no longer load and setters no longer force change detection.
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
        /// Sets RecordID to 0 through the field, so no events or change detection follow.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }

        #endregion
    }
}
