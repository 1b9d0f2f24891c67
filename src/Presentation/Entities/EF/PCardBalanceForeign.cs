/*
 * Maps one CardBalanceForeign row for Entity Framework Core. The row holds a card's balance in one
 * foreign currency, as local and foreign amounts, plus the opening balance used at conversion.
 * Each setter acts only when the value really changes: it raises PropertyChanging, stores the
 * value, raises PropertyChanged, then asks the injected change-detection service to run. The Card
 * navigation keeps both sides in step by moving this row between the cards' CardBalanceForeign
 * collections and copying the card's RealId into CardId. Currency only copies the currency's
 * RealId into ForeignCurrencyId. The three service fields come from the constructor or SetServices
 * and are emptied by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using HuxDM = VALNEVIK.Huxley.Presentation.Entities.EF;
    using EComponent = System.ComponentModel.Component;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    /// <summary>
    /// Generated entity class for the enitity defined in the database. 
    /// </summary>
    [System.Serializable]
    [Table("CardBalanceForeign")]
    public class PCardBalanceForeign : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Primary key value; stays 0 until it is assigned, and ResetEntityId puts it back to 0.
		/// </summary>
		private int _RecordID = default(int);
		/// <summary>
		/// Row-version bytes used as a concurrency token; compared by array reference in its
		/// setter.
		/// </summary>
		private byte[] _ChangeCtr = default(byte[]);
		private int _CardId= default(int);
		private int _ForeignCurrencyId= default(int);
		/// <summary>
		/// The three decimal fields are checked against SQL decimal(19,3) before they are stored.
		/// </summary>
		private decimal _CurrentBalanceLocal= default(decimal);
		private decimal _CurrentBalanceForeign= default(decimal);
		private decimal _ConversionOpeningBalanceForeign= default(decimal);
		/// <summary>
		/// The navigation setters read these fields directly, so replacing a reference never
		/// triggers a lazy load of the old one.
		/// </summary>
		private HuxDM.PCard _Card = null;
		private HuxDM.PCurrency _Currency = null;
		#region Private Static Fields
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so handlers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
		#region EFProperties
		#region Public Service Properties

		/// <summary>
		/// The service fields are not serialized, so a deserialized copy has none until SetServices
		/// runs; until then getters just return the stored fields and change forcing is skipped.
		/// </summary>
		[System.NonSerialized]
		protected ILazyLoader _LazyLoader;

		[System.NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[System.NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion


		#endregion
		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public PCardBalanceForeign() : base()
		{
			_Card = null;
			_Currency = null;
		}

		/// <summary>
		/// Lets Entity Framework hand in the loaders at materialization; _ForceDetectChanges stays
		/// null here and is only filled by SetServices.
		/// </summary>
		public PCardBalanceForeign(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion
		#region Public Properties
		/// <summary>
		/// Unique id for each transaction of this type
		/// </summary>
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
				// Assigning the same id is a no-op: no events and no change-detection call.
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
				// Arrays compare by reference here, so assigning a new array with identical bytes
				// still counts as a change and raises both events.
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
		[Column("CardId")]
		public int CardId
		{
			get
			{
				return _CardId;
			}
			set
			{
				if (_CardId != value)
				{
					this.SendPropertyChanging();
					_CardId = value;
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
				return _ForeignCurrencyId;
			}
			set
			{
				if (_ForeignCurrencyId != value)
				{
					this.SendPropertyChanging();
					_ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
                    ((IEntityServices)this).ForceDetectChanges();

                }
			}
		}
		/// <summary>
		/// Balance of card in local currency
		/// </summary>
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
						// Used only as a range check; the converted result is discarded and the
						// field gets the original value. A value with more than 16 digits before
						// the point, such as 10000000000000000, cannot fit and throws.
						SqlDecimal.ConvertToPrecScale(value, 19, 3);
					}
					catch ( Exception ex ) 
					{
					    // The conversion failure is rethrown as a HuxleyDataException with the
					    // original as inner exception; it happens before any event, so the field
					    // and listeners are untouched.
					    throw new HuxleyDataException(ExceptionCodes.HUXExc_DotNetDBTypeConversion, ex);
					}
					this.SendPropertyChanging();
					_CurrentBalanceLocal = value;
					this.SendPropertyChanged("CurrentBalanceLocal");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		/// <summary>
		/// Balance of card in foreign currency
		/// </summary>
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
						SqlDecimal.ConvertToPrecScale(value, 19, 3);
					}
					catch ( Exception ex ) 
					{
					    throw new HuxleyDataException(ExceptionCodes.HUXExc_DotNetDBTypeConversion, ex);
					}
					this.SendPropertyChanging();
					_CurrentBalanceForeign = value;
					this.SendPropertyChanged("CurrentBalanceForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		/// <summary>
		/// Opening balance when converting to foreign currency. Needed for easy closure of
		/// conversion ledger account.
		/// </summary>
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
						SqlDecimal.ConvertToPrecScale(value, 19, 3);
					}
					catch ( Exception ex ) 
					{
					    throw new HuxleyDataException(ExceptionCodes.HUXExc_DotNetDBTypeConversion, ex);
					}
					this.SendPropertyChanging();
					_ConversionOpeningBalanceForeign = value;
					this.SendPropertyChanged("ConversionOpeningBalanceForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		/// <summary>
		/// The Card this relates to.
		/// </summary>
		[Mapped]
		public HuxDM.PCard Card
		{
			get
			{
				// With services present, the EF Core lazy loader first loads the Card navigation
				// for this entity, then the current reference is passed to the load invoker; with
				// neither, the stored reference is returned as is.
				_LazyLoader?.Load(this, nameof(Card));
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set
			{
				// Reading the field, not the property, avoids a lazy load while the reference is
				// being replaced.
				HuxDM.PCard previousValue = _Card;
				if (previousValue != value)
				{
				    this.SendPropertyChanging();
				    if( previousValue != null )
				    {
		    			// The field is cleared before leaving the old card's collection, so during
		    			// that removal this row no longer points at the old card.
		    			_Card = null;
				        previousValue.CardBalanceForeign.Remove(this);
				    }
			    
				    _Card = value;
				    if( value != null )
				    {
					    value.CardBalanceForeign.Add(this);
						// The foreign key is written to the field directly, so no separate CardId
						// events fire. If the new card reports a RealId of 0, CardId becomes 0;
						// clearing Card also resets CardId to 0.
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
		/// <summary>
		/// The Currency this relates to.
		/// </summary>
		[Mapped]
		public HuxDM.PCurrency Currency
		{
			get
			{
				_LazyLoader?.Load(this, nameof(Currency));
				_LoadInvoker?.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				// Unlike Card, no collection on the currency is maintained; only the reference and
				// ForeignCurrencyId are kept in step.
				if (_Currency != value)
				{
					this.SendPropertyChanging();
			    
				    _Currency = value;
					// PropertyChanged fires before ForeignCurrencyId is updated, so a handler
					// reading ForeignCurrencyId during this event still sees the previous id.
					this.SendPropertyChanged("Currency");
				    if( value != null )
				    {
						_ForeignCurrencyId = ((IEntityServices)value).RealId;
				    }
				    else
				    {
						_ForeignCurrencyId= default(int);
				    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		#endregion  // END - Public Properties

		#region IEntityServices Members

		/// <summary>
		/// Reports the stored key through IEntityServices; other entities' navigation setters copy
		/// a RealId like this into their foreign key fields.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		#endregion

		#region INotifyPropertyChanging Members

		[field: System.NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the PropertyChanging event.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{		
			// Raised with the shared empty-name arguments before a property's value is replaced.
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion // END - INotifyPropertyChanging Members
        #region IEntityServices
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each slot is filled only if it is empty, so services given to the constructor are
            // kept and their factories are never invoked.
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
        /// After clearing, getters stop lazy loading and setters stop forcing change detection
        /// until SetServices runs again.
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

        void IEntityServices.ResetEntityId()
        {
            // Writes the key field directly, so no events fire and change detection is not forced.
            _RecordID = default(int);
        }
        #endregion
    }

}
