/*
 * Maps one row of the CardBalanceAndHistory table, holding balance and history figures tied to one
 * card, as an entity that announces its own changes. Each setter does nothing for an unchanged
 * value. Otherwise it first checks decimals and dates against SQL Server column ranges, then
 * raises PropertyChanging, stores the value, raises PropertyChanged and calls the injected
 * IForceDetectChanges service. A rejected value throws HuxleyDataException and leaves both the
 * field and the listeners untouched. Card loads lazily through ILazyLoader, and setting it updates
 * the card's CardBalanceAndHistory collection and the CardId key. SetServices fills any missing
 * services, and ClearServices removes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable()]
	[Table("CardBalanceAndHistory")]
	public class PCardBalanceAndHistory : IEFPresentationEntity
	{
		#region Attributes
		
		/// <summary>
		/// Not serialized; after deserialization, SetServices must supply the services again before
		/// lazy loading or forced change detection can happen.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _CardId;
		private decimal _CurrentBalance;
		private decimal _CurrentBalanceForeign;
		private decimal _HistoryHighestTransactionAmount;
		private decimal _HistoryHighestTransactionAmountForeign;
		private decimal _HistoryHighestBalance;
		private decimal _HistoryHighestBalanceForeign;
		private int _HistoryTotalNumberPaid;
		private DateTime? _HistoryLastTransaction;
		private DateTime? _HistoryLastPayment;
		private int _HistoryTotalDaysToPay;

		private PCard _Card;
		#endregion
		#region Constructors
		public PCardBalanceAndHistory()
		{
			_Card = null;
		}

		/// <summary>
		/// Only the loader pair is taken here; _ForceDetectChanges remains null until SetServices
		/// fills it.
		/// </summary>
		public PCardBalanceAndHistory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
		: this()
		{	
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
		#region Properties
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }

			set 
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }

			set 
			{
				// Reference comparison: a fresh array with the same bytes still counts as a
				// change.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("CardId")]
		public int CardId
		{
			get { return _CardId; }

			set 
			{
				if (_CardId != value)
				{
					SendPropertyChanging();
					_CardId = value;
					SendPropertyChanged("CardId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("CurrentBalance")]
		public decimal CurrentBalance
		{
			get { return _CurrentBalance; }

			set 
			{
				if (_CurrentBalance != value)
				{
					// ConvertToPrecScale serves only as a range check against precision 19, scale
					// 6, which leaves at most 13 digits before the decimal point. Its result is
					// discarded and the unconverted value is stored. For example, 1234567890123.5
					// passes, while 12345678901234 fails and is rethrown as HuxleyDataException
					// with the original exception inside.
					System.Data.SqlTypes.SqlDecimal x = new System.Data.SqlTypes.SqlDecimal(value);
					try	
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(x, 19, 6);
					}
					catch (System.Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDecimalValue, e);						
					}                             
					// Validation runs before SendPropertyChanging, so a rejected value raises no
					// events and the previous value stays in place.
					SendPropertyChanging();
					_CurrentBalance = value;
					SendPropertyChanged("CurrentBalance");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("CurrentBalanceForeign")]
		public decimal CurrentBalanceForeign
		{
			get { return _CurrentBalanceForeign; }

			set 
			{
				if (_CurrentBalanceForeign != value)
				{
					// Same precision 19, scale 6 range check as CurrentBalance, with the same
					// exception on failure.
					System.Data.SqlTypes.SqlDecimal x = new System.Data.SqlTypes.SqlDecimal(value);
					try	
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(x, 19, 6);
					}
					catch (System.Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDecimalValue, e);						
					}                             
					SendPropertyChanging();
					_CurrentBalanceForeign = value;
					SendPropertyChanged("CurrentBalanceForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("HistoryHighestTransactionAmount")]
		public decimal HistoryHighestTransactionAmount
		{
			get { return _HistoryHighestTransactionAmount; }

			set 
			{
				if (_HistoryHighestTransactionAmount != value)
				{
					// Same range check as CurrentBalance; the value is stored only after it
					// passes.
					System.Data.SqlTypes.SqlDecimal x = new System.Data.SqlTypes.SqlDecimal(value);
					try	
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(x, 19, 6);
					}
					catch (System.Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDecimalValue, e);						
					}                             
					SendPropertyChanging();
					_HistoryHighestTransactionAmount = value;
					SendPropertyChanged("HistoryHighestTransactionAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("HistoryHighestTransactionAmountForeign")]
		public decimal HistoryHighestTransactionAmountForeign
		{
			get { return _HistoryHighestTransactionAmountForeign; }

			set 
			{
				if (_HistoryHighestTransactionAmountForeign != value)
				{
					// Same precision 19, scale 6 check before any event is raised.
					System.Data.SqlTypes.SqlDecimal x = new System.Data.SqlTypes.SqlDecimal(value);
					try	
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(x, 19, 6);
					}
					catch (System.Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDecimalValue, e);						
					}                             
					SendPropertyChanging();
					_HistoryHighestTransactionAmountForeign = value;
					SendPropertyChanged("HistoryHighestTransactionAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("HistoryHighestBalance")]
		public decimal HistoryHighestBalance
		{
			get { return _HistoryHighestBalance; }

			set 
			{
				if (_HistoryHighestBalance != value)
				{
					// Same range check as CurrentBalance.
					System.Data.SqlTypes.SqlDecimal x = new System.Data.SqlTypes.SqlDecimal(value);
					try	
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(x, 19, 6);
					}
					catch (System.Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDecimalValue, e);						
					}                             
					SendPropertyChanging();
					_HistoryHighestBalance = value;
					SendPropertyChanged("HistoryHighestBalance");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("HistoryHighestBalanceForeign")]
		public decimal HistoryHighestBalanceForeign
		{
			get { return _HistoryHighestBalanceForeign; }

			set 
			{
				if (_HistoryHighestBalanceForeign != value)
				{
					// Same range check as CurrentBalance; on failure the field keeps its old
					// value.
					System.Data.SqlTypes.SqlDecimal x = new System.Data.SqlTypes.SqlDecimal(value);
					try	
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(x, 19, 6);
					}
					catch (System.Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDecimalValue, e);						
					}                             
					SendPropertyChanging();
					_HistoryHighestBalanceForeign = value;
					SendPropertyChanged("HistoryHighestBalanceForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("HistoryTotalNumberPaid")]
		public int HistoryTotalNumberPaid
		{
			get { return _HistoryTotalNumberPaid; }

			set 
			{
				if (_HistoryTotalNumberPaid != value)
				{
					// Integer properties have no range check, so any int value, negative ones
					// included, is accepted.
					SendPropertyChanging();
					_HistoryTotalNumberPaid = value;
					SendPropertyChanged("HistoryTotalNumberPaid");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("HistoryLastTransaction", TypeName="datetime")]
		public DateTime? HistoryLastTransaction
		{
			get { return _HistoryLastTransaction; }

			set 
			{
				// Comparison of nullable values: two nulls count as equal, so clearing an already
				// empty date raises no events.
				if (_HistoryLastTransaction != value)
				{
					// Null skips the range check, so the date can always be cleared.
					if (value != null)
					{
						// Rejects values outside SqlDateTime.MinValue to SqlDateTime.MaxValue, the
						// range of the datetime column type named in the Column attribute.
						// DateTime.MinValue, for instance, falls below it and throws
						// HuxleyDataException carrying "Invalid Date" and the rejected value.
						if ( ((DateTime)value) < System.Data.SqlTypes.SqlDateTime.MinValue.Value || ((DateTime)value) > System.Data.SqlTypes.SqlDateTime.MaxValue.Value ) 
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDecimalValue, "Invalid Date", value );
					}

					SendPropertyChanging();
					_HistoryLastTransaction = value;
					SendPropertyChanged("HistoryLastTransaction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("HistoryLastPayment", TypeName="datetime")]
		public DateTime? HistoryLastPayment
		{
			get { return _HistoryLastPayment; }

			set 
			{
				if (_HistoryLastPayment != value)
				{
					if (value != null)
					{
						// Same datetime range check as HistoryLastTransaction.
						if ( ((DateTime)value) < System.Data.SqlTypes.SqlDateTime.MinValue.Value || ((DateTime)value) > System.Data.SqlTypes.SqlDateTime.MaxValue.Value ) 
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDecimalValue, "Invalid Date", value );
					}

					SendPropertyChanging();
					_HistoryLastPayment = value;
					SendPropertyChanged("HistoryLastPayment");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("HistoryTotalDaysToPay")]
		public int HistoryTotalDaysToPay
		{
			get { return _HistoryTotalDaysToPay; }

			set 
			{
				if (_HistoryTotalDaysToPay != value)
				{
					// No range check, as with HistoryTotalNumberPaid.
					SendPropertyChanging();
					_HistoryTotalDaysToPay = value;
					SendPropertyChanged("HistoryTotalDaysToPay");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PCard Card
		{
			get { 
				// Both calls are skipped when the services are null, so a detached instance
				// returns the field as it is.
				_LazyLoader?.Load(this, "Card");
				_LoadInvoker?.Invoke(_Card);
				return _Card;   
			}	

			set 
			{
				if (_Card != value)
				{
					SendPropertyChanging();
					
					// The field is cleared before the old card's collection is updated, so
					// anything reached through Remove that reads this link already finds it unset.
					var oldVal = _Card;				
					if (oldVal != null)
					{
						_Card = null;
						oldVal.CardBalanceAndHistory.Remove(this);
					}
					
					_Card = value;
					if (value != null)
					{
						value.CardBalanceAndHistory.Add(this);
						// The key follows the card's RealId and is written without a CardId event;
						// only "Card" is announced.
						_CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Unlinking sets CardId to 0.
						_CardId = 0;
					}

					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}	
			}
		}

		/// <summary>
		/// Exposes RecordID through IEntityServices, the member the Card setter reads from a card
		/// to fill CardId.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}
		#endregion

		#region NotifyPropertyChanged stuff
		/// <summary>
		/// One shared instance with an empty name, so PropertyChanging never identifies the
		/// property being changed.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region EntityServices
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only empty slots are filled, so services passed to the constructor survive and each
			// factory is invoked only when its slot is null.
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

		void IEntityServices.ClearServices()
		{
			// Drops all three services. Afterwards, getters skip loading and setters stop forcing
			// change detection until SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		//
		// Resets the entity ID to it's default value, to be used prior
		// to saving an object with a DB-generated key, to ensure the
		// object is properly interpreted as a new (unsaved) object.
		//
		void IEntityServices.ResetEntityId()
		{
			// Direct field write: no change events fire and ForceDetectChanges is not called.
			_RecordID = 0;
		}
		#endregion
	}
}
