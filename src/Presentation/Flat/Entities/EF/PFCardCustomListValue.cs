/*
 * Maps one row of the CardCustomListValue table to an Entity Framework Core entity that links a
 * PFCard to a PFCustomListValue, holding both keys and both references. Each setter ignores values
 * equal to the current one; otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged and triggers the injected change detection. Both navigation setters keep the
 * other side in step. They take this entity out of the old object's CardCustomListValue
 * collection, add it to the new one's, and copy the new object's RealId into the matching key.
 * Getters let the lazy loader and load invoker fill a reference before returning it. Services come
 * from the constructor or from SetServices.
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
    [Table("CardCustomListValue")]
    public class PFCardCustomListValue : IEFFlatPresentationEntity
    {
        #region Member Variables
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Key of the linked card. It is written by the Card setter as well as by CardRecordId.
        /// </summary>
        private int _CardRecordId;
        /// <summary>
        /// Key of the linked list value. It is written by the CustomListValue setter as well as by
        /// CustomListValueId.
        /// </summary>
        private int _CustomListValueId;
        private PFCard _Card;
        private PFCustomListValue _CustomListValue;
        #endregion
    
        #region Deserialized Event Handling
    
        /// <summary>
        /// Not serialized. A deserialized instance has no loader, invoker or change-detection
        /// service until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

        #region Constructors
        public PFCardCustomListValue()
        {
            _Card = null;
            _CustomListValue = null;
        }

        /// <summary>
        /// Supplies loading services only. _ForceDetectChanges is installed through SetServices.
        /// </summary>
        public PFCardCustomListValue(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader , ILoadInvoker loadInvoker): this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    
        #endregion

        #region Public Static Fields

        /// <summary>
        /// The shared empty-name args used for every PropertyChanging event.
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
                // Reference comparison: an equal array that is a different instance still triggers
                // the events.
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
        [Column("CardRecordId")]
        public int CardRecordId
        {
            get
            {
                return this._CardRecordId;
            }
            set
            {
                // Setting the key alone leaves _Card as it was, so the key and the reference can
                // disagree until the next load.
                if(this._CardRecordId != value)
                {
                    this.SendPropertyChanging();
                    this._CardRecordId = value;
                    this.SendPropertyChanged("CardRecordId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("CustomListValueId")]
        public int CustomListValueId
        {
            get
            {
                return this._CustomListValueId;
            }
            set
            {
                if(this._CustomListValueId != value)
                {
                    this.SendPropertyChanging();
                    this._CustomListValueId = value;
                    this.SendPropertyChanged("CustomListValueId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFCard Card
        {
            get 
            {
                // The load step runs before the invoker, so the invoker receives the loaded
                // reference.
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
                        // Cleared first, so a nested set of Card to null during Remove sees no
                        // change and stops.
                        _Card = null;
                        currentValue.CardCustomListValue.Remove(this);
                    }
                    // Assigned before Add, so a nested set of the same card during Add ends at
                    // once.
                    _Card = value;
                    if (value != null)
                    {
                        value.CardCustomListValue.Add(this);
                        // For example, a card with RecordID 15 makes _CardRecordId 15. An unsaved
                        // card makes it 0.
                        _CardRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // No card leaves the key at 0.
                        _CardRecordId = default(int);
                    }
                    this.SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFCustomListValue CustomListValue
        {
            get 
            {
                // Loads the list-value reference before the invoker runs.
                if (_LazyLoader != null) 
                    _LazyLoader.Load(this, "CustomListValue");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(this._CustomListValue);
                return this._CustomListValue;
            }
            set
            {
                // Follows the same steps as the Card setter, but on the list value's
                // CardCustomListValue collection.
                var currentValue = _CustomListValue;
                if (!ReferenceEquals(currentValue, value))
                {
	                 this.SendPropertyChanging();
                    if (currentValue != null)
                    {
                        // Cleared before Remove, so a nested null assignment from the old list
                        // value returns without effect.
                        _CustomListValue = null;
                        currentValue.CardCustomListValue.Remove(this);
                    }
                    // Set before Add, so a nested assignment of the same list value returns
                    // without effect.
                    _CustomListValue = value;
                    if (value != null)
                    {
                        value.CardCustomListValue.Add(this);
                        // Copies the list value's RecordID. A list value that is not yet saved
                        // gives 0.
                        _CustomListValueId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CustomListValueId = default(int);
                    }
                    this.SendPropertyChanged("CustomListValue");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion
        #region ChangeTracking

        /// <summary>
        /// Not serialized, so handlers are lost when the entity is serialized.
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
		/// Creates new args named after the property that changed.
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
        /// Each factory is called only if its field is null, so existing services are kept.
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
        /// Clears all three services, switching off loading and forced change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        /// <summary>
        /// Called at the end of every changing setter. It does nothing without a service.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
                this._ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Zeroes the key through the field, so no events are raised.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }
        /// <summary>
        /// Read by other entities to fill their foreign keys from this entity.
        /// </summary>
        int IEntityServices.RealId 
        {
             get { return this._RecordID; }
        }
        #endregion
    }
}
