/*
 * A LINQ to SQL entity mapped to the AccountBudget table, holding one amount for an account in a
 * given year and month, with an optional link to a currency. Each property setter ignores an
 * unchanged value. Otherwise it raises PropertyChanging, stores the field and then raises
 * PropertyChanged, which lets a DataContext track the edit. Each foreign-key id and its entity
 * reference are kept in step: assigning the reference writes the id, and changing the id after the
 * reference is loaded or assigned throws.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;


	[Serializable]
	[Table(Name="AccountBudget")]
	public class PFAccountBudget : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every changing notification, so
		/// no object is allocated per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _Year;
		
		private int _Month;
		
		private decimal _Amount;
		
		private int _AccountId;
		
		private System.Nullable<int> _ForeignCurrencyId;

		private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFCurrency> _Currency;

		public PFAccountBudget()
		{
			this._Account = default(EntityRef<PFAccount>);
			this._Currency = default(EntityRef<PFCurrency>);
		}
		
		/// <summary>
		/// Identity key filled in by the database; AutoSync.OnInsert copies it back after the
		/// insert, so it holds 0 until then.
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		/// As the version column, this rowversion is the one value checked for concurrency
		/// conflicts, since every other column is marked UpdateCheck.Never; AutoSync.Always
		/// refreshes it after each insert and update.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_Year", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Year
		{
			get
			{
				return this._Year;
			}
			set
			{
				if ((this._Year != value))
				{
					this.SendPropertyChanging();
					this._Year = value;
					this.SendPropertyChanged("Year");
				}
			}
		}
		
		[Column(Storage="_Month", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Month
		{
			get
			{
				return this._Month;
			}
			set
			{
				if ((this._Month != value))
				{
					this.SendPropertyChanging();
					this._Month = value;
					this.SendPropertyChanged("Month");
				}
			}
		}
		
		[Column(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
				    try
				    {
				        // The converted value is discarded; only the exception matters, raised
				        // when the value cannot fit precision 19, scale 6, for example with more
				        // than 13 digits before the point.
				        var forceValidation = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
				    }
				    catch (Exception e)
				    {
                        // The field is left unchanged and no notification is sent; the original
                        // error is kept as the inner exception.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PresentationDataFetchConvertError, e);
				    }
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[Column(Storage="_AccountId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once Account is loaded or assigned, the key can only change through Account,
					// so direct edits here throw.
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
		
		[Column(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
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
		
		[Association(Name="FK_AccountBudget_Account1", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				// The second test lets the setter run when the reference is not yet loaded, even
				// if the value matches; assigning null then still sets AccountId to 0 and marks
				// the reference assigned.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Detaching from the old account's AccountBudget collection and attaching
						// to the new one keeps both sides of the link consistent.
						this._Account.Entity = null;
						previousValue.AccountBudget.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.AccountBudget.Add(this);
						// For an account not yet inserted, RecordID is still 0, so AccountId
						// becomes 0 until the key is synced.
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[Association(Name="FK_AccountBudget_Currency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				// There is no HasLoadedOrAssignedValue test here, so assigning null to an unloaded
				// reference changes nothing.
				PFCurrency previousValue = this._Currency.Entity;
				// Unlike Account, this setter does not update any collection on the currency;
				// only the reference and ForeignCurrencyId change.
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					if ((value != null))
					{
						this._ForeignCurrencyId = value.RecordID;
					}
					else
					{
						// Clearing the currency sets the nullable key to null rather than 0.
						this._ForeignCurrencyId = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		/// <summary>
		/// Subscribers are excluded from serialization, so a deserialized entity starts with no
		/// handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is created per call because, unlike the changing event, it
				// carries the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
