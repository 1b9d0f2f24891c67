/*
 * Holds one ItemImage row as an Entity Framework Core entity: a key, a timestamp, the image bytes,
 * a format string, and the owning item's id with its Item navigation. Each mapped setter skips an
 * equal value; otherwise it raises PropertyChanging, assigns, raises PropertyChanged and asks the
 * attached change detector to run. The Item setter moves this image between parents' ItemImage
 * collections and copies the parent's RealId into ItemId. The Item getter loads the parent through
 * the lazy loader and load invoker when they are attached. Services come from the two-argument
 * constructor or from SetServices, and ClearServices removes them.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF{
    using VALNEVIK.Huxley.Utilities.Context;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Serializable()]
    [Table("ItemImage")]
    public class PItemImage: IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// The image bytes and the format string go unchecked: the setters enforce no size, length
        /// or content.
        /// </summary>
        private byte[] _ImageBinary;
        private string _ImageFormat;
        private int _ItemId;
        
        private PItem _Item;

        #region LazyLoader, LoadInvoker and ForceDetectChanges references
        /// <summary>
        /// Any of these may be null; a null detector makes ForceDetectChanges a no-op, and a null
        /// loader makes Item return its field unchanged.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
        
        public PItemImage()
        {
            this._Item = null;
        }
        
        public PItemImage(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : 
                this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        /// <summary>
        /// Shared by every instance, so each PropertyChanging notice carries an empty property
        /// name.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        
        [Mapped()]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// EF Core uses this [Timestamp] byte array as a database-generated row version and
        /// concurrency token.
        /// </summary>
        [Mapped()]
        [Timestamp()]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("ImageBinary")]
        public byte[] ImageBinary
        {
            get
            {
                return this._ImageBinary;
            }
            set
            {
                // Reference comparison: replacing the array with a copy of identical bytes raises
                // events and detection, while editing bytes inside the existing array raises
                // nothing.
                if ((this._ImageBinary != value))
                {
                    this.SendPropertyChanging();
                    this._ImageBinary = value;
                    this.SendPropertyChanged("ImageBinary");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// StringLength(255) is only an annotation; the setter itself stores a string of any
        /// length, including null.
        /// </summary>
        [Mapped()]
        [StringLength(255)]
        [Column("ImageFormat")]
        public string ImageFormat
        {
            get
            {
                return this._ImageFormat;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string held in
                // another instance is ignored.
                if ((this._ImageFormat != value))
                {
                    this.SendPropertyChanging();
                    this._ImageFormat = value;
                    this.SendPropertyChanged("ImageFormat");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("ItemId")]
        public int ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                if ((this._ItemId != value))
                {
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        public PItem Item
        {
            get
            {
                // Asks the loader to load "Item" for this entity when one is attached, then hands
                // the possibly null field to the invoker before returning it.
                this._LazyLoader
                    ?.Load(this, "Item");
                this._LoadInvoker
                    ?.Invoke(this._Item);
                return this._Item;
            }
            set
            {
                PItem previousValue = this._Item;
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before removal from the old parent's ItemImage collection, so
                        // this image no longer refers to that parent while Remove runs.
                        this._Item = null;
                        previousValue.ItemImage.Remove(this);
                    }
                    this._Item = value;
                    if ((value != null))
                    {
                        value.ItemImage.Add(this);
                        // The parent's RealId goes straight into the field, so ItemId raises no
                        // events of its own; a null parent leaves ItemId at 0.
                        this._ItemId = ((IEntityServices)(value)).RealId;
                    }
                    else
                    {
                        this._ItemId = 0;
                    }
                    this.SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        int IEntityServices.RealId
        {
            get
            {
                return this.RecordID;
            }
        }
        
        [field: NonSerialized()]
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Only null services are filled, and each factory runs only when its service is missing,
        /// so existing services are not replaced.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if ((this._LazyLoader == null))
            {
                this._LazyLoader = lazyLoader();
            }
            if ((this._LoadInvoker == null))
            {
                this._LoadInvoker = loadInvoker();
            }
            if ((this._ForceDetectChanges == null))
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }
        
        /// <summary>
        /// After this, setters skip detection and Item stops loading until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
                this._ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Resets the key without property events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
    }
}
