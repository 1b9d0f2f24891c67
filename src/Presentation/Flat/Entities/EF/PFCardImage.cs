/*
 * Maps one row of the CardImage table to an Entity Framework Core entity that stores image bytes
 * and a format string, up to 255 characters, for a PFCard. Each setter ignores unchanged values;
 * otherwise it raises PropertyChanging, stores the value, raises PropertyChanged and asks the
 * injected service to detect changes. Reading Card lets the lazy loader and load invoker fill it
 * first. Writing Card moves this image between the cards' CardImage collections and copies the
 * card's RealId into CardId. The services are set by a constructor or by SetServices and removed
 * by ClearServices.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;

using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable()]
    [Table("CardImage")]
    public class PFCardImage : IEFFlatPresentationEntity
    {
        #region Member Variables
        private int _RecordID;
        private byte[] _ChangeCtr;
        private byte[] _ImageBinary;
        private string _ImageFormat;
        /// <summary>
        /// Foreign key to the card. The Card setter writes it directly, with no CardId event.
        /// </summary>
        private int _CardId;
        private PFCard _Card;
        #endregion
    
        #region Deserialized Event Handling
    
        /// <summary>
        /// These services are not serialized and must be set again through SetServices after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

        #region Constructors
        public PFCardImage()
        {
            _Card = null;
        }

        /// <summary>
        /// Sets the two loading services. Change detection still needs SetServices.
        /// </summary>
        public PFCardImage(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader , ILoadInvoker loadInvoker): this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    
        #endregion

        #region Public Static Fields

        /// <summary>
        /// Every PropertyChanging event uses this shared instance, whose property name is empty.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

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
                    this.SendPropertyChanging();
                    _RecordID = value;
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
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Compared by reference. A fresh array with the same bytes still counts as a
                // change.
                if (_ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("ImageBinary")]
        public byte[] ImageBinary
        {
            get
            {
                return this._ImageBinary;
            }
            set
            {
                // Arrays are compared by reference here too, so assigning a copy of the same image
                // bytes raises the events and forces change detection.
                if(this._ImageBinary != value)
                {
                    this.SendPropertyChanging();
                    this._ImageBinary = value;
                    this.SendPropertyChanged("ImageBinary");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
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
                // Compared by string value.
                if(this._ImageFormat != value)
                {
                    this.SendPropertyChanging();
                    this._ImageFormat = value;
                    this.SendPropertyChanged("ImageFormat");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("CardId")]
        public int CardId
        {
            get
            {
                return this._CardId;
            }
            set
            {
                // Setting only the key does not replace the loaded Card reference.
                if(this._CardId != value)
                {
                    this.SendPropertyChanging();
                    this._CardId = value;
                    this.SendPropertyChanged("CardId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFCard Card
        {
            get 
            {
                // Lazy loading runs before the invoker, so the invoker sees the loaded card.
                if (_LazyLoader != null) 
                    _LazyLoader.Load(this, "Card");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(this._Card);
                return this._Card;
            }
            set
            {
                var currentValue = _Card;
                if (!ReferenceEquals(currentValue, value))
                {
	                 this.SendPropertyChanging();
                    if (currentValue != null)
                    {
                        // Cleared before Remove, so a nested set of Card to null from the old
                        // card's collection stops right away.
                        _Card = null;
                        currentValue.CardImage.Remove(this);
                    }
                    // Set before Add, so a nested set of the same card during Add stops right
                    // away.
                    _Card = value;
                    if (value != null)
                    {
                        value.CardImage.Add(this);
                        // For example, a card with RecordID 3 sets _CardId to 3. A card not yet
                        // saved sets it to 0.
                        _CardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CardId = default(int);
                    }
                    this.SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion
        #region ChangeTracking

        /// <summary>
        /// Not serialized, so subscribers are dropped across serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    
		/// <summary>
		/// Builds new args carrying the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
		}

        #endregion

        #region IEntityServices Members
        /// <summary>
        /// Calls each factory only when that service is missing. Services already present are kept.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Only set once
            if (this._LazyLoader == null)
                this._LazyLoader = lazyLoader();
            if (this._LoadInvoker == null)
                this._LoadInvoker = loadInvoker();
            if (this._ForceDetectChanges == null)
                this._ForceDetectChanges = forceDetectChanges();                
        }
        /// <summary>
        /// Removes all services, so later reads do not lazy load and later writes do not force
        /// change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        /// <summary>
        /// Runs at the end of every changing setter and does nothing without a service.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
                this._ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Zeroes the key through the field, with no events.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }
        /// <summary>
        /// Used by dependent entities to copy this key into their own foreign-key fields.
        /// </summary>
        int IEntityServices.RealId 
        {
             get { return this._RecordID; }
        }
        #endregion
    }
}
