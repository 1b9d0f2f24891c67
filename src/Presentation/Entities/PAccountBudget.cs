/*
 * Maps one AccountBudget row for LINQ to SQL loading, change tracking and saving: an amount for a
 * year and month, tied to an account and optionally to a currency. Setters raise PropertyChanging
 * before and PropertyChanged after a real change, which lets a tracking context record the object
 * as modified. The Account setter keeps the Account reference and the AccountId key in step. Both
 * foreign-key id setters refuse to change once their reference is loaded or assigned. Amount is
 * checked against the Decimal(19,6) column before it is accepted.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.BusinessLayer.Core;
using VALNEVIK.Huxley.VALNEVIKFramework.ORM;
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Table(Name="AccountBudget")]
	[Serializable()]
	public class PAccountBudget : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _AccountId;
		
		private int _Year;
		
		private int _Month;
		
		private decimal _Amount;
		
		private System.Nullable<int> _ForeignCurrencyId;
		private EntityRef<PAccount> _Account;
		private EntityRef<PCurrency> _Currency;

		public PAccountBudget()
		{
			_Account = default(EntityRef<PAccount>);
			_Currency = default(EntityRef<PCurrency>);
		}
		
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
		/// Rowversion for optimistic concurrency, refreshed after every insert or update.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, CanBeNull=false, DbType="rowversion NOT NULL", IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// No range is enforced here, so any int, including 0 or 13, is accepted and stored.
		/// </summary>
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
					// The conversion serves only as a check: its result is discarded and the value
					// as given is stored. A value with more than 13 digits before the point, such
					// as 10000000000000 (14 digits), cannot fit precision 19 with scale 6. The
					// conversion then fails, and the error is rethrown as HuxleyDataException with
					// the original exception passed along, before any event fires or the field
					// changes.
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.LLBLGenConversion, ex);
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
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
				// The lifted != on int? treats null and a number as different and two nulls as
				// equal, so clearing an id that is already null raises nothing. Once Currency is
				// loaded or assigned, this id cannot be changed here.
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
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// The body also runs while the reference is unassigned. The old account's
				// AccountBudget collection loses this row, the new one gains it, and AccountId
				// takes the new account's RecordID, or 0 for null.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so a call back into this setter during the
						// removal finds no previous account.
						this._Account.Entity = null;
						previousValue.AccountBudget.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.AccountBudget.Add(this);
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
		public PCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				if ((this._Currency.Entity != value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					this.SendPropertyChanged("Currency");
				}
			}
		}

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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
