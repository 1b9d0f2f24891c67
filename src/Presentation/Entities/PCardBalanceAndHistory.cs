/*
 * Maps one row of the CardBalanceAndHistory table to an object holding a card's balances and
 * running history figures, tracked by LINQ to SQL; the three amounts each come in a plain and a
 * Foreign variant. Column setters share one pattern: skip an unchanged value, validate where the
 * column has limits, raise PropertyChanging, store, then raise PropertyChanged with the property's
 * name. Decimal setters reject values that do not fit Decimal(19,6), and date setters reject
 * values outside the SqlDateTime range. Both throw HuxleyDataException before any event fires, so
 * a rejected value leaves the object and its listeners untouched. The Card setter keeps this row
 * in the card's CardBalanceAndHistory collection and keeps CardId in step with it.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using VALNEVIK.Huxley.API;
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CardBalanceAndHistory")]
	[Serializable]
	public class PCardBalanceAndHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;

		private int _CardId;
		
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
		
		private EntityRef<PCard> _Card;

		/// <summary>
		/// Leaves the Card reference unloaded and unassigned; the CardId guard and the Card
		/// setter's first-assignment test depend on this state.
		/// </summary>
		public PCardBalanceAndHistory()
		{
			this._Card = default(EntityRef<PCard>);
		}
				
		/// <summary>
		/// Identity primary key generated by the database and written back by AutoSync.OnInsert
		/// after insert.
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
		/// Rowversion column used as the sole concurrency check, since all other columns are
		/// UpdateCheck.Never. AutoSync.Always refreshes it after every insert and update.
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
					// Once Card is loaded or assigned, CardId may change only through the Card
					// setter; writing it directly throws
					// ForeignKeyReferenceAlreadyHasValueException.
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
					// Use the same code as in LLBLGen to ensure comparability of data values
					try
					{
						// The converted SqlDecimal is discarded; the call only checks that the
						// value fits the Decimal(19,6) column, which leaves 13 digits before the
						// point. So 1234567890123.5m passes, while 12345678901234m (14 integer
						// digits) makes the conversion throw. That failure is rethrown as
						// HuxleyDataException with the original as inner exception. The field then
						// receives the value as given, not the converted one.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.HierarchicalDataManager_TryingToSetDecimalPropertyValueThatIsTooBig, e);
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
					// Use the same code as in LLBLGen to ensure comparability of data values
					try
					{
						// Same Decimal(19,6) check as CurrentBalance. On failure the exception
						// escapes before any event, leaving the old value in place.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.HierarchicalDataManager_TryingToSetDecimalPropertyValueThatIsTooBig, e);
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
					// Use the same code as in LLBLGen to ensure comparability of data values
					try
					{
						// Checked against the same 13 integer digits and 6 decimals as the
						// balances.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.HierarchicalDataManager_TryingToSetDecimalPropertyValueThatIsTooBig, e);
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
					// Use the same code as in LLBLGen to ensure comparability of data values
					try
					{
						// Same precision check; the stored value is the caller's decimal,
						// unrounded.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.HierarchicalDataManager_TryingToSetDecimalPropertyValueThatIsTooBig, e);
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
					// Use the same code as in LLBLGen to ensure comparability of data values
					try
					{
						// Same Decimal(19,6) check, run before PropertyChanging is raised.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.HierarchicalDataManager_TryingToSetDecimalPropertyValueThatIsTooBig, e);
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
					// Use the same code as in LLBLGen to ensure comparability of data values
					try
					{
						// Same check as HistoryHighestBalance, applied to its Foreign counterpart.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.HierarchicalDataManager_TryingToSetDecimalPropertyValueThatIsTooBig, e);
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
				// Plain int column: any int is accepted, with no range or sign check.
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
					// Null skips the range check and is stored, since the column is a nullable
					// DateTime.
					if (value.HasValue)
					{
						// SqlDateTime spans a narrower range than DateTime. default(DateTime),
						// whose year is 1, falls below SqlDateTime.MinValue and throws, and
						// DateTime.MaxValue lies just past SqlDateTime.MaxValue and throws too,
						// while a present-day value passes. The check runs before
						// PropertyChanging, so a rejected date raises no events and keeps the old
						// value.
						if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
						{
							// Send the Huxley Code
							throw new HuxleyDataException(ExceptionCodes.HierarchicalDataManager_TryingToSetDecimalPropertyValueThatIsTooBig, "Invalid Date", value);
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
					if (value.HasValue)
					{
						// Same SqlDateTime range check as HistoryLastTransaction; null is accepted
						// unchecked.
						if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
						{
							// Send the Huxley Code
							throw new HuxleyDataException(ExceptionCodes.HierarchicalDataManager_TryingToSetDecimalPropertyValueThatIsTooBig, "Invalid Date", value);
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
				// Like HistoryTotalNumberPaid, any int value, negatives included, is stored
				// unchecked.
				if ((this._HistoryTotalDaysToPay != value))
				{
					this.SendPropertyChanging();
					this._HistoryTotalDaysToPay = value;
					this.SendPropertyChanged("HistoryTotalDaysToPay");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardBalanceAndHistory_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				// The second test admits the first assignment even when it matches the current
				// value. On a new object, Card = null runs the block, marks the reference assigned
				// and sets CardId to 0.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so a call back into this setter
						// with null during Remove sees an unchanged, assigned reference and does
						// nothing.
						this._Card.Entity = null;
						previousValue.CardBalanceAndHistory.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.CardBalanceAndHistory.Add(this);
						// The key is copied from the card's RecordID at this moment; CardId
						// follows the card only through this setter.
						this._CardId = value.RecordID;
					}
					else
					{
						// Detaching writes 0 directly to the key field, bypassing the CardId guard
						// and raising no CardId notification.
						this._CardId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		/// <summary>
		/// NonSerialized on the backing delegate fields keeps subscribers out of the serialized
		/// object graph.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// All changing notifications share one static args object with an empty property name, so
		/// listeners cannot tell which property is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
				this.PropertyChanging(this, emptyChangingEventArgs);
		}
		
		/// <summary>
		/// Unlike PropertyChanging, each call builds a new args object carrying the changed
		/// property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
