/*
 * Maps one row of the CardBalanceForeign table to an Entity Framework Core entity that holds three
 * decimal amounts plus the keys of a PFCard and a PFCurrency. Each property setter does nothing
 * when the value is unchanged; otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged and asks the injected change-detection service to run. The decimal setters first
 * check the value against SQL precision 19 and scale 3. The navigation getters let the lazy loader
 * and load invoker fill the reference before returning it, and the Card setter keeps the card's
 * collection and the CardId key in step. Services come from a constructor or from
 * IEntityServices.SetServices and are dropped by ClearServices.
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
    [Table("CardBalanceForeign")]
    public class PFCardBalanceForeign : IEFFlatPresentationEntity
    {
        #region Member Variables
        /// <summary>
        /// Primary key. RealId returns it, and ResetEntityId sets it back to 0 without raising any
        /// events.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private decimal _CurrentBalanceLocal;
        private decimal _CurrentBalanceForeign;
        private decimal _ConversionOpeningBalanceForeign;
        private int _CardId;
        private int _ForeignCurrencyId;
        /// <summary>
        /// Backing fields for the navigations. The setters copy each one's RealId into _CardId or
        /// _ForeignCurrencyId.
        /// </summary>
        private PFCard _Card;
        private PFCurrency _Currency;
        #endregion
    
        #region Deserialized Event Handling
    
        /// <summary>
        /// The services are not serialized. After deserialization all three are null until
        /// SetServices runs, so lazy loading and forced change detection do nothing until then.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion

        #region Constructors
        /// <summary>
        /// Used when no services are supplied. Lazy loading and change detection stay off until
        /// SetServices is called.
        /// </summary>
        public PFCardBalanceForeign()
        {
            _Card = null;
            _Currency = null;
        }

        /// <summary>
        /// Entity Framework Core can inject ILazyLoader through a constructor parameter.
        /// _ForceDetectChanges is not set here and still needs SetServices.
        /// </summary>
        public PFCardBalanceForeign(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader , ILoadInvoker loadInvoker): this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    
        #endregion

        #region Public Static Fields

        /// <summary>
        /// One shared instance with an empty property name. Every PropertyChanging event from this
        /// class carries it, so handlers cannot tell which property is about to change.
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
                // Writing the same key does nothing: no events fire and no change detection runs.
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
                // Arrays are compared by reference. A new array with the same bytes still counts
                // as a change and raises the events.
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
        [Column("CurrentBalanceLocal")]
        public decimal CurrentBalanceLocal 
        {
            get
            {
                return _CurrentBalanceLocal;
            }
            set
            {
                if (_CurrentBalanceLocal != value)
                {
					try
					{
						// Only the check matters: the converted result is thrown away and the
						// stored value keeps its own digits. Precision 19 at scale 3 leaves 16
						// digits before the point. For example, 10^16 has 17 integer digits, needs
						// precision 20 and makes this call throw.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(Exception ex)
					{
						// Any conversion failure becomes HuxleyDataException with the overflow
						// code. It is thrown before any event or field change, so the old balance
						// stays.
						throw new  HuxleyDataException(ExceptionCodes.HuxleyDataOverflowException, ex );
					}
                    // Runs only after the range check has passed.
                    this.SendPropertyChanging();
                    _CurrentBalanceLocal = value;
                    this.SendPropertyChanged("CurrentBalanceLocal");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("CurrentBalanceForeign")]
        public decimal CurrentBalanceForeign 
        {
            get
            {
                return _CurrentBalanceForeign;
            }
            set
            {
                if (_CurrentBalanceForeign != value)
                {
					try
					{
						// Same precision 19, scale 3 check as CurrentBalanceLocal. A failing value
						// leaves the field and the event listeners untouched.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(Exception ex)
					{
						throw new  HuxleyDataException(ExceptionCodes.HuxleyDataOverflowException, ex );
					}
                    this.SendPropertyChanging();
                    _CurrentBalanceForeign = value;
                    this.SendPropertyChanged("CurrentBalanceForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("ConversionOpeningBalanceForeign")]
        public decimal ConversionOpeningBalanceForeign 
        {
            get
            {
                return _ConversionOpeningBalanceForeign;
            }
            set
            {
                if (_ConversionOpeningBalanceForeign != value)
                {
					try
					{
						// Same range check. For example, 9999999999999999.999 passes, but
						// 10000000000000000 does not.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(Exception ex)
					{
						throw new  HuxleyDataException(ExceptionCodes.HuxleyDataOverflowException, ex );
					}
                    this.SendPropertyChanging();
                    _ConversionOpeningBalanceForeign = value;
                    this.SendPropertyChanged("ConversionOpeningBalanceForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Writing this key directly does not change _Card. The Card setter, in turn, writes
        /// _CardId without going through here and without raising a CardId event.
        /// </summary>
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
        [Column("ForeignCurrencyId")]
        public int ForeignCurrencyId
        {
            get
            {
                return this._ForeignCurrencyId;
            }
            set
            {
                if(this._ForeignCurrencyId != value)
                {
                    this.SendPropertyChanging();
                    this._ForeignCurrencyId = value;
                    this.SendPropertyChanged("ForeignCurrencyId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFCard Card
        {
            get 
            {
                // Loading runs first, so the load invoker is handed the reference after any lazy
                // load has filled it.
                if (_LazyLoader != null) 
                    _LazyLoader.Load(this, "Card");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(this._Card);
                return this._Card;
            }
            set
            {
                // Compared by reference. Assigning the card that is already set does nothing.
                var currentValue = _Card;
                if (!ReferenceEquals(currentValue, value))
                {
	                 this.SendPropertyChanging();
                    if (currentValue != null)
                    {
                        // _Card is cleared before Remove. If Remove sets Card to null again, that
                        // call sees an unchanged reference and stops at once.
                        _Card = null;
                        currentValue.CardBalanceForeign.Remove(this);
                    }
                    // _Card is set before Add, for the same reason: if Add sets Card to this card
                    // again, that call returns without doing anything.
                    _Card = value;
                    if (value != null)
                    {
                        value.CardBalanceForeign.Add(this);
                        // Copies the card's key. For example, a card whose RecordID is 42 gives
                        // _CardId 42, while a card not yet saved, with RecordID 0, gives 0.
                        _CardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // With no card, the key falls back to 0.
                        _CardId = default(int);
                    }
                    this.SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Unlike Card, this navigation touches no collection on the currency. It only keeps
        /// _ForeignCurrencyId in step.
        /// </summary>
        [Mapped]
        public PFCurrency Currency
        {
            get 
            {
                if (_LazyLoader != null) 
                    _LazyLoader.Load(this, "Currency");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(this._Currency);
                return this._Currency;
            }
            set
            {
                if (!ReferenceEquals(this._Currency, value))
                {
	                 this.SendPropertyChanging();
                    
                    // PropertyChanged for Currency fires before _ForeignCurrencyId is updated, so
                    // a handler at that moment still reads the old key.
                    this._Currency = value;
                    this.SendPropertyChanged("Currency");
                    if (value != null)
                    {
                        // Takes the currency's RecordID. A currency not yet saved gives 0.
                        _ForeignCurrencyId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ForeignCurrencyId = default(int);
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion
        #region ChangeTracking

        /// <summary>
        /// The event fields are not serialized, so subscribers are lost across serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    
		/// <summary>
		/// Builds new event args for each call, carrying the given property name.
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
        /// Each factory is called only when its service is still null. A second call therefore
        /// keeps the existing services unless ClearServices has run in between.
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
        /// Detaches all three services. Later property reads stop lazy loading, and setters stop
        /// forcing change detection, until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        /// <summary>
        /// Every setter ends here. With no service set, this does nothing.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
                this._ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Sets the key to 0 through the field, so no events are raised and no change detection
        /// runs.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }
        /// <summary>
        /// Other entities read this to fill their foreign-key fields when this entity is assigned
        /// to their navigation property.
        /// </summary>
        int IEntityServices.RealId 
        {
             get { return this._RecordID; }
        }
        #endregion
    }
}
