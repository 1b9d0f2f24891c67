/*
 * Maps one row of the CategoryCache table to an Entity Framework Core entity holding twelve
 * decimal figures for a single category, paired as a base value and a 13Period value for income,
 * expense, cost, asset, liability and equity. Each mapped setter returns early on an unchanged
 * value, checks decimals against SQL precision 19 and scale 6, raises PropertyChanging, stores the
 * value, raises PropertyChanged and requests change detection. The Category navigation moves this
 * entity between categories' CategoryCache collections and copies the category's RealId into
 * CategoryId. Lazy loading, load invoking and change detection come from services injected by the
 * constructor or SetServices, and each is skipped while its service is null.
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
	/// Entity class which represents the entity 'CategoryCache'.<br/><br/>
	/// </summary>
	[Serializable]
	[Table("CategoryCache")]
	public class PFCategoryCache : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Class Member Declarations
		/// <summary>
		/// Primary key backing field; ResetEntityId writes it directly, outside the property's
		/// notification path.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row-version bytes mapped as a timestamp column.
		/// </summary>
		private byte[] _ChangeCtr;
		/// <summary>
		/// Twelve decimal backing fields follow; they start at 0 on a new instance and are only
		/// replaced through setters that validate first.
		/// </summary>
		private decimal _Income;
		private decimal _Income13Period;
		private decimal _Expense;
		private decimal _Expense13Period;
		private decimal _Cost;
		private decimal _Cost13Period;
		private decimal _Asset;
		private decimal _Asset13Period;
		private decimal _Liability;
		private decimal _Liability13Period;
		private decimal _Equity;
		private decimal _Equity13Period;
		/// <summary>
		/// Foreign key written directly by the Category setter, which skips the CategoryId setter
		/// and its events.
		/// </summary>
		private int _CategoryId;
		/// <summary>
		/// Navigation backing field; null until assigned or filled by loading.
		/// </summary>
		private PFCategory _Category;

		/// <summary>
		/// Not serialized, so these services are lost on a serialization round trip and must be
		/// supplied again through SetServices.
		/// </summary>
		[NonSerialized] protected ILazyLoader _LazyLoader = null;
		[NonSerialized] protected ILoadInvoker _LoadInvoker = null;
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges = null;
		#endregion

        /// <summary>
		/// Static CTor for setting up custom event arg instances.
		/// </summary>
		static PFCategoryCache()
		{
			// Built once per type so every PropertyChanging notification reuses the same
			// empty-name argument instead of allocating one.
			emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		}

		public PFCategoryCache() 
		{
			_Category = null;
		}

		/// <summary>
		/// Leaves change detection unset; until SetServices fills it, setters change values without
		/// requesting detection.
		/// </summary>
		public PFCategoryCache(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() 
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
				// Setting the key through this property notifies subscribers and requests
				// detection, unlike ResetEntityId.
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
				// A reference comparison: assigning a fresh array with the same bytes still raises
				// both events.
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
		[Column("Income")]
		public  decimal Income
		{
			get { return _Income; }
			set
			{
				if (_Income != value)
				{
					// The check rejects values that do not fit precision 19, scale 6: 13 integer
					// digits remain, so 9999999999999.5 passes and 10000000000000 throws; the
					// converted result is discarded and the unmodified value is stored.
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					// Events fire only after validation passes, so subscribers never hear of a
					// change that was then rejected.
					SendPropertyChanging();
					_Income = value;
					SendPropertyChanged(@"Income");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("Income13Period")]
		public  decimal Income13Period
		{
			get { return _Income13Period; }
			set
			{
				if (_Income13Period != value)
				{
					// Same limit as Income: the largest magnitude accepted is
					// 9999999999999.999999.
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_Income13Period = value;
					SendPropertyChanged(@"Income13Period");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("Expense")]
		public  decimal Expense
		{
			get { return _Expense; }
			set
			{
				if (_Expense != value)
				{
					// Negative values are checked the same way; the sign is not a digit, so
					// -1234567890123.25 passes.
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_Expense = value;
					SendPropertyChanged(@"Expense");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("Expense13Period")]
		public  decimal Expense13Period
		{
			get { return _Expense13Period; }
			set
			{
				if (_Expense13Period != value)
				{
					// Any exception from the conversion, not only truncation, is wrapped under the
					// same HuxleyDataException code.
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_Expense13Period = value;
					SendPropertyChanged(@"Expense13Period");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("Cost")]
		public  decimal Cost
		{
			get { return _Cost; }
			set
			{
				if (_Cost != value)
				{
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					// Listeners handling PropertyChanging still read the old Cost, because the
					// field is assigned only after that event.
					SendPropertyChanging();
					_Cost = value;
					SendPropertyChanged(@"Cost");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("Cost13Period")]
		public  decimal Cost13Period
		{
			get { return _Cost13Period; }
			set
			{
				if (_Cost13Period != value)
				{
					// The check runs only when the value differs, so a value already stored is
					// never revalidated.
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_Cost13Period = value;
					SendPropertyChanged(@"Cost13Period");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("Asset")]
		public  decimal Asset
		{
			get { return _Asset; }
			set
			{
				if (_Asset != value)
				{
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_Asset = value;
					SendPropertyChanged(@"Asset");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("Asset13Period")]
		public  decimal Asset13Period
		{
			get { return _Asset13Period; }
			set
			{
				if (_Asset13Period != value)
				{
					// If the check throws, _Asset13Period keeps its previous value and no event is
					// raised.
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_Asset13Period = value;
					SendPropertyChanged(@"Asset13Period");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("Liability")]
		public  decimal Liability
		{
			get { return _Liability; }
			set
			{
				if (_Liability != value)
				{
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_Liability = value;
					SendPropertyChanged(@"Liability");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("Liability13Period")]
		public  decimal Liability13Period
		{
			get { return _Liability13Period; }
			set
			{
				if (_Liability13Period != value)
				{
					// Change detection is requested after PropertyChanged, so it runs once
					// subscribers have already seen the new value.
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_Liability13Period = value;
					SendPropertyChanged(@"Liability13Period");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("Equity")]
		public  decimal Equity
		{
			get { return _Equity; }
			set
			{
				if (_Equity != value)
				{
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_Equity = value;
					SendPropertyChanged(@"Equity");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		[Mapped]
		[Column("Equity13Period")]
		public  decimal Equity13Period
		{
			get { return _Equity13Period; }
			set
			{
				if (_Equity13Period != value)
				{
					// No setter reads or adjusts another figure, so each of the twelve values is
					// validated and stored on its own.
					try {global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);} catch(Exception ex) { throw new HuxleyDataException(ExceptionCodes.ValueCannotBeConvertedToTargetSqlDecimalPrecisionAndScaleHavePrecision19AndScale6, ex);}
					SendPropertyChanging();
					_Equity13Period = value;
					SendPropertyChanged(@"Equity13Period");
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
				// Setting the key here does not touch _Category or any CategoryCache collection,
				// so the navigation is not updated by this setter.
				if (_CategoryId != value)
				{
					SendPropertyChanging();
					_CategoryId = value;
					SendPropertyChanged(@"CategoryId");
					((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		/// <summary>
		/// Gets or sets the Category entity this 'CategoryCache' entity has a relationship with.
		/// </summary>
		[Mapped]
		public PFCategory Category
		{
			get
			{
				// Each read asks the lazy loader to load the Category navigation, then hands the
				// current value, possibly null, to the load invoker.
				if (_LazyLoader != null) _LazyLoader.Load(this, "Category");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Category);
				return _Category;
			}
			set
			{
				var oldValue = _Category;
				// Casting to object compares references, so reassigning the same category instance
				// returns without any effect.
				if ((object)oldValue != (object)value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						// The field is cleared before the old category's CategoryCache collection
						// drops this entity.
						_Category = null;
						oldValue.CategoryCache.Remove(this);
					}
					_Category = value;
					if (value != null)
					{
						// The new category's CategoryCache collection gains this entity before
						// CategoryId is copied from its RealId; with null the key becomes 0 and
						// only Category is announced.
						value.CategoryCache.Add(this);
						_CategoryId = ((IEntityServices)value).RealId;
					}
					else
						_CategoryId = 0;
					SendPropertyChanged(@"Category");
						((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

        int IEntityServices.RealId
        {
            // Returns the primary key so this entity can be identified through IEntityServices.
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
			// Every PropertyChanging raised here carries the shared empty-name argument.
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
			// Each PropertyChanged carries a newly built argument naming the changed property.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		#region IEntityCore Members
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Fills only null slots, calling each factory only for a slot that is still empty, so
			// constructor-supplied services survive.
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
			if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			// After this, navigation reads skip loading and setters stop requesting change
			// detection until SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Every mapped setter ends here; without a service the call is a no-op.
			if (_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Zeroes the key field directly, so no events fire and change detection is not
			// requested.
			_RecordID = 0;
		}
		#endregion
	}
}
