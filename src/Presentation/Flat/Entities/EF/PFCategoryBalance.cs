/*
 * Maps one row of the CategoryBalance table to an Entity Framework Core entity that holds an
 * opening and a current decimal balance and links one category to one account. Every mapped setter
 * follows the same sequence: skip if the value is unchanged, check decimals against SQL precision
 * 19 and scale 6, raise PropertyChanging, store, raise PropertyChanged, then ask the injected
 * change-detection service to run. The Category and Account navigations keep both sides in step by
 * moving this entity between the related entities' CategoryBalance collections and copying the
 * related key into the matching foreign-key field. Lazy-loading, load-invoking and
 * change-detection services come from the constructor or SetServices and can be removed with
 * ClearServices, so each hook does nothing while its service is null.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'CategoryBalance'.<br/><br/>
	/// </summary>
	[Serializable]
	[Table("CategoryBalance")]
	public class PFCategoryBalance : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Class Member Declarations
		/// <summary>
		/// Primary key backing field; ResetEntityId writes it straight to zero without raising
		/// events.
		/// </summary>
		private int _RecordID;
		private byte[] _ChangeCtr;
		private decimal _OpeningBalance;
		private decimal _CurrentBalance;
		/// <summary>
		/// Foreign-key backing fields; the navigation setters overwrite them directly, bypassing
		/// the CategoryId and AccountId setters and their events.
		/// </summary>
		private int _CategoryId;
		private int _AccountId;
		private PFCategory _Category;
		private PFAccount _Account;

		/// <summary>
		/// Service fields are excluded from serialization, so a deserialized copy starts with no
		/// lazy loading, load invoking or change detection until SetServices runs.
		/// </summary>
		[NonSerialized] protected ILazyLoader _LazyLoader = null;
		[NonSerialized] protected ILoadInvoker _LoadInvoker = null;
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges = null;
		#endregion

        /// <summary>
		/// Static CTor for setting up custom event arg instances.
		/// </summary>
		static PFCategoryBalance()
		{
			// One shared PropertyChanging argument with an empty property name, so
			// PropertyChanging subscribers are not told which property is about to change.
			emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		}

		public PFCategoryBalance() 
		{
			_Category = null;
			_Account = null;
		}

		/// <summary>
		/// Only the lazy loader and load invoker are set here; change detection stays off until
		/// SetServices supplies it.
		/// </summary>
		public PFCategoryBalance(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() 
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
        }

		#region Class Property Declarations
		[Mapped]
		[Key]
		[Column("RecordID")]
		public  int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Unchanged values return early, so no events fire and no change detection runs.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(@"RecordID");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public  byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Arrays are compared by reference, so a new array with identical bytes still
				// counts as a change.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(@"ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("OpeningBalance")]
		public  decimal OpeningBalance
		{
			get { return _OpeningBalance; }
			set
			{
				if (_OpeningBalance != value)
				{
					// Validation only: the converted SqlDecimal is discarded and the original
					// value is stored. Precision 19 with scale 6 leaves 13 digits before the
					// point, so 1234567890123.5 passes while 12345678901234 makes
					// ConvertToPrecScale throw, which is rethrown as HuxleyDataException with the
					// original as inner exception; nothing has changed by then.
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_OpeningBalance = value;
					SendPropertyChanged(@"OpeningBalance");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("CurrentBalance")]
		public  decimal CurrentBalance
		{
			get { return _CurrentBalance; }
			set
			{
				if (_CurrentBalance != value)
				{
					// Same check as OpeningBalance, run before PropertyChanging so a rejected
					// value leaves the field and subscribers untouched.
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_CurrentBalance = value;
					SendPropertyChanged(@"CurrentBalance");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("CategoryId")]
		public  int CategoryId
		{
			get { return _CategoryId; }
			set
			{
				if (_CategoryId != value)
				{
					SendPropertyChanging();
					_CategoryId = value;
					SendPropertyChanged(@"CategoryId");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("AccountId")]
		public  int AccountId
		{
			get { return _AccountId; }
			set
			{
				if (_AccountId != value)
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged(@"AccountId");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		/// <summary>
		/// Gets or sets the Category entity this 'CategoryBalance' entity has a relationship with.
		/// </summary>
		[Mapped]
		public PFCategory Category
		{
			get
			{
				// Each read asks the lazy loader to load the Category navigation and then passes
				// the current value, which may be null, to the load invoker.
				if (_LazyLoader != null) _LazyLoader.Load(this, "Category");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Category);
				return _Category;
			}
			set
			{
				var oldValue = _Category;
				// Object casts force a reference comparison, so assigning the same instance again
				// does nothing.
				if ((object)oldValue != (object)value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						// The field is cleared before the old category's collection is touched, so
						// this entity no longer points at that category while it is being removed.
						_Category = null;
						oldValue.CategoryBalance.Remove(this);
					}
					_Category = value;
					if (value != null)
					{
						value.CategoryBalance.Add(this);
						// The foreign key follows the new category's RealId; assigning null sets
						// it to 0. Only the Category change is announced, not CategoryId.
						_CategoryId = ((IEntityServices)value).RealId;
					}
					else
						_CategoryId = 0;
					SendPropertyChanged(@"Category");
						((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		/// <summary>
		/// Gets or sets the Account entity this 'CategoryBalance' entity has a relationship with.
		/// </summary>
		[Mapped]
		public PFAccount Account
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "Account");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Account);
				return _Account;
			}
			set
			{
				var oldValue = _Account;
				// Mirrors the Category setter: the old account's CategoryBalance collection loses
				// this entity, the new one gains it, and AccountId follows its RealId or falls
				// back to 0.
				if ((object)oldValue != (object)value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_Account = null;
						oldValue.CategoryBalance.Remove(this);
					}
					_Account = value;
					if (value != null)
					{
						value.CategoryBalance.Add(this);
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
						_AccountId = 0;
					SendPropertyChanged(@"Account");
						((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        int IEntityServices.RealId
        {
            // Exposes the primary key through IEntityServices, the same way the navigation setters
            // here read the key of a related entity.
            get { return _RecordID;}
        }
		#endregion

		#region INotifyPropertyChanging and Changed - eventing code
		[field:NonSerialized]
		/// <summary>PropertyChanging event handler handles INotifyPropertyChanging.PropertyChanging events</summary>
		public event PropertyChangingEventHandler PropertyChanging;
		static PropertyChangingEventArgs emptyChangingEventArgs;

		/// <summary>
		/// Method raises the PropertyChanging event 
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Raised before each stored change, always with the shared empty-name argument.
			if (PropertyChanging != null)
				PropertyChanging(this, emptyChangingEventArgs);
		}

		[field:NonSerialized]
		/// <summary>PropertyChanged event handler handles INotifyPropertyChanged.PropertyChanged events</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Method raises the PropertyChanged event 
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// A new argument carrying the property name is built for each notification.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		#region IEntityCore Members
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only empty slots are filled and each factory is called only for its empty slot, so
			// services given to the constructor are kept.
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
			if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			// After clearing, navigation reads return the stored fields without loading and
			// setters no longer trigger change detection.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Called by every mapped setter after PropertyChanged; does nothing until a
			// change-detection service is present.
			if (_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Bypasses the RecordID setter, so no events fire and change detection is not
			// requested.
			_RecordID = 0;
		}
		#endregion
	}
}
