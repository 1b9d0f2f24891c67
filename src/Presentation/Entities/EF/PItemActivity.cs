using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable RedundantNameQualifier
// ReSharper disable ConvertPropertyToExpressionBody
// ReSharper disable RedundantOverriddenMember
// ReSharper disable PartialMethodWithSinglePart

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[System.Serializable]
	[Table("ItemActivity")]
	public class PItemActivity : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		// these fields store the values of the entity's properties
		private int _RecordID;
		private int _ItemId;
		/// <summary>
		/// This holds the concurrency token. It is mapped as [Timestamp], so its value comes from
		/// the database and is compared when rows are updated.
		/// </summary>
		private byte[] _ChangeCtr;
		private short _YearIndex;
		private decimal _Balance;
		private decimal _QtyBalance;
		private decimal _Period1;
		private decimal _Period2;
		private decimal _Period3;
		private decimal _Period4;
		private decimal _Period5;
		private decimal _Period6;
		private decimal _Period7;
		private decimal _Period8;
		private decimal _Period9;
		private decimal _Period10;
		private decimal _Period11;
		private decimal _Period12;
		private decimal _Period13;
		private decimal _Period1Qty;
		private decimal _Period2Qty;
		private decimal _Period3Qty;
		private decimal _Period4Qty;
		private decimal _Period5Qty;
		private decimal _Period6Qty;
		private decimal _Period7Qty;
		private decimal _Period8Qty;
		private decimal _Period9Qty;
		private decimal _Period10Qty;
		private decimal _Period11Qty;
		private decimal _Period12Qty;
		private decimal _Period13Qty;
		private PItem _Item;



		/// <summary>
        /// Lazy loader service passed in from entity attach.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

        /// <summary>
        /// Load invoker service passed in from entity attach.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Call invoker service passed in from entity attach.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;



		/// <summary>
		/// Required by various data sources.
		/// </summary>
		public PItemActivity()
		{
			// Item starts unlinked. The services stay null until they are set by the other
			// constructor or by SetServices.
			_Item = null;
		}

		/// <summary>
		/// Required to support lazy loading.
		/// </summary>
		/// <param name="lazyLoader">The lazy loader service.</param>
		/// <param name="loadInvoker">The load invoker service.</param>
		public PItemActivity(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// These are set before any entity attach, so the later SetServices call keeps them and
			// does not replace them.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Gets or sets the RecordID attribute.
		/// </summary>
        [Mapped]
        [Key]
		[Column("RecordID")]
		public int RecordID {
			get {
				return _RecordID;
			}
			set {
				// Every setter follows the same order: it compares first so that an unchanged
				// value raises no events, sends changing, stores the value, sends changed with the
				// property name, then forces change detection.
				if(_RecordID != value) {
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the ItemId attribute.
		/// </summary>
        [Mapped]
		[Column("ItemId")]
		public int ItemId {
			get {
				return _ItemId;
			}
			set {
				if(_ItemId != value) {
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the ChangeCtr attribute.
		/// </summary>
        [Mapped]
        [Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr {
			get {
				return _ChangeCtr;
			}
			set {
				// Arrays are compared by reference here, so a new array holding the same bytes
				// still counts as a change and raises events.
				if(_ChangeCtr != value) {
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the YearIndex attribute.
		/// </summary>
        [Mapped]
		[Column("YearIndex")]
		public short YearIndex {
			get {
				return _YearIndex;
			}
			set {
				if(_YearIndex != value) {
					SendPropertyChanging();
					_YearIndex = value;
					SendPropertyChanged("YearIndex");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Balance attribute.
		/// </summary>
        [Mapped]
		[Column("Balance")]
		public decimal Balance {
			get {
				return _Balance;
			}
			set {
				if(_Balance != value) {
				    try {
					 	// Precision check only: ConvertToPrecScale throws when the value cannot
					 	// fit decimal(19,3), meaning more than 16 digits before the point. Extra
					 	// decimals are rounded or truncated by the call, but its result is
					 	// discarded, so the stored field keeps the caller's full value. For
					 	// example, 1234.5678 passes and is kept as given, while
					 	// 10,000,000,000,000,000 fails. The check runs before SendPropertyChanging
					 	// so a rejected value raises no events and leaves the field unchanged.
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        // Any failure of the range check is rethrown under one data error code,
				        // with the original exception kept as the inner exception. Callers
				        // therefore see the same exception type for overflow whichever decimal
				        // column caused it.
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Balance = value;
					SendPropertyChanged("Balance");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the QtyBalance attribute.
		/// </summary>
        [Mapped]
		[Column("QtyBalance")]
		public decimal QtyBalance {
			get {
				return _QtyBalance;
			}
			set {
				if(_QtyBalance != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_QtyBalance = value;
					SendPropertyChanged("QtyBalance");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period1 attribute.
		/// </summary>
        [Mapped]
		[Column("Period1")]
		public decimal Period1 {
			get {
				return _Period1;
			}
			set {
				if(_Period1 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period1 = value;
					SendPropertyChanged("Period1");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period2 attribute.
		/// </summary>
        [Mapped]
		[Column("Period2")]
		public decimal Period2 {
			get {
				return _Period2;
			}
			set {
				if(_Period2 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period2 = value;
					SendPropertyChanged("Period2");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period3 attribute.
		/// </summary>
        [Mapped]
		[Column("Period3")]
		public decimal Period3 {
			get {
				return _Period3;
			}
			set {
				if(_Period3 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period3 = value;
					SendPropertyChanged("Period3");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period4 attribute.
		/// </summary>
        [Mapped]
		[Column("Period4")]
		public decimal Period4 {
			get {
				return _Period4;
			}
			set {
				if(_Period4 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period4 = value;
					SendPropertyChanged("Period4");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period5 attribute.
		/// </summary>
        [Mapped]
		[Column("Period5")]
		public decimal Period5 {
			get {
				return _Period5;
			}
			set {
				if(_Period5 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period5 = value;
					SendPropertyChanged("Period5");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period6 attribute.
		/// </summary>
        [Mapped]
		[Column("Period6")]
		public decimal Period6 {
			get {
				return _Period6;
			}
			set {
				if(_Period6 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period6 = value;
					SendPropertyChanged("Period6");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period7 attribute.
		/// </summary>
        [Mapped]
		[Column("Period7")]
		public decimal Period7 {
			get {
				return _Period7;
			}
			set {
				if(_Period7 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period7 = value;
					SendPropertyChanged("Period7");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period8 attribute.
		/// </summary>
        [Mapped]
		[Column("Period8")]
		public decimal Period8 {
			get {
				return _Period8;
			}
			set {
				if(_Period8 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period8 = value;
					SendPropertyChanged("Period8");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period9 attribute.
		/// </summary>
        [Mapped]
		[Column("Period9")]
		public decimal Period9 {
			get {
				return _Period9;
			}
			set {
				if(_Period9 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period9 = value;
					SendPropertyChanged("Period9");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period10 attribute.
		/// </summary>
        [Mapped]
		[Column("Period10")]
		public decimal Period10 {
			get {
				return _Period10;
			}
			set {
				if(_Period10 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period10 = value;
					SendPropertyChanged("Period10");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period11 attribute.
		/// </summary>
        [Mapped]
		[Column("Period11")]
		public decimal Period11 {
			get {
				return _Period11;
			}
			set {
				if(_Period11 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period11 = value;
					SendPropertyChanged("Period11");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period12 attribute.
		/// </summary>
        [Mapped]
		[Column("Period12")]
		public decimal Period12 {
			get {
				return _Period12;
			}
			set {
				if(_Period12 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period12 = value;
					SendPropertyChanged("Period12");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period13 attribute.
		/// </summary>
        [Mapped]
		[Column("Period13")]
		public decimal Period13 {
			get {
				return _Period13;
			}
			set {
				if(_Period13 != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period13 = value;
					SendPropertyChanged("Period13");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period1Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period1Qty")]
		public decimal Period1Qty {
			get {
				return _Period1Qty;
			}
			set {
				if(_Period1Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period1Qty = value;
					SendPropertyChanged("Period1Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period2Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period2Qty")]
		public decimal Period2Qty {
			get {
				return _Period2Qty;
			}
			set {
				if(_Period2Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period2Qty = value;
					SendPropertyChanged("Period2Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period3Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period3Qty")]
		public decimal Period3Qty {
			get {
				return _Period3Qty;
			}
			set {
				if(_Period3Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period3Qty = value;
					SendPropertyChanged("Period3Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period4Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period4Qty")]
		public decimal Period4Qty {
			get {
				return _Period4Qty;
			}
			set {
				if(_Period4Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period4Qty = value;
					SendPropertyChanged("Period4Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period5Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period5Qty")]
		public decimal Period5Qty {
			get {
				return _Period5Qty;
			}
			set {
				if(_Period5Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period5Qty = value;
					SendPropertyChanged("Period5Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period6Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period6Qty")]
		public decimal Period6Qty {
			get {
				return _Period6Qty;
			}
			set {
				if(_Period6Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period6Qty = value;
					SendPropertyChanged("Period6Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period7Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period7Qty")]
		public decimal Period7Qty {
			get {
				return _Period7Qty;
			}
			set {
				if(_Period7Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period7Qty = value;
					SendPropertyChanged("Period7Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period8Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period8Qty")]
		public decimal Period8Qty {
			get {
				return _Period8Qty;
			}
			set {
				if(_Period8Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period8Qty = value;
					SendPropertyChanged("Period8Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period9Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period9Qty")]
		public decimal Period9Qty {
			get {
				return _Period9Qty;
			}
			set {
				if(_Period9Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period9Qty = value;
					SendPropertyChanged("Period9Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period10Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period10Qty")]
		public decimal Period10Qty {
			get {
				return _Period10Qty;
			}
			set {
				if(_Period10Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period10Qty = value;
					SendPropertyChanged("Period10Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period11Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period11Qty")]
		public decimal Period11Qty {
			get {
				return _Period11Qty;
			}
			set {
				if(_Period11Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period11Qty = value;
					SendPropertyChanged("Period11Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period12Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period12Qty")]
		public decimal Period12Qty {
			get {
				return _Period12Qty;
			}
			set {
				if(_Period12Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period12Qty = value;
					SendPropertyChanged("Period12Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Period13Qty attribute.
		/// </summary>
        [Mapped]
		[Column("Period13Qty")]
		public decimal Period13Qty {
			get {
				return _Period13Qty;
			}
			set {
				if(_Period13Qty != value) {
				    try {
					 	System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
				    } catch(Exception e) {
				        throw new HuxleyDataException(ExceptionCodes.GeneralErrorCode5, e);
					}
					SendPropertyChanging();
					_Period13Qty = value;
					SendPropertyChanged("Period13Qty");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the Item in the relationship 'Fk_ItemActivity_Item'.  This relationship represents the navigation from the dependent entity class to the principal entity class.
		/// </summary>
		[Mapped]
		public PItem Item {
			get {
				// The lazy loader is present only after the constructor or SetServices has
				// supplied it. A detached entity or one built with the default constructor just
				// returns whatever _Item already holds.
				if(_LazyLoader != null) {
					// this will force lazy-loading
					_LazyLoader.Load(this, "Item");
				}
                // The load invoker receives the item after any lazy load, so it sees the loaded
                // value. It may be passed null when no item is linked.
                _LoadInvoker?.Invoke(_Item);
				return _Item;
			}
			set {
				// The old reference is captured before anything changes, because the unlink below
				// needs it after _Item has been overwritten.
				PItem oldValue = _Item;
				if (oldValue != value)
				{
					SendPropertyChanging();
					// break existing association
					if (oldValue != null)
					{
						// _Item is cleared before removing this entity from the old item's
						// collection. If that collection reacts to the removal by reaching back
						// into this property, it then sees no link, which stops the two sides from
						// calling each other repeatedly.
						_Item = null;
						// Unlinking from the old item always comes before linking to the new one,
						// so the entity is never in two items' ItemActivity collections at once.
						oldValue.ItemActivity.Remove(this);
					}
					_Item = value;
					if (value != null)
					{
						value.ItemActivity.Add(this);
						// The foreign key is copied from the item's RealId, which is taken from
						// its record key and ignores proxy status. It is written straight to the
						// field, so no separate ItemId change event fires. A new item that has no
						// key yet gives 0 here.
						_ItemId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the navigation also resets the foreign key to 0 rather than
						// leaving the old item's id in place.
						_ItemId = default(int);
					}
					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// This event fires when a property is changing.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// This event fires when a property has changed.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fires the change notification event when a property is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// One shared argument object with an empty property name is passed for every
				// changing event. Listeners cannot tell which property is about to change, only
				// that one is.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Fires the change notification event when a property has changed.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Set entity services.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each service is filled only when it is still empty, so services set by the
			// lazy-loading constructor are never replaced. The factory functions are called only
			// for the services that are missing.
			if (_LazyLoader == null) {
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null) {
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Clear entity services.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			// Once these are cleared, setters no longer force change detection and the Item getter
			// no longer lazy-loads, until SetServices is called again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Gets the real Id of the entity, not considering proxy status.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		/// <summary>
		/// Invokes the detect changes service when this entity's state has been changed.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			// With no service attached, for example while detached or during construction,
			// property changes are only reported through the events and detection is skipped.
			if (_ForceDetectChanges != null) {
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Resets the entity identity.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			// Only the key field is reset, without change events. ItemId and the link to Item stay
			// as they are.
			_RecordID = default(int);
		}

		// Empty ChangingEventArgs
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
