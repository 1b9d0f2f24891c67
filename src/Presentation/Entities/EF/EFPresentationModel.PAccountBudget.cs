/*
 * Holds one AccountBudget row as an EF Core entity that reports its own changes. The row has a
 * decimal Amount, account, year and month columns, and an optional foreign currency. Each setter
 * does nothing when the value is unchanged. Otherwise it raises PropertyChanging, stores the
 * value, raises PropertyChanged and asks the change-detection service, if one is set, to rescan.
 * Navigation getters call the lazy loader and load invoker before returning the field, and
 * navigation setters keep the matching key field in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Table(@"AccountBudget")]
	[Serializable]
	public class PAccountBudget : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// listeners are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _AccountId;
		private int _Year;
		private int _Month;
		private decimal _Amount;
		private int? _ForeignCurrencyId;
		private PAccount _Account;
		private PCurrency _Currency;

		/// <summary>
		/// Events and services are excluded from serialization, so a deserialized copy starts with
		/// no listeners and no services until SetServices supplies them.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PAccountBudget()
		{
			_Account = null;
			_Currency = null;
		}

		/// <summary>
		/// Change detection is not supplied here; it stays null, and setters skip the rescan, until
		/// SetServices fills it.
		/// </summary>
		public PAccountBudget(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		[Mapped]
		[Key]
		[Column(@"RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if ((_RecordID != value))
				{
					this.SendPropertyChanging();
					_RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[Column(@"ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Arrays compare by reference, so assigning a new array with the same bytes still
				// counts as a change.
				if ((_ChangeCtr != value))
				{
					this.SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"AccountId")]
		public int AccountId
		{
			get
			{
				return _AccountId;
			}
			set
			{
				if ((_AccountId != value))
				{
					this.SendPropertyChanging();
					_AccountId = value;
					this.SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"Year")]
		public int Year
		{
			get
			{
				return _Year;
			}
			set
			{
				if ((_Year != value))
				{
					this.SendPropertyChanging();
					_Year = value;
					this.SendPropertyChanged("Year");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"Month")]
		public int Month
		{
			get
			{
				return _Month;
			}
			set
			{
				if ((_Month != value))
				{
					this.SendPropertyChanging();
					_Month = value;
					this.SendPropertyChanged("Month");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"Amount")]
		public decimal Amount
		{
			get
			{
				return _Amount;
			}
			set
			{
				if ((_Amount != value))
				{
					try
					{
						// The converted result is discarded: the call only checks that the value
						// fits precision 19, scale 6, which leaves 13 digits before the point. The
						// original value is what gets stored.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);  // Throws
					}
					catch (Exception ex)
					{
						// The throw comes before any event, so a rejected amount leaves the old
						// value in place and no listener is told of a change.
						throw new HuxleyDataException(ExceptionCodes.ENTITY_INITIALISE_VALUE_FIELD_VALUE_INCORRECT_PRECISION, ex);
					}
					this.SendPropertyChanging();
					_Amount = value;
					this.SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get
			{
				return _ForeignCurrencyId;
			}
			set
			{
				if ((_ForeignCurrencyId != value))
				{
					this.SendPropertyChanging();
					_ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PAccount Account
		{
			get
			{
				// Every read calls the loader, not only the first; whatever it has filled into
				// _Account is what the invoker receives and the getter returns.
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "Account");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_Account);
				return _Account;
			}
			set
			{
				var previousEntity = _Account;
				if (previousEntity != value)
				{
					this.SendPropertyChanging();					
					if (previousEntity != null)
					{
						// The old link is cleared before Remove runs, so this entity no longer
						// points at the old account while that account's collection is being
						// updated.
						_Account = null;
						previousEntity.AccountBudget.Remove(this);						
					}
					_Account = value;
					if (value != null)
					{
						value.AccountBudget.Add(this);
						// The key is written to the field directly, so no separate AccountId
						// events fire; detaching below resets it to 0.
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PCurrency Currency
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "Currency");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				if (_Currency != value)
				{
					this.SendPropertyChanging();
					_Currency = value;
					// Unlike Account, PropertyChanged fires here before the key is updated, and no
					// collection on the currency side is touched.
					this.SendPropertyChanged("Currency");
					if (value != null)
					{						
						_ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Removing the currency clears the nullable key to null rather than 0.
						_ForeignCurrencyId = default(int?);
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The primary key as seen through IEntityServices; navigation setters read RealId on the
		/// related entity to fill their key fields.
		/// </summary>
		int IEntityServices.RealId { get { return _RecordID; } }

		protected virtual void SendPropertyChanging()
		{
			// Copying the delegate first means a handler removed between the check and the call
			// cannot cause a null invocation.
			var changing = PropertyChanging;
			if (changing != null)
			{
				changing(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			var changed = PropertyChanged;
			if (changed != null)
			{
				changed(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only services that are still null are filled, and each factory runs only in that
			// case, so services given to the constructor are kept.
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
			// After clearing, navigation getters return their fields without loading, and setters
			// no longer request change detection.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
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
			// Writes the field directly, so no change events fire and change detection is not
			// requested.
			_RecordID = 0;
		}
	}
}
