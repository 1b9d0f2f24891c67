/*
 * Maps one row of the ItemActivity table onto an Entity Framework Core entity. Each row holds a
 * key, a concurrency counter, a year index, two balances, thirteen Period amounts with thirteen
 * matching Qty amounts, and a link to a PFItem. Every property setter follows one path: return if
 * the value is unchanged, check decimals against SQL precision 19 and scale 3, raise
 * PropertyChanging, store, raise PropertyChanged, then ask the injected change detector to run.
 * The Item navigation keeps both sides in step by moving this object between the old and new
 * item's ItemActivity collections and copying the item's key into ItemId. Services for lazy
 * loading, load hooks and change detection arrive through the constructor or SetServices and are
 * dropped by ClearServices; while a service is missing, calls to it are skipped.
 */
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Serializable lets the object be serialized, but the events and the three service fields are
	/// excluded. A deserialized copy therefore has no subscribers and no services until SetServices
	/// runs again. Table maps the class to the ItemActivity table.
	/// </summary>
	[Serializable, Table("ItemActivity")]
	public class PFItemActivity : IEFFlatPresentationEntity, IEntityServices
	{
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// call. Listeners learn that something is about to change but not which property;
		/// PropertyChanged, by contrast, carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The field target puts NonSerialized on the compiler-generated delegate field, so
		/// handlers subscribed to these events are not carried along when the entity is serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Called by each setter after the value has passed its checks and before the field is
		/// written, so handlers still read the old value. The null check makes this a no-op when
		/// nobody has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}			
		}
		
		/// <summary>
		/// Called after the field is written and before change detection is forced, so handlers see
		/// the new value. A new args object is built per call because it carries the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Backing fields are normally written only through the property setters. The exceptions
		/// are _ItemId, which the Item setter assigns directly, and _RecordID, which ResetEntityId
		/// clears; those direct writes raise no events.
		/// </summary>
		private int _RecordID;
		private byte[] _ChangeCtr;
		private short _YearIndex;
		/// <summary>
		/// Every decimal field from here down is checked in its setter to fit SQL decimal(19,3)
		/// before it is stored.
		/// </summary>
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
		private int _ItemId;
		
		/// <summary>
		/// Navigation target behind Item; it stays null until it is assigned or the lazy loader
		/// fills it on a read of Item.
		/// </summary>
		private PFItem _Item;
		

		///<summary>
		///Represents the lazy loader which is provided by Entity Framework Core
		///It is used to load navigation properties lazily
		///</summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		///<summary>
		///Represents the ILoadInvoker which is provided by Huxley and is used to invoke any pre load behavior
		///</summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		///<summary>
		///Represents the IForceDetectChanges which is provided by Huxley and is used to complete delayed behaviors
		///Note - Always call _ForceDetectChanges?.ForceDetectChanges() at the end of a property change i.e if still any post behave required, the scope will cut in
		///</summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		///<summary>
		///Represents a minimal constructor for mapped entity
		///</summary> 
		public PFItemActivity()
		{
			
			// A new entity starts with no linked item, and ItemId keeps its default of 0.
			this._Item = null;
		}

		///<summary>
		///Represents a minimal constructor to enable lazy loading
		///</summary> 
		public PFItemActivity(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// SetServices fills only slots that are still null, so services handed in here are
			// kept by it.
			this._LazyLoader = lazyLoader;
			// _ForceDetectChanges is not set by this constructor, so setters skip change detection
			// until SetServices supplies it.
			this._LoadInvoker = loadInvoker;
		}

		#region Class Property Declarations
		/// <summary>
		/// RecordID is the primary key; RealId and ResetEntityId read and clear the same field.
		/// </summary>
		[
		Mapped,Key
		, Column("RecordID")
		]
		public int RecordID {
			get
			{
				return this._RecordID;
			}
			set
			{
				// An unchanged value returns early, so reassigning the same key raises no events
				// and forces no detection.
				if (this._RecordID != value)
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					// The cast on the next line is never null because the class implements
					// IEntityServices. The real guard sits inside ForceDetectChanges, which does
					// nothing while _ForceDetectChanges is null.
					this.SendPropertyChanged("RecordID");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Timestamp makes EF Core treat this column as a row version used as the concurrency token
		/// when saving.
		/// </summary>
		[
		Mapped
		, Timestamp, Column("ChangeCtr")
		]
		public byte[] ChangeCtr {
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// byte[] compares by reference here, so assigning a different array holding the
				// same bytes still counts as a change and raises both events.
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("YearIndex")
		]
		public short YearIndex {
			get
			{
				return this._YearIndex;
			}
			set
			{
				// YearIndex has no range check: any short from -32768 to 32767 is accepted.
				if (this._YearIndex != value)
				{
					this.SendPropertyChanging();
					this._YearIndex = value;
					this.SendPropertyChanged("YearIndex");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Balance")
		]
		public decimal Balance {
			get
			{
				return this._Balance;
			}
			set
			{
				if (this._Balance != value)
				{
					// The try block only tests whether the value fits SQL decimal with precision
					// 19 and scale 3, which leaves 16 digits before the point. The converted
					// result is discarded, so the field keeps exactly what the caller passed. For
					// example, 1234567890123456.5 fits, while 12345678901234567 needs 17 integer
					// digits and throws.
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						// Any exception from the check is rethrown as a HuxleyDataException with
						// code E_10012_DataConversionFailed_, keeping the original as the inner
						// exception. This happens before SendPropertyChanging, so a rejected value
						// leaves the field unchanged and raises no events.
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Balance = value;
					this.SendPropertyChanged("Balance");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("QtyBalance")
		]
		public decimal QtyBalance {
			get
			{
				return this._QtyBalance;
			}
			set
			{
				// QtyBalance uses the same check and order as Balance. A negative value such as
				// -12345678901234567 fails just like its positive counterpart, since the sign does
				// not count toward precision.
				if (this._QtyBalance != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._QtyBalance = value;
					this.SendPropertyChanged("QtyBalance");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Period1 through Period13 are thirteen separately mapped columns with identical setter
		/// logic. The class has no indexer, so code that sums or loops over them must name each
		/// property.
		/// </summary>
		[
		Mapped
		, Column("Period1")
		]
		public decimal Period1 {
			get
			{
				return this._Period1;
			}
			set
			{
				if (this._Period1 != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					// Events fire only after validation succeeds, so a PropertyChanging handler
					// never sees a change that the precision check later rejects.
					this.SendPropertyChanging();
					this._Period1 = value;
					this.SendPropertyChanged("Period1");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period2")
		]
		public decimal Period2 {
			get
			{
				return this._Period2;
			}
			set
			{
				if (this._Period2 != value)
				{
					// The same 16-digit ceiling applies: 9999999999999999.999 is the largest
					// positive value that fits decimal(19,3).
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period2 = value;
					this.SendPropertyChanged("Period2");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period3")
		]
		public decimal Period3 {
			get
			{
				return this._Period3;
			}
			set
			{
				// decimal equality ignores trailing zeros, so setting 1.00 over 1.0 counts as
				// unchanged and raises no events.
				if (this._Period3 != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period3 = value;
					this.SendPropertyChanged("Period3");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period4")
		]
		public decimal Period4 {
			get
			{
				return this._Period4;
			}
			set
			{
				if (this._Period4 != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					// PropertyChanging handlers run before the write. If one throws, the field
					// keeps its old value and neither PropertyChanged nor change detection
					// follows.
					this.SendPropertyChanging();
					this._Period4 = value;
					this.SendPropertyChanged("Period4");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period5")
		]
		public decimal Period5 {
			get
			{
				return this._Period5;
			}
			set
			{
				if (this._Period5 != value)
				{
					try
					{
						// As in every decimal setter, the check builds a SqlDecimal from the
						// value, so failures surface as a HuxleyDataException rather than a SQL
						// error at save time.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period5 = value;
					this.SendPropertyChanged("Period5");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period6")
		]
		public decimal Period6 {
			get
			{
				return this._Period6;
			}
			set
			{
				if (this._Period6 != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					// The write happens between the two events; reordering these steps would let
					// PropertyChanging handlers observe the new value.
					this._Period6 = value;
					this.SendPropertyChanged("Period6");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period7")
		]
		public decimal Period7 {
			get
			{
				return this._Period7;
			}
			set
			{
				if (this._Period7 != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					// Change detection is forced last, after PropertyChanged, so it sees the new
					// value and any edits those handlers made.
					this._Period7 = value;
					this.SendPropertyChanged("Period7");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period8")
		]
		public decimal Period8 {
			get
			{
				return this._Period8;
			}
			set
			{
				if (this._Period8 != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					// Zero is an ordinary value here; setting Period8 from 0 to 0 is skipped by
					// the equality check above.
					this._Period8 = value;
					this.SendPropertyChanged("Period8");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period9")
		]
		public decimal Period9 {
			get
			{
				return this._Period9;
			}
			set
			{
				if (this._Period9 != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					// Period9 follows the same validate, announce, write, announce and detect
					// order as its neighbours.
					this._Period9 = value;
					this.SendPropertyChanged("Period9");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period10")
		]
		public decimal Period10 {
			get
			{
				return this._Period10;
			}
			set
			{
				if (this._Period10 != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					// Values with more than three fractional digits do not trip the check by
					// themselves; only the integer part can exceed the 16 digits allowed.
					this._Period10 = value;
					this.SendPropertyChanged("Period10");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period11")
		]
		public decimal Period11 {
			get
			{
				return this._Period11;
			}
			set
			{
				if (this._Period11 != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					// Period11 raises its change notification with the literal name Period11,
					// which must match the property name for bound listeners.
					this._Period11 = value;
					this.SendPropertyChanged("Period11");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period12")
		]
		public decimal Period12 {
			get
			{
				return this._Period12;
			}
			set
			{
				if (this._Period12 != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					// Period12 shares the pattern; copying it for a new column means changing the
					// field, the Column name and this event string together.
					this._Period12 = value;
					this.SendPropertyChanged("Period12");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Period13 is the last amount column; its quantity twin is Period13Qty.
		/// </summary>
		[
		Mapped
		, Column("Period13")
		]
		public decimal Period13 {
			get
			{
				return this._Period13;
			}
			set
			{
				if (this._Period13 != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period13 = value;
					this.SendPropertyChanged("Period13");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Period1Qty to Period13Qty mirror the amount columns one for one, with the same 19,3
		/// check and the same event order.
		/// </summary>
		[
		Mapped
		, Column("Period1Qty")
		]
		public decimal Period1Qty {
			get
			{
				return this._Period1Qty;
			}
			set
			{
				if (this._Period1Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period1Qty = value;
					this.SendPropertyChanged("Period1Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period2Qty")
		]
		public decimal Period2Qty {
			get
			{
				return this._Period2Qty;
			}
			set
			{
				if (this._Period2Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					// Like the amount setters, each quantity setter announces only its own name,
					// so a listener that needs both amount and quantity must watch both
					// properties.
					this.SendPropertyChanging();
					this._Period2Qty = value;
					this.SendPropertyChanged("Period2Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period3Qty")
		]
		public decimal Period3Qty {
			get
			{
				return this._Period3Qty;
			}
			set
			{
				if (this._Period3Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period3Qty = value;
					this.SendPropertyChanged("Period3Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period4Qty")
		]
		public decimal Period4Qty {
			get
			{
				return this._Period4Qty;
			}
			set
			{
				if (this._Period4Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period4Qty = value;
					this.SendPropertyChanged("Period4Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period5Qty")
		]
		public decimal Period5Qty {
			get
			{
				return this._Period5Qty;
			}
			set
			{
				if (this._Period5Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					// The check runs before any event, so an out-of-range quantity such as 1E20
					// throws without touching state.
					this._Period5Qty = value;
					this.SendPropertyChanged("Period5Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period6Qty")
		]
		public decimal Period6Qty {
			get
			{
				return this._Period6Qty;
			}
			set
			{
				if (this._Period6Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period6Qty = value;
					this.SendPropertyChanged("Period6Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period7Qty")
		]
		public decimal Period7Qty {
			get
			{
				return this._Period7Qty;
			}
			set
			{
				if (this._Period7Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period7Qty = value;
					this.SendPropertyChanged("Period7Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period8Qty")
		]
		public decimal Period8Qty {
			get
			{
				return this._Period8Qty;
			}
			set
			{
				if (this._Period8Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					// Same early return, validation and notification path as Period1Qty.
					this._Period8Qty = value;
					this.SendPropertyChanged("Period8Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period9Qty")
		]
		public decimal Period9Qty {
			get
			{
				return this._Period9Qty;
			}
			set
			{
				if (this._Period9Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period9Qty = value;
					this.SendPropertyChanged("Period9Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period10Qty")
		]
		public decimal Period10Qty {
			get
			{
				return this._Period10Qty;
			}
			set
			{
				if (this._Period10Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period10Qty = value;
					this.SendPropertyChanged("Period10Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period11Qty")
		]
		public decimal Period11Qty {
			get
			{
				return this._Period11Qty;
			}
			set
			{
				if (this._Period11Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					// Each quantity setter also forces change detection on its own, so setting all
					// thirteen quantities triggers thirteen detection calls.
					this._Period11Qty = value;
					this.SendPropertyChanged("Period11Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[
		Mapped
		, Column("Period12Qty")
		]
		public decimal Period12Qty {
			get
			{
				return this._Period12Qty;
			}
			set
			{
				if (this._Period12Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period12Qty = value;
					this.SendPropertyChanged("Period12Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Period13Qty is the last quantity column and closes the mapped decimal block.
		/// </summary>
		[
		Mapped
		, Column("Period13Qty")
		]
		public decimal Period13Qty {
			get
			{
				return this._Period13Qty;
			}
			set
			{
				if (this._Period13Qty != value)
				{
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(global::System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.E_10012_DataConversionFailed_, ex);
					}
					this.SendPropertyChanging();
					this._Period13Qty = value;
					this.SendPropertyChanged("Period13Qty");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// ItemId is the stored foreign key to PFItem. Setting it directly does not touch _Item or
		/// either ItemActivity collection; only the Item setter keeps the two in step.
		/// </summary>
		[
		Mapped
		, Column("ItemId")
		]
		public int ItemId {
			get
			{
				return this._ItemId;
			}
			set
			{
				if (this._ItemId != value)
				{
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFItem Item {
			get
			{
				// Asks EF Core's lazy loader to load the Item navigation if it is not loaded yet;
				// with no loader, _Item is returned as it stands.
				this._LazyLoader?.Load(this, "Item");
				// The load invoker is then called with the current item, which is null when there
				// is no link.
				this._LoadInvoker?.Invoke(this._Item);
				return this._Item;
			}
			set
			{
				PFItem previousValue = this._Item;
				// Reference equality decides whether anything changed, so assigning the same
				// PFItem instance again does nothing.
				if (!Object.ReferenceEquals(previousValue, value))
				{
					this.SendPropertyChanging();
					if (previousValue != null)
					{
						// _Item is cleared before this entity is removed from the old item's
						// collection, so anything reading Item during that removal sees no link
						// rather than the outgoing item.
						this._Item = null;
						previousValue.ItemActivity.Remove(this);
					}
					this._Item = value;
					if (value != null)
					{
						// Adding to the new item's collection keeps the inverse side in step.
						// ItemId is then copied from the item's RealId without the ItemId setter,
						// so only the Item change is announced. For example, assigning an item
						// whose RealId is 42 leaves ItemId at 42 with one PropertyChanging and one
						// PropertyChanged named Item.
						value.ItemActivity.Add(this);
						this._ItemId = (value as IEntityServices).RealId;
					}
					else
					{
						// Clearing the link also resets ItemId to 0.
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		#endregion
		
		#region IEntityServices
		/// <summary>
		/// RealId returns the key field directly. A referencing entity's setter reads it to fill
		/// its foreign key, as this class does with PFItem.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return this._RecordID;
			}
		}

		/// <summary>
		/// Each factory is called only when its slot is empty, so repeated calls keep the first
		/// services and never call the factories again. Call ClearServices first to swap them.
		/// </summary>
		void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}
			if (this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}
			if (this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			// With all three services dropped, later setters skip change detection and the Item
			// getter stops lazy loading until SetServices runs again.
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Because this call is null-conditional, setters used before SetServices or after
			// ClearServices complete without forcing detection.
			this._ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so no events fire and no change detection is forced;
			// RealId returns 0 afterwards.
			this._RecordID = default(int);
		}

		#endregion
	}
}
