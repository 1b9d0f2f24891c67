/*
 * Holds one AccountRegister row as an EF Core entity that reports its own changes. The row has an
 * account key, year and month, four decimal balances, an optional unit count, an optional UID and
 * a last-modified time. Setters ignore unchanged values. Otherwise they validate where needed,
 * raise PropertyChanging, store the value, raise PropertyChanged and request a rescan from the
 * change-detection service if one is set. Decimals must fit SQL precision 19, scale 6, and
 * LastModified must fit the SQL datetime range, with failures raised as HuxleyDataException before
 * any event fires. Account is loaded on every read and keeps the account's AccountRegister
 * collection and AccountId in step on write.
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
	[Table(@"AccountRegister")]
	[Serializable]
	public class PAccountRegister : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Shared args with an empty property name, so PropertyChanging listeners cannot tell which
		/// property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _AccountId;
		private int _Year;
		private int _Month;
		private decimal _Activity;
		private decimal _Adjustment;
		private decimal _Activity13Period;
		private decimal _Adjustment13Period;
		private Guid? _UID;
		private DateTime _LastModified;
		private decimal? _UnitCount;
		private PAccount _Account;

		/// <summary>
		/// Listeners and services are not serialized; a deserialized copy has neither until they
		/// are set again.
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

		public PAccountRegister()
		{
			_Account = null;
		}

		/// <summary>
		/// Only the two loaders are injected; change detection stays null, so setters skip the
		/// rescan until SetServices fills it.
		/// </summary>
		public PAccountRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// Reference comparison: a new array with identical bytes still raises events and a
				// rescan.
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
		[Column(@"Activity")]
		public decimal Activity
		{
			get
			{
				return _Activity;
			}
			set
			{
				if ((_Activity != value))
				{
					try
					{
						// The result is discarded; the call only proves the value fits 19 digits
						// with 6 after the point. For example 9999999999999.999999 (13 + 6 digits)
						// passes, while 10000000000000 needs 14 integer digits, or precision 20,
						// and throws.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);  // Throws
					}
					catch (Exception ex)
					{
						// Wrapping happens before any event, so a rejected value changes nothing
						// and notifies no one.
						throw new HuxleyDataException(ExceptionCodes.ENTITY_INITIALISE_VALUE_FIELD_VALUE_INCORRECT_PRECISION, ex);
					}
					this.SendPropertyChanging();
					_Activity = value;
					this.SendPropertyChanged("Activity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"Adjustment")]
		public decimal Adjustment
		{
			get
			{
				return _Adjustment;
			}
			set
			{
				if ((_Adjustment != value))
				{
					try
					{
						// Same check as Activity: at most 13 integer digits, and the stored value
						// is the one passed in, not the converted copy.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);  // Throws
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.ENTITY_INITIALISE_VALUE_FIELD_VALUE_INCORRECT_PRECISION, ex);
					}
					this.SendPropertyChanging();
					_Adjustment = value;
					this.SendPropertyChanged("Adjustment");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"Activity13Period")]
		public decimal Activity13Period
		{
			get
			{
				return _Activity13Period;
			}
			set
			{
				if ((_Activity13Period != value))
				{
					try
					{
						// Same precision rule as the other balances.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);  // Throws
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.ENTITY_INITIALISE_VALUE_FIELD_VALUE_INCORRECT_PRECISION, ex);
					}
					this.SendPropertyChanging();
					_Activity13Period = value;
					this.SendPropertyChanged("Activity13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"Adjustment13Period")]
		public decimal Adjustment13Period
		{
			get
			{
				return _Adjustment13Period;
			}
			set
			{
				if ((_Adjustment13Period != value))
				{
					try
					{
						// Same precision rule as the other balances.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);  // Throws
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.ENTITY_INITIALISE_VALUE_FIELD_VALUE_INCORRECT_PRECISION, ex);
					}
					this.SendPropertyChanging();
					_Adjustment13Period = value;
					this.SendPropertyChanged("Adjustment13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"UID")]
		public Guid? UID
		{
			get
			{
				return _UID;
			}
			set
			{
				// Nullable comparison: going from null to a Guid or back counts as a change, while
				// null to null does not.
				if ((_UID != value))
				{
					this.SendPropertyChanging();
					_UID = value;
					this.SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"LastModified", TypeName = @"datetime")]
		public DateTime LastModified
		{
			get
			{
				return _LastModified;
			}
			set
			{
				if ((_LastModified != value))
				{
					// The cast bounds are those of the SQL Server datetime type.
					// DateTime.MinValue, which is also the field's default, lies below them, so a
					// new entity holds a value this setter would refuse.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						// Thrown before any event, so a rejected date leaves the entity and its
						// listeners untouched.
						throw new HuxleyDataException(ExceptionCodes.ENTITY_INITIALISE_VALUE_FIELD_VALUE_INCORRECT_PRECISION, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					_LastModified = value;
					this.SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"UnitCount")]
		public decimal? UnitCount
		{
			get
			{
				return _UnitCount;
			}
			set
			{
				if ((_UnitCount != value))
				{
					// Null skips the precision check and is always accepted; only a present value
					// must fit 19, 6.
					if (value.HasValue)
					{
						try
						{
							// Only the check matters here; the stored value is the original one.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);  // Throws
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.ENTITY_INITIALISE_VALUE_FIELD_VALUE_INCORRECT_PRECISION, ex);
						}
					}
					this.SendPropertyChanging();
					_UnitCount = value;
					this.SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
		public PAccount Account
		{
			get
			{
				// Every read calls the loader; the invoker then receives whatever _Account holds.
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
						// points at the old account while its collection changes.
						_Account = null;
						previousEntity.AccountRegister.Remove(this);						
					}
					_Account = value;
					if (value != null)
					{
						value.AccountRegister.Add(this);
						// The key is copied straight into the field, so no AccountId events are
						// raised for it.
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Detaching sets the non-nullable key to 0.
						_AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The primary key exposed through IEntityServices, read by other entities' navigation
		/// setters on the related entity.
		/// </summary>
		int IEntityServices.RealId { get { return _RecordID; } }

		protected virtual void SendPropertyChanging()
		{
			// Copying the delegate avoids a null call if the last handler is removed between the
			// check and the call.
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
			// Fills only services that are still null, calling each factory only then, so
			// constructor-supplied loaders are kept.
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
			// Once cleared, getters stop loading and setters stop requesting change detection.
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
			// Resets the key without events or change detection.
			_RecordID = 0;
		}
	}
}
