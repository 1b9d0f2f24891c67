/*
 * Represents one PurchaseOrder row as a LINQ to SQL entity. Scalar properties map its columns;
 * reference properties link it to parents such as its card, category, currency and terms; child
 * sets hold its lines, events, properties and allocations. Each scalar setter ignores an equal
 * value, raises PropertyChanging before storing and PropertyChanged after, and this pair is how
 * change tracking and bindings see edits. Date and decimal setters first test the value against
 * SQL Server column ranges and throw HuxleyDataException when it does not fit. Each foreign key
 * has an id property and a reference property: most reference setters keep the id and the parent's
 * collection in step, while the id setters refuse a raw change once the reference is loaded or
 * assigned.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.Common.Entities;
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Table names the source table; each Column attribute below maps one property, and each
	/// Association attribute maps one foreign-key link, either to a parent row or to a set of child
	/// rows.
	/// </summary>
	[Table(Name = "PurchaseOrder")]
	[Serializable]
	public class PPurchaseOrder : ICardedObject, INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Private Variables

		/// <summary>
		/// Every PropertyChanging raise passes this one shared instance with an empty property
		/// name, so no arguments object is allocated per change. Listeners learn only that
		/// something on this order is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		private Binary _ChangeCtr;

		private DateTime _DateOccurred;

		private string _Description;

		private string _Memo;

		private int? _CategoryId;

		private Decimal _CachedAmount;

		private Decimal _CachedAmountForeign;

		private int? _CardId;

		private string _Address;

		private int? _SessionId;

		private int? _ForeignCurrencyId;

		private string _ForeignCurrencyCode;

		private string _ReferenceForCard;

		private string _Comment;

		private int? _ShippingMethodId;

		private DateTime? _PromisedDate;

		private int? _TermsId;

		private int? _DeliveryIntention;

		private int _DeliveryAction;

		private Decimal _AllocatedAmount;

		private Decimal _AllocatedAmountForeign;

		private int? _OriginatingQuoteId;

		private int _Status;

		private int? _SourceTemplateId;

		private Decimal _CachedTaxAmount;

		private Decimal _CachedTaxAmountForeign;

		private int? _BackOrderedPurchaseEventId;

		private Decimal? _CurrencyExchangeRate;

		private bool? _TaxablePaymentsReporting;

		private Guid? _UID;

		private DateTime _LastModified;

		/// <summary>
		/// Each EntityRef holds one parent row and records whether it has been loaded or assigned;
		/// the matching id property checks that flag before it accepts a raw key change.
		/// </summary>
		private EntityRef<PPurchaseEvent> _BackOrderedPurchaseEvent;

		private EntityRef<PCard> _Card;

		private EntityRef<PCategory> _Category;

		private EntityRef<PCurrency> _Currency;

		private EntityRef<PPurchaseOrderTemplate> _PurchaseOrderTemplate;

		private EntityRef<PPurchaseQuote> _PurchaseQuote;

		private EntityRef<PShippingMethod> _ShippingMethod;

		private EntityRef<PTerm> _Term;

		/// <summary>
		/// Each EntitySet holds child rows whose foreign key refers to this order's RecordID; the
		/// constructor wires its add and remove callbacks.
		/// </summary>
		private EntitySet<PReceiveItemEvent> _ReceiveItemEvent;

		private EntitySet<PPurchaseEvent> _PurchaseEvent;

		private EntitySet<PPurchaseOrderLineBase> _PurchaseOrderLine;

		private EntitySet<PPurchaseOrderProperty> _PurchaseOrderProperty;

		private EntitySet<PPayBillToPurchaseOrderLine> _PayBillToPurchaseOrderLine;

		private EntitySet<PSettlePurchaseReturnToPurchaseOrderLine> _SettlePurchaseReturnToPurchaseOrderLine;

		#endregion Private Variables

		#region Public Methods 

		/// <summary>
		/// Balance still owed in home currency, found by adding the cached amount and cached tax
		/// and subtracting the allocated amount. With CachedAmount 100, CachedTaxAmount 10 and
		/// AllocatedAmount 30 it gives 80. The foreign-currency fields play no part. The lambda
		/// captures this, so it reads whatever values the properties hold when Amount invokes it.
		/// </summary>
		public IAmount BalanceDue
		{
			get
			{
				return new Amount(() => CachedAmount + CachedTaxAmount - AllocatedAmount);
			}
		}

		#endregion Public Methods

		#region Constructors

		/// <summary>
		/// References start in their default state, neither loaded nor assigned, which lets the id
		/// setters accept raw keys on a new order. Each child set gets a pair of callbacks: adding
		/// an entity runs the matching attach_ method and removing one runs detach_, so the child's
		/// PurchaseOrder reference follows the set.
		/// </summary>
		public PPurchaseOrder()
		{
			this._BackOrderedPurchaseEvent = default(EntityRef<PPurchaseEvent>);
			this._Card = default(EntityRef<PCard>);
			this._Category = default(EntityRef<PCategory>);
			this._Currency = default(EntityRef<PCurrency>);
			this._PurchaseOrderTemplate = default(EntityRef<PPurchaseOrderTemplate>);
			this._PurchaseQuote = default(EntityRef<PPurchaseQuote>);
			this._ShippingMethod = default(EntityRef<PShippingMethod>);
			this._Term = default(EntityRef<PTerm>);
			this._ReceiveItemEvent = new EntitySet<PReceiveItemEvent>(new Action<PReceiveItemEvent>(this.attach_ReceiveItemEvent), new Action<PReceiveItemEvent>(this.detach_ReceiveItemEvent));
			this._PurchaseEvent = new EntitySet<PPurchaseEvent>(new Action<PPurchaseEvent>(this.attach_PurchaseEvent), new Action<PPurchaseEvent>(this.detach_PurchaseEvent));
			this._PurchaseOrderLine = new EntitySet<PPurchaseOrderLineBase>(new Action<PPurchaseOrderLineBase>(this.attach_PurchaseOrderLine), new Action<PPurchaseOrderLineBase>(this.detach_PurchaseOrderLine));
			this._PurchaseOrderProperty = new EntitySet<PPurchaseOrderProperty>(new Action<PPurchaseOrderProperty>(this.attach_PurchaseOrderProperty), new Action<PPurchaseOrderProperty>(this.detach_PurchaseOrderProperty));
			this._PayBillToPurchaseOrderLine = new EntitySet<PPayBillToPurchaseOrderLine>(new Action<PPayBillToPurchaseOrderLine>(this.attach_PayBillToPurchaseOrderLine), new Action<PPayBillToPurchaseOrderLine>(this.detach_PayBillToPurchaseOrderLine));
			this._SettlePurchaseReturnToPurchaseOrderLine = new EntitySet<PSettlePurchaseReturnToPurchaseOrderLine>(new Action<PSettlePurchaseReturnToPurchaseOrderLine>(this.attach_SettlePurchaseReturnToPurchaseOrderLine), new Action<PSettlePurchaseReturnToPurchaseOrderLine>(this.detach_SettlePurchaseReturnToPurchaseOrderLine));
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The identity key is produced by the database. AutoSync.OnInsert reads it back after an
		/// insert, so until then it keeps its default of 0 unless something sets it.
		/// </summary>
		[Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if (this._RecordID != value)
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// This rowversion is marked IsVersion, and every other column uses UpdateCheck.Never. LINQ
		/// to SQL therefore compares only this value when it detects concurrent edits on update or
		/// delete. AutoSync.Always refreshes it after each insert and update.
		/// </summary>
		[Column(Storage = "_ChangeCtr", UpdateCheck = UpdateCheck.Never, AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsVersion = true, IsDbGenerated = true)]
		public Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		[Column(Storage = "_DateOccurred", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public DateTime DateOccurred
		{
			get
			{
				return this._DateOccurred;
			}

			set
			{
				if (this._DateOccurred != value)
				{
					// The range test runs only when the value differs from the stored one. A new
					// instance holds DateTime.MinValue, which is below SqlDateTime's range, and
					// assigning that same value again is a quiet no-op. Any other out-of-range
					// value, such as DateTime.MaxValue, throws before any change event fires.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
					}

					this.SendPropertyChanging();
					this._DateOccurred = value;
					this.SendPropertyChanged("DateOccurred");
				}
			}
		}

		[Column(Storage = "_Description", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if (this._Description != value)
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}

		[Column(Storage = "_Memo", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if (this._Memo != value)
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}

		[Column(Storage = "_CategoryId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				if (this._CategoryId != value)
				{
					// A raw key change is refused once Category is loaded or assigned, because the
					// key would then disagree with the reference. Set Category instead; its setter
					// writes this id itself.
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
				}
			}
		}

		[Column(Storage = "_CachedAmount", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal CachedAmount
		{
			get
			{
				return this._CachedAmount;
			}

			set
			{
				if (this._CachedAmount != value)
				{
					try
					{
						// Precision 19 with scale 6 leaves 13 digits before the point. A value of
						// 10,000,000,000,000 needs 14, so the conversion throws, and that
						// exception is rethrown as HuxleyDataException with the original as the
						// inner exception. The converted result is discarded, and the field
						// receives the value exactly as passed.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception exception)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, exception);
					}

					this.SendPropertyChanging();
					this._CachedAmount = value;
					this.SendPropertyChanged("CachedAmount");
				}
			}
		}

		[Column(Storage = "_CachedAmountForeign", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal CachedAmountForeign
		{
			get
			{
				return this._CachedAmountForeign;
			}

			set
			{
				if (this._CachedAmountForeign != value)
				{
					try
					{
						// This applies the same 13-integer-digit test as CachedAmount to the
						// foreign-currency total.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception exception)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, exception);
					}

					this.SendPropertyChanging();
					this._CachedAmountForeign = value;
					this.SendPropertyChanged("CachedAmountForeign");
				}
			}
		}

		[Column(Storage = "_CardId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if (this._CardId != value)
				{
					// As with CategoryId, a raw key change is refused once Card is loaded or
					// assigned. Set Card instead, which writes this id itself.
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

		[Column(Storage = "_Address", DbType = "NVarChar(4000)", UpdateCheck = UpdateCheck.Never)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if (this._Address != value)
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}

		[Column(Storage = "_SessionId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? SessionId
		{
			get
			{
				return this._SessionId;
			}
			set
			{
				if (this._SessionId != value)
				{
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
				}
			}
		}

		[Column(Storage = "_ForeignCurrencyId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if (this._ForeignCurrencyId != value)
				{
					// This guard works only on the id side; the Currency setter writes the id
					// field directly and so is not subject to it.
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}

		/// <summary>
		/// The code is stored separately from ForeignCurrencyId, and neither setter changes the
		/// other.
		/// </summary>
		[Column(Storage = "_ForeignCurrencyCode", DbType = "NVarChar(3)", UpdateCheck = UpdateCheck.Never)]
		public string ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}
			set
			{
				if (this._ForeignCurrencyCode != value)
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
				}
			}
		}

		[Column(Storage = "_ReferenceForCard", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public string ReferenceForCard
		{
			get
			{
				return this._ReferenceForCard;
			}
			set
			{
				if (this._ReferenceForCard != value)
				{
					this.SendPropertyChanging();
					this._ReferenceForCard = value;
					this.SendPropertyChanged("ReferenceForCard");
				}
			}
		}

		[Column(Storage = "_Comment", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if (this._Comment != value)
				{
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
				}
			}
		}

		[Column(Storage = "_ShippingMethodId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? ShippingMethodId
		{
			get
			{
				return this._ShippingMethodId;
			}
			set
			{
				if (this._ShippingMethodId != value)
				{
					if (this._ShippingMethod.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
				}
			}
		}

		[Column(Storage = "_PromisedDate", DbType = "DateTime", UpdateCheck = UpdateCheck.Never)]
		public DateTime? PromisedDate
		{
			get
			{
				return this._PromisedDate;
			}
			set
			{
				if (this._PromisedDate != value)
				{
					// A null date is allowed and skips the range test; only a set value has to fit
					// SqlDateTime.
					if (value.HasValue && (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
					}

					this.SendPropertyChanging();
					this._PromisedDate = value;
					this.SendPropertyChanged("PromisedDate");
				}
			}
		}

		[Column(Storage = "_TermsId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? TermsId
		{
			get
			{
				return this._TermsId;
			}
			set
			{
				if (this._TermsId != value)
				{
					if (this._Term.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
				}
			}
		}

		[Column(Storage = "_DeliveryIntention", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
				if (this._DeliveryIntention != value)
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
				}
			}
		}

		[Column(Storage = "_DeliveryAction", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int DeliveryAction
		{
			get
			{
				return this._DeliveryAction;
			}
			set
			{
				if (this._DeliveryAction != value)
				{
					this.SendPropertyChanging();
					this._DeliveryAction = value;
					this.SendPropertyChanged("DeliveryAction");
				}
			}
		}

		[Column(Storage = "_AllocatedAmount", DbType = "Decimal(19,6)", UpdateCheck = UpdateCheck.Never)]
		public decimal AllocatedAmount
		{
			get
			{
				return this._AllocatedAmount;
			}
			set
			{
				if (this._AllocatedAmount != value)
				{
					try
					{
						// This applies the same 13-integer-digit limit. AllocatedAmount is the
						// figure BalanceDue subtracts.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception exception)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, exception);
					}

					this.SendPropertyChanging();
					this._AllocatedAmount = value;
					this.SendPropertyChanged("AllocatedAmount");
				}
			}
		}

		[Column(Storage = "_AllocatedAmountForeign", DbType = "Decimal(19,6)", UpdateCheck = UpdateCheck.Never)]
		public decimal AllocatedAmountForeign
		{
			get
			{
				return this._AllocatedAmountForeign;
			}
			set
			{
				if (this._AllocatedAmountForeign != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception exception)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, exception);
					}

					this.SendPropertyChanging();
					this._AllocatedAmountForeign = value;
					this.SendPropertyChanged("AllocatedAmountForeign");
				}
			}
		}

		[Column(Storage = "_OriginatingQuoteId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? OriginatingQuoteId
		{
			get
			{
				return this._OriginatingQuoteId;
			}
			set
			{
				if (this._OriginatingQuoteId != value)
				{
					// This applies the same guard to the quote reference; the PurchaseQuote setter
					// keeps this id in step.
					if (this._PurchaseQuote.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._OriginatingQuoteId = value;
					this.SendPropertyChanged("OriginatingQuoteId");
				}
			}
		}

		/// <summary>
		/// Status is a plain int with no range check, so any value is stored.
		/// </summary>
		[Column(Storage = "_Status", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if (this._Status != value)
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}

		[Column(Storage = "_SourceTemplateId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? SourceTemplateId
		{
			get
			{
				return this._SourceTemplateId;
			}
			set
			{
				if (this._SourceTemplateId != value)
				{
					if (this._PurchaseOrderTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._SourceTemplateId = value;
					this.SendPropertyChanged("SourceTemplateId");
				}
			}
		}

		[Column(Storage = "_CachedTaxAmount", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal CachedTaxAmount
		{
			get
			{
				return this._CachedTaxAmount;
			}

			set
			{
				if (this._CachedTaxAmount != value)
				{
					try
					{
						// This applies the same 13-integer-digit test. BalanceDue adds
						// CachedTaxAmount to CachedAmount, but each value only has to fit on its
						// own.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception exception)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, exception);
					}

					this.SendPropertyChanging();
					this._CachedTaxAmount = value;
					this.SendPropertyChanged("CachedTaxAmount");
				}
			}
		}

		[Column(Storage = "_CachedTaxAmountForeign", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal CachedTaxAmountForeign
		{
			get
			{
				return this._CachedTaxAmountForeign;
			}

			set
			{
				if (this._CachedTaxAmountForeign != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception exception)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, exception);
					}

					this.SendPropertyChanging();
					this._CachedTaxAmountForeign = value;
					this.SendPropertyChanged("CachedTaxAmountForeign");
				}
			}
		}

		[Column(Storage = "_BackOrderedPurchaseEventId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public int? BackOrderedPurchaseEventId
		{
			get
			{
				return this._BackOrderedPurchaseEventId;
			}
			set
			{
				if (this._BackOrderedPurchaseEventId != value)
				{
					if (this._BackOrderedPurchaseEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._BackOrderedPurchaseEventId = value;
					this.SendPropertyChanged("BackOrderedPurchaseEventId");
				}
			}
		}

		[Column(Storage = "_CurrencyExchangeRate", DbType = "Decimal(19,8)", UpdateCheck = UpdateCheck.Never)]
		public decimal? CurrencyExchangeRate
		{
			get
			{
				return this._CurrencyExchangeRate;
			}
			set
			{
				if (this._CurrencyExchangeRate != value)
				{
					if (value.HasValue)
					{
						try
						{
							// Scale 8 at precision 19 leaves 11 integer digits, so
							// 99,999,999,999.99999999 passes while 100,000,000,000 throws. A null
							// rate skips the test and is stored as is.
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 8);
						}
						catch (Exception exception)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, exception);
						}
					}

					this.SendPropertyChanging();
					this._CurrencyExchangeRate = value;
					this.SendPropertyChanged("CurrencyExchangeRate");
				}
			}
		}

		[Column(Storage = "_TaxablePaymentsReporting", DbType = "Bit", UpdateCheck = UpdateCheck.Never)]
		public bool? TaxablePaymentsReporting
		{
			get
			{
				return this._TaxablePaymentsReporting;
			}
			set
			{
				if (this._TaxablePaymentsReporting != value)
				{
					this.SendPropertyChanging();
					this._TaxablePaymentsReporting = value;
					this.SendPropertyChanged("TaxablePaymentsReporting");
				}
			}
		}

		[Column(Storage = "_UID", DbType = "UniqueIdentifier", UpdateCheck = UpdateCheck.Never)]
		public Guid? UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if (this._UID != value)
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}

		[Column(Storage = "_LastModified", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if (this._LastModified != value)
				{
					// This uses the same SqlDateTime range test as DateOccurred. It also runs only
					// when the value differs from the stored one.
					if ((value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
					}

					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}



		#endregion Properties

		#region Associated Entities

		[Association(Name = "FK_PurchaseBackOrder_BusinessEvent", Storage = "_BackOrderedPurchaseEvent", ThisKey = "BackOrderedPurchaseEventId", OtherKey = "RecordID", IsForeignKey = true)]
		public PPurchaseEvent BackOrderedPurchaseEvent
		{
			get
			{
				return this._BackOrderedPurchaseEvent.Entity;
			}
			set
			{
				// Reading Entity here gives the current parent, and an unloaded reference may load
				// it first; the parent's collection and the key are then moved under one
				// PropertyChanging/PropertyChanged pair.
				PPurchaseEvent previousValue = this._BackOrderedPurchaseEvent.Entity;
				// The second condition makes the block run even when both sides are null but the
				// reference was never loaded or assigned. Setting null then still clears a key
				// that was set through BackOrderedPurchaseEventId and marks the reference as
				// assigned.
				if (((previousValue != value) || (this._BackOrderedPurchaseEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If Remove calls back into this
						// setter, it then finds null on both sides with the reference assigned,
						// and does nothing instead of recursing.
						this._BackOrderedPurchaseEvent.Entity = null;
						previousValue.PurchaseBackOrder_PurchaseEvent.Remove(this);
					}
					// The new parent is stored before Add for the same reason: a callback from Add
					// that assigns this same value finds no change.
					this._BackOrderedPurchaseEvent.Entity = value;
					if ((value != null))
					{
						value.PurchaseBackOrder_PurchaseEvent.Add(this);
						// The key is copied from the parent's RecordID at this moment, written to
						// the field rather than through the id property so its guard and events
						// are skipped.
						this._BackOrderedPurchaseEventId = value.RecordID;
					}
					else
					{
						this._BackOrderedPurchaseEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BackOrderedPurchaseEvent");
				}
			}
		}

		[Association(Name = "FK_PurchaseOrder_Card", Storage = "_Card", ThisKey = "CardId", OtherKey = "RecordID", IsForeignKey = true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				// Example: moving an order from card A to card B removes it from A.PurchaseOrder,
				// adds it to B.PurchaseOrder and sets CardId to B's RecordID. Only the Card change
				// events fire; CardId raises none of its own.
				if (((previousValue != value) || (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.PurchaseOrder.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._CardId = value.RecordID;
					}
					else
					{
						this._CardId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		[Association(Name = "FK_PurchaseOrder_Category", Storage = "_Category", ThisKey = "CategoryId", OtherKey = "RecordID", IsForeignKey = true)]
		public PCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				PCategory previousValue = this._Category.Entity;
				if (((previousValue != value) || (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Category.Entity = null;
						previousValue.PurchaseOrder.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._CategoryId = value.RecordID;
					}
					else
					{
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}

		[Association(Name = "FK_PurchaseOrder_ForeignCurrency", Storage = "_Currency", ThisKey = "ForeignCurrencyId", OtherKey = "RecordID", IsForeignKey = true)]
		public PCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				PCurrency previousValue = this._Currency.Entity;
				// Unlike the other references, this setter does not touch a collection on
				// PCurrency. It replaces the entity, keeps ForeignCurrencyId in step and raises the
				// change events.
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					if ((value != null))
					{
						// ForeignCurrencyId is written straight to its field, so its own setter's
						// guard and change events are skipped and only the Currency event is
						// raised.
						this._ForeignCurrencyId = value.RecordID;
					}
					else
					{
						this._ForeignCurrencyId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Currency");
				}
			}
		}

		[Association(Name = "FK_PurchaseOrder_PurchaseOrderTemplate", Storage = "_PurchaseOrderTemplate", ThisKey = "SourceTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
		public PPurchaseOrderTemplate PurchaseOrderTemplate
		{
			get
			{
				return this._PurchaseOrderTemplate.Entity;
			}
			set
			{
				PPurchaseOrderTemplate previousValue = this._PurchaseOrderTemplate.Entity;
				// This follows the same pattern as Card, using the template's PurchaseOrder
				// collection and SourceTemplateId.
				if (((previousValue != value) || (this._PurchaseOrderTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseOrderTemplate.Entity = null;
						previousValue.PurchaseOrder.Remove(this);
					}
					this._PurchaseOrderTemplate.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._SourceTemplateId = value.RecordID;
					}
					else
					{
						this._SourceTemplateId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseOrderTemplate");
				}
			}
		}

		[Association(Name = "FK_PurchaseOrder_PurchaseQuote", Storage = "_PurchaseQuote", ThisKey = "OriginatingQuoteId", OtherKey = "RecordID", IsForeignKey = true)]
		public PPurchaseQuote PurchaseQuote
		{
			get
			{
				return this._PurchaseQuote.Entity;
			}
			set
			{
				PPurchaseQuote previousValue = this._PurchaseQuote.Entity;
				// This follows the same pattern as Card, using the quote's PurchaseOrder
				// collection and OriginatingQuoteId.
				if (((previousValue != value) || (this._PurchaseQuote.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseQuote.Entity = null;
						previousValue.PurchaseOrder.Remove(this);
					}
					this._PurchaseQuote.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._OriginatingQuoteId = value.RecordID;
					}
					else
					{
						this._OriginatingQuoteId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseQuote");
				}
			}
		}

		[Association(Name = "FK_PurchaseOrder_ShippingMethod", Storage = "_ShippingMethod", ThisKey = "ShippingMethodId", OtherKey = "RecordID", IsForeignKey = true)]
		public PShippingMethod ShippingMethod
		{
			get
			{
				return this._ShippingMethod.Entity;
			}
			set
			{
				PShippingMethod previousValue = this._ShippingMethod.Entity;
				// This follows the same pattern as Card, using the shipping method's PurchaseOrder
				// collection and ShippingMethodId.
				if (((previousValue != value) || (this._ShippingMethod.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ShippingMethod.Entity = null;
						previousValue.PurchaseOrder.Remove(this);
					}
					this._ShippingMethod.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._ShippingMethodId = value.RecordID;
					}
					else
					{
						this._ShippingMethodId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ShippingMethod");
				}
			}
		}

		[Association(Name = "FK_PurchaseOrder_Term", Storage = "_Term", ThisKey = "TermsId", OtherKey = "RecordID", IsForeignKey = true)]
		public PTerm Term
		{
			get
			{
				return this._Term.Entity;
			}
			set
			{
				PTerm previousValue = this._Term.Entity;
				// This follows the same pattern as Card, using the term's PurchaseOrder collection
				// and TermsId.
				if (((previousValue != value) || (this._Term.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Term.Entity = null;
						previousValue.PurchaseOrder.Remove(this);
					}
					this._Term.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._TermsId = value.RecordID;
					}
					else
					{
						this._TermsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Term");
				}
			}
		}

		[Association(Name = "FK_BusinessEvent_PurchaseOrder", Storage = "_ReceiveItemEvent", ThisKey = "RecordID", OtherKey = "SourcePurchaseOrderId", DeleteRule = "NO ACTION")]
		public EntitySet<PReceiveItemEvent> ReceiveItemEvent
		{
			get
			{
				return this._ReceiveItemEvent;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the field.
				// The attach and detach callbacks wired in the constructor therefore stay in place
				// for the new members.
				this._ReceiveItemEvent.Assign(value);
			}
		}

		[Association(Name = "FK_BusinessEvent_PurchaseOrder", Storage = "_PurchaseEvent", ThisKey = "RecordID", OtherKey = "SourcePurchaseOrderId", DeleteRule = "NO ACTION")]
		public EntitySet<PPurchaseEvent> PurchaseEvent
		{
			get
			{
				return this._PurchaseEvent;
			}
			set
			{
				this._PurchaseEvent.Assign(value);
			}
		}

		/// <summary>
		/// The set is typed on the line base class, so one collection holds lines of any type
		/// derived from it, each keyed by ParentPurchaseOrderId.
		/// </summary>
		[Association(Name = "FK_PurchaseOrderLine_PurchaseOrder", Storage = "_PurchaseOrderLine", ThisKey = "RecordID", OtherKey = "ParentPurchaseOrderId", DeleteRule = "NO ACTION")]
		public EntitySet<PPurchaseOrderLineBase> PurchaseOrderLine
		{
			get
			{
				return this._PurchaseOrderLine;
			}
			set
			{
				this._PurchaseOrderLine.Assign(value);
			}
		}

		[Association(Name = "FK_PurchaseOrderProperty_PurchaseOrder", Storage = "_PurchaseOrderProperty", ThisKey = "RecordID", OtherKey = "PurchaseOrderId", DeleteRule = "NO ACTION")]
		public EntitySet<PPurchaseOrderProperty> PurchaseOrderProperty
		{
			get
			{
				return this._PurchaseOrderProperty;
			}
			set
			{
				this._PurchaseOrderProperty.Assign(value);
			}
		}

		/// <summary>
		/// This set and the settle-return set below both key their child rows on PurchaseOrderId,
		/// each on its own child type.
		/// </summary>
		[Association(Name = "FK_BusinessEventLine_PurchaseOrder", Storage = "_PayBillToPurchaseOrderLine", ThisKey = "RecordID", OtherKey = "PurchaseOrderId", DeleteRule = "NO ACTION")]
		public EntitySet<PPayBillToPurchaseOrderLine> PayBillToPurchaseOrderLine
		{
			get
			{
				return this._PayBillToPurchaseOrderLine;
			}
			set
			{
				this._PayBillToPurchaseOrderLine.Assign(value);
			}
		}

		[Association(Name = "FK_BusinessEventLine_PurchaseOrder", Storage = "_SettlePurchaseReturnToPurchaseOrderLine", ThisKey = "RecordID", OtherKey = "PurchaseOrderId", DeleteRule = "NO ACTION")]
		public EntitySet<PSettlePurchaseReturnToPurchaseOrderLine> SettlePurchaseReturnToPurchaseOrderLine
		{
			get
			{
				return this._SettlePurchaseReturnToPurchaseOrderLine;
			}
			set
			{
				this._SettlePurchaseReturnToPurchaseOrderLine.Assign(value);
			}
		}



		#endregion Associated Entities

		#region INotifyPropertyChanging Members

		/// <summary>
		/// The backing fields of both events are excluded from serialization, so serializing an
		/// order does not try to serialize its subscribers. A deserialized copy starts with no
		/// handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This is raised before a field changes. LINQ to SQL listens for it on attached entities
		/// and takes a copy of the original values the first time one is about to change. Raising
		/// it after the assignment would record the new value as the original.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new arguments object carries the property name, so the string must match the property
		/// for bindings to refresh. Reference setters pass the reference name, such as Card, even
		/// though they also change the key.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// This runs when an event is added to ReceiveItemEvent. It raises PropertyChanging on this
		/// order, then points the child's PurchaseOrder here so both sides of the link agree.
		/// </summary>
		private void attach_ReceiveItemEvent(PReceiveItemEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}

		/// <summary>
		/// This runs when an event is removed from ReceiveItemEvent. It raises PropertyChanging on
		/// this order and clears the child's PurchaseOrder reference.
		/// </summary>
		private void detach_ReceiveItemEvent(PReceiveItemEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}

		/// <summary>
		/// This does the same attach work for PurchaseEvent, whose children also key on
		/// SourcePurchaseOrderId.
		/// </summary>
		private void attach_PurchaseEvent(PPurchaseEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}

		private void detach_PurchaseEvent(PPurchaseEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}

		/// <summary>
		/// This attaches lines of any derived line type, because the set is typed on
		/// PPurchaseOrderLineBase.
		/// </summary>
		private void attach_PurchaseOrderLine(PPurchaseOrderLineBase entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}

		private void detach_PurchaseOrderLine(PPurchaseOrderLineBase entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}

		/// <summary>
		/// This attaches and detaches property rows, pointing each child's PurchaseOrder at this
		/// order or clearing it.
		/// </summary>
		private void attach_PurchaseOrderProperty(PPurchaseOrderProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}

		private void detach_PurchaseOrderProperty(PPurchaseOrderProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}

		/// <summary>
		/// This keeps bill-payment allocation lines pointing at this order as the set changes.
		/// </summary>
		private void attach_PayBillToPurchaseOrderLine(PPayBillToPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}

		private void detach_PayBillToPurchaseOrderLine(PPayBillToPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}

		/// <summary>
		/// This keeps purchase-return settlement lines pointing at this order as the set changes.
		/// </summary>
		private void attach_SettlePurchaseReturnToPurchaseOrderLine(PSettlePurchaseReturnToPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}

		/// <summary>
		/// This is the last detach callback. Like the others, it raises PropertyChanging on this
		/// order before it clears the child's reference.
		/// </summary>
		private void detach_SettlePurchaseReturnToPurchaseOrderLine(PSettlePurchaseReturnToPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}
		#endregion
	}
}
