/*
 * Holds one row of the AccountBalanceForeign table: a local balance, a foreign balance and a
 * conversion opening balance for one account in one currency, exposed as a self-notifying Entity
 * Framework Core entity. Setters follow the same order as the other entities here: skip equal
 * values, range-check decimals, raise PropertyChanging, store, raise PropertyChanged, then request
 * change detection. Account and Currency reads may trigger lazy loading through injected services.
 * Assigning either navigation rewrites the matching id field, and Account also updates the
 * account's AccountBalanceForeign collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// The explicit IEntityServices members at the end are how outside code attaches and removes
	/// the loader, the load invoker and the change-detection service that the properties rely on.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("AccountBalanceForeign")]
	public class PFAccountBalanceForeign : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
        #region Construction

		/// <summary>
		/// DO NOT USE THIS CONSTRUCTOR
		/// This exists to support serialization, and is not intended for client code use.
		/// </summary>
		public PFAccountBalanceForeign():
            base()
		{
			this._Account = null;
			this._Currency = null;
		}

        /// <summary>
        /// Only two of the three services arrive here; _ForceDetectChanges stays null, so property
        /// changes do not request detection until SetServices runs.
        /// </summary>
        public PFAccountBalanceForeign(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker):
            this()
        { 	
    		this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
        }

        #endregion Construction
        
		#region Attribute Properties
		
		#region RecordID
		/// <summary>
		/// Property mapped to attribute RecordID.
		///		
		/// Attribute mapped to database column 'AccountBalanceForeign.RecordID'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// A changed key raises both events and requests detection. ResetEntityId, by
				// contrast, zeroes the key silently.
				if(_RecordID != value)
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion RecordID
			
		#region ChangeCtr
		/// <summary>
		/// Property mapped to attribute ChangeCtr.
		///		
		/// Attribute mapped to database column 'AccountBalanceForeign.ChangeCtr'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// The Timestamp attribute makes EF Core treat this column as a row version for
				// optimistic concurrency. The setter compares arrays by reference, not by content.
				if(_ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion ChangeCtr
			
		#region CurrentBalanceLocal
		/// <summary>
		/// Property mapped to attribute CurrentBalanceLocal.
		///		
		/// Attribute mapped to database column 'AccountBalanceForeign.CurrentBalanceLocal'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CurrentBalanceLocal")]
		public decimal CurrentBalanceLocal
		{
			get
			{
				return this._CurrentBalanceLocal;
			}
			set
			{
				if(_CurrentBalanceLocal != value)
				{
                    try
                    {
                        // Serves only as a range test for decimal(19,3), and its result is thrown
                        // away. A value needing more than 16 integer digits fails, and the stored
                        // field then stays unchanged.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        // The exception type is not inspected, so any failure from the conversion
                        // surfaces as the same out-of-range data error, with the original
                        // exception kept as the inner one.
                        throw new HuxleyDataException(ExceptionCodes.OutOfRangeDecimalValue, ex);
                    }

					this.SendPropertyChanging();
					this._CurrentBalanceLocal = value;
					this.SendPropertyChanged("CurrentBalanceLocal");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion CurrentBalanceLocal
			
		#region CurrentBalanceForeign
		/// <summary>
		/// Property mapped to attribute CurrentBalanceForeign.
		///		
		/// Attribute mapped to database column 'AccountBalanceForeign.CurrentBalanceForeign'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CurrentBalanceForeign")]
		public decimal CurrentBalanceForeign
		{
			get
			{
				return this._CurrentBalanceForeign;
			}
			set
			{
				if(_CurrentBalanceForeign != value)
				{
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.OutOfRangeDecimalValue, ex);
                    }

					this.SendPropertyChanging();
					this._CurrentBalanceForeign = value;
					this.SendPropertyChanged("CurrentBalanceForeign");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion CurrentBalanceForeign
			
		#region ConversionOpeningBalanceForeign
		/// <summary>
		/// Property mapped to attribute ConversionOpeningBalanceForeign.
		///		
		/// Attribute mapped to database column 'AccountBalanceForeign.ConversionOpeningBalanceForeign'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("ConversionOpeningBalanceForeign")]
		public decimal ConversionOpeningBalanceForeign
		{
			get
			{
				return this._ConversionOpeningBalanceForeign;
			}
			set
			{
				if(_ConversionOpeningBalanceForeign != value)
				{
                    try
                    {
                        // The conversion opening balance gets the same decimal(19,3) range check
                        // as the other two balances, before any event is raised.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.OutOfRangeDecimalValue, ex);
                    }

					this.SendPropertyChanging();
					this._ConversionOpeningBalanceForeign = value;
					this.SendPropertyChanged("ConversionOpeningBalanceForeign");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion ConversionOpeningBalanceForeign
			
		#region AccountId
		/// <summary>
		/// Property mapped to attribute AccountId.
		///		
		/// Attribute mapped to database column 'AccountBalanceForeign.AccountId'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("AccountId")]
		public int AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				// Writing the id directly leaves the Account reference untouched, so the two can
				// disagree until Account is assigned again.
				if(_AccountId != value)
				{
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion AccountId
			
		#region ForeignCurrencyId
		/// <summary>
		/// Property mapped to attribute ForeignCurrencyId.
		///		
		/// Attribute mapped to database column 'AccountBalanceForeign.ForeignCurrencyId'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("ForeignCurrencyId")]
		public int ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				// This id is a plain int, unlike the nullable id on the AccountBalance entity, so
				// "no currency" can only be represented as 0.
				if(_ForeignCurrencyId != value)
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion ForeignCurrencyId
					
		#endregion Attribute Properties

		#region Navigation Property Properties

		#region Account
		[Mapped]
		public PFAccount Account
		{
			get
			{
		        // Each read asks the loader to load the Account navigation when a loader is
		        // attached, then passes the current reference, possibly null, to the load invoker
		        // before returning it.
		        if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Account");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(this._Account);
				return this._Account;					
			}
			set
			{
				PFAccount oldValue = _Account;
				// Only a different object triggers the update; reassigning the same account leaves
				// AccountId as it was, even if that account's RecordID has since changed.
				if(!ReferenceEquals(oldValue, value))
				{
					this.SendPropertyChanging();
					if(oldValue != null)
					{
						// The field is cleared first, so while the old account's
						// AccountBalanceForeign collection removes this entity, this entity
						// already reports no account.
						this._Account = null;
						oldValue.AccountBalanceForeign.Remove(this);						
					}	
					this._Account = value;					
					if(value	!= null)
					{
						value.AccountBalanceForeign.Add(this);
						// AccountId takes the account's RecordID through RealId, for example 15
						// for an account with RecordID 15, without raising AccountId events.
						// Clearing the account sets it to 0.
						this._AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion Account
		
		#region Currency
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
				// Only the reference and the id change; no collection on the currency is updated.
				if(!ReferenceEquals(_Currency, value))
				{
					this.SendPropertyChanging();
					this._Currency = value;
					this.SendPropertyChanged("Currency");
					if(value	!= null)
					{
						// The id is copied after PropertyChanged("Currency") has fired, so
						// handlers of that event see the old ForeignCurrencyId.
						this._ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Because the column is a non-nullable int, clearing the currency writes 0
						// rather than null.
						this._ForeignCurrencyId = default(int);
					}
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion Currency
					
		#endregion Navigation Property Properties

		#region INotifyPropertyChangingandChanged Members

        /// <summary>
        /// Subscribers are excluded from serialization, so a deserialized copy starts with no
        /// listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The shared empty-name instance avoids an allocation on each change but tells listeners
        /// only that some property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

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
		
		#region Member Variables

        /// <summary>
        /// These services are dropped on serialization. Every use is null-guarded, so a
        /// deserialized entity works with no loading and no change detection until SetServices is
        /// called.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
		
		private int _RecordID;
		private byte[] _ChangeCtr;
		private decimal _CurrentBalanceLocal;
		private decimal _CurrentBalanceForeign;
		private decimal _ConversionOpeningBalanceForeign;
		private int _AccountId;
		private int _ForeignCurrencyId;
		private PFAccount _Account;
		private PFCurrency _Currency;
		
		#endregion
		
		#region IEntityServices Members

        /// <summary>
        /// Exposes the key without events; navigation setters on related entities read it to fill
        /// their foreign keys.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return this._RecordID; }
        }

        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Existing services win: a factory runs only for a slot that is still null, so calling
            // this twice does not replace anything.
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Detaches all three services at once; afterwards navigation reads load nothing and
        /// setters request no detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // With no service attached, this call does nothing.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, so RecordID listeners are not told and no change
            // detection is requested.
            this._RecordID = default(int);
            
        }

        #endregion
    }
}
