/*
 * Maps one row of the ItemImage table for Entity Framework Core: an item's image bytes and a
 * format string, keyed by RecordID, with ChangeCtr as the concurrency timestamp. Each mapped
 * setter returns when the value is unchanged and otherwise raises PropertyChanging, stores the
 * value, raises PropertyChanged and requests change detection from the injected service. The Item
 * setter moves the image between items' ItemImage collections and copies the item's RealId into
 * ItemId. Lazy loading and change detection only happen once services arrive through the
 * constructor or SetServices, and stop after ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// There are no comments for PFItemImage in the schema.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("ItemImage")]
    public class PFItemImage : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {

        #region Private Members

        /// <summary>
        /// Primary key value, also returned by RealId and zeroed by ResetEntityId.
        /// </summary>
        private int _RecordID;
        private Byte[] _ChangeCtr;
        /// <summary>
        /// Image content as raw bytes; no size or format checks are made here.
        /// </summary>
        private Byte[] _ImageBinary;
        /// <summary>
        /// Limited to 255 characters by the StringLength attribute; the setter does not enforce the
        /// limit itself.
        /// </summary>
        private string _ImageFormat;
        private int _ItemId;
        private PFItem _Item;
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        public PFItemImage()
        {
            _Item = null;
        }

        /// <summary>
        /// Sets two of the three services; _ForceDetectChanges stays null until SetServices
        /// provides it.
        /// </summary>
        public PFItemImage(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            //used this overload in consuming project classes
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #region Columns mapped to properties

        /// <summary>
        /// There are no comments for RecordID in the schema.
        /// </summary>
        [Key, Column("RecordID")]
        [Mapped]
        public int RecordID
        {
            get { return _RecordID; }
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

        /// <summary>
        /// There are no comments for ChangeCtr in the schema.
        /// </summary>
        [Timestamp]
        [Column("ChangeCtr")]
        [Mapped]
        public Byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Comparison is by array reference, so a fresh array with identical bytes still
                // raises both events.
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
        /// There are no comments for ImageBinary in the schema.
        /// </summary>
        [Column("ImageBinary")]
        [Mapped]
        public Byte[] ImageBinary
        {
            get { return _ImageBinary; }
            set
            {
                // Compared by reference as well, so replacing the image with an equal copy still
                // counts as a change.
                if (_ImageBinary != value)
                {
                    SendPropertyChanging();
                    _ImageBinary = value;
                    SendPropertyChanged("ImageBinary");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for ImageFormat in the schema.
        /// </summary>
        [StringLength(255)]
        [Column("ImageFormat")]
        [Mapped]
        public string ImageFormat
        {
            get { return _ImageFormat; }
            set
            {
                // String comparison is by value, so assigning equal text in a different instance
                // raises no events.
                if (_ImageFormat != value)
                {
                    SendPropertyChanging();
                    _ImageFormat = value;
                    SendPropertyChanged("ImageFormat");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// There are no comments for ItemId in the schema.
        /// </summary>
        [Column("ItemId")]
        [Mapped]
        public int ItemId
        {
            get { return _ItemId; }
            set
            {
                if (_ItemId != value)
                {
                    SendPropertyChanging();
                    _ItemId = value;
                    SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region Collection Properties

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Exposes the related entity of type 'PFItem' which is related to this entity by a 1:n relation, using the FK columns: 'ItemImage.ItemID' -> 'Item.RecordID'.
        /// <br/><br/>User should ensure related entity is loaded before accessing. Use <<see cref="Microsoft.EntityFrameworkCore.EntityFrameworkQueryableExtensions.IncludeConsider"/> to eager load.
        /// </summary>
        [Mapped]
        public PFItem Item
        {
            get
            {
                // With a lazy loader, EF Core is asked to load the Item navigation first; without
                // one the field is returned as it stands.
                _LazyLoader?.Load(this, "Item");
                _LoadInvoker?.Invoke(_Item);
                return _Item;
            }
            set
            {
                // Reads the field rather than the getter, so setting Item never lazy-loads the
                // previous item.
                PFItem comparisonItem = this._Item;
                if (comparisonItem != value)
                {
                    SendPropertyChanging();
                    if (comparisonItem != null)
                    {
                        // The back-reference is cleared before the image leaves the old item's
                        // collection, so during removal it no longer points at that item.
                        this._Item = null;
                        comparisonItem.ItemImage.Remove(this);
                    }
                    this._Item = value;	
                    if (null != value)
                    {
                        value.ItemImage.Add(this);
                        // The key is copied straight into the field, skipping the ItemId setter
                        // and its events; an unsaved item with RecordID 0 yields ItemId 0.
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ItemId = 0;
                    }

                    SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region IEntityServices
        /// <summary>
        /// Lets related entities read this key through the interface.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }
        #endregion IEntityServices
        #region INotifyPropertyChanging

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// PropertyChanging always carries an empty property name from this shared instance.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IEntityServices
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Factories run only for empty slots, so services set by the constructor survive.
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }
        void IEntityServices.ClearServices()
        {
            // Drops all services, so later reads skip lazy loading and later sets skip forced
            // change detection.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }
        /// <summary>
        /// Zeroes the key without raising events or requesting change detection.
        /// </summary>
        void IEntityServices.ResetEntityId() { _RecordID = 0; }
        #endregion IEntityServices
    }
}
