/*
 * Maps one row of the PurchaseOrder table to an Entity Framework Core entity, with change
 * notification on every mapped property. Each scalar setter runs the same sequence: it skips equal
 * values, validates dates and decimals, raises PropertyChanging, stores the field, raises
 * PropertyChanged and then asks the injected change detector to run. Reference setters keep the
 * matching foreign-key field in step and, except for Currency, update the inverse collection on
 * the related entity. Collection members are NotifyingHashSets that call the attach and detach
 * methods below, which set each child's back-reference to this order. The lazy loader, load
 * invoker and change detector come from the two-argument constructor or from SetServices, and
 * ClearServices removes them.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Runtime.CompilerServices;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities.Context;

	/// <summary>
	/// Instances can be binary-serialized, but the injected services and event handlers are marked
	/// non-serialized, so a deserialized copy has no loader or change detector until SetServices is
	/// called again.
	/// </summary>
	[SerializableAttribute()]
	[TableAttribute("PurchaseOrder")]
	public class PFPurchaseOrder : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region private fields
		
		private int _RecordID;		
		private byte[] _ChangeCtr;		
		private System.DateTime _DateOccurred;		
		private string _Description;		
		private string _Memo;		
		/// <summary>
		/// The decimal amount fields below are checked in their setters against the column's
		/// precision and scale before they are stored.
		/// </summary>
		private decimal _CachedAmount;		
		private decimal _CachedAmountForeign;		
		private string _Address;		
		private int? _SessionId;		
		private string _ForeignCurrencyCode;		
		private string _ReferenceForCard;		
		private string _Comment;		
		private System.DateTime? _PromisedDate;		
		private int? _DeliveryIntention;		
		private int? _DeliveryAction;		
		private decimal? _AllocatedAmount;		
		private decimal? _AllocatedAmountForeign;		
		private int _Status;		
		private decimal _CachedTaxAmount;		
		private decimal _CachedTaxAmountForeign;		
		private decimal? _CurrencyExchangeRate;		
		private bool? _TaxablePaymentsReporting;		
		private System.Guid? _UID;		
		private System.DateTime _LastModified;		
		private int? _CategoryId;		
		private int? _CardId;		
		private int? _ForeignCurrencyId;		
		private int? _ShippingMethodId;		
		private int? _TermsId;		
		private int? _OriginatingQuoteId;		
		private int? _SourceTemplateId;		
		private int? _BackOrderedPurchaseEventId;		
		/// <summary>
		/// Reference navigations start as null in the constructor; each has a nullable id field
		/// above that its setter keeps in step.
		/// </summary>
		private PFCategory _Category;		
		private PFCard _Card;		
		private PFCurrency _Currency;		
		private PFShippingMethod _ShippingMethod;		
		private PFTerm _Term;		
		private PFPurchaseQuote _PurchaseQuote;		
		private PFPurchaseOrderTemplate _PurchaseOrderTemplate;		
		private PFBusinessEvent _BackOrderedPurchaseEvent;		
		/// <summary>
		/// Collection navigations are created in the constructor as NotifyingHashSets bound to this
		/// entity's attach and detach callbacks.
		/// </summary>
		private ICollection<PFBusinessEvent> _BusinessEvent;		
		private ICollection<PFPurchaseOrderLine> _PurchaseOrderLine;		
		private ICollection<PFPurchaseOrderProperty> _PurchaseOrderProperty;		
		private ICollection<PFBusinessEventLine> _BusinessEventLine;		
		#endregion
		
		#region lazy loader, invoker, change detector
		/// <summary>
		/// Services used by the navigation getters and by IEntityServices.ForceDetectChanges; a
		/// null service is skipped, so the entity also works detached from any context.
		/// </summary>
		[NonSerializedAttribute()]
		protected ILazyLoader _LazyLoader;
		[NonSerializedAttribute()]
		protected ILoadInvoker _LoadInvoker;
		[NonSerializedAttribute()]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Construction
		/// <summary>
		/// Leaves all three services null; they stay null until SetServices fills them, so a plain
		/// new entity neither lazy-loads nor triggers change detection.
		/// </summary>
		public PFPurchaseOrder()
		{
			// References
			this._Category = default(PFCategory);
			this._Card = default(PFCard);
			this._Currency = default(PFCurrency);
			this._ShippingMethod = default(PFShippingMethod);
			this._Term = default(PFTerm);
			this._PurchaseQuote = default(PFPurchaseQuote);
			this._PurchaseOrderTemplate = default(PFPurchaseOrderTemplate);
			this._BackOrderedPurchaseEvent = default(PFBusinessEvent);
			// Collections
			this._BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, this.attach_BusinessEvent, this.detach_BusinessEvent);
			this._PurchaseOrderLine = new NotifyingHashSet<PFPurchaseOrderLine>(this, this.attach_PurchaseOrderLine, this.detach_PurchaseOrderLine);
			this._PurchaseOrderProperty = new NotifyingHashSet<PFPurchaseOrderProperty>(this, this.attach_PurchaseOrderProperty, this.detach_PurchaseOrderProperty);
			this._BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, this.attach_BusinessEventLine, this.detach_BusinessEventLine);
		}
		
		/// <summary>
		/// Chains to the parameterless constructor first so the collections exist, then stores the
		/// loader and invoker; the change detector is still left for SetServices.
		/// </summary>
		public PFPurchaseOrder(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
		#endregion
		
		#region Persistent Properties

		/// <summary>
		/// Key column; IEntityServices.RealId returns this value, and ResetEntityId sets it back to
		/// zero without raising any event.
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Timestamp makes this row-version column an EF Core concurrency token. The inequality
		/// test in the setter compares array references, so a new array holding the same bytes
		/// still counts as a change.
		/// </summary>
		[Mapped]		
		[Timestamp()]
		[Column("ChangeCtr")]		
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("DateOccurred", TypeName="datetime")]
		public System.DateTime DateOccurred
		{
			get
			{
				return this._DateOccurred;
			}
			set
			{
				// The range check runs only when the value differs, so a field still holding
				// default(DateTime) is never checked here; only newly assigned values are.
				if ((this._DateOccurred != value))
				{
					// Rejects dates outside the range a SQL Server datetime column can hold, for
					// example default(DateTime), before any change event is raised, so a failed
					// set leaves the entity and its listeners untouched.
					if ((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
					{
						// show a better message than just "DataError"
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Other_Invalid_Date__0_, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._DateOccurred = value;
					this.SendPropertyChanged("DateOccurred");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("Description")]		
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				// String inequality in C# compares contents, so assigning an equal string raises
				// no events.
				if ((this._Description != value))
				{
					// The StringLength attribute declares the column limit; the setter itself does
					// not check the length.
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("Memo")]		
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("CachedAmount")]
		public decimal CachedAmount
		{
			get
			{
				return this._CachedAmount;
			}
			set
			{
				if ((this._CachedAmount != value))
				{
					// Check Precision for decimal
					try
					{
						// Converting to precision 19 and scale 6 leaves 13 digits before the
						// decimal point, so 10,000,000,000,000 (14 integer digits) throws and is
						// rethrown as HuxleyDataException. The converted result is discarded; the
						// stored value is the caller's value unchanged.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception exp)
					{
						// show a better message than just "DataError"
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Other_Invalid_Date__0_, exp);
					}
					this.SendPropertyChanging();
					this._CachedAmount = value;
					this.SendPropertyChanged("CachedAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("CachedAmountForeign")]
		public decimal CachedAmountForeign
		{
			get
			{
				return this._CachedAmountForeign;
			}
			set
			{
				if ((this._CachedAmountForeign != value))
				{
					// Check Precision for decimal
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception exp)
					{
						// show a better message than just "DataError"
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Other_Invalid_Date__0_, exp);
					}
					this.SendPropertyChanging();
					this._CachedAmountForeign = value;
					this.SendPropertyChanged("CachedAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(4000)]
		[Column("Address")]		
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("SessionId")]
		public int? SessionId
		{
			get
			{
				return this._SessionId;
			}
			set
			{
				// Lifted comparison on int?: null to null is equal and raises nothing, while null
				// to 0 counts as a change.
				if ((this._SessionId != value))
				{
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(3)]
		[Column("ForeignCurrencyCode")]		
		public string ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}
			set
			{
				if ((this._ForeignCurrencyCode != value))
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("ReferenceForCard")]		
		public string ReferenceForCard
		{
			get
			{
				return this._ReferenceForCard;
			}
			set
			{
				if ((this._ReferenceForCard != value))
				{
					this.SendPropertyChanging();
					this._ReferenceForCard = value;
					this.SendPropertyChanged("ReferenceForCard");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(2000)]
		[Column("Comment")]		
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("PromisedDate", TypeName="datetime")]
		public System.DateTime? PromisedDate
		{
			get
			{
				return this._PromisedDate;
			}
			set
			{
				if ((this._PromisedDate != value))
				{
					// Null skips the range check, so clearing the promised date is always
					// accepted; only a present value has to fit the SQL datetime range.
					if ((value.HasValue && (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
					{
						// show a better message than just "DataError"
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Other_Invalid_Date__0_, "Invalid Date", value.HasValue ? value.Value : default(System.DateTime));
					}
					this.SendPropertyChanging();
					this._PromisedDate = value;
					this.SendPropertyChanged("PromisedDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("DeliveryIntention")]
		public int? DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
				if ((this._DeliveryIntention != value))
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("DeliveryAction")]
		public int? DeliveryAction
		{
			get
			{
				return this._DeliveryAction;
			}
			set
			{
				if ((this._DeliveryAction != value))
				{
					this.SendPropertyChanging();
					this._DeliveryAction = value;
					this.SendPropertyChanged("DeliveryAction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("AllocatedAmount")]
		public decimal? AllocatedAmount
		{
			get
			{
				return this._AllocatedAmount;
			}
			set
			{
				if ((this._AllocatedAmount != value))
				{
					// Check Precision for decimal
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (System.Exception exp)
						{
							// show a better message than just "DataError"
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Other_Invalid_Date__0_, exp);
						}
					}
					this.SendPropertyChanging();
					this._AllocatedAmount = value;
					this.SendPropertyChanged("AllocatedAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("AllocatedAmountForeign")]
		public decimal? AllocatedAmountForeign
		{
			get
			{
				return this._AllocatedAmountForeign;
			}
			set
			{
				if ((this._AllocatedAmountForeign != value))
				{
					// Check Precision for decimal
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (System.Exception exp)
						{
							// show a better message than just "DataError"
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Other_Invalid_Date__0_, exp);
						}
					}
					this.SendPropertyChanging();
					this._AllocatedAmountForeign = value;
					this.SendPropertyChanged("AllocatedAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("Status")]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("CachedTaxAmount")]
		public decimal CachedTaxAmount
		{
			get
			{
				return this._CachedTaxAmount;
			}
			set
			{
				if ((this._CachedTaxAmount != value))
				{
					// Check Precision for decimal
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception exp)
					{
						// show a better message than just "DataError"
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Other_Invalid_Date__0_, exp);
					}
					this.SendPropertyChanging();
					this._CachedTaxAmount = value;
					this.SendPropertyChanged("CachedTaxAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("CachedTaxAmountForeign")]
		public decimal CachedTaxAmountForeign
		{
			get
			{
				return this._CachedTaxAmountForeign;
			}
			set
			{
				if ((this._CachedTaxAmountForeign != value))
				{
					// Check Precision for decimal
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception exp)
					{
						// show a better message than just "DataError"
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Other_Invalid_Date__0_, exp);
					}
					this.SendPropertyChanging();
					this._CachedTaxAmountForeign = value;
					this.SendPropertyChanged("CachedTaxAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("CurrencyExchangeRate")]
		public decimal? CurrencyExchangeRate
		{
			get
			{
				return this._CurrencyExchangeRate;
			}
			set
			{
				if ((this._CurrencyExchangeRate != value))
				{
					// Check Precision for decimal
					if (value.HasValue)
					{
						try
						{
							// The exchange rate uses scale 8 instead of 6, which leaves 11 integer
							// digits, so a rate of 100,000,000,000 (12 digits) throws while
							// 12.34567891 passes.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 8);
						}
						catch (System.Exception exp)
						{
							// show a better message than just "DataError"
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Other_Invalid_Date__0_, exp);
						}
					}
					this.SendPropertyChanging();
					this._CurrencyExchangeRate = value;
					this.SendPropertyChanged("CurrencyExchangeRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("TaxablePaymentsReporting")]
		public bool? TaxablePaymentsReporting
		{
			get
			{
				return this._TaxablePaymentsReporting;
			}
			set
			{
				if ((this._TaxablePaymentsReporting != value))
				{
					this.SendPropertyChanging();
					this._TaxablePaymentsReporting = value;
					this.SendPropertyChanged("TaxablePaymentsReporting");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("UID")]
		public System.Guid? UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("LastModified", TypeName="datetime")]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					if ((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
					{
						// show a better message than just "DataError"
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Other_Invalid_Date__0_, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("CategoryId")]
		public int? CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				// Setting only the id leaves the Category navigation field unchanged; the reverse
				// path, the Category setter, writes the backing field directly and raises no
				// CategoryId change event.
				if ((this._CategoryId != value))
				{
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("CardId")]
		public int? CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("ShippingMethodId")]
		public int? ShippingMethodId
		{
			get
			{
				return this._ShippingMethodId;
			}
			set
			{
				if ((this._ShippingMethodId != value))
				{
					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("TermsId")]
		public int? TermsId
		{
			get
			{
				return this._TermsId;
			}
			set
			{
				if ((this._TermsId != value))
				{
					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("OriginatingQuoteId")]
		public int? OriginatingQuoteId
		{
			get
			{
				return this._OriginatingQuoteId;
			}
			set
			{
				if ((this._OriginatingQuoteId != value))
				{
					this.SendPropertyChanging();
					this._OriginatingQuoteId = value;
					this.SendPropertyChanged("OriginatingQuoteId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("SourceTemplateId")]
		public int? SourceTemplateId
		{
			get
			{
				return this._SourceTemplateId;
			}
			set
			{
				if ((this._SourceTemplateId != value))
				{
					this.SendPropertyChanging();
					this._SourceTemplateId = value;
					this.SendPropertyChanged("SourceTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("BackOrderedPurchaseEventId")]
		public int? BackOrderedPurchaseEventId
		{
			get
			{
				return this._BackOrderedPurchaseEventId;
			}
			set
			{
				if ((this._BackOrderedPurchaseEventId != value))
				{
					this.SendPropertyChanging();
					this._BackOrderedPurchaseEventId = value;
					this.SendPropertyChanged("BackOrderedPurchaseEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
		
		#region Navigation Properties 
		
		[Mapped]
		public PFCategory Category
		{
			get
			{
				// The entity and the navigation name are passed to the EF Core lazy loader before
				// the field is read, so the value returned below reflects anything the loader
				// filled in.
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "Category");
				}
				// The field is read after the lazy load, so the invoker receives the possibly
				// loaded value; copying the field to a local means the null check and the call use
				// the same reference.
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					loadInvoker.Invoke(_Category);
				}
				return this._Category;
			}
			set
			{
				// Keeps both sides of the link consistent: the old category loses this order from
				// its PurchaseOrder collection and the new one gains it, while CategoryId follows
				// the new reference.
				PFCategory previousValue = this._Category;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The field is nulled before Remove, so if the removal calls back into
						// this setter with null, the field already matches and the inequality
						// check stops the loop.
						this._Category = default(PFCategory);
						previousValue.PurchaseOrder.Remove(this);
					}
					this._Category = value;
					if ((value != null))
					{
						// The field already holds value when Add runs, so a callback assigning
						// this same category again is a no-op. The id is then taken from the
						// related entity's RealId, for example 42 for a category reporting RealId
						// 42, and set to null when the reference is cleared.
						value.PurchaseOrder.Add(this);
						this._CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._CategoryId = default(int?);
					}
					this.SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFCard Card
		{
			get
			{
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "Card");
				}
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					loadInvoker.Invoke(_Card);
				}
				return this._Card;
			}
			set
			{
				PFCard previousValue = this._Card;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card = default(PFCard);
						previousValue.PurchaseOrder.Remove(this);
					}
					this._Card = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._CardId = default(int?);
					}
					this.SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFCurrency Currency
		{
			get
			{
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "Currency");
				}
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					loadInvoker.Invoke(_Currency);
				}
				return this._Currency;
			}
			set
			{
				// Unlike the other references, no inverse collection on the currency is updated;
				// only the reference and ForeignCurrencyId change.
				PFCurrency previousValue = this._Currency;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._Currency = value;
					// PropertyChanged is raised here before ForeignCurrencyId is updated, so a
					// handler reading that id during the event still sees the previous id.
					this.SendPropertyChanged("Currency");
					if ((value != null))
					{
						this._ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ForeignCurrencyId = default(int?);
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFShippingMethod ShippingMethod
		{
			get
			{
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "ShippingMethod");
				}
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					loadInvoker.Invoke(_ShippingMethod);
				}
				return this._ShippingMethod;
			}
			set
			{
				PFShippingMethod previousValue = this._ShippingMethod;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ShippingMethod = default(PFShippingMethod);
						previousValue.PurchaseOrder.Remove(this);
					}
					this._ShippingMethod = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._ShippingMethodId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ShippingMethodId = default(int?);
					}
					this.SendPropertyChanged("ShippingMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFTerm Term
		{
			get
			{
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "Term");
				}
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					loadInvoker.Invoke(_Term);
				}
				return this._Term;
			}
			set
			{
				PFTerm previousValue = this._Term;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Term = default(PFTerm);
						previousValue.PurchaseOrder.Remove(this);
					}
					this._Term = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._TermsId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._TermsId = default(int?);
					}
					this.SendPropertyChanged("Term");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFPurchaseQuote PurchaseQuote
		{
			get
			{
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "PurchaseQuote");
				}
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					loadInvoker.Invoke(_PurchaseQuote);
				}
				return this._PurchaseQuote;
			}
			set
			{
				PFPurchaseQuote previousValue = this._PurchaseQuote;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseQuote = default(PFPurchaseQuote);
						previousValue.PurchaseOrder.Remove(this);
					}
					this._PurchaseQuote = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._OriginatingQuoteId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._OriginatingQuoteId = default(int?);
					}
					this.SendPropertyChanged("PurchaseQuote");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFPurchaseOrderTemplate PurchaseOrderTemplate
		{
			get
			{
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "PurchaseOrderTemplate");
				}
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					loadInvoker.Invoke(_PurchaseOrderTemplate);
				}
				return this._PurchaseOrderTemplate;
			}
			set
			{
				PFPurchaseOrderTemplate previousValue = this._PurchaseOrderTemplate;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseOrderTemplate = default(PFPurchaseOrderTemplate);
						previousValue.PurchaseOrder.Remove(this);
					}
					this._PurchaseOrderTemplate = value;
					if ((value != null))
					{
						value.PurchaseOrder.Add(this);
						this._SourceTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._SourceTemplateId = default(int?);
					}
					this.SendPropertyChanged("PurchaseOrderTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFBusinessEvent BackOrderedPurchaseEvent
		{
			get
			{
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "BackOrderedPurchaseEvent");
				}
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					loadInvoker.Invoke(_BackOrderedPurchaseEvent);
				}
				return this._BackOrderedPurchaseEvent;
			}
			set
			{
				PFBusinessEvent previousValue = this._BackOrderedPurchaseEvent;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BackOrderedPurchaseEvent = default(PFBusinessEvent);
						// The inverse collection on the business event is
						// PurchaseBackOrder_BusinessEvent, not PurchaseOrder, and the id is stored
						// in BackOrderedPurchaseEventId.
						previousValue.PurchaseBackOrder_BusinessEvent.Remove(this);
					}
					this._BackOrderedPurchaseEvent = value;
					if ((value != null))
					{
						value.PurchaseBackOrder_BusinessEvent.Add(this);
						this._BackOrderedPurchaseEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._BackOrderedPurchaseEventId = default(int?);
					}
					this.SendPropertyChanged("BackOrderedPurchaseEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEvent
		{
			get
			{
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "BusinessEvent");
				}
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					// For collections the invoker receives the set object itself, which is the
					// same instance the getter returns.
					loadInvoker.Invoke(this._BusinessEvent);
				}
				return this._BusinessEvent;
			}
			set
			{
				// A null assignment is ignored and the current set is kept, so the property never
				// returns null. No PropertyChanging or PropertyChanged event is raised when the
				// set is replaced.
				if ((value != null))
				{
					this._BusinessEvent = value;
					(value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public ICollection<PFPurchaseOrderLine> PurchaseOrderLine
		{
			get
			{
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "PurchaseOrderLine");
				}
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					loadInvoker.Invoke(this._PurchaseOrderLine);
				}
				return this._PurchaseOrderLine;
			}
			set
			{
				if ((value != null))
				{
					this._PurchaseOrderLine = value;
					(value as NotifyingHashSet<PFPurchaseOrderLine>)?.InjectEntityServices(this);
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public ICollection<PFPurchaseOrderProperty> PurchaseOrderProperty
		{
			get
			{
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "PurchaseOrderProperty");
				}
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					loadInvoker.Invoke(this._PurchaseOrderProperty);
				}
				return this._PurchaseOrderProperty;
			}
			set
			{
				if ((value != null))
				{
					this._PurchaseOrderProperty = value;
					(value as NotifyingHashSet<PFPurchaseOrderProperty>)?.InjectEntityServices(this);
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public ICollection<PFBusinessEventLine> BusinessEventLine
		{
			get
			{
				if ((this._LazyLoader != null))
				{
					this._LazyLoader.Load(this, "BusinessEventLine");
				}
				ILoadInvoker loadInvoker = this._LoadInvoker;
				if ((loadInvoker != null))
				{
					loadInvoker.Invoke(this._BusinessEventLine);
				}
				return this._BusinessEventLine;
			}
			set
			{
				if ((value != null))
				{
					this._BusinessEventLine = value;
					(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Exposes the key so related entities can copy it into their foreign-key fields, as the
		/// reference setters above do with the related entity's RealId.
		/// </summary>
		int IEntityServices.RealId => RecordID;

		#endregion

		#region INotifyPropertyChanging Members
		[field: NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Every property shares one args instance built once in the static field below, so
		/// PropertyChanging does not tell handlers which property is about to change;
		/// PropertyChanged does.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion
		
		#region INotifyPropertyChanged Members
		[field: NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object carrying the property name is created for each notification.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		
		/// <summary>
		/// Called by the BusinessEvent set when an item is added; it raises PropertyChanging on
		/// this order, then points the child's PurchaseOrder reference at this order.
		/// </summary>
		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}
		
		/// <summary>
		/// Called when an item is removed from the set; it clears the child's PurchaseOrder
		/// reference so the child no longer points at this order.
		/// </summary>
		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}
		
		/// <summary>
		/// Same pattern as the business-event callbacks, applied to order lines.
		/// </summary>
		private void attach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}
		
		private void detach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}
		
		/// <summary>
		/// Same pattern, applied to order properties.
		/// </summary>
		private void attach_PurchaseOrderProperty(PFPurchaseOrderProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}
		
		private void detach_PurchaseOrderProperty(PFPurchaseOrderProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}
		
		/// <summary>
		/// Same pattern, applied to business-event lines.
		/// </summary>
		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = this;
		}
		
		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseOrder = null;
		}

		#endregion		
		
		/// <summary>
		/// Allocated once per type and reused by SendPropertyChanging for every change on every
		/// instance.
		/// </summary>
		static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Fills each service only when its slot is empty, so services passed to the constructor
		/// are kept and their factories are not called. For example, an entity built with a loader
		/// and an invoker calls only the forceDetectChanges factory here.
		/// </summary>
		void IEntityServices.SetServices(
			Func<ILazyLoader> lazyLoader,
			Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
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
		/// Clears lazy load and change detector.
		/// Intended for context object cleanup.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			// After clearing, navigation getters return their fields without loading and setters
			// no longer trigger change detection.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Every setter ends with this call; it does nothing while no change detector is set,
			// such as before SetServices or after ClearServices.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly with no change events or detection, so RealId returns 0
			// afterwards and listeners are not told.
			_RecordID = default(int);
		}
	}
}
#pragma warning restore 1591
