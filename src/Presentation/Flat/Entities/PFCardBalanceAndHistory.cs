/*
 * Maps the CardBalanceAndHistory table through LINQ to SQL, holding a card's current balance and
 * history figures, each monetary figure paired with a Foreign variant, linked to a PFCard through
 * CardId. Setters change state only when the value differs; they validate first, then raise
 * PropertyChanging before and PropertyChanged after the write. Decimal setters check that the
 * value fits SQL Decimal(19,6) and date setters check the SQL datetime range, turning failures
 * into HuxleyDataException with CONVERSION_FAILED before anything changes. The Card property keeps
 * the card's CardBalanceAndHistory collection and CardId in step, and once it has been set CardId
 * can no longer be written directly.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CardBalanceAndHistory")]
	public class PFCardBalanceAndHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared across all instances and all properties, so PropertyChanging never names the
		/// property being changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private decimal _CurrentBalance;
		
		private decimal _CurrentBalanceForeign;
		
		private decimal _HistoryHighestTransactionAmount;
		
		private decimal _HistoryHighestTransactionAmountForeign;

		private decimal _HistoryHighestBalance;
		
		private decimal _HistoryHighestBalanceForeign;
		
		private int _HistoryTotalNumberPaid;
		
		private System.Nullable<System.DateTime> _HistoryLastTransaction;
		
		private System.Nullable<System.DateTime> _HistoryLastPayment;
		
		private int _HistoryTotalDaysToPay;
		
		private int _CardId;
		
		private EntityRef<PFCard> _Card;
		
		/// <summary>
		/// Marked NonSerialized so serializing the entity does not pull in its subscribers. A
		/// deserialized copy starts with no handlers, which the null checks in the Send methods
		/// allow for.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Starts the Card reference unloaded and unassigned, so CardId may be set directly until
		/// Card is loaded or assigned.
		/// </summary>
		public PFCardBalanceAndHistory()
		{
			this._Card = default(EntityRef<PFCard>);
		}
		
		/// <summary>
		/// Identity primary key generated by the database and read back after insert.
		/// UpdateCheck.Never here and on the other columns leaves conflict detection to ChangeCtr.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		/// Rowversion column flagged as the version, refreshed from the database after every insert
		/// and update and compared when an update is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentBalance", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
						// Only a probe: the converted result is discarded and the original decimal
						// is stored. Decimal(19,6) leaves 13 digits before the point, so
						// 9999999999999.5 passes while 10000000000000 needs 14 and fails.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception Ex)
					{
						// Any conversion failure is wrapped with the original exception as the
						// inner cause. Because this happens before SendPropertyChanging, a
						// rejected value raises no events and leaves the field as it was.
						throw new API.HuxleyDataException(API.ExceptionCodes.CONVERSION_FAILED, Ex);
					}
					this.SendPropertyChanging();
					this._CurrentBalance = value;
					this.SendPropertyChanged("CurrentBalance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentBalanceForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
						// Same Decimal(19,6) probe as CurrentBalance; the Foreign figure gets no
						// separate or tighter rule.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception Ex)
					{
						throw new API.HuxleyDataException(API.ExceptionCodes.CONVERSION_FAILED, Ex);
					}
					this.SendPropertyChanging();
					this._CurrentBalanceForeign = value;
					this.SendPropertyChanged("CurrentBalanceForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryHighestTransactionAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal HistoryHighestTransactionAmount
		{
			get
			{
				return this._HistoryHighestTransactionAmount;
			}
			set
			{
				if ((this._HistoryHighestTransactionAmount != value))
				{
					try
					{
						// Checked like the balances. Nothing here compares the value against
						// CurrentBalance or earlier amounts, so keeping it the highest is up to
						// the caller.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception Ex)
					{
						throw new API.HuxleyDataException(API.ExceptionCodes.CONVERSION_FAILED, Ex);
					}
					this.SendPropertyChanging();
					this._HistoryHighestTransactionAmount = value;
					this.SendPropertyChanged("HistoryHighestTransactionAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryHighestTransactionAmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal HistoryHighestTransactionAmountForeign
		{
			get
			{
				return this._HistoryHighestTransactionAmountForeign;
			}
			set
			{
				if ((this._HistoryHighestTransactionAmountForeign != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception Ex)
					{
						throw new API.HuxleyDataException(API.ExceptionCodes.CONVERSION_FAILED, Ex);
					}
					this.SendPropertyChanging();
					this._HistoryHighestTransactionAmountForeign = value;
					this.SendPropertyChanged("HistoryHighestTransactionAmountForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryHighestBalance", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal HistoryHighestBalance
		{
			get
			{
				return this._HistoryHighestBalance;
			}
			set
			{
				if ((this._HistoryHighestBalance != value))
				{
					try
					{
						// Same Decimal(19,6) probe; negative values within range are accepted, as
						// the check limits only precision and scale.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception Ex)
					{
						throw new API.HuxleyDataException(API.ExceptionCodes.CONVERSION_FAILED, Ex);
					}
					this.SendPropertyChanging();
					this._HistoryHighestBalance = value;
					this.SendPropertyChanged("HistoryHighestBalance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryHighestBalanceForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal HistoryHighestBalanceForeign
		{
			get
			{
				return this._HistoryHighestBalanceForeign;
			}
			set
			{
				if ((this._HistoryHighestBalanceForeign != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value),19,6);
					}
					catch (Exception Ex)
					{
						throw new API.HuxleyDataException(API.ExceptionCodes.CONVERSION_FAILED, Ex);
					}
					this.SendPropertyChanging();
					this._HistoryHighestBalanceForeign = value;
					this.SendPropertyChanged("HistoryHighestBalanceForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryTotalNumberPaid", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int HistoryTotalNumberPaid
		{
			get
			{
				return this._HistoryTotalNumberPaid;
			}
			set
			{
				// No range check on ints: any value, negative included, is stored.
				if ((this._HistoryTotalNumberPaid != value))
				{
					this.SendPropertyChanging();
					this._HistoryTotalNumberPaid = value;
					this.SendPropertyChanged("HistoryTotalNumberPaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryLastTransaction", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> HistoryLastTransaction
		{
			get
			{
				return this._HistoryLastTransaction;
			}
			set
			{
				if ((this._HistoryLastTransaction != value))
				{
					if ((value != null))
					{
						// Null skips this test and is stored as is. Non-null values must lie
						// inside SqlDateTime's range, so DateTime.MinValue, the default for an
						// unset DateTime, is rejected.
						if ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						{
							throw new API.HuxleyDataException(API.ExceptionCodes.CONVERSION_FAILED, "Invalid Date", value);
						}
					}

					this.SendPropertyChanging();
					this._HistoryLastTransaction = value;
					this.SendPropertyChanged("HistoryLastTransaction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryLastPayment", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> HistoryLastPayment
		{
			get
			{
				return this._HistoryLastPayment;
			}
			set
			{
				if ((this._HistoryLastPayment != value))
				{
					if ((value != null))
					{
						// Same SqlDateTime range test as HistoryLastTransaction, with null allowed
						// through.
						if ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						{
							throw new API.HuxleyDataException(API.ExceptionCodes.CONVERSION_FAILED, "Invalid Date", value);
						}
					}
					
					this.SendPropertyChanging();
					this._HistoryLastPayment = value;
					this.SendPropertyChanged("HistoryLastPayment");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryTotalDaysToPay", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int HistoryTotalDaysToPay
		{
			get
			{
				return this._HistoryTotalDaysToPay;
			}
			set
			{
				// Like HistoryTotalNumberPaid, stored without range checks.
				if ((this._HistoryTotalDaysToPay != value))
				{
					this.SendPropertyChanging();
					this._HistoryTotalDaysToPay = value;
					this.SendPropertyChanged("HistoryTotalDaysToPay");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					// Guards against the key and a loaded or assigned Card disagreeing; after Card
					// is set, change the link through Card.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardBalanceAndHistory_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The HasLoadedOrAssignedValue test lets a first assignment of null through,
				// setting CardId to 0 and marking the reference assigned, which from then on
				// blocks the CardId setter.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so a call back into this setter from the old
						// card's CardBalanceAndHistory collection sees matching values and returns
						// without recursing.
						this._Card.Entity = null;
						previousValue.CardBalanceAndHistory.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						// Added after the reference is stored, so a call back from Add finds the
						// same card already set. CardId is then written to the field directly,
						// raising no CardId change event.
						value.CardBalanceAndHistory.Add(this);
						this._CardId = value.RecordID;
					}
					else
					{
						this._CardId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every field write and after validation, so a listener sees the old value
		/// still in place.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh event arguments on each call, naming the property that just changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
