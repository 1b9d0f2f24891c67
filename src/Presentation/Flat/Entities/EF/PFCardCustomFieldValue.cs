/*
 * Maps one row of the CardCustomFieldValue table to an Entity Framework Core entity that stores a
 * field index and a string value, up to 4000 characters, for a PFCard. Each property setter skips
 * unchanged values; otherwise it raises PropertyChanging, stores the value, raises PropertyChanged
 * and asks the injected change-detection service to run. Reading Card first lets the lazy loader
 * and load invoker fill it. Setting Card moves this entity between the cards' CardCustomFieldValue
 * collections and copies the card's RealId into CardRecordId. The services come from the
 * constructor or from SetServices and are removed by ClearServices.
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
    [Table("CardCustomFieldValue")]
    public class PFCardCustomFieldValue : IEFFlatPresentationEntity
    {
        #region Member Variables
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _FieldIndex;
        private string _Value;
        /// <summary>
        /// Foreign key to the card. The Card setter writes this field directly, so no CardRecordId
        /// event is raised at that point.
        /// </summary>
        private int _CardRecordId;
        private PFCard _Card;
        #endregion
    
        #region Deserialized Event Handling
    
        /// <summary>
        /// These services are not serialized. After deserialization they are null, and loading and
        /// change detection do nothing until SetServices supplies them.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

        #region Constructors
        public PFCardCustomFieldValue()
        {
            _Card = null;
        }

        /// <summary>
        /// Takes the lazy loader and load invoker only. The change-detection service still has to
        /// come from SetServices.
        /// </summary>
        public PFCardCustomFieldValue(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader , ILoadInvoker loadInvoker): this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    
        #endregion

        #region Public Static Fields

        /// <summary>
        /// Shared by every PropertyChanging event. Its property name is empty.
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
                // Compares array references, not bytes.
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
        [Column("FieldIndex")]
        public int FieldIndex 
        {
            get
            {
                return _FieldIndex;
            }
            set
            {
                if (_FieldIndex != value)
                {
                    this.SendPropertyChanging();
                    _FieldIndex = value;
                    this.SendPropertyChanged("FieldIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
 		[StringLength(4000)]
        [Column("Value")]
        public string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                // Strings are compared by value. Setting null over null, or text equal to the
                // current text, raises nothing.
                if(this._Value != value)
                {
                    this.SendPropertyChanging();
                    this._Value = value;
                    this.SendPropertyChanged("Value");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Changing this key alone does not update the Card reference.
        /// </summary>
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
        public PFCard Card
        {
            get 
            {
                // The lazy load runs before the load invoker, so the invoker sees the reference
                // after loading.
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
                        // Cleared before Remove, so a nested assignment of null from the old
                        // card's collection finds nothing to change and ends there.
                        _Card = null;
                        currentValue.CardCustomFieldValue.Remove(this);
                    }
                    // Set before Add, so a nested assignment of the same card during Add returns
                    // at once.
                    _Card = value;
                    if (value != null)
                    {
                        value.CardCustomFieldValue.Add(this);
                        // For example, a card with RecordID 7 sets _CardRecordId to 7. A card that
                        // has not been saved, with RecordID 0, leaves 0.
                        _CardRecordId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CardRecordId = default(int);
                    }
                    this.SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion
        #region ChangeTracking

        /// <summary>
        /// Not serialized, so subscriptions do not survive a round trip through serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes the shared empty-name args, so the property about to change is not named.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    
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
        /// Factories run only for services that are still null. Repeated calls keep the first
        /// services unless ClearServices runs in between.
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
        /// Nulls all three services, which lets a later SetServices install new ones.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        /// <summary>
        /// Reached at the end of every changing setter. It does nothing if no service is set.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
                this._ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Sets the key to 0 through the field, with no events.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }
        /// <summary>
        /// Read by other entities to fill their foreign keys when this entity is assigned to them.
        /// </summary>
        int IEntityServices.RealId 
        {
             get { return this._RecordID; }
        }
        #endregion
    }
}
