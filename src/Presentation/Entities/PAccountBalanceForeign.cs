/*
 * Holds one row of the AccountBalanceForeign table for LINQ to SQL: an account's current balance
 * and conversion opening balance in one foreign currency, plus references to that account and
 * currency. Unlike AccountBalance, the currency is required, and an account holds these rows in a
 * collection. The Account setter therefore removes this row from the old account's
 * AccountBalanceForeign collection and adds it to the new one's. Setters skip unchanged values;
 * otherwise they raise PropertyChanging, store the value, then raise PropertyChanged for the
 * change tracker. Both balances must fit the Decimal(19,3) column, and each id property locks once
 * its reference is loaded or assigned.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
    /// A persistent entity class for representing the AccountBalanceForeign database object.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.Table(Name = @"AccountBalanceForeign")]
	public class PAccountBalanceForeign : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Private member variables
		/// <summary>
		/// Identity key filled in by the database and copied back on insert.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Version column. LINQ to SQL compares it on update and delete to detect concurrent edits,
		/// and AutoSync.Always refreshes it after every insert or update.
		/// </summary>
		private Binary _ChangeCtr;
		private int _AccountId;
		/// <summary>
		/// Never null here; the Currency setter writes 0 when it is given null.
		/// </summary>
		private int _ForeignCurrencyId;
		private decimal _CurrentBalanceForeign;
		private decimal _ConversionOpeningBalanceForeign;
		/// <summary>
		/// Related rows; HasLoadedOrAssignedValue on each decides whether the matching id property
		/// may still be set directly.
		/// </summary>
		private EntityRef<PAccount> _Account;
		private EntityRef<PCurrency> _Currency;
		#endregion
		#region Default constructor
		public PAccountBalanceForeign()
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
					// After Account is loaded or assigned, the id cannot be changed on its own.
					// Set Account instead, which updates _AccountId itself.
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
		/// Represents the ForeignCurrencyId database field object
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_ForeignCurrencyId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
					// Same rule for the currency: once Currency holds a value, this setter throws.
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
						// This is a range check only: the converted SqlDecimal is thrown away and
						// the field keeps value as given. Decimal(19,3) allows 16 whole digits, so
						// 9999999999999999.999 passes while 10000000000000000 throws. That
						// exception is rethrown as DataValidationFailed before any event fires.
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
		/// Represents the ConversionOpeningBalanceForeign database field object
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage = "_ConversionOpeningBalanceForeign", DbType = "Decimal(19,3) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal ConversionOpeningBalanceForeign
		{
			get
			{
				return this._ConversionOpeningBalanceForeign;
			}
			set
			{
				if ((this._ConversionOpeningBalanceForeign != value))
				{
					try
					{
						// Same Decimal(19,3) check as CurrentBalanceForeign.
						System.Data.SqlTypes.SqlDecimal dec = new System.Data.SqlTypes.SqlDecimal(value);
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(dec, 19, 3);
					}
					catch (System.Exception Ex)
					{
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.DataValidationFailed, Ex);
					}
					this.SendPropertyChanging();
					this._ConversionOpeningBalanceForeign = value;
					this.SendPropertyChanged("ConversionOpeningBalanceForeign");
				}
			}
		}
		
		#endregion
		#region Public Associations
		
		[global::System.Data.Linq.Mapping.Association(Name = @"FK_AccountBalanceForeign_Account", Storage = "_Account", ThisKey = "AccountId", OtherKey = "RecordID", IsForeignKey = true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// The setter also runs when the reference has never been loaded or assigned, so
				// the first assignment marks it as assigned even if value equals the current
				// entity.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// This row leaves the old account's AccountBalanceForeign collection only
					// after the reference has been cleared.
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.AccountBalanceForeign.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						// The row is added to the new account's collection, and the key is written
						// to _AccountId directly, because the AccountId setter would now throw.
						value.AccountBalanceForeign.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						// With no account, the key is left at 0.
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name = @"FK_AccountBalanceForeign_ForeignCurrency", Storage = "_Currency", ThisKey = "ForeignCurrencyId", OtherKey = "RecordID", IsForeignKey = true)]
		public PCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				PCurrency previousValue = this._Currency.Entity;
				// The reference and ForeignCurrencyId change together.
				if ((previousValue != value))
				{
					// Only a change of entity counts, so assigning null to a reference that was
					// never set does nothing. No collection on the currency side is touched.
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					if ((value != null))
					{
						this._ForeignCurrencyId = value.RecordID;
					}
					else
					{
						this._ForeignCurrencyId = default(int);
					}
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		#endregion
		#region DataBinding with change notification code
		
		/// <summary>
		/// The field-targeted NonSerialized attribute keeps handlers out of serialized copies of
		/// the row.
		/// </summary>
		[field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;
        
		[field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        
		//Raises SendPropertyChanging event
		protected virtual void SendPropertyChanging()
		{
            // A single static args object with an empty name is reused, so handlers cannot tell
            // which property is changing.
            if ((this.PropertyChanging != null))
			{
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
		//Raises SendPropertyChanged event
		protected virtual void SendPropertyChanged(string propertyName)
		{
            // Each call creates fresh args that carry the property name.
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
