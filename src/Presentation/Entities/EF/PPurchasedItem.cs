/*
 * Maps one row of the PurchasedItem table to an Entity Framework entity whose setters raise change
 * notifications and force change detection. Each scalar setter does nothing when given an equal
 * value. Otherwise it raises PropertyChanging, stores the value, raises PropertyChanged with the
 * property name, and then forces detection through whatever IForceDetectChanges service
 * SetServices installed. The three navigation properties load lazily on read. On write they move
 * this entity between the related objects' PurchasedItem collections and copy the related RealId
 * into the matching foreign-key field. The loader, invoker and detector are not serialized; until
 * they are supplied again, reads return the stored fields and no detection is forced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("PurchasedItem")]
	public class PPurchasedItem : IEFPresentationEntity
	{
		#region Fields

		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _ItemId;
		private int? _BuyTaxCodeId;
		private int? _SupplierId;
		private string _SupplierItemNumber;
		private string _BuyingUnitOfMeasure;
		private bool _StandardCostTaxInclusive;
		private decimal _StandardCost;
		private double? _RestockingAlertLevel;
		private double? _DefaultReorderQuantity;
		private double? _NumberItemsPerBuyingUnit;
		private decimal _LastPurchasedPrice;

		private PCard _Card;
		private PItem _Item;
		private PTaxCode _TaxCode;

		/// <summary>
		/// Excluded from serialization along with the other two services; while it is null,
		/// navigation reads skip loading.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// Only SetServices fills this; the two-argument constructor leaves it null, so setters
		/// raise events but force no change detection until then.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Constructors

		public PPurchasedItem()
		{
			_Card = null;
			_Item = null;
			_TaxCode = null;
		}
		public PPurchasedItem(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
					SendPropertyChanged(@"RecordID");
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
				// Arrays compare by reference here, so assigning a new array with identical bytes
				// still counts as a change and raises both events.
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
		[Column("ItemId")]
		public int ItemId
		{
			get { return _ItemId; }
			set
			{
				if (_ItemId != value)
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged(@"ItemId");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("BuyTaxCodeId")]
		public int? BuyTaxCodeId
		{
			get { return _BuyTaxCodeId; }
			set
			{
				if (_BuyTaxCodeId != value)
				{
					SendPropertyChanging();
					_BuyTaxCodeId = value;
					SendPropertyChanged(@"BuyTaxCodeId");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SupplierId")]
		public int? SupplierId
		{
			get { return _SupplierId; }
			set
			{
				if (_SupplierId != value)
				{
					SendPropertyChanging();
					_SupplierId = value;
					SendPropertyChanged(@"SupplierId");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("SupplierItemNumber")]
		public string SupplierItemNumber
		{
			get { return _SupplierItemNumber; }
			set
			{
				if (_SupplierItemNumber != value)
				{
					SendPropertyChanging();
					_SupplierItemNumber = value;
					SendPropertyChanged(@"SupplierItemNumber");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("BuyingUnitOfMeasure")]
		public string BuyingUnitOfMeasure
		{
			get { return _BuyingUnitOfMeasure; }
			set
			{
				if (_BuyingUnitOfMeasure != value)
				{
					SendPropertyChanging();
					_BuyingUnitOfMeasure = value;
					SendPropertyChanged(@"BuyingUnitOfMeasure");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("StandardCostTaxInclusive")]
		public bool StandardCostTaxInclusive
		{
			get { return _StandardCostTaxInclusive; }
			set
			{
				if (_StandardCostTaxInclusive != value)
				{
					SendPropertyChanging();
					_StandardCostTaxInclusive = value;
					SendPropertyChanged(@"StandardCostTaxInclusive");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("StandardCost")]
		public decimal StandardCost
		{
			get { return _StandardCost; }
			set
			{
				if (_StandardCost != value)
				{
					try {
						// This is only a range check: the converted result is discarded and the
						// original value is stored. Precision 19 with scale 6 leaves 13 integer
						// digits, so 1234567890123.5 passes while 12345678901234 fails. The throw
						// comes before any event, so the field keeps its old value.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception exc) {
						throw new HuxleyDataException(ExceptionCodes.IncorrectScaleForDecimal, exc);
					}
					SendPropertyChanging();
					_StandardCost = value;
					SendPropertyChanged(@"StandardCost");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("RestockingAlertLevel")]
		public double? RestockingAlertLevel
		{
			get { return _RestockingAlertLevel; }
			set
			{
				if (_RestockingAlertLevel != value)
				{
					SendPropertyChanging();
					_RestockingAlertLevel = value;
					SendPropertyChanged(@"RestockingAlertLevel");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("DefaultReorderQuantity")]
		public double? DefaultReorderQuantity
		{
			get { return _DefaultReorderQuantity; }
			set
			{
				if (_DefaultReorderQuantity != value)
				{
					SendPropertyChanging();
					_DefaultReorderQuantity = value;
					SendPropertyChanged(@"DefaultReorderQuantity");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("NumberItemsPerBuyingUnit")]
		public double? NumberItemsPerBuyingUnit
		{
			get { return _NumberItemsPerBuyingUnit; }
			set
			{
				if (_NumberItemsPerBuyingUnit != value)
				{
					SendPropertyChanging();
					_NumberItemsPerBuyingUnit = value;
					SendPropertyChanged(@"NumberItemsPerBuyingUnit");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("LastPurchasedPrice")]
		public decimal LastPurchasedPrice
		{
			get { return _LastPurchasedPrice; }
			set
			{
				if (_LastPurchasedPrice != value)
				{
					try {
						// Same check as StandardCost; a value that does not fit surfaces as
						// HuxleyDataException with IncorrectScaleForDecimal and leaves the field
						// unchanged.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception exc) {
						throw new HuxleyDataException(ExceptionCodes.IncorrectScaleForDecimal, exc);
					}
					SendPropertyChanging();
					_LastPurchasedPrice = value;
					SendPropertyChanged(@"LastPurchasedPrice");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PCard Card
		{
			get
			{
				// Loading runs before the invoker so that Invoke receives the value just loaded
				// rather than the earlier field.
				if (_LazyLoader != null)
					_LazyLoader.Load(this, @"Card");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_Card);
				return _Card;
			}
			set
			{
				var previousValue = _Card;
				if (previousValue != value)
				{
								SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before removal from the old supplier's collection,
						// so a fixup that calls back into this setter with null stops at the
						// equality check.
						_Card = null;
						previousValue.PurchasedItem.Remove(this);
					}
					// Storing the new value before Add means a fixup that sets Card back to this
					// same object hits the equality check and returns.
					_Card = value;
					if (value != null)
					{
						value.PurchasedItem.Add(this);
						// The private field is written directly, so SupplierId raises no events of
						// its own and only the Card notifications fire. Setting SupplierId alone
						// does not update _Card.
						_SupplierId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SupplierId = null;
					}
					SendPropertyChanged(@"Card");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PItem Item
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, @"Item");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_Item);
				return _Item;
			}
			set
			{
				var previousValue = _Item;
				if (previousValue != value)
				{
								SendPropertyChanging();
					if (previousValue != null)
					{
						_Item = null;
						previousValue.PurchasedItem.Remove(this);
					}
					_Item = value;
					if (value != null)
					{
						value.PurchasedItem.Add(this);
						_ItemId = ((IEntityServices)value).RealId;
					}
					else
					{
						// ItemId is not nullable, so clearing Item writes 0 rather than null,
						// unlike SupplierId and BuyTaxCodeId.
						_ItemId = default(int);
					}
					SendPropertyChanged(@"Item");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PTaxCode TaxCode
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, @"TaxCode");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_TaxCode);
				return _TaxCode;
			}
			set
			{
				var previousValue = _TaxCode;
				if (previousValue != value)
				{
								SendPropertyChanging();
					if (previousValue != null)
					{
						_TaxCode = null;
						previousValue.PurchasedItem.Remove(this);
					}
					_TaxCode = value;
					if (value != null)
					{
						value.PurchasedItem.Add(this);
						// BuyTaxCodeId follows the tax code's RealId and becomes null when TaxCode
						// is cleared.
						_BuyTaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						_BuyTaxCodeId = null;
					}
					SendPropertyChanged(@"TaxCode");
							((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion
		#region IEntityServices implementation

		/// <summary>
		/// Returns the key field itself. The Card, Item and TaxCode setters read this same member
		/// on the related objects to fill their foreign keys.
		/// </summary>
		int IEntityServices.RealId { get { return _RecordID; } }
				#endregion
		#region INPC and INPC support methods

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// listeners cannot tell which property is about to change; PropertyChanged carries the
		/// name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
		#region IForceDetector implementation

		/// <summary>
		/// Each service is filled only when still null, so services given to the constructor
		/// survive and their factories are not called.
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
		/// After this, navigation reads return the stored fields without loading, and setters no
		/// longer force change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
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
				// Zeroes the key without events or forced detection, unlike the RecordID setter.
				_RecordID = default(int);
		}

		#endregion
	}
}
