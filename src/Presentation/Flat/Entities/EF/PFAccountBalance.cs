/*
 * Holds one row of the AccountBalance table as an Entity Framework Core entity that reports its
 * own changes, carrying a local and a foreign balance for an account and, optionally, a currency.
 * A scalar setter acts only when the new value differs. It then validates the value if it is a
 * decimal, raises PropertyChanging, stores the value, raises PropertyChanged and requests change
 * detection, in that order. Navigation getters consult the lazy loader and load invoker when they
 * are attached, and navigation setters copy the target's RecordID into the matching foreign-key
 * field. The three service fields start null, are filled by the constructor or SetServices, and
 * are emptied by ClearServices.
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
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("AccountBalance")]
	public class PFAccountBalance : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
        #region Construction

		/// <summary>
		/// DO NOT USE THIS CONSTRUCTOR
		/// This exists to support serialization, and is not intended for client code use.
		/// </summary>
		public PFAccountBalance():
            base()
		{
			this._Account = null;
			this._Currency = null;
		}

        /// <summary>
        /// Stores the lazy loader and load invoker it is given. The change-detection service stays
        /// null here, so setters request no detection until SetServices supplies one.
        /// </summary>
        public PFAccountBalance(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker):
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
		/// Attribute mapped to database column 'AccountBalance.RecordID'.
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
				// Equal values return early, so reassigning the current key raises no events and
				// requests no change detection.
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
		/// Attribute mapped to database column 'AccountBalance.ChangeCtr'.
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
				// The array is compared by reference, so assigning a new array with identical
				// bytes still counts as a change and raises both events.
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
			
		#region CurrentBalance
		/// <summary>
		/// Property mapped to attribute CurrentBalance.
		///		
		/// Attribute mapped to database column 'AccountBalance.CurrentBalance'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CurrentBalance")]
		public decimal CurrentBalance
		{
			get
			{
				return this._CurrentBalance;
			}
			set
			{
				if(_CurrentBalance != value)
				{
                    try
                    {
                        // The converted value is discarded, because the call only tests that the
                        // amount fits decimal(19,3). An amount with more than 16 digits before the
                        // point, such as 12345678901234567m, throws here, and the field keeps its
                        // old value.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch (Exception ex)
                    {
                        // Any conversion failure is rewrapped with the out-of-range code. Because
                        // this happens before SendPropertyChanging, a rejected value raises no
                        // events.
                        throw new HuxleyDataException(ExceptionCodes.OutOfRangeDecimalValue, ex);
                    }

					this.SendPropertyChanging();
					this._CurrentBalance = value;
					this.SendPropertyChanged("CurrentBalance");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion CurrentBalance
			
		#region CurrentBalanceForeign
		/// <summary>
		/// Property mapped to attribute CurrentBalanceForeign.
		///		
		/// Attribute mapped to database column 'AccountBalance.CurrentBalanceForeign'.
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
			
		#region AccountId
		/// <summary>
		/// Property mapped to attribute AccountId.
		///		
		/// Attribute mapped to database column 'AccountBalance.AccountId'.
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
		/// Attribute mapped to database column 'AccountBalance.ForeignCurrencyId'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				// On int? the values null and 0 compare as different, so moving from null to 0
				// counts as a change.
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
		        // While a loader is attached, this load runs on every read. The load invoker then
		        // receives the current reference, which may still be null.
		        if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Account");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(this._Account);
				return this._Account;					
			}
			set
			{
				PFAccount oldValue = _Account;
				// The comparison is by reference, so reassigning the same account object does
				// nothing, even if its RecordID has changed since it was last assigned.
				if(!ReferenceEquals(oldValue, value))
				{
					this.SendPropertyChanging();
					if(oldValue != null)
					{
						// The field is cleared before the old account's AccountBalance collection
						// is updated, so during that Remove this entity no longer points at the
						// old account.
						this._Account = null;
						oldValue.AccountBalance.Remove(this);						
					}	
					this._Account = value;					
					if(value	!= null)
					{
						value.AccountBalance.Add(this);
						// The foreign key comes from the account's RealId, which is its RecordID.
						// Assigning an account with RecordID 42 sets AccountId to 42 without
						// raising AccountId events, and an account whose RecordID is still 0 gives
						// 0.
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
				// Unlike Account, this setter updates no collection on the currency; only the
				// reference and ForeignCurrencyId change.
				if(!ReferenceEquals(_Currency, value))
				{
					this.SendPropertyChanging();
					this._Currency = value;
					this.SendPropertyChanged("Currency");
					if(value	!= null)
					{
						// Assigning a currency with RecordID 7 sets ForeignCurrencyId to 7. This
						// runs after PropertyChanged("Currency") has been raised, so handlers of
						// that event still see the previous id, and clearing the currency gives a
						// null id.
						this._ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ForeignCurrencyId = default(int?);
					}
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion Currency
					
		#endregion Navigation Property Properties

		#region INotifyPropertyChangingandChanged Members

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging call, so
        /// listeners learn that the entity is about to change but not which property.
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
        /// The service references are not serialized. After deserialization they are null until
        /// SetServices runs, and the null guards then turn loading and change detection into
        /// no-ops.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
		
		private int _RecordID;
		private byte[] _ChangeCtr;
		private decimal _CurrentBalance;
		private decimal _CurrentBalanceForeign;
		private int _AccountId;
		private int? _ForeignCurrencyId;
		private PFAccount _Account;
		private PFCurrency _Currency;
		
		#endregion
		
		#region IEntityServices Members

        /// <summary>
        /// Returns RecordID without raising events; navigation setters such as Account read this
        /// value from their target to fill foreign keys.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return this._RecordID; }
        }

        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each slot is filled only while it is null, so services from the constructor or an
            // earlier call are kept and the matching factory is not invoked.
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
        /// After this, navigation getters return cached references without loading, and setters
        /// skip change detection until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, bypassing the RecordID setter, so no events fire and no
            // change detection is requested.
            this._RecordID = default(int);
            
        }

        #endregion
    }
}
