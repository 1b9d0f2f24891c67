/*
 * Holds one row of the AccountBalance table for LINQ to SQL: an account's current balance, its
 * balance in an optional foreign currency, and references to the account and the currency. Each
 * property setter does nothing when the value is unchanged; otherwise it raises PropertyChanging,
 * stores the value, then raises PropertyChanged so the change tracker can record the edit.
 * Foreign-key ids and their entity references are kept in step. An id can be set directly only
 * until its reference is loaded or assigned; after that, changes go through Account or Currency.
 * Both balances are checked against the Decimal(19,3) column before they are stored.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
    /// A persistent entity class for representing the AccountBalance database object.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.Table(Name = @"AccountBalance")]
	public class PAccountBalance : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Private member variables
		/// <summary>
		/// Identity key assigned by the database; AutoSync.OnInsert copies the new value back into
		/// this field after an insert.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row version supplied by the database. The mapping marks it as the version column, so
		/// LINQ to SQL uses it for optimistic concurrency instead of comparing the other columns,
		/// which all use UpdateCheck.Never.
		/// </summary>
		private Binary _ChangeCtr;
		private int _AccountId;
		private decimal _CurrentBalance;
		private decimal _CurrentBalanceForeign;
		/// <summary>
		/// Null means the balance has no foreign currency; the Currency setter writes null here
		/// when it is given null.
		/// </summary>
		private Nullable<int> _ForeignCurrencyId;
		/// <summary>
		/// Hold the related rows once they are loaded or assigned; HasLoadedOrAssignedValue on each
		/// one decides whether the matching id property may still be set.
		/// </summary>
		private EntityRef<PAccount> _Account;
		private EntityRef<PCurrency> _Currency;
		#endregion
		#region Default constructor
		public PAccountBalance()
		{
			this._Account = default(EntityRef<PAccount>);
			this._Currency = default(EntityRef<PCurrency>);
		}
		#endregion
		#region Full constructor
		#endregion
		#region Persistence related parameterless constructor
		#endregion
		#region Public Properties
		/// <summary>
		/// Represents the RecordID database field object
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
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
				}
			}
		}
		
		/// <summary>
		/// Represents the ChangeCtr database field object
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
		public Binary ChangeCtr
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
				}
			}
		}
		
		/// <summary>
		/// Represents the AccountId database field object
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_AccountId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					// Once an Account has been loaded or assigned, changing the id alone would
					// leave the two out of step. The id is therefore locked, and a new account
					// must be set through Account.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		/// <summary>
		/// Represents the CurrentBalance database field object
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_CurrentBalance", DbType = "Decimal(19,3) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal CurrentBalance
		{
			get
			{
				return this._CurrentBalance;
			}
			set
			{
				if ((this._CurrentBalance != value))
				{
					try
					{
						// This only validates: the converted SqlDecimal is discarded and the field
						// keeps value as given. Decimal(19,3) leaves 16 digits before the point,
						// so 12345678901234567 (17 digits) fails here. The exception is wrapped as
						// DataValidationFailed, and neither event fires.
						System.Data.SqlTypes.SqlDecimal dec = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(dec, 19, 3);
					}
					catch (System.Exception Ex)
					{
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DataValidationFailed, Ex);
					}
					this.SendPropertyChanging();
					this._CurrentBalance = value;
					this.SendPropertyChanged("CurrentBalance");
				}
			}
		}
		
		/// <summary>
		/// Represents the CurrentBalanceForeign database field object
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_CurrentBalanceForeign", DbType = "Decimal(19,3) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal CurrentBalanceForeign
		{
			get
			{
				return this._CurrentBalanceForeign;
			}
			set
			{
				if ((this._CurrentBalanceForeign != value))
				{
					try
					{
						// Same Decimal(19,3) range check as CurrentBalance; a failure leaves the
						// foreign balance untouched.
						System.Data.SqlTypes.SqlDecimal dec = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(dec, 19, 3);
					}
					catch (System.Exception Ex)
					{
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DataValidationFailed, Ex);
					}
					this.SendPropertyChanging();
					this._CurrentBalanceForeign = value;
					this.SendPropertyChanged("CurrentBalanceForeign");
				}
			}
		}
		
		/// <summary>
		/// Represents the ForeignCurrencyId database field object
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_ForeignCurrencyId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				// The lifted comparison treats null and a number as different, so moving between
				// no currency and a currency raises both events.
				if ((this._ForeignCurrencyId != value))
				{
					// Same lock as AccountId, tied to the Currency reference.
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
		
		#endregion
		#region Public Associations
		
		[global::System.Data.Linq.Mapping.Association(Name = @"FK_AccountBalance_Account", Storage = "_Account", ThisKey = "AccountId", OtherKey = "RecordID", IsForeignKey = true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// The second condition lets the first assignment through even when value equals
				// the unassigned reference (for example null), and that assignment marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// This reference is cleared before the old account's one-to-one AccountBalance
					// link is set to null.
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.AccountBalance = null;
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						// The link is one-to-one, so the new account's AccountBalance points back
						// here. The key is written straight to _AccountId because the AccountId
						// setter would now throw.
						value.AccountBalance = this;
						this._AccountId = value.RecordID;
					}
					else
					{
						// With no account, the key falls back to 0.
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name = @"FK_AccountBalance_ForeignCurrency", Storage = "_Currency", ThisKey = "ForeignCurrencyId", OtherKey = "RecordID", IsForeignKey = true)]
		public PCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				PCurrency previousValue = this._Currency.Entity;
				// The reference and ForeignCurrencyId change together; the currency holds no
				// back-link.
				if ((previousValue != value))
				{
					// Only a change of entity is checked, so giving null to a never-set reference
					// does nothing, unlike Account.
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					if ((value != null))
					{
						this._ForeignCurrencyId = value.RecordID;
					}
					else
					{
						this._ForeignCurrencyId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		#endregion
		#region DataBinding with change notification code
		
		/// <summary>
		/// Handlers are stored in the backing field, which is excluded from serialization, so they
		/// are not carried along with the entity.
		/// </summary>
		[field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;
        
		[field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        
		//Raises SendPropertyChanging event
		protected virtual void SendPropertyChanging()
		{
            // One shared args object with an empty name is sent for every property, so
            // PropertyChanging handlers learn only that something is about to change.
            if ((this.PropertyChanging != null))
			{
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
		//Raises SendPropertyChanged event
		protected virtual void SendPropertyChanged(string propertyName)
		{
            // Unlike PropertyChanging, each call gets fresh args carrying the changed property's
            // name.
            if ((this.PropertyChanged != null))
			{
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		//Base empty changing event args
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#endregion
    }
}
