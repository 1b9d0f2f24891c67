/*
 * Maps one row of the PurchaseQuote table to an Entity Framework Core entity that raises change
 * notifications and reports each edit to an injected change-detection service. Each scalar setter
 * does nothing when the value is unchanged. Otherwise it validates dates or decimals against SQL
 * Server limits, raises PropertyChanging, stores the value, raises PropertyChanged and then calls
 * ForceDetectChanges. Reference navigations load on read through ILazyLoader and pass the result
 * to ILoadInvoker, and their setters copy the related entity's RealId into the matching
 * foreign-key field. Collections start as NotifyingHashSet instances wired to attach/detach
 * callbacks that set each child's PurchaseQuote back-reference. Services arrive either through the
 * two-argument constructor or through SetServices, and ClearServices removes them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Marked Serializable, but the service fields and both events are excluded from serialization,
	/// so a deserialized copy carries only data and must be given services again before it loads or
	/// reports changes.
	/// </summary>
	[Table("PurchaseQuote")]
	[Serializable]
	public class PFPurchaseQuote : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Collections are created here, so a freshly built quote never has a null collection,
		/// although the collection setters can still replace one with null later. Each set receives
		/// this entity plus its attach/detach callbacks.
		/// </summary>
		public PFPurchaseQuote()
		{
			this._Category = null;
			this._Card = null;
			this._Currency = null;
			this._ShippingMethod = null;
			this._Term = null;
			this._PurchaseQuoteTemplate = null;
			this._BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
			this._PurchaseOrder = new NotifyingHashSet<PFPurchaseOrder>(this, attach_PurchaseOrder, detach_PurchaseOrder);
			this._PurchaseQuoteLine = new NotifyingHashSet<PFPurchaseQuoteLine>(this, attach_PurchaseQuoteLine, detach_PurchaseQuoteLine);
			this._PurchaseQuoteProperty = new NotifyingHashSet<PFPurchaseQuoteProperty>(this, attach_PurchaseQuoteProperty, detach_PurchaseQuoteProperty);
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the collections exist before services
		/// are stored. Because SetServices fills only null fields, services passed here are not
		/// replaced by a later SetServices call.
		/// </summary>
		public PFPurchaseQuote(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		private int _RecordID;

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
				// An assignment equal to the current value returns early, so it raises no events
				// and triggers no change detection.
				if (_RecordID != value)
				{
					// Order matters: listeners see PropertyChanging while the old value is still
					// in place, PropertyChanged after the new one is stored, and change detection
					// runs last.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private byte[] _ChangeCtr;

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
				// Arrays are compared by reference, so assigning a different array with the same
				// bytes still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private DateTime _DateOccurred;

		[Mapped]
		[Column("DateOccurred", TypeName = "datetime")]
		public DateTime DateOccurred
		{
			get
			{
				return _DateOccurred;
			}
			set
			{
				if (_DateOccurred != value)
				{
					// The range check runs before any event is raised, so a rejected date leaves
					// the entity untouched. default(DateTime) lies below SqlDateTime.MinValue, so
					// assigning the default value throws here.
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.RuleViolation, "Invalid Date", value);
					this.SendPropertyChanging();
					this._DateOccurred = value;
					this.SendPropertyChanged("DateOccurred");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private string _Description;

		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if (_Description != value)
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private string _Memo;

		[Mapped]
		[StringLength(255)]
		[Column("Memo")]
		public string Memo
		{
			get
			{
				return _Memo;
			}
			set
			{
				if (_Memo != value)
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private decimal _CachedAmount;

		[Mapped]
		[Column("CachedAmount")]
		public decimal CachedAmount
		{
			get
			{
				return _CachedAmount;
			}
			set
			{
				if (_CachedAmount != value)
				{
					try
					{
						// Used purely as a check, because the converted result is discarded and
						// the original decimal is stored. Precision 19 with scale 6 leaves 13
						// integer digits, so 1234567890123.5 passes while 12345678901234 throws.
						// Any exception is wrapped as a RuleViolation.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.RuleViolation, ex);
					}
					this.SendPropertyChanging();
					this._CachedAmount = value;
					this.SendPropertyChanged("CachedAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private decimal _CachedAmountForeign;

		[Mapped]
		[Column("CachedAmountForeign")]
		public decimal CachedAmountForeign
		{
			get
			{
				return _CachedAmountForeign;
			}
			set
			{
				if (_CachedAmountForeign != value)
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.RuleViolation, ex);
					}
					this.SendPropertyChanging();
					this._CachedAmountForeign = value;
					this.SendPropertyChanged("CachedAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private string _Address;

		[Mapped]
		[StringLength(4000)]
		[Column("Address")]
		public string Address
		{
			get
			{
				return _Address;
			}
			set
			{
				if (_Address != value)
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _SessionId;

		[Mapped]
		[Column("SessionId")]
		public int? SessionId
		{
			get
			{
				return _SessionId;
			}
			set
			{
				if (_SessionId != value)
				{
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private string _ForeignCurrencyCode;

		[Mapped]
		[StringLength(3)]
		[Column("ForeignCurrencyCode")]
		public string ForeignCurrencyCode
		{
			get
			{
				return _ForeignCurrencyCode;
			}
			set
			{
				if (_ForeignCurrencyCode != value)
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private string _ReferenceForCard;

		[Mapped]
		[StringLength(255)]
		[Column("ReferenceForCard")]
		public string ReferenceForCard
		{
			get
			{
				return _ReferenceForCard;
			}
			set
			{
				if (_ReferenceForCard != value)
				{
					this.SendPropertyChanging();
					this._ReferenceForCard = value;
					this.SendPropertyChanged("ReferenceForCard");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private string _Comment;

		[Mapped]
		[StringLength(2000)]
		[Column("Comment")]
		public string Comment
		{
			get
			{
				return _Comment;
			}
			set
			{
				if (_Comment != value)
				{
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private DateTime? _PromisedDate;

		[Mapped]
		[Column("PromisedDate", TypeName = "datetime")]
		public DateTime? PromisedDate
		{
			get
			{
				return _PromisedDate;
			}
			set
			{
				if (_PromisedDate != value)
				{
					// A null date skips the range check, so clearing PromisedDate never throws.
					if (value != null && (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)) throw new HuxleyDataException(ExceptionCodes.RuleViolation, "Invalid Date", value);
					this.SendPropertyChanging();
					this._PromisedDate = value;
					this.SendPropertyChanged("PromisedDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _DeliveryIntention;

		[Mapped]
		[Column("DeliveryIntention")]
		public int? DeliveryIntention
		{
			get
			{
				return _DeliveryIntention;
			}
			set
			{
				if (_DeliveryIntention != value)
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _DeliveryAction;

		[Mapped]
		[Column("DeliveryAction")]
		public int? DeliveryAction
		{
			get
			{
				return _DeliveryAction;
			}
			set
			{
				if (_DeliveryAction != value)
				{
					this.SendPropertyChanging();
					this._DeliveryAction = value;
					this.SendPropertyChanged("DeliveryAction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _Status;

		[Mapped]
		[Column("Status")]
		public int? Status
		{
			get
			{
				return _Status;
			}
			set
			{
				if (_Status != value)
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private decimal _CachedTaxAmount;

		[Mapped]
		[Column("CachedTaxAmount")]
		public decimal CachedTaxAmount
		{
			get
			{
				return _CachedTaxAmount;
			}
			set
			{
				if (_CachedTaxAmount != value)
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.RuleViolation, ex);
					}
					this.SendPropertyChanging();
					this._CachedTaxAmount = value;
					this.SendPropertyChanged("CachedTaxAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private decimal _CachedTaxAmountForeign;

		[Mapped]
		[Column("CachedTaxAmountForeign")]
		public decimal CachedTaxAmountForeign
		{
			get
			{
				return _CachedTaxAmountForeign;
			}
			set
			{
				if (_CachedTaxAmountForeign != value)
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.RuleViolation, ex);
					}
					this.SendPropertyChanging();
					this._CachedTaxAmountForeign = value;
					this.SendPropertyChanged("CachedTaxAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private decimal? _CurrencyExchangeRate;

		[Mapped]
		[Column("CurrencyExchangeRate")]
		public decimal? CurrencyExchangeRate
		{
			get
			{
				return _CurrencyExchangeRate;
			}
			set
			{
				if (_CurrencyExchangeRate != value)
				{
					if (value != null)
					{
						try 
						{
							// The scale here is 8 rather than 6, which leaves only 11 integer
							// digits: a rate of 99999999999 passes, while 100000000000 is
							// rejected. Null skips the check entirely.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 8);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.RuleViolation, ex);
						}
					}
					this.SendPropertyChanging();
					this._CurrencyExchangeRate = value;
					this.SendPropertyChanged("CurrencyExchangeRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private Guid? _UID;

		[Mapped]
		[Column("UID")]
		public Guid? UID
		{
			get
			{
				return _UID;
			}
			set
			{
				if (_UID != value)
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private DateTime _LastModified;

		[Mapped]
		[Column("LastModified", TypeName = "datetime")]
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
					// Same SqlDateTime range rule as DateOccurred, so an unset default DateTime
					// cannot be assigned.
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.RuleViolation, "Invalid Date", value);
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _CategoryId;

		/// <summary>
		/// Assigning this key directly does not change the Category navigation. The navigation
		/// setter, in turn, writes the backing field directly, so a change made through Category
		/// raises no CategoryId events.
		/// </summary>
		[Mapped]
		[Column("CategoryId")]
		public int? CategoryId
		{
			get
			{
				return _CategoryId;
			}
			set
			{
				if (_CategoryId != value)
				{
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _CardId;

		[Mapped]
		[Column("CardId")]
		public int? CardId
		{
			get
			{
				return _CardId;
			}
			set
			{
				if (_CardId != value)
				{
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _ForeignCurrencyId;

		[Mapped]
		[Column("ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get
			{
				return _ForeignCurrencyId;
			}
			set
			{
				if (_ForeignCurrencyId != value)
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _ShippingMethodId;

		[Mapped]
		[Column("ShippingMethodId")]
		public int? ShippingMethodId
		{
			get
			{
				return _ShippingMethodId;
			}
			set
			{
				if (_ShippingMethodId != value)
				{
					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _TermsId;

		[Mapped]
		[Column("TermsId")]
		public int? TermsId
		{
			get
			{
				return _TermsId;
			}
			set
			{
				if (_TermsId != value)
				{
					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _SourceTemplateId;

		[Mapped]
		[Column("SourceTemplateId")]
		public int? SourceTemplateId
		{
			get
			{
				return _SourceTemplateId;
			}
			set
			{
				if (_SourceTemplateId != value)
				{
					this.SendPropertyChanging();
					this._SourceTemplateId = value;
					this.SendPropertyChanged("SourceTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		// Lazy loaded object
		private PFCategory _Category;

		[Mapped]
		public PFCategory Category
		{
			get 
			{
				// Every read calls the lazy loader by navigation name and then hands the current
				// value, possibly null, to the load invoker. With no services attached, the read
				// simply returns the field.
				if (_LazyLoader != null) _LazyLoader.Load(this, "Category");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Category);
				return _Category;
			}
			set
			{
				// The backing field is cleared before removing this quote from the old category's
				// collection, and set before adding it to the new one. If either collection calls
				// back into this setter, the reference check then finds no change and the call
				// returns without recursing.
				var previousValue = this._Category;
				if (!object.ReferenceEquals(previousValue, value))
				{
					this.SendPropertyChanging();
					if (previousValue != null)
					{
						this._Category = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._Category = value;
					if (value != null)
					{
						value.PurchaseQuote.Add(this);
						// The foreign key is copied from the related entity's RealId at assignment
						// time. A key assigned to that entity later is not carried over here.
						this._CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Setting the navigation to null also clears the foreign key, so the quote
						// ends up with no category.
						this._CategoryId = default(int?);
					}
					this.SendPropertyChanged("Category");
						((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		// Lazy loaded object
		private PFCard _Card;

		[Mapped]
		public PFCard Card
		{
			get 
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "Card");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Card);
				return _Card;
			}
			set
			{
				var previousValue = this._Card;
				if (!object.ReferenceEquals(previousValue, value))
				{
					this.SendPropertyChanging();
					if (previousValue != null)
					{
						this._Card = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._Card = value;
					if (value != null)
					{
						value.PurchaseQuote.Add(this);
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
		// Lazy loaded object
		private PFCurrency _Currency;

		[Mapped]
		public PFCurrency Currency
		{
			get 
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "Currency");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				// Unlike the other references, this setter keeps no inverse collection on
				// PFCurrency. It also raises PropertyChanged before ForeignCurrencyId is updated,
				// so a handler reading that key sees the old value.
				if (!object.ReferenceEquals(_Currency, value))
				{
					this.SendPropertyChanging();
					this._Currency = value;
					this.SendPropertyChanged("Currency");
					if (value != null)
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
		// Lazy loaded object
		private PFShippingMethod _ShippingMethod;

		[Mapped]
		public PFShippingMethod ShippingMethod
		{
			get 
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "ShippingMethod");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_ShippingMethod);
				return _ShippingMethod;
			}
			set
			{
				var previousValue = this._ShippingMethod;
				if (!object.ReferenceEquals(previousValue, value))
				{
					this.SendPropertyChanging();
					if (previousValue != null)
					{
						this._ShippingMethod = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._ShippingMethod = value;
					if (value != null)
					{
						value.PurchaseQuote.Add(this);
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
		// Lazy loaded object
		private PFTerm _Term;

		[Mapped]
		public PFTerm Term
		{
			get 
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "Term");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Term);
				return _Term;
			}
			set
			{
				var previousValue = this._Term;
				if (!object.ReferenceEquals(previousValue, value))
				{
					this.SendPropertyChanging();
					if (previousValue != null)
					{
						this._Term = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._Term = value;
					if (value != null)
					{
						value.PurchaseQuote.Add(this);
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
		// Lazy loaded object
		private PFPurchaseQuoteTemplate _PurchaseQuoteTemplate;

		[Mapped]
		public PFPurchaseQuoteTemplate PurchaseQuoteTemplate
		{
			get 
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "PurchaseQuoteTemplate");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_PurchaseQuoteTemplate);
				return _PurchaseQuoteTemplate;
			}
			set
			{
				var previousValue = this._PurchaseQuoteTemplate;
				if (!object.ReferenceEquals(previousValue, value))
				{
					this.SendPropertyChanging();
					if (previousValue != null)
					{
						this._PurchaseQuoteTemplate = null;
						previousValue.PurchaseQuote.Remove(this);
					}
					this._PurchaseQuoteTemplate = value;
					if (value != null)
					{
						value.PurchaseQuote.Add(this);
						// This navigation's key is stored in SourceTemplateId, not in a field
						// named after the navigation.
						this._SourceTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._SourceTemplateId = default(int?);
					}
					this.SendPropertyChanged("PurchaseQuoteTemplate");
						((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		// Collection
		
		private ICollection<PFBusinessEvent> _BusinessEvent;

		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEvent
		{
			get 
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "BusinessEvent");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				// Replacing the collection raises no property events. Only a NotifyingHashSet is
				// bound to this entity; any other ICollection gets no attach/detach callbacks, and
				// null is stored as is.
				_BusinessEvent = value;
				var entServices = _BusinessEvent as NotifyingHashSet<PFBusinessEvent>;
				if (entServices != null) entServices.InjectEntityServices(this);
					((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// The bound set calls this with the child being attached. It raises PropertyChanging on
		/// the quote and points the child's PurchaseQuote at this entity.
		/// </summary>
		void attach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		/// <summary>
		/// Detach counterpart: it clears the child's back-reference instead of setting it.
		/// </summary>
		void detach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}

		// Collection
		
		private ICollection<PFPurchaseOrder> _PurchaseOrder;

		[Mapped]
		public ICollection<PFPurchaseOrder> PurchaseOrder
		{
			get 
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "PurchaseOrder");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_PurchaseOrder);
				return _PurchaseOrder;
			}
			set
			{
				_PurchaseOrder = value;
				var entServices = _PurchaseOrder as NotifyingHashSet<PFPurchaseOrder>;
				if (entServices != null) entServices.InjectEntityServices(this);
					((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Same attach pattern as for BusinessEvent, applied to purchase orders.
		/// </summary>
		void attach_PurchaseOrder(PFPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		void detach_PurchaseOrder(PFPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}

		// Collection
		
		private ICollection<PFPurchaseQuoteLine> _PurchaseQuoteLine;

		[Mapped]
		public ICollection<PFPurchaseQuoteLine> PurchaseQuoteLine
		{
			get 
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "PurchaseQuoteLine");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_PurchaseQuoteLine);
				return _PurchaseQuoteLine;
			}
			set
			{
				_PurchaseQuoteLine = value;
				var entServices = _PurchaseQuoteLine as NotifyingHashSet<PFPurchaseQuoteLine>;
				if (entServices != null) entServices.InjectEntityServices(this);
					((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Same attach pattern, applied to quote lines.
		/// </summary>
		void attach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		void detach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}

		// Collection
		
		private ICollection<PFPurchaseQuoteProperty> _PurchaseQuoteProperty;

		[Mapped]
		public ICollection<PFPurchaseQuoteProperty> PurchaseQuoteProperty
		{
			get 
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, "PurchaseQuoteProperty");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_PurchaseQuoteProperty);
				return _PurchaseQuoteProperty;
			}
			set
			{
				_PurchaseQuoteProperty = value;
				var entServices = _PurchaseQuoteProperty as NotifyingHashSet<PFPurchaseQuoteProperty>;
				if (entServices != null) entServices.InjectEntityServices(this);
					((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Same attach pattern, applied to quote properties.
		/// </summary>
		void attach_PurchaseQuoteProperty(PFPurchaseQuoteProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = this;
		}
		
		void detach_PurchaseQuoteProperty(PFPurchaseQuoteProperty entity)
		{
			this.SendPropertyChanging();
			entity.PurchaseQuote = null;
		}

        /// <summary>
        /// Exposes the key to other entities, the same way this class reads RealId from related
        /// entities to fill its foreign keys.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// These three service fields are not serialized. While they are null, getters skip loading
        /// and ForceDetectChanges does nothing.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// field:NonSerialized applies to the compiler-generated delegate field, so subscribers are
        /// not dragged into serialization.
        /// </summary>
        [field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// One shared empty-name instance is used for every PropertyChanging event, so listeners
		/// cannot tell from it which property is about to change.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Copies the delegate to a local first, so a handler that unsubscribes between the null
		/// check and the call cannot cause a null invocation.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			var evt = this.PropertyChanging;
			if (evt != null)
				evt(this, emptyChangingEventArgs);
		}

		/// <summary>
		/// Unlike PropertyChanging, this event carries the property name and allocates new
		/// arguments on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			var evt = this.PropertyChanged;
			if (evt != null)
				evt(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// Each factory is invoked only when its field is still null, so existing services survive
		/// repeated calls. To swap services, call ClearServices first.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) _LazyLoader = lazyLoader();

			if (_LoadInvoker == null) _LoadInvoker = loadInvoker();

			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Detaches all services at once. After this the entity behaves as a plain object: no lazy
		/// loading and no forced change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// The null-conditional call makes this a no-op when no change-detection service is
		/// attached.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, so no events fire and no change detection runs. Related
		/// entities that copied this id earlier keep the old value.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
