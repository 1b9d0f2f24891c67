/*
 * Maps a row of the CategoryRegister table: a year and month, an income, cost, expense, asset,
 * liability and equity amount each with a 13Period counterpart, plus links to one category and one
 * account. Every setter returns early when the value is unchanged, checks the range of decimal and
 * date values, raises PropertyChanging, stores the value, raises PropertyChanged with the property
 * name and then calls the injected change detector. The Category and Account setters also update
 * the other entity's CategoryRegister collection and copy its RealId into the matching key field.
 * Services arrive through the second constructor or IEntityServices.SetServices; while they are
 * null, getters return fields unchanged and change detection does nothing.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Internal;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Services;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlTypes;

#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable()]
	[Table("CategoryRegister")]
	public class PFCategoryRegister : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// One shared instance serves every PropertyChanging raise, because the property name it
		/// carries is always empty.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		/// <summary>
		/// Row version that Entity Framework sets as a concurrency token through the Timestamp
		/// attribute on ChangeCtr.
		/// </summary>
		private byte[] _ChangeCtr;
		private int _Year;
		private int _Month;
		private decimal _Income;
		private decimal _Income13Period;
		private decimal _Cost;
		private decimal _Cost13Period;
		private decimal _Expense;
		private decimal _Expense13Period;
		private decimal _Asset;
		private decimal _Asset13Period;
		private decimal _Liability;
		private decimal _Liability13Period;
		private decimal _Equity;
		private decimal _Equity13Period;
		private Nullable<Guid> _UID;
		private DateTime _LastModified;
		private int _CategoryId;
		private int _AccountId;
		/// <summary>
		/// Navigation backing fields; the public getters run the lazy loader before returning them.
		/// </summary>
		private PFCategory _Category;
		private PFAccount _Account;

		/// <summary>
		/// The three service fields are NonSerialized, so an instance restored by binary
		/// serialization has them null until SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#region Constructors

		/// <summary>
		/// Both navigations start null, so the matching key fields keep their default of 0 until
		/// set.
		/// </summary>
		public PFCategoryRegister()
		{
			_Category = null;
			_Account = null;
		}

		/// <summary>
		/// _ForceDetectChanges is not set here, so setters on an instance built only this way skip
		/// change detection until SetServices supplies it.
		/// </summary>
		public PFCategoryRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Entity Members

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if (_RecordID != value)
				{
					// Listeners are told before the write and named after it; ForceDetectChanges
					// runs last so the detector sees the new value.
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
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// byte[] is compared by reference, so a new array with the same bytes still counts
				// as a change and raises both events.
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
		[Column("Year")]
		public int Year
		{
			get
			{
				return _Year;
			}
			set
			{
				if (_Year != value)
				{
					SendPropertyChanging();
					_Year = value;
					SendPropertyChanged("Year");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Month")]
		public int Month
		{
			get
			{
				return _Month;
			}
			set
			{
				if (_Month != value)
				{
					SendPropertyChanging();
					_Month = value;
					SendPropertyChanged("Month");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Income")]
		public decimal Income
		{
			get
			{
				return _Income;
			}
			set
			{
				if (_Income != value)
				{
					try {
						// Only the exception matters; the result is discarded and the field keeps
						// the value as given. The call throws when the value cannot be held at
						// precision 19, scale 6, which leaves 13 digits before the point; 14
						// integer digits would be rejected here. The check runs before any event,
						// so a rejected value leaves the field and listeners untouched.
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Income = value;
					SendPropertyChanged("Income");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Income13Period")]
		public decimal Income13Period
		{
			get
			{
				return _Income13Period;
			}
			set
			{
				if (_Income13Period != value)
				{
					try {
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Income13Period = value;
					SendPropertyChanged("Income13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Cost")]
		public decimal Cost
		{
			get
			{
				return _Cost;
			}
			set
			{
				if (_Cost != value)
				{
					try {
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Cost = value;
					SendPropertyChanged("Cost");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Cost13Period")]
		public decimal Cost13Period
		{
			get
			{
				return _Cost13Period;
			}
			set
			{
				if (_Cost13Period != value)
				{
					try {
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Cost13Period = value;
					SendPropertyChanged("Cost13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Expense")]
		public decimal Expense
		{
			get
			{
				return _Expense;
			}
			set
			{
				if (_Expense != value)
				{
					try {
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Expense = value;
					SendPropertyChanged("Expense");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Expense13Period")]
		public decimal Expense13Period
		{
			get
			{
				return _Expense13Period;
			}
			set
			{
				if (_Expense13Period != value)
				{
					try {
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Expense13Period = value;
					SendPropertyChanged("Expense13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Asset")]
		public decimal Asset
		{
			get
			{
				return _Asset;
			}
			set
			{
				if (_Asset != value)
				{
					try {
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Asset = value;
					SendPropertyChanged("Asset");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Asset13Period")]
		public decimal Asset13Period
		{
			get
			{
				return _Asset13Period;
			}
			set
			{
				if (_Asset13Period != value)
				{
					try {
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Asset13Period = value;
					SendPropertyChanged("Asset13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Liability")]
		public decimal Liability
		{
			get
			{
				return _Liability;
			}
			set
			{
				if (_Liability != value)
				{
					try {
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Liability = value;
					SendPropertyChanged("Liability");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Liability13Period")]
		public decimal Liability13Period
		{
			get
			{
				return _Liability13Period;
			}
			set
			{
				if (_Liability13Period != value)
				{
					try {
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Liability13Period = value;
					SendPropertyChanged("Liability13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Equity")]
		public decimal Equity
		{
			get
			{
				return _Equity;
			}
			set
			{
				if (_Equity != value)
				{
					try {
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Equity = value;
					SendPropertyChanged("Equity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Equity13Period")]
		public decimal Equity13Period
		{
			get
			{
				return _Equity13Period;
			}
			set
			{
				if (_Equity13Period != value)
				{
					try {
						SqlDecimal.ConvertToPrecScale(value, 19, 6);
					} catch (Exception inner) {
						throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, inner);
					}
					SendPropertyChanging();
					_Equity13Period = value;
					SendPropertyChanged("Equity13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UID")]
		public Nullable<Guid> UID
		{
			get
			{
				return _UID;
			}
			set
			{
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("LastModified", TypeName="datetime")]
		public DateTime LastModified
		{
			get
			{
				return _LastModified;
			}
			set
			{
				if (_LastModified != value)
				{
					 // Values outside the SQL datetime range are rejected before any event is
					 // raised; default(DateTime) is one of them. A fresh entity still holds that
					 // default, since the check only runs when the value changes.
					 if ((value < SqlDateTime.MinValue.Value) || (value > SqlDateTime.MaxValue.Value)) {
						 throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, "Invalid Date", value);
					 }
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("CategoryId")]
		public int CategoryId
		{
			get
			{
				return _CategoryId;
			}
			set
			{
				// Only the key field changes here; _Category and the category's collection are
				// left as they are.
				if (_CategoryId != value)
				{
					SendPropertyChanging();
					_CategoryId = value;
					SendPropertyChanged("CategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("AccountId")]
		public int AccountId
		{
			get
			{
				return _AccountId;
			}
			set
			{
				if (_AccountId != value)
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFCategory Category
		{
			get
			{
				// The loader may fill _Category first; the invoker then receives the field even
				// when it is still null.
				_LazyLoader?.Load(this, "Category");
				_LoadInvoker?.Invoke(_Category);
				return _Category;
			}
			set
			{
				// The reference comparison makes assigning the current category a no-op, with no
				// events and no collection change.
				PFCategory oldValue = _Category;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						// The field is cleared before the old category's collection is updated, so
						// it no longer points there during Remove.
						_Category = null;
						oldValue.CategoryRegister.Remove(this);
					}

					_Category = value;
					if (value != null)
					{
						value.CategoryRegister.Add(this);
						// The key is written to the field directly, so only a "Category" change is
						// raised. Assigning a category whose RealId is 42 sets _CategoryId to 42;
						// assigning null sets it to 0.
						_CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CategoryId = 0;
					}
					SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFAccount Account
		{
			get
			{
				// The same load, then invoke order as Category, using the "Account" navigation
				// name.
				_LazyLoader?.Load(this, "Account");
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set
			{
				PFAccount oldValue = _Account;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_Account = null;
						// The same detach-then-attach sequence as Category, updating the account's
						// CategoryRegister collection.
						oldValue.CategoryRegister.Remove(this);
					}

					_Account = value;
					if (value != null)
					{
						value.CategoryRegister.Add(this);
						// The key is taken from the account's RealId, and becomes 0 when the
						// account is cleared below.
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AccountId = 0;
					}
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Changing/Changed implementation

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Listeners receive an empty property name, so they learn that something is changing but
		/// not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if( (PropertyChanging != null) )
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if( (PropertyChanged != null) )
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region Entity Services implementation

		/// <summary>
		/// Returns the RecordID key field. Category and Account setters on other entities read this
		/// value through the interface.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		/// <summary>
		/// Only empty slots are filled, and a factory is invoked only for a missing service.
		/// Services given to the constructor or to an earlier call are kept; ClearServices must run
		/// first to replace them.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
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

		/// <summary>
		/// Afterwards getters return raw fields and setters no longer trigger change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly: no events are raised and no change detection runs.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		#endregion

	}
}
