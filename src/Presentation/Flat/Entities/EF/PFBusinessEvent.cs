/*
 * Maps one BusinessEvent row for Entity Framework Core, raising change notifications and keeping
 * both ends of each relationship in step. Scalar setters ignore unchanged values, reject dates and
 * decimals the SQL Server columns cannot hold, then raise PropertyChanging, store, raise
 * PropertyChanged and call ForceDetectChanges. Navigation setters also copy the target's RealId
 * into the matching foreign-key field and move this entity between the old and new targets'
 * inverse collections. Each collection is a NotifyingHashSet whose attach and detach hooks set the
 * back-reference on the added or removed entity. Loading and change detection need services from
 * the constructor or SetServices.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using VALNEVIK.Huxley.Utilities.Context;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Runtime.CompilerServices;
	using System.Security.Cryptography;

	using Microsoft.EntityFrameworkCore.Infrastructure;

	using VALNEVIK.Huxley.Utilities.Context;

	/// <summary>
	/// Entity class which represents the entity 'BusinessEvent'.
	/// </summary>
	[Serializable()]
	[Table("BusinessEvent")]
	public class PFBusinessEvent : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Class Member Declarations
		/// <summary>
		/// Single-valued navigation fields. Each is paired with a nullable foreign-key field
		/// further down, which its property setter overwrites from the target's RealId whenever the
		/// navigation changes. Six of them are typed PFBusinessEvent, so one event can reference
		/// other events in several independent roles, each role with its own inverse collection on
		/// the target.
		/// </summary>
		private PFCategory _Category;
		private PFSession _Session;
		private PFCurrency _Currency;
		private PFBusinessEvent _ReversalBusinessEvent;
		private PFBusinessEvent _ConnectedBusinessEvent;
		private PFBusinessEventTemplate _BusinessEventTemplate;
		private PFBusinessEvent _CustomerPayment;
		private PFAccount _Account;
		private PFCard _Card;
		private PFBusinessEvent _Refund;
		private PFPaymentDetails _PaymentDetails;
		private PFTimeSheetEntryTransaction _TimeSheetEntryTransaction;
		private PFActivitySlipTransaction _ActivitySlipTransaction;
		private PFShippingMethod _ShippingMethod;
		private PFTerm _Term;
		private PFPurchaseQuote _PurchaseQuote;
		private PFPurchaseOrder _PurchaseOrder;
		/// <summary>
		/// Second PFCard reference besides _Card; its setter maintains the card's
		/// BusinessEventSalesperson_Card set instead of its BusinessEvent set, so the same card can
		/// fill both roles and the two memberships stay separate.
		/// </summary>
		private PFCard _SalesPerson;
		private PFReferralSource _ReferralSource;
		private PFSaleQuote _SaleQuote;
		private PFSaleOrder _SaleOrder;
		private PFActivityTransaction _ActivityTransaction;
		private PFBusinessEvent _PurchaseEvent;
		private PFBusinessEvent _SaleEvent;
		/// <summary>
		/// Primary key value. IEntityServices.RealId returns this field, so it is the number other
		/// events copy into their foreign keys when linked to this one; on a new instance it is 0
		/// until assigned, and links made then copy 0.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row version bytes, declared with [Timestamp] so Entity Framework Core treats the column
		/// as a database-generated concurrency token.
		/// </summary>
		private byte[] _ChangeCtr;
		private int _Type;
		/// <summary>
		/// Holds default(DateTime) until assigned; that value lies below SqlDateTime.MinValue, but
		/// the setter only validates values that differ from the current one.
		/// </summary>
		private DateTime _DateOccurred;
		private int? _OnlinePaymentMethod;
		private string _Description;
		private string _Memo;
		private string _ForeignCurrencyCode;
		private bool _DateOccurredIs13Period;
		private string _Text01;
		private string _Text02;
		private string _Text03;
		private bool _IsEditable;
		private bool _IsDeletable;
		private bool _IsSystem;
		private decimal? _CurrencyExchangeRate;
		private DateTime? _CachedLastPaymentDate;
		private bool _IsExcludedFromReportablePayments;
		private Guid? _UID;
		private DateTime _LastModified;
		private Guid? _LifecycleUID;
		private Guid? _TransactionUID;
		private decimal? _CachedAmount;
		private decimal? _CachedAmountForeign;
		private decimal? _CachedTaxAmount;
		private decimal? _CachedTaxAmountForeign;
		private decimal? _AllocatedAmount;
		private decimal? _AllocatedAmountForeign;
		private int? _BFCreationRuleId;
		private bool? _IsDeposited;
		private bool? _ChequeAlreadyPrinted;
		private int? _DeliveryIntention;
		private int? _DeliveryAction;
		private string _Address;
		private bool? _IsElectronicallyProcessed;
		private bool? _TaxablePaymentsReporting;
		private int? _TransactionSource;
		private bool? _ReceiptPrinted;
		private DateTime? _PayPeriodStart;
		private DateTime? _PayPeriodEnd;
		private int? _PayPeriodCount;
		private int? _EmployeePaymentMethod;
		private string _CardFirstName;
		private string _CardLastName;
		private string _CardCompanyName;
		private decimal? _NumberOfPayPeriods;
		private int? _EtpReason;
		private bool? _IsTransfer;
		private string _ReferenceForCard;
		private string _Comment;
		private DateTime? _PromisedDate;
		private decimal? _AppliedAmount;
		private decimal? _AppliedAmountForeign;
		private int? _PurchaseOrigin;
		private DateTime? _CachedDateClosed;
		private int? _SaleOrigin;
		/// <summary>
		/// Foreign-key fields. Navigation setters write them directly instead of going through the
		/// key properties, so a navigation change raises PropertyChanged only under the
		/// navigation's name, never under the key's name.
		/// </summary>
		private int? _CategoryId;
		private int? _SessionId;
		private int? _ForeignCurrencyId;
		private int? _ReversalBusinessEventId;
		private int? _ConnectedBusinessEventId;
		private int? _SourceTemplateId;
		private int? _CustomerPaymentId;
		private int? _AccountId;
		private int? _CardId;
		private int? _LinkedRefundId;
		private int? _PaymentDetailsId;
		private int? _TimeSheetEntryTransactionId;
		private int? _ActivitySlipTransactionId;
		private int? _ShippingMethodId;
		private int? _TermsId;
		private int? _SourcePurchaseQuoteId;
		private int? _SourcePurchaseOrderId;
		private int? _SalesPersonId;
		private int? _ReferralSourceId;
		private int? _SourceSaleQuoteId;
		private int? _SourceSaleOrderId;
		private int? _ActivityTransactionId;
		private int? _PurchaseEventId;
		private int? _SaleEventId;
		/// <summary>
		/// Collection fields for the many side of each association. The constructor fills each with
		/// a NotifyingHashSet wired to its own attach and detach hooks; a later assignment through
		/// the property replaces the set.
		/// </summary>
		private ICollection<PFBusinessEvent> _Record;
		private ICollection<PFBusinessEvent> _ConnectedBusinessEvents;
		private ICollection<PFEventProperty> _EventProperty;
		private ICollection<PFEInvoiceEvent> _EInvoiceEvent;
		private ICollection<PFJournalTransaction> _JournalTransaction;
		private ICollection<PFInventoryTransaction> _InventoryTransaction;
		private ICollection<PFSuperPortalEventInfo> _SuperPortalEventInfo;
		private ICollection<PFBusinessEvent> _BusinessEventCustomerPayment;
		private ICollection<PFBusinessEventLifeTimeEvent> _BusinessEventLifeTimeEvent;
		private ICollection<PFBankFeedRecordSuggestionDismissal> _BankFeedRecordSuggestionDismissal;
		private ICollection<PFBusinessEventLine> _BusinessEventLine;
		private ICollection<PFBusinessEventLine> _BusinessEventLine_BusinessEventOriginal;
		private ICollection<PFEmployeePaymentEventLine> _EmployeePaymentEventLine;
		private ICollection<PFEmployeePaymentEventAllocation> _EmployeePaymentEventAllocation;
		private ICollection<PFEmployeePaymentEventTimeAllocation> _EmployeePaymentEventTimeAllocation;
		private ICollection<PFBusinessEventLine> _BusinessEventLine_BusinessEvent1;
		private ICollection<PFPayLiabilityDetails> _PayLiabilityDetails;
		private ICollection<PFEmployeePayEvent> _EmployeePayEvent;
		private ICollection<PFBusinessEvent> _BusinessEvent_Refund;
		private ICollection<PFBusinessEventLine> _BusinessEventLine_PurchaseEvent;
		private ICollection<PFPurchaseOrder> _PurchaseBackOrder_BusinessEvent;
		private ICollection<PFBusinessEvent> _BusinessEvent_PurchaseEvent;
		private ICollection<PFSaleOrder> _SaleBackOrder_BusinessEvent;
		private ICollection<PFBusinessEventLine> _BusinessEventLine_SaleEvent;
		private ICollection<PFBusinessEvent> _SaleEvent_SaleEventId;
		private ICollection<PFInvoicePaymentSchedule> _InvoicePaymentSchedule;

		/// <summary>
		/// Runtime services are [NonSerialized], so a deserialized copy starts without them: its
		/// getters return whatever the fields hold without loading, and its setters skip change
		/// detection until SetServices is called.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// Set only by SetServices; the two-argument constructor leaves it null, so change
		/// detection stays off for an entity built that way until SetServices supplies a factory.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion


		#region Class Constructors

		/// <summary>
		/// Parameterless constructor; it leaves every scalar at its type default and creates all
		/// collection sets, so the collection properties are not null on a fresh instance.
		/// </summary>
		public PFBusinessEvent()
		{
			// Clearing the navigation fields means the first assignment to each navigation sees a
			// null previous value and skips the step that removes this entity from an old target's
			// collection.
			_Category = null;
			_Session = null;
			_Currency = null;
			_ReversalBusinessEvent = null;
			_ConnectedBusinessEvent = null;
			_BusinessEventTemplate = null;
			_CustomerPayment = null;
			_Account = null;
			_Card = null;
			_Refund = null;
			_PaymentDetails = null;
			_TimeSheetEntryTransaction = null;
			_ActivitySlipTransaction = null;
			_ShippingMethod = null;
			_Term = null;
			_PurchaseQuote = null;
			_PurchaseOrder = null;
			_SalesPerson = null;
			_ReferralSource = null;
			_SaleQuote = null;
			_SaleOrder = null;
			_ActivityTransaction = null;
			_PurchaseEvent = null;
			_SaleEvent = null;
			// Each set receives this entity plus the two hooks named after it, so the set can call
			// them on add and remove; attach_Record points the added event's ReversalBusinessEvent
			// at this one and detach_Record clears it.
			_Record = new NotifyingHashSet<PFBusinessEvent>(this, attach_Record, detach_Record);
			// The self-referencing sets (Record, ConnectedBusinessEvents,
			// BusinessEventCustomerPayment, BusinessEvent_Refund, BusinessEvent_PurchaseEvent,
			// SaleEvent_SaleEventId) use hooks that assign the matching navigation on another
			// PFBusinessEvent, so both directions of each of these pairs are defined in this
			// class.
			_ConnectedBusinessEvents = new NotifyingHashSet<PFBusinessEvent>(this, attach_ConnectedBusinessEvents, detach_ConnectedBusinessEvents);
			_EventProperty = new NotifyingHashSet<PFEventProperty>(this, attach_EventProperty, detach_EventProperty);
			_EInvoiceEvent = new NotifyingHashSet<PFEInvoiceEvent>(this, attach_EInvoiceEvent, detach_EInvoiceEvent);
			_JournalTransaction = new NotifyingHashSet<PFJournalTransaction>(this, attach_JournalTransaction, detach_JournalTransaction);
			_InventoryTransaction = new NotifyingHashSet<PFInventoryTransaction>(this, attach_InventoryTransaction, detach_InventoryTransaction);
			_SuperPortalEventInfo = new NotifyingHashSet<PFSuperPortalEventInfo>(this, attach_SuperPortalEventInfo, detach_SuperPortalEventInfo);
			_BusinessEventCustomerPayment = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEventCustomerPayment, detach_BusinessEventCustomerPayment);
			_BusinessEventLifeTimeEvent = new NotifyingHashSet<PFBusinessEventLifeTimeEvent>(this, attach_BusinessEventLifeTimeEvent, detach_BusinessEventLifeTimeEvent);
			_BankFeedRecordSuggestionDismissal = new NotifyingHashSet<PFBankFeedRecordSuggestionDismissal>(this, attach_BankFeedRecordSuggestionDismissal, detach_BankFeedRecordSuggestionDismissal);
			// PFBusinessEventLine appears in five sets here (BusinessEventLine,
			// _BusinessEventOriginal, _BusinessEvent1, _PurchaseEvent, _SaleEvent); each set's
			// hooks assign a different property on the line, so one line can refer to this event
			// in several roles at once.
			_BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
			_BusinessEventLine_BusinessEventOriginal = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine_BusinessEventOriginal, detach_BusinessEventLine_BusinessEventOriginal);
			_EmployeePaymentEventLine = new NotifyingHashSet<PFEmployeePaymentEventLine>(this, attach_EmployeePaymentEventLine, detach_EmployeePaymentEventLine);
			_EmployeePaymentEventAllocation = new NotifyingHashSet<PFEmployeePaymentEventAllocation>(this, attach_EmployeePaymentEventAllocation, detach_EmployeePaymentEventAllocation);
			_EmployeePaymentEventTimeAllocation = new NotifyingHashSet<PFEmployeePaymentEventTimeAllocation>(this, attach_EmployeePaymentEventTimeAllocation, detach_EmployeePaymentEventTimeAllocation);
			_BusinessEventLine_BusinessEvent1 = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine_BusinessEvent1, detach_BusinessEventLine_BusinessEvent1);
			_PayLiabilityDetails = new NotifyingHashSet<PFPayLiabilityDetails>(this, attach_PayLiabilityDetails, detach_PayLiabilityDetails);
			_EmployeePayEvent = new NotifyingHashSet<PFEmployeePayEvent>(this, attach_EmployeePayEvent, detach_EmployeePayEvent);
			_BusinessEvent_Refund = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent_Refund, detach_BusinessEvent_Refund);
			_BusinessEventLine_PurchaseEvent = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine_PurchaseEvent, detach_BusinessEventLine_PurchaseEvent);
			// PurchaseBackOrder_BusinessEvent and SaleBackOrder_BusinessEvent hold order entities
			// rather than events, linked back through BackOrderedPurchaseEvent and
			// BackOrderedSaleEvent.
			_PurchaseBackOrder_BusinessEvent = new NotifyingHashSet<PFPurchaseOrder>(this, attach_PurchaseBackOrder_BusinessEvent, detach_PurchaseBackOrder_BusinessEvent);
			_BusinessEvent_PurchaseEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent_PurchaseEvent, detach_BusinessEvent_PurchaseEvent);
			_SaleBackOrder_BusinessEvent = new NotifyingHashSet<PFSaleOrder>(this, attach_SaleBackOrder_BusinessEvent, detach_SaleBackOrder_BusinessEvent);
			_BusinessEventLine_SaleEvent = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine_SaleEvent, detach_BusinessEventLine_SaleEvent);
			_SaleEvent_SaleEventId = new NotifyingHashSet<PFBusinessEvent>(this, attach_SaleEvent_SaleEventId, detach_SaleEvent_SaleEventId);
			_InvoicePaymentSchedule = new NotifyingHashSet<PFInvoicePaymentSchedule>(this, attach_InvoicePaymentSchedule, detach_InvoicePaymentSchedule);
		}

		/// <summary>
		/// Receives the lazy loader and load invoker directly; it chains to the parameterless
		/// constructor first so every collection set exists before services are stored. It does not
		/// set _ForceDetectChanges, so property setters skip change detection until SetServices
		/// fills it.
		/// </summary>
		public PFBusinessEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Services stored here survive a later SetServices call, because that method only
			// fills services that are still null.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Class Property Declarations
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.RecordID" />.</summary>
		[Mapped]
		[Key()]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Unchanged assignments return here, so writing the current key again raises no
				// events and does not call ForceDetectChanges.
				if (_RecordID != value)
				{
					// PropertyChanging fires before the field is written and PropertyChanged after
					// it, then ForceDetectChanges runs; changing the key does not update foreign
					// keys that other events already copied from RealId.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ChangeCtr" />.</summary>
		[Mapped]
		[Timestamp()]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// byte[] is compared by reference, so assigning a new array with the same bytes
				// still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.Type" />.</summary>
		[Mapped]
		[Column("Type")]
		public int Type
		{
			get { return _Type; }
			set
			{
				// Any int is stored; unlike the date and decimal properties this setter performs
				// no range check.
				if (_Type != value)
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.DateOccurred" />.</summary>
		[Mapped]
		[Column("DateOccurred", TypeName = "datetime")]
		public DateTime DateOccurred
		{
			get { return _DateOccurred; }
			set
			{
				// Validation happens only inside this branch, so assigning the value already held
				// never throws, even when that value is out of range.
				if (_DateOccurred != value)
				{
                    // SQL Server's datetime column cannot hold values before SqlDateTime.MinValue
                    // or after SqlDateTime.MaxValue; DateTime.MinValue, for example, is rejected
                    // here with a HuxleyDataException carrying the value, before anything is
                    // stored or any event is raised.
                    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, "Invalid Date", (object)value);
					SendPropertyChanging();
					_DateOccurred = value;
					SendPropertyChanged("DateOccurred");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.OnlinePaymentMethod" />.</summary>
		[Mapped]
		[Column("OnlinePaymentMethod")]
		public int? OnlinePaymentMethod
		{
			get { return _OnlinePaymentMethod; }
			set
			{
				// Nullable comparison is lifted: null to 0 or 0 to null counts as a change, null
				// to null does not.
				if (_OnlinePaymentMethod != value)
				{
					SendPropertyChanging();
					_OnlinePaymentMethod = value;
					SendPropertyChanged("OnlinePaymentMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.Description" />.</summary>
		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
			get { return _Description; }
			set
			{
				// String != compares contents, so assigning an equal string instance is ignored,
				// while null and the empty string are different values and switching between them
				// raises events.
				if (_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.Memo" />.</summary>
		[Mapped]
		[StringLength(255)]
		[Column("Memo")]
		public string Memo
		{
			get { return _Memo; }
			set
			{
				// [StringLength(255)] is not checked by this setter; a longer string is stored and
				// raises events like any other value.
				if (_Memo != value)
				{
					SendPropertyChanging();
					_Memo = value;
					SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ForeignCurrencyCode" />.</summary>
		[Mapped]
		[StringLength(3)]
		[Column("ForeignCurrencyCode")]
		public string ForeignCurrencyCode
		{
			get { return _ForeignCurrencyCode; }
			set
			{
				// Stored separately from ForeignCurrencyId; the Currency setter updates the id
				// only, so this code is left as it was when a currency is linked or unlinked.
				if (_ForeignCurrencyCode != value)
				{
					SendPropertyChanging();
					_ForeignCurrencyCode = value;
					SendPropertyChanged("ForeignCurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.DateOccurredIs13Period" />.</summary>
		[Mapped]
		[Column("DateOccurredIs13Period")]
		public bool DateOccurredIs13Period
		{
			get { return _DateOccurredIs13Period; }
			set
			{
				// Independent of DateOccurred; changing the date does not alter this flag and the
				// flag plays no part in the date's range check.
				if (_DateOccurredIs13Period != value)
				{
					SendPropertyChanging();
					_DateOccurredIs13Period = value;
					SendPropertyChanged("DateOccurredIs13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.Text01" />.</summary>
		[Mapped]
		[StringLength(255)]
		[Column("Text01")]
		public string Text01
		{
			get { return _Text01; }
			set
			{
				// Text01, Text02 and Text03 share the same pattern: content comparison, a
				// 255-character limit that exists only as an attribute, and no trimming or null
				// conversion.
				if (_Text01 != value)
				{
					SendPropertyChanging();
					_Text01 = value;
					SendPropertyChanged("Text01");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.Text02" />.</summary>
		[Mapped]
		[StringLength(255)]
		[Column("Text02")]
		public string Text02
		{
			get { return _Text02; }
			set
			{
				if (_Text02 != value)
				{
					SendPropertyChanging();
					_Text02 = value;
					SendPropertyChanged("Text02");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.Text03" />.</summary>
		[Mapped]
		[StringLength(255)]
		[Column("Text03")]
		public string Text03
		{
			get { return _Text03; }
			set
			{
				if (_Text03 != value)
				{
					SendPropertyChanging();
					_Text03 = value;
					SendPropertyChanged("Text03");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.IsEditable" />.</summary>
		[Mapped]
		[Column("IsEditable")]
		public bool IsEditable
		{
			get { return _IsEditable; }
			set
			{
				// IsEditable, IsDeletable and IsSystem are plain stored flags; no setter in this
				// class reads them, so setting IsEditable to false does not stop later assignments
				// through these properties.
				if (_IsEditable != value)
				{
					SendPropertyChanging();
					_IsEditable = value;
					SendPropertyChanged("IsEditable");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.IsDeletable" />.</summary>
		[Mapped]
		[Column("IsDeletable")]
		public bool IsDeletable
		{
			get { return _IsDeletable; }
			set
			{
				if (_IsDeletable != value)
				{
					SendPropertyChanging();
					_IsDeletable = value;
					SendPropertyChanged("IsDeletable");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.IsSystem" />.</summary>
		[Mapped]
		[Column("IsSystem")]
		public bool IsSystem
		{
			get { return _IsSystem; }
			set
			{
				if (_IsSystem != value)
				{
					SendPropertyChanging();
					_IsSystem = value;
					SendPropertyChanged("IsSystem");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CurrencyExchangeRate" />.</summary>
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
				// The validation below runs only for a different value; null always passes it and
				// is stored as is.
				if (_CurrencyExchangeRate != value)
				{
                    if (value != null)
                    {
                        try 
                        {
                            // SqlDecimal.ConvertToPrecScale is called only to see whether the
                            // value fits a decimal(19,8) column, which leaves 11 whole-number
                            // digits: 12345678901.5 passes, 123456789012 does not. The converted
                            // result is discarded, so the stored value keeps every decimal place
                            // it was given.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 8);
                        }
                        catch (Exception ex)
                        {
                            // Any failure of that check is wrapped in a HuxleyDataException with
                            // the original exception attached, and the setter leaves before any
                            // event is raised or the field changes.
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, ex);
                        }
                    }
					SendPropertyChanging();
					_CurrencyExchangeRate = value;
					SendPropertyChanged("CurrencyExchangeRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CachedLastPaymentDate" />.</summary>
		[Mapped]
		[Column("CachedLastPaymentDate", TypeName = "datetime")]
		public DateTime? CachedLastPaymentDate
		{
			get
			{
				return _CachedLastPaymentDate;
			}
			set
			{
				// Nullable date: the range check applies only when a new non-null value arrives.
				if (_CachedLastPaymentDate != value)
				{
                    if (value != null)
                    {
                        // Same SqlDateTime bounds as DateOccurred, checked on the unwrapped value;
                        // clearing the date to null is always accepted.
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, "Invalid Date", (object)value);
                    }
					SendPropertyChanging();
					_CachedLastPaymentDate = value;
					SendPropertyChanged("CachedLastPaymentDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.IsExcludedFromReportablePayments" />.</summary>
		[Mapped]
		[Column("IsExcludedFromReportablePayments")]
		public bool IsExcludedFromReportablePayments
		{
			get { return _IsExcludedFromReportablePayments; }
			set
			{
				if (_IsExcludedFromReportablePayments != value)
				{
					SendPropertyChanging();
					_IsExcludedFromReportablePayments = value;
					SendPropertyChanged("IsExcludedFromReportablePayments");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.UID" />.</summary>
		[Mapped]
		[Column("UID")]
		public Guid? UID
		{
			get { return _UID; }
			set
			{
				// Guid? comparison is by value; assigning the same Guid again is ignored, while
				// assigning Guid.Empty where null was held counts as a change.
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.LastModified" />.</summary>
		[Mapped]
		[Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				// Not refreshed automatically: no setter in this class touches LastModified, so it
				// changes only when assigned here.
				if (_LastModified != value)
				{
                    // A fresh entity's default value is out of range, so every first real
                    // assignment must fall between SqlDateTime.MinValue and SqlDateTime.MaxValue
                    // or it throws.
                    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, "Invalid Date", (object)value);
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.LifecycleUID" />.</summary>
		[Mapped]
		[Column("LifecycleUID")]
		public Guid? LifecycleUID
		{
			get { return _LifecycleUID; }
			set
			{
				// LifecycleUID and TransactionUID follow the same pattern as UID; the three are
				// stored independently and none of them is generated in this class.
				if (_LifecycleUID != value)
				{
					SendPropertyChanging();
					_LifecycleUID = value;
					SendPropertyChanged("LifecycleUID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.TransactionUID" />.</summary>
		[Mapped]
		[Column("TransactionUID")]
		public Guid? TransactionUID
		{
			get { return _TransactionUID; }
			set
			{
				if (_TransactionUID != value)
				{
					SendPropertyChanging();
					_TransactionUID = value;
					SendPropertyChanged("TransactionUID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CachedAmount" />.</summary>
		[Mapped]
		[Column("CachedAmount")]
		public decimal? CachedAmount
		{
			get
			{
				return _CachedAmount;
			}
			set
			{
				// Amount fields use a decimal(19,6) check, leaving 13 whole-number digits:
				// 1234567890123.45 passes, 12345678901234 fails with a HuxleyDataException.
				if (_CachedAmount != value)
				{
                    if (value != null)
                    {
                        try 
                        {
                            // The conversion result is dropped, so a value such as 1.1234567
                            // reaches the field with all seven decimals even though the column
                            // keeps six.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, ex);
                        }
                    }
					SendPropertyChanging();
					_CachedAmount = value;
					SendPropertyChanged("CachedAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CachedAmountForeign" />.</summary>
		[Mapped]
		[Column("CachedAmountForeign")]
		public decimal? CachedAmountForeign
		{
			get
			{
				return _CachedAmountForeign;
			}
			set
			{
				if (_CachedAmountForeign != value)
				{
                    if (value != null)
                    {
                        try 
                        {
                            // CachedAmountForeign is validated and stored independently of
                            // CachedAmount; setting one never recalculates the other, and no
                            // exchange-rate conversion happens here.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, ex);
                        }
                    }
					SendPropertyChanging();
					_CachedAmountForeign = value;
					SendPropertyChanged("CachedAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CachedTaxAmount" />.</summary>
		[Mapped]
		[Column("CachedTaxAmount")]
		public decimal? CachedTaxAmount
		{
			get
			{
				return _CachedTaxAmount;
			}
			set
			{
				if (_CachedTaxAmount != value)
				{
                    if (value != null)
                    {
                        try 
                        {
                            // Tax amounts get the same decimal(19,6) check; a cached tax figure is
                            // not derived from CachedAmount or from any line in this class.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, ex);
                        }
                    }
					SendPropertyChanging();
					_CachedTaxAmount = value;
					SendPropertyChanged("CachedTaxAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CachedTaxAmountForeign" />.</summary>
		[Mapped]
		[Column("CachedTaxAmountForeign")]
		public decimal? CachedTaxAmountForeign
		{
			get
			{
				return _CachedTaxAmountForeign;
			}
			set
			{
				if (_CachedTaxAmountForeign != value)
				{
                    if (value != null)
                    {
                        try 
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, ex);
                        }
                    }
					SendPropertyChanging();
					_CachedTaxAmountForeign = value;
					SendPropertyChanged("CachedTaxAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.AllocatedAmount" />.</summary>
		[Mapped]
		[Column("AllocatedAmount")]
		public decimal? AllocatedAmount
		{
			get
			{
				return _AllocatedAmount;
			}
			set
			{
				if (_AllocatedAmount != value)
				{
                    if (value != null)
                    {
                        try 
                        {
                            // AllocatedAmount is a stored figure; adding entities to or removing
                            // them from any collection of this class does not update it.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, ex);
                        }
                    }
					SendPropertyChanging();
					_AllocatedAmount = value;
					SendPropertyChanged("AllocatedAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.AllocatedAmountForeign" />.</summary>
		[Mapped]
		[Column("AllocatedAmountForeign")]
		public decimal? AllocatedAmountForeign
		{
			get
			{
				return _AllocatedAmountForeign;
			}
			set
			{
				if (_AllocatedAmountForeign != value)
				{
                    if (value != null)
                    {
                        try 
                        {
                            // Foreign-currency counterpart of AllocatedAmount, validated the same
                            // way and not derived from it.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, ex);
                        }
                    }
					SendPropertyChanging();
					_AllocatedAmountForeign = value;
					SendPropertyChanged("AllocatedAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.BFCreationRuleId" />.</summary>
		[Mapped]
		[Column("BFCreationRuleId")]
		public int? BFCreationRuleId
		{
			get { return _BFCreationRuleId; }
			set
			{
				// A plain nullable id with no navigation property in this class, so nothing else
				// is updated when it changes.
				if (_BFCreationRuleId != value)
				{
					SendPropertyChanging();
					_BFCreationRuleId = value;
					SendPropertyChanged("BFCreationRuleId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.IsDeposited" />.</summary>
		[Mapped]
		[Column("IsDeposited")]
		public bool? IsDeposited
		{
			get { return _IsDeposited; }
			set
			{
				// bool? has three states; moving between null and false counts as a change and
				// raises events.
				if (_IsDeposited != value)
				{
					SendPropertyChanging();
					_IsDeposited = value;
					SendPropertyChanged("IsDeposited");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ChequeAlreadyPrinted" />.</summary>
		[Mapped]
		[Column("ChequeAlreadyPrinted")]
		public bool? ChequeAlreadyPrinted
		{
			get { return _ChequeAlreadyPrinted; }
			set
			{
				if (_ChequeAlreadyPrinted != value)
				{
					SendPropertyChanging();
					_ChequeAlreadyPrinted = value;
					SendPropertyChanged("ChequeAlreadyPrinted");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.DeliveryIntention" />.</summary>
		[Mapped]
		[Column("DeliveryIntention")]
		public int? DeliveryIntention
		{
			get { return _DeliveryIntention; }
			set
			{
				// DeliveryIntention and DeliveryAction are separate stored ints; setting one does
				// not change the other.
				if (_DeliveryIntention != value)
				{
					SendPropertyChanging();
					_DeliveryIntention = value;
					SendPropertyChanged("DeliveryIntention");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.DeliveryAction" />.</summary>
		[Mapped]
		[Column("DeliveryAction")]
		public int? DeliveryAction
		{
			get { return _DeliveryAction; }
			set
			{
				if (_DeliveryAction != value)
				{
					SendPropertyChanging();
					_DeliveryAction = value;
					SendPropertyChanged("DeliveryAction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.Address" />.</summary>
		[Mapped]
		[StringLength(4000)]
		[Column("Address")]
		public string Address
		{
			get { return _Address; }
			set
			{
				// Address allows 4000 characters by attribute only; the setter stores any length.
				if (_Address != value)
				{
					SendPropertyChanging();
					_Address = value;
					SendPropertyChanged("Address");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.IsElectronicallyProcessed" />.</summary>
		[Mapped]
		[Column("IsElectronicallyProcessed")]
		public bool? IsElectronicallyProcessed
		{
			get { return _IsElectronicallyProcessed; }
			set
			{
				if (_IsElectronicallyProcessed != value)
				{
					SendPropertyChanging();
					_IsElectronicallyProcessed = value;
					SendPropertyChanged("IsElectronicallyProcessed");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.TaxablePaymentsReporting" />.</summary>
		[Mapped]
		[Column("TaxablePaymentsReporting")]
		public bool? TaxablePaymentsReporting
		{
			get { return _TaxablePaymentsReporting; }
			set
			{
				if (_TaxablePaymentsReporting != value)
				{
					SendPropertyChanging();
					_TaxablePaymentsReporting = value;
					SendPropertyChanged("TaxablePaymentsReporting");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.TransactionSource" />.</summary>
		[Mapped]
		[Column("TransactionSource")]
		public int? TransactionSource
		{
			get { return _TransactionSource; }
			set
			{
				if (_TransactionSource != value)
				{
					SendPropertyChanging();
					_TransactionSource = value;
					SendPropertyChanged("TransactionSource");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ReceiptPrinted" />.</summary>
		[Mapped]
		[Column("ReceiptPrinted")]
		public bool? ReceiptPrinted
		{
			get { return _ReceiptPrinted; }
			set
			{
				if (_ReceiptPrinted != value)
				{
					SendPropertyChanging();
					_ReceiptPrinted = value;
					SendPropertyChanged("ReceiptPrinted");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.PayPeriodStart" />.</summary>
		[Mapped]
		[Column("PayPeriodStart", TypeName = "datetime")]
		public DateTime? PayPeriodStart
		{
			get
			{
				return _PayPeriodStart;
			}
			set
			{
				if (_PayPeriodStart != value)
				{
                    // PayPeriodStart and PayPeriodEnd are each checked against the SqlDateTime
                    // range on their own; nothing here requires the start to precede the end.
                    if (value != null)
                    {
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, "Invalid Date", (object)value);
                    }
					SendPropertyChanging();
					_PayPeriodStart = value;
					SendPropertyChanged("PayPeriodStart");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.PayPeriodEnd" />.</summary>
		[Mapped]
		[Column("PayPeriodEnd", TypeName = "datetime")]
		public DateTime? PayPeriodEnd
		{
			get
			{
				return _PayPeriodEnd;
			}
			set
			{
				if (_PayPeriodEnd != value)
				{
                    if (value != null)
                    {
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, "Invalid Date", (object)value);
                    }
					SendPropertyChanging();
					_PayPeriodEnd = value;
					SendPropertyChanged("PayPeriodEnd");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.PayPeriodCount" />.</summary>
		[Mapped]
		[Column("PayPeriodCount")]
		public int? PayPeriodCount
		{
			get { return _PayPeriodCount; }
			set
			{
				// PayPeriodCount is an int while NumberOfPayPeriods is a decimal(19,6) value; the
				// two are stored separately and neither is derived from the other or from the pay
				// period dates.
				if (_PayPeriodCount != value)
				{
					SendPropertyChanging();
					_PayPeriodCount = value;
					SendPropertyChanged("PayPeriodCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.EmployeePaymentMethod" />.</summary>
		[Mapped]
		[Column("EmployeePaymentMethod")]
		public int? EmployeePaymentMethod
		{
			get { return _EmployeePaymentMethod; }
			set
			{
				if (_EmployeePaymentMethod != value)
				{
					SendPropertyChanging();
					_EmployeePaymentMethod = value;
					SendPropertyChanged("EmployeePaymentMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CardFirstName" />.</summary>
		[Mapped]
		[StringLength(255)]
		[Column("CardFirstName")]
		public string CardFirstName
		{
			get { return _CardFirstName; }
			set
			{
				// CardFirstName, CardLastName and CardCompanyName are stored text; the Card setter
				// does not copy any name from the linked card into them.
				if (_CardFirstName != value)
				{
					SendPropertyChanging();
					_CardFirstName = value;
					SendPropertyChanged("CardFirstName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CardLastName" />.</summary>
		[Mapped]
		[StringLength(255)]
		[Column("CardLastName")]
		public string CardLastName
		{
			get { return _CardLastName; }
			set
			{
				if (_CardLastName != value)
				{
					SendPropertyChanging();
					_CardLastName = value;
					SendPropertyChanged("CardLastName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CardCompanyName" />.</summary>
		[Mapped]
		[StringLength(255)]
		[Column("CardCompanyName")]
		public string CardCompanyName
		{
			get { return _CardCompanyName; }
			set
			{
				if (_CardCompanyName != value)
				{
					SendPropertyChanging();
					_CardCompanyName = value;
					SendPropertyChanged("CardCompanyName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.NumberOfPayPeriods" />.</summary>
		[Mapped]
		[Column("NumberOfPayPeriods")]
		public decimal? NumberOfPayPeriods
		{
			get
			{
				return _NumberOfPayPeriods;
			}
			set
			{
				if (_NumberOfPayPeriods != value)
				{
                    if (value != null)
                    {
                        try 
                        {
                            // Same decimal(19,6) fit check as the amount fields, so fractional
                            // counts such as 2.5 are accepted.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, ex);
                        }
                    }
					SendPropertyChanging();
					_NumberOfPayPeriods = value;
					SendPropertyChanged("NumberOfPayPeriods");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.EtpReason" />.</summary>
		[Mapped]
		[Column("EtpReason")]
		public int? EtpReason
		{
			get { return _EtpReason; }
			set
			{
				if (_EtpReason != value)
				{
					SendPropertyChanging();
					_EtpReason = value;
					SendPropertyChanged("EtpReason");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.IsTransfer" />.</summary>
		[Mapped]
		[Column("IsTransfer")]
		public bool? IsTransfer
		{
			get { return _IsTransfer; }
			set
			{
				if (_IsTransfer != value)
				{
					SendPropertyChanging();
					_IsTransfer = value;
					SendPropertyChanged("IsTransfer");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ReferenceForCard" />.</summary>
		[Mapped]
		[StringLength(255)]
		[Column("ReferenceForCard")]
		public string ReferenceForCard
		{
			get { return _ReferenceForCard; }
			set
			{
				if (_ReferenceForCard != value)
				{
					SendPropertyChanging();
					_ReferenceForCard = value;
					SendPropertyChanged("ReferenceForCard");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.Comment" />.</summary>
		[Mapped]
		[StringLength(2000)]
		[Column("Comment")]
		public string Comment
		{
			get { return _Comment; }
			set
			{
				// Comment carries a 2000-character attribute that this setter does not enforce.
				if (_Comment != value)
				{
					SendPropertyChanging();
					_Comment = value;
					SendPropertyChanged("Comment");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.PromisedDate" />.</summary>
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
                    // Only non-null promised dates are range-checked; null clears the date without
                    // any check.
                    if (value != null)
                    {
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, "Invalid Date", (object)value);
                    }
					SendPropertyChanging();
					_PromisedDate = value;
					SendPropertyChanged("PromisedDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.AppliedAmount" />.</summary>
		[Mapped]
		[Column("AppliedAmount")]
		public decimal? AppliedAmount
		{
			get
			{
				return _AppliedAmount;
			}
			set
			{
				if (_AppliedAmount != value)
				{
                    if (value != null)
                    {
                        try 
                        {
                            // AppliedAmount and AppliedAmountForeign follow the amount pattern:
                            // decimal(19,6) fit check, failures wrapped in HuxleyDataException,
                            // and no link to AllocatedAmount.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, ex);
                        }
                    }
					SendPropertyChanging();
					_AppliedAmount = value;
					SendPropertyChanged("AppliedAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.AppliedAmountForeign" />.</summary>
		[Mapped]
		[Column("AppliedAmountForeign")]
		public decimal? AppliedAmountForeign
		{
			get
			{
				return _AppliedAmountForeign;
			}
			set
			{
				if (_AppliedAmountForeign != value)
				{
                    if (value != null)
                    {
                        try 
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, ex);
                        }
                    }
					SendPropertyChanging();
					_AppliedAmountForeign = value;
					SendPropertyChanged("AppliedAmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.PurchaseOrigin" />.</summary>
		[Mapped]
		[Column("PurchaseOrigin")]
		public int? PurchaseOrigin
		{
			get { return _PurchaseOrigin; }
			set
			{
				// PurchaseOrigin and SaleOrigin are stored ints with no range check here.
				if (_PurchaseOrigin != value)
				{
					SendPropertyChanging();
					_PurchaseOrigin = value;
					SendPropertyChanged("PurchaseOrigin");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CachedDateClosed" />.</summary>
		[Mapped]
		[Column("CachedDateClosed", TypeName = "datetime")]
		public DateTime? CachedDateClosed
		{
			get
			{
				return _CachedDateClosed;
			}
			set
			{
				if (_CachedDateClosed != value)
				{
                    // CachedDateClosed has the same nullable SqlDateTime check as the other
                    // optional dates.
                    if (value != null)
                    {
                        if (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataDisconnectedEntitySqlServerFailure, "Invalid Date", (object)value);
                    }
					SendPropertyChanging();
					_CachedDateClosed = value;
					SendPropertyChanged("CachedDateClosed");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.SaleOrigin" />.</summary>
		[Mapped]
		[Column("SaleOrigin")]
		public int? SaleOrigin
		{
			get { return _SaleOrigin; }
			set
			{
				if (_SaleOrigin != value)
				{
					SendPropertyChanging();
					_SaleOrigin = value;
					SendPropertyChanged("SaleOrigin");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CategoryId" />.</summary>
		[Mapped]
		[Column("CategoryId")]
		public int? CategoryId
		{
			get { return _CategoryId; }
			set
			{
				// Setting a foreign key directly does not touch its navigation: after CategoryId
				// changes, _Category still holds the earlier object and no related collection is
				// updated.
				if (_CategoryId != value)
				{
					SendPropertyChanging();
					_CategoryId = value;
					SendPropertyChanged("CategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.SessionId" />.</summary>
		[Mapped]
		[Column("SessionId")]
		public int? SessionId
		{
			get { return _SessionId; }
			set
			{
				if (_SessionId != value)
				{
					SendPropertyChanging();
					_SessionId = value;
					SendPropertyChanged("SessionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ForeignCurrencyId" />.</summary>
		[Mapped]
		[Column("ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get { return _ForeignCurrencyId; }
			set
			{
				// Key behind the Currency navigation; the names differ, so renaming either side
				// needs the Currency setter kept in step.
				if (_ForeignCurrencyId != value)
				{
					SendPropertyChanging();
					_ForeignCurrencyId = value;
					SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ReversalBusinessEventId" />.</summary>
		[Mapped]
		[Column("ReversalBusinessEventId")]
		public int? ReversalBusinessEventId
		{
			get { return _ReversalBusinessEventId; }
			set
			{
				// Key behind ReversalBusinessEvent; an event linked through that navigation sits
				// in the target's Record set.
				if (_ReversalBusinessEventId != value)
				{
					SendPropertyChanging();
					_ReversalBusinessEventId = value;
					SendPropertyChanged("ReversalBusinessEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ConnectedBusinessEventId" />.</summary>
		[Mapped]
		[Column("ConnectedBusinessEventId")]
		public int? ConnectedBusinessEventId
		{
			get { return _ConnectedBusinessEventId; }
			set
			{
				if (_ConnectedBusinessEventId != value)
				{
					SendPropertyChanging();
					_ConnectedBusinessEventId = value;
					SendPropertyChanged("ConnectedBusinessEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.SourceTemplateId" />.</summary>
		[Mapped]
		[Column("SourceTemplateId")]
		public int? SourceTemplateId
		{
			get { return _SourceTemplateId; }
			set
			{
				// SourceTemplateId is the key that the BusinessEventTemplate setter writes.
				if (_SourceTemplateId != value)
				{
					SendPropertyChanging();
					_SourceTemplateId = value;
					SendPropertyChanged("SourceTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CustomerPaymentId" />.</summary>
		[Mapped]
		[Column("CustomerPaymentId")]
		public int? CustomerPaymentId
		{
			get { return _CustomerPaymentId; }
			set
			{
				if (_CustomerPaymentId != value)
				{
					SendPropertyChanging();
					_CustomerPaymentId = value;
					SendPropertyChanged("CustomerPaymentId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.AccountId" />.</summary>
		[Mapped]
		[Column("AccountId")]
		public int? AccountId
		{
			get { return _AccountId; }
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
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.CardId" />.</summary>
		[Mapped]
		[Column("CardId")]
		public int? CardId
		{
			get { return _CardId; }
			set
			{
				if (_CardId != value)
				{
					SendPropertyChanging();
					_CardId = value;
					SendPropertyChanged("CardId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.LinkedRefundId" />.</summary>
		[Mapped]
		[Column("LinkedRefundId")]
		public int? LinkedRefundId
		{
			get { return _LinkedRefundId; }
			set
			{
				// LinkedRefundId is the key that the Refund setter writes.
				if (_LinkedRefundId != value)
				{
					SendPropertyChanging();
					_LinkedRefundId = value;
					SendPropertyChanged("LinkedRefundId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.PaymentDetailsId" />.</summary>
		[Mapped]
		[Column("PaymentDetailsId")]
		public int? PaymentDetailsId
		{
			get { return _PaymentDetailsId; }
			set
			{
				if (_PaymentDetailsId != value)
				{
					SendPropertyChanging();
					_PaymentDetailsId = value;
					SendPropertyChanged("PaymentDetailsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.TimeSheetEntryTransactionId" />.</summary>
		[Mapped]
		[Column("TimeSheetEntryTransactionId")]
		public int? TimeSheetEntryTransactionId
		{
			get { return _TimeSheetEntryTransactionId; }
			set
			{
				if (_TimeSheetEntryTransactionId != value)
				{
					SendPropertyChanging();
					_TimeSheetEntryTransactionId = value;
					SendPropertyChanged("TimeSheetEntryTransactionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ActivitySlipTransactionId" />.</summary>
		[Mapped]
		[Column("ActivitySlipTransactionId")]
		public int? ActivitySlipTransactionId
		{
			get { return _ActivitySlipTransactionId; }
			set
			{
				if (_ActivitySlipTransactionId != value)
				{
					SendPropertyChanging();
					_ActivitySlipTransactionId = value;
					SendPropertyChanged("ActivitySlipTransactionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ShippingMethodId" />.</summary>
		[Mapped]
		[Column("ShippingMethodId")]
		public int? ShippingMethodId
		{
			get { return _ShippingMethodId; }
			set
			{
				if (_ShippingMethodId != value)
				{
					SendPropertyChanging();
					_ShippingMethodId = value;
					SendPropertyChanged("ShippingMethodId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.TermsId" />.</summary>
		[Mapped]
		[Column("TermsId")]
		public int? TermsId
		{
			get { return _TermsId; }
			set
			{
				// TermsId is written by the Term setter.
				if (_TermsId != value)
				{
					SendPropertyChanging();
					_TermsId = value;
					SendPropertyChanged("TermsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.SourcePurchaseQuoteId" />.</summary>
		[Mapped]
		[Column("SourcePurchaseQuoteId")]
		public int? SourcePurchaseQuoteId
		{
			get { return _SourcePurchaseQuoteId; }
			set
			{
				// SourcePurchaseQuoteId and SourcePurchaseOrderId are written by the PurchaseQuote
				// and PurchaseOrder setters.
				if (_SourcePurchaseQuoteId != value)
				{
					SendPropertyChanging();
					_SourcePurchaseQuoteId = value;
					SendPropertyChanged("SourcePurchaseQuoteId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.SourcePurchaseOrderId" />.</summary>
		[Mapped]
		[Column("SourcePurchaseOrderId")]
		public int? SourcePurchaseOrderId
		{
			get { return _SourcePurchaseOrderId; }
			set
			{
				if (_SourcePurchaseOrderId != value)
				{
					SendPropertyChanging();
					_SourcePurchaseOrderId = value;
					SendPropertyChanged("SourcePurchaseOrderId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.SalesPersonId" />.</summary>
		[Mapped]
		[Column("SalesPersonId")]
		public int? SalesPersonId
		{
			get { return _SalesPersonId; }
			set
			{
				// SalesPersonId refers to a PFCard, the same entity type as CardId, and is written
				// by the SalesPerson setter.
				if (_SalesPersonId != value)
				{
					SendPropertyChanging();
					_SalesPersonId = value;
					SendPropertyChanged("SalesPersonId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ReferralSourceId" />.</summary>
		[Mapped]
		[Column("ReferralSourceId")]
		public int? ReferralSourceId
		{
			get { return _ReferralSourceId; }
			set
			{
				if (_ReferralSourceId != value)
				{
					SendPropertyChanging();
					_ReferralSourceId = value;
					SendPropertyChanged("ReferralSourceId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.SourceSaleQuoteId" />.</summary>
		[Mapped]
		[Column("SourceSaleQuoteId")]
		public int? SourceSaleQuoteId
		{
			get { return _SourceSaleQuoteId; }
			set
			{
				// SourceSaleQuoteId and SourceSaleOrderId are written by the SaleQuote and
				// SaleOrder setters.
				if (_SourceSaleQuoteId != value)
				{
					SendPropertyChanging();
					_SourceSaleQuoteId = value;
					SendPropertyChanged("SourceSaleQuoteId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.SourceSaleOrderId" />.</summary>
		[Mapped]
		[Column("SourceSaleOrderId")]
		public int? SourceSaleOrderId
		{
			get { return _SourceSaleOrderId; }
			set
			{
				if (_SourceSaleOrderId != value)
				{
					SendPropertyChanging();
					_SourceSaleOrderId = value;
					SendPropertyChanged("SourceSaleOrderId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.ActivityTransactionId" />.</summary>
		[Mapped]
		[Column("ActivityTransactionId")]
		public int? ActivityTransactionId
		{
			get { return _ActivityTransactionId; }
			set
			{
				if (_ActivityTransactionId != value)
				{
					SendPropertyChanging();
					_ActivityTransactionId = value;
					SendPropertyChanged("ActivityTransactionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.PurchaseEventId" />.</summary>
		[Mapped]
		[Column("PurchaseEventId")]
		public int? PurchaseEventId
		{
			get { return _PurchaseEventId; }
			set
			{
				// PurchaseEventId and SaleEventId refer to other PFBusinessEvent rows and are
				// written by the PurchaseEvent and SaleEvent setters.
				if (_PurchaseEventId != value)
				{
					SendPropertyChanging();
					_PurchaseEventId = value;
					SendPropertyChanged("PurchaseEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the EntityField: <see cref="PFBusinessEvent.SaleEventId" />.</summary>
		[Mapped]
		[Column("SaleEventId")]
		public int? SaleEventId
		{
			get { return _SaleEventId; }
			set
			{
				if (_SaleEventId != value)
				{
					SendPropertyChanging();
					_SaleEventId = value;
					SendPropertyChanged("SaleEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_Category'.</summary>
		[Mapped]
		public PFCategory Category
		{
			get
			{
				// The name handed to EF Core's lazy loader must match this property's name
				// exactly, since the loader uses it to find the navigation; Load is called on
				// every get while a loader is present.
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "Category");
				// After loading, the current field value, possibly null, is handed to the load
				// invoker before it is returned.
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_Category);
				return _Category;
			}
			set
			{
				// The previous target is captured so this entity can be removed from its
				// collection after the field has been cleared.
				var previousValue = _Category;
				// Assigning the current target again does nothing: no events, no collection
				// updates, no foreign-key change.
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before removing this entity from the old target's
						// BusinessEvent set; if that removal calls back into this setter with
						// null, the setter sees null equal to null and returns instead of
						// recursing.
						_Category = null;
						previousValue.BusinessEvent.Remove(this);
					}
					// The new target is stored before this entity is added to its set, so a
					// callback that assigns the same target back finds it already in place and
					// stops.
					_Category = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// The foreign key is copied from the target's RealId at this moment; if
						// the target has no key yet, whatever RealId returns now is stored and
						// this class does not refresh it later.
						_CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the navigation clears the key to null as well, so the key never
						// keeps pointing at a removed target.
						_CategoryId = default(int?);
					}
					// Only the navigation's name is announced; CategoryId listeners receive no
					// PropertyChanged even though its value changed.
					SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.Session_BusinessEvent'.</summary>
		[Mapped]
		public PFSession Session
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "Session");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_Session);
				return _Session;
			}
			set
			{
				// Session follows the same sequence as Category: capture, clear, remove from the
				// old session's BusinessEvent set, store, add to the new set, copy the key into
				// _SessionId.
				var previousValue = _Session;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_Session = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_Session = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						_SessionId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SessionId = default(int?);
					}
					SendPropertyChanged("Session");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.Currency'.</summary>
		[Mapped]
		public PFCurrency Currency
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "Currency");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				// Currency differs from the other navigations: no inverse collection is touched,
				// so only _Currency and _ForeignCurrencyId change, and PropertyChanged fires
				// before the key is written.
				var previousValue = _Currency;
				if (previousValue != value)
				{
					SendPropertyChanging();
					_Currency = value;
					SendPropertyChanged("Currency");

					// The key copied from RealId lands in _ForeignCurrencyId; ForeignCurrencyCode
					// is left as it was.
					if (value != null)
					{						_ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{						_ForeignCurrencyId = default(int?);
					}
					((IEntityServices)this).ForceDetectChanges();
				}

			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent'.</summary>
		[Mapped]
		public PFBusinessEvent ReversalBusinessEvent
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "ReversalBusinessEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_ReversalBusinessEvent);
				return _ReversalBusinessEvent;
			}
			set
			{
				var previousValue = _ReversalBusinessEvent;
				// ReversalBusinessEvent points at another PFBusinessEvent, and its inverse set is
				// that event's Record, built with attach_Record and detach_Record in this same
				// class.
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_ReversalBusinessEvent = null;
						// Trace for A.ReversalBusinessEvent = B when it was C: the field is
						// cleared, then C.Record.Remove(A) may run detach_Record, which sets
						// A.ReversalBusinessEvent to null and returns at once because the field is
						// already null.
						previousValue.Record.Remove(this);
					}
					_ReversalBusinessEvent = value;
					if (value != null)
					{
						// B.Record.Add(A) may run attach_Record, which assigns B back to
						// A.ReversalBusinessEvent; the field already holds B, so that call returns
						// and the key below becomes B's RecordID.
						value.Record.Add(this);
						_ReversalBusinessEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ReversalBusinessEventId = default(int?);
					}
					SendPropertyChanged("ReversalBusinessEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_ConnectedBusinessEvent'.</summary>
		[Mapped]
		public PFBusinessEvent ConnectedBusinessEvent
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "ConnectedBusinessEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_ConnectedBusinessEvent);
				return _ConnectedBusinessEvent;
			}
			set
			{
				var previousValue = _ConnectedBusinessEvent;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_ConnectedBusinessEvent = null;
						// The inverse set is the old target's ConnectedBusinessEvents, whose
						// detach hook clears ConnectedBusinessEvent on this entity, the same
						// loop-breaking pattern as ReversalBusinessEvent.
						previousValue.ConnectedBusinessEvents.Remove(this);
					}
					_ConnectedBusinessEvent = value;
					if (value != null)
					{
						value.ConnectedBusinessEvents.Add(this);
						_ConnectedBusinessEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ConnectedBusinessEventId = default(int?);
					}
					SendPropertyChanged("ConnectedBusinessEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEventTemplate'.</summary>
		[Mapped]
		public PFBusinessEventTemplate BusinessEventTemplate
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "BusinessEventTemplate");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_BusinessEventTemplate);
				return _BusinessEventTemplate;
			}
			set
			{
				var previousValue = _BusinessEventTemplate;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_BusinessEventTemplate = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_BusinessEventTemplate = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// The template's key lands in _SourceTemplateId, not in a field named
						// after the navigation.
						_SourceTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SourceTemplateId = default(int?);
					}
					SendPropertyChanged("BusinessEventTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.CustomerPayment'.</summary>
		[Mapped]
		public PFBusinessEvent CustomerPayment
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "CustomerPayment");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_CustomerPayment);
				return _CustomerPayment;
			}
			set
			{
				var previousValue = _CustomerPayment;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_CustomerPayment = null;
						// Payments linked this way gather in the target's
						// BusinessEventCustomerPayment set, whose hooks assign CustomerPayment.
						previousValue.BusinessEventCustomerPayment.Remove(this);
					}
					_CustomerPayment = value;
					if (value != null)
					{
						value.BusinessEventCustomerPayment.Add(this);
						_CustomerPaymentId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CustomerPaymentId = default(int?);
					}
					SendPropertyChanged("CustomerPayment");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

        /// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.Account'.</summary>
        [Mapped]
        public PFAccount Account
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Account");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Account);
                return _Account;
            }
            set
            {
                // Account uses the same capture, clear, remove, store, add, copy-key order as the
                // other two-way navigations; reordering these steps could let the
                // inverse-collection callbacks re-enter this setter with a stale field.
                var previousValue = _Account;
                if (previousValue != value)
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Account = null;
                        previousValue.BusinessEvent.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        value.BusinessEvent.Add(this);
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _AccountId = default(int?);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.Card'.</summary>
		[Mapped]
		public PFCard Card
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "Card");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_Card);
				return _Card;
			}
			set
			{
				var previousValue = _Card;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_Card = null;
						// The card's BusinessEvent set is used here; SalesPerson uses a separate
						// set on the same card type.
						previousValue.BusinessEvent.Remove(this);
					}
					_Card = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						_CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CardId = default(int?);
					}
					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_Refund'.</summary>
		[Mapped]
		public PFBusinessEvent Refund
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "Refund");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_Refund);
				return _Refund;
			}
			set
			{
				var previousValue = _Refund;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_Refund = null;
						// The inverse set is BusinessEvent_Refund on the other event, whose hooks
						// assign Refund.
						previousValue.BusinessEvent_Refund.Remove(this);
					}
					_Refund = value;
					if (value != null)
					{
						value.BusinessEvent_Refund.Add(this);
						// The refund target's RealId, which is its RecordID, is stored in
						// _LinkedRefundId.
						_LinkedRefundId = ((IEntityServices)value).RealId;
					}
					else
					{
						_LinkedRefundId = default(int?);
					}
					SendPropertyChanged("Refund");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.PaymentDetails'.</summary>
		[Mapped]
		public PFPaymentDetails PaymentDetails
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "PaymentDetails");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_PaymentDetails);
				return _PaymentDetails;
			}
			set
			{
				var previousValue = _PaymentDetails;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_PaymentDetails = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_PaymentDetails = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// PaymentDetails keeps its key in _PaymentDetailsId and its inverse
						// membership in the details' BusinessEvent set.
						_PaymentDetailsId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PaymentDetailsId = default(int?);
					}
					SendPropertyChanged("PaymentDetails");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent'.</summary>
        [Mapped]
        public PFTimeSheetEntryTransaction TimeSheetEntryTransaction
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "TimeSheetEntryTransaction");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_TimeSheetEntryTransaction);
				return _TimeSheetEntryTransaction;
			}
			set
			{
				// TimeSheetEntryTransaction and ActivitySlipTransaction each move this event
				// between the BusinessEvent sets of the old and new transaction.
				var previousValue = _TimeSheetEntryTransaction;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_TimeSheetEntryTransaction = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_TimeSheetEntryTransaction = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						_TimeSheetEntryTransactionId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TimeSheetEntryTransactionId = default(int?);
					}
					SendPropertyChanged("TimeSheetEntryTransaction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_ActivitySlipTransaction'.</summary>
		[Mapped]
		public PFActivitySlipTransaction ActivitySlipTransaction
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "ActivitySlipTransaction");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_ActivitySlipTransaction);
				return _ActivitySlipTransaction;
			}
			set
			{
				var previousValue = _ActivitySlipTransaction;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_ActivitySlipTransaction = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_ActivitySlipTransaction = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						_ActivitySlipTransactionId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ActivitySlipTransactionId = default(int?);
					}
					SendPropertyChanged("ActivitySlipTransaction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_SaleEvent_ShippingMethod'.</summary>
		[Mapped]
		public PFShippingMethod ShippingMethod
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "ShippingMethod");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_ShippingMethod);
				return _ShippingMethod;
			}
			set
			{
				var previousValue = _ShippingMethod;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_ShippingMethod = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_ShippingMethod = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// The shipping method's RealId becomes _ShippingMethodId, or null when the
						// method is cleared.
						_ShippingMethodId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ShippingMethodId = default(int?);
					}
					SendPropertyChanged("ShippingMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.Term_BusinessEvent'.</summary>
		[Mapped]
		public PFTerm Term
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "Term");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_Term);
				return _Term;
			}
			set
			{
				var previousValue = _Term;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_Term = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_Term = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// The term's key is stored in _TermsId.
						_TermsId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TermsId = default(int?);
					}
					SendPropertyChanged("Term");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.PurchaseQuote'.</summary>
		[Mapped]
		public PFPurchaseQuote PurchaseQuote
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "PurchaseQuote");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_PurchaseQuote);
				return _PurchaseQuote;
			}
			set
			{
				var previousValue = _PurchaseQuote;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_PurchaseQuote = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_PurchaseQuote = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// The quote's key is stored in _SourcePurchaseQuoteId.
						_SourcePurchaseQuoteId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SourcePurchaseQuoteId = default(int?);
					}
					SendPropertyChanged("PurchaseQuote");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.PurchaseOrder'.</summary>
		[Mapped]
		public PFPurchaseOrder PurchaseOrder
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "PurchaseOrder");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_PurchaseOrder);
				return _PurchaseOrder;
			}
			set
			{
				var previousValue = _PurchaseOrder;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_PurchaseOrder = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_PurchaseOrder = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// The order's key is stored in _SourcePurchaseOrderId; orders that
						// back-order this event are a different association, held in
						// PurchaseBackOrder_BusinessEvent.
						_SourcePurchaseOrderId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SourcePurchaseOrderId = default(int?);
					}
					SendPropertyChanged("PurchaseOrder");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEventSalesperson_Card'.</summary>
		[Mapped]
		public PFCard SalesPerson
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "SalesPerson");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_SalesPerson);
				return _SalesPerson;
			}
			set
			{
				var previousValue = _SalesPerson;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_SalesPerson = null;
						// Removal and addition go through BusinessEventSalesperson_Card, so
						// replacing the salesperson never disturbs this event's membership in a
						// card's BusinessEvent set.
						previousValue.BusinessEventSalesperson_Card.Remove(this);
					}
					_SalesPerson = value;
					if (value != null)
					{
						value.BusinessEventSalesperson_Card.Add(this);
						// The salesperson's key is written to _SalesPersonId, leaving _CardId
						// unchanged.
						_SalesPersonId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SalesPersonId = default(int?);
					}
					SendPropertyChanged("SalesPerson");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_ReferralSource'.</summary>
		[Mapped]
		public PFReferralSource ReferralSource
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "ReferralSource");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_ReferralSource);
				return _ReferralSource;
			}
			set
			{
				var previousValue = _ReferralSource;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_ReferralSource = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_ReferralSource = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// The referral source's key is stored in _ReferralSourceId.
						_ReferralSourceId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ReferralSourceId = default(int?);
					}
					SendPropertyChanged("ReferralSource");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.SaleQuote'.</summary>
		[Mapped]
		public PFSaleQuote SaleQuote
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "SaleQuote");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_SaleQuote);
				return _SaleQuote;
			}
			set
			{
				var previousValue = _SaleQuote;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_SaleQuote = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_SaleQuote = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// _SourceSaleQuoteId receives the quote's key.
						_SourceSaleQuoteId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SourceSaleQuoteId = default(int?);
					}
					SendPropertyChanged("SaleQuote");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.SaleOrder'.</summary>
		[Mapped]
		public PFSaleOrder SaleOrder
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "SaleOrder");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_SaleOrder);
				return _SaleOrder;
			}
			set
			{
				var previousValue = _SaleOrder;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_SaleOrder = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_SaleOrder = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// _SourceSaleOrderId receives the order's key; back-ordered sale orders
						// are tracked separately in SaleBackOrder_BusinessEvent.
						_SourceSaleOrderId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SourceSaleOrderId = default(int?);
					}
					SendPropertyChanged("SaleOrder");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.ActivityTransaction'.</summary>
		[Mapped]
		public PFActivityTransaction ActivityTransaction
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "ActivityTransaction");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_ActivityTransaction);
				return _ActivityTransaction;
			}
			set
			{
				var previousValue = _ActivityTransaction;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_ActivityTransaction = null;
						previousValue.BusinessEvent.Remove(this);
					}
					_ActivityTransaction = value;
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// _ActivityTransactionId receives the activity transaction's key.
						_ActivityTransactionId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ActivityTransactionId = default(int?);
					}
					SendPropertyChanged("ActivityTransaction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.PurchaseEvent'.</summary>
        [Mapped]
        public PFBusinessEvent PurchaseEvent
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "PurchaseEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_PurchaseEvent);
				return _PurchaseEvent;
			}
			set
			{
				var previousValue = _PurchaseEvent;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_PurchaseEvent = null;
						// The inverse set is BusinessEvent_PurchaseEvent on the other event; its
						// hooks assign PurchaseEvent, so adding to that set and setting this
						// property reach the same state.
						previousValue.BusinessEvent_PurchaseEvent.Remove(this);
					}
					_PurchaseEvent = value;
					if (value != null)
					{
						value.BusinessEvent_PurchaseEvent.Add(this);
						// _PurchaseEventId gets the purchase event's RecordID, since RealId on a
						// PFBusinessEvent returns that field.
						_PurchaseEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PurchaseEventId = default(int?);
					}
					SendPropertyChanged("PurchaseEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.SaleEvent'.</summary>
        [Mapped]
        public PFBusinessEvent SaleEvent
        {
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "SaleEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_SaleEvent);
				return _SaleEvent;
			}
			set
			{
				var previousValue = _SaleEvent;
				if (previousValue != value)
				{					SendPropertyChanging();
					if (previousValue != null)
					{
						_SaleEvent = null;
						// Events pointing at a sale event collect in its SaleEvent_SaleEventId
						// set, while lines and payment schedules pointing at it use
						// BusinessEventLine_SaleEvent and InvoicePaymentSchedule.
						previousValue.SaleEvent_SaleEventId.Remove(this);
					}
					_SaleEvent = value;
					if (value != null)
					{
						value.SaleEvent_SaleEventId.Add(this);
						// _SaleEventId gets the sale event's RecordID through RealId.
						_SaleEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SaleEventId = default(int?);
					}
					SendPropertyChanged("SaleEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent'.</summary>
		[Mapped]
		public ICollection<PFBusinessEvent> Record
		{
			get
			{
				// Record holds the events whose ReversalBusinessEvent is this one; the getter runs
				// the lazy loader and load invoker the same way as the single-valued navigations.
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "Record");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_Record);
				return _Record;
			}
			set
			{
				// Assigning a whole collection skips the equality check and raises no property
				// events; only a NotifyingHashSet is told which entity owns it, any other
				// ICollection is stored as given so adding to it runs none of this class's hooks,
				// and ForceDetectChanges runs in both cases.
				_Record = value;
				(value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_ConnectedBusinessEvent'.</summary>
		[Mapped]
		public ICollection<PFBusinessEvent> ConnectedBusinessEvents
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "ConnectedBusinessEvents");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_ConnectedBusinessEvents);
				return _ConnectedBusinessEvents;
			}
			set
			{
				// Members are events whose ConnectedBusinessEvent is this one.
				_ConnectedBusinessEvents = value;
				(value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_EventProperty'.</summary>
		[Mapped]
		public ICollection<PFEventProperty> EventProperty
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "EventProperty");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_EventProperty);
				return _EventProperty;
			}
			set
			{
				// EventProperty members get their BusinessEvent set to this event by the attach
				// hook.
				_EventProperty = value;
				(value as NotifyingHashSet<PFEventProperty>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_EInvoiceEvent'.</summary>
		[Mapped]
		public ICollection<PFEInvoiceEvent> EInvoiceEvent
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "EInvoiceEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_EInvoiceEvent);
				return _EInvoiceEvent;
			}
			set
			{
				// EInvoiceEvent members are linked back through their BusinessEvent property.
				_EInvoiceEvent = value;
				(value as NotifyingHashSet<PFEInvoiceEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_JournalTransaction'.</summary>
		[Mapped]
		public ICollection<PFJournalTransaction> JournalTransaction
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "JournalTransaction");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_JournalTransaction);
				return _JournalTransaction;
			}
			set
			{
				// JournalTransaction members get BusinessEvent set to this event when added
				// through the set's hook.
				_JournalTransaction = value;
				(value as NotifyingHashSet<PFJournalTransaction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_InventoryTransaction'.</summary>
		[Mapped]
		public ICollection<PFInventoryTransaction> InventoryTransaction
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "InventoryTransaction");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_InventoryTransaction);
				return _InventoryTransaction;
			}
			set
			{
				// InventoryTransaction members are linked back through BusinessEvent.
				_InventoryTransaction = value;
				(value as NotifyingHashSet<PFInventoryTransaction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_SuperPortalEventInfo'.</summary>
		[Mapped]
		public ICollection<PFSuperPortalEventInfo> SuperPortalEventInfo
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "SuperPortalEventInfo");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_SuperPortalEventInfo);
				return _SuperPortalEventInfo;
			}
			set
			{
				_SuperPortalEventInfo = value;
				(value as NotifyingHashSet<PFSuperPortalEventInfo>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_CustomerPayment'.</summary>
		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEventCustomerPayment
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "BusinessEventCustomerPayment");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_BusinessEventCustomerPayment);
				return _BusinessEventCustomerPayment;
			}
			set
			{
				// Members are events whose CustomerPayment points at this one.
				_BusinessEventCustomerPayment = value;
				(value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_BusinessEventLifeTimeEvent'.</summary>
		[Mapped]
		public ICollection<PFBusinessEventLifeTimeEvent> BusinessEventLifeTimeEvent
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "BusinessEventLifeTimeEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_BusinessEventLifeTimeEvent);
				return _BusinessEventLifeTimeEvent;
			}
			set
			{
				// Lifetime event entries are linked back through BusinessEvent.
				_BusinessEventLifeTimeEvent = value;
				(value as NotifyingHashSet<PFBusinessEventLifeTimeEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_BankFeedRecordSuggestionDismissal'.</summary>
		[Mapped]
		public ICollection<PFBankFeedRecordSuggestionDismissal> BankFeedRecordSuggestionDismissal
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "BankFeedRecordSuggestionDismissal");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_BankFeedRecordSuggestionDismissal);
				return _BankFeedRecordSuggestionDismissal;
			}
			set
			{
				_BankFeedRecordSuggestionDismissal = value;
				(value as NotifyingHashSet<PFBankFeedRecordSuggestionDismissal>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_BusinessEventLine'.</summary>
		[Mapped]
		public ICollection<PFBusinessEventLine> BusinessEventLine
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "BusinessEventLine");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_BusinessEventLine);
				return _BusinessEventLine;
			}
			set
			{
				// Holds lines whose BusinessEvent is this event; the four other line sets on this
				// class track different line properties.
				_BusinessEventLine = value;
				(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEventOriginal'.</summary>
		[Mapped]
		public ICollection<PFBusinessEventLine> BusinessEventLine_BusinessEventOriginal
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "BusinessEventLine_BusinessEventOriginal");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_BusinessEventLine_BusinessEventOriginal);
				return _BusinessEventLine_BusinessEventOriginal;
			}
			set
			{
				// Lines whose OriginalEvent is this event.
				_BusinessEventLine_BusinessEventOriginal = value;
				(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.EmployeePaymentEventLine'.</summary>
		[Mapped]
		public ICollection<PFEmployeePaymentEventLine> EmployeePaymentEventLine
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "EmployeePaymentEventLine");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_EmployeePaymentEventLine);
				return _EmployeePaymentEventLine;
			}
			set
			{
				// Employee payment lines link back through BusinessEvent.
				_EmployeePaymentEventLine = value;
				(value as NotifyingHashSet<PFEmployeePaymentEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.EmployeePaymentEventAllocation'.</summary>
		[Mapped]
		public ICollection<PFEmployeePaymentEventAllocation> EmployeePaymentEventAllocation
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "EmployeePaymentEventAllocation");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_EmployeePaymentEventAllocation);
				return _EmployeePaymentEventAllocation;
			}
			set
			{
				_EmployeePaymentEventAllocation = value;
				(value as NotifyingHashSet<PFEmployeePaymentEventAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.EmployeePaymentEventTimeAllocation'.</summary>
		[Mapped]
		public ICollection<PFEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "EmployeePaymentEventTimeAllocation");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_EmployeePaymentEventTimeAllocation);
				return _EmployeePaymentEventTimeAllocation;
			}
			set
			{
				_EmployeePaymentEventTimeAllocation = value;
				(value as NotifyingHashSet<PFEmployeePaymentEventTimeAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEventLine_EmployeePaymentEvent'.</summary>
        [Mapped]
        public ICollection<PFBusinessEventLine> BusinessEventLine_BusinessEvent1
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "BusinessEventLine_BusinessEvent1");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_BusinessEventLine_BusinessEvent1);
				return _BusinessEventLine_BusinessEvent1;
			}
			set
			{
				// The attach hook for this set assigns the line's EmployeePaymentEvent, not its
				// BusinessEvent.
				_BusinessEventLine_BusinessEvent1 = value;
				(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.PayLiabilityDetails_PayLiabilityEvent'.</summary>
		[Mapped]
		public ICollection<PFPayLiabilityDetails> PayLiabilityDetails
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "PayLiabilityDetails");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_PayLiabilityDetails);
				return _PayLiabilityDetails;
			}
			set
			{
				// Pay liability details link back through BusinessEvent.
				_PayLiabilityDetails = value;
				(value as NotifyingHashSet<PFPayLiabilityDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.EmployeePayment_EmployeePaymentEvent'.</summary>
		[Mapped]
		public ICollection<PFEmployeePayEvent> EmployeePayEvent
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "EmployeePayEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_EmployeePayEvent);
				return _EmployeePayEvent;
			}
			set
			{
				// Members' EmployeePaymentEvent is set to this event by the hook.
				_EmployeePayEvent = value;
				(value as NotifyingHashSet<PFEmployeePayEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_Refund'.</summary>
		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEvent_Refund
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "BusinessEvent_Refund");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_BusinessEvent_Refund);
				return _BusinessEvent_Refund;
			}
			set
			{
				// Events whose Refund points at this one.
				_BusinessEvent_Refund = value;
				(value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEventLine_PurchaseEvent'.</summary>
		[Mapped]
		public ICollection<PFBusinessEventLine> BusinessEventLine_PurchaseEvent
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "BusinessEventLine_PurchaseEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_BusinessEventLine_PurchaseEvent);
				return _BusinessEventLine_PurchaseEvent;
			}
			set
			{
				// Lines whose PurchaseEvent is this event.
				_BusinessEventLine_PurchaseEvent = value;
				(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_BackOrdered'.</summary>
		[Mapped]
		public ICollection<PFPurchaseOrder> PurchaseBackOrder_BusinessEvent
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "PurchaseBackOrder_BusinessEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_PurchaseBackOrder_BusinessEvent);
				return _PurchaseBackOrder_BusinessEvent;
			}
			set
			{
				// Purchase orders whose BackOrderedPurchaseEvent is this event.
				_PurchaseBackOrder_BusinessEvent = value;
				(value as NotifyingHashSet<PFPurchaseOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_PurchaseEventId'.</summary>
        [Mapped]
        public ICollection<PFBusinessEvent> BusinessEvent_PurchaseEvent
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "BusinessEvent_PurchaseEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_BusinessEvent_PurchaseEvent);
				return _BusinessEvent_PurchaseEvent;
			}
			set
			{
				// Events whose PurchaseEvent points at this one.
				_BusinessEvent_PurchaseEvent = value;
				(value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_SaleBackOrder'.</summary>
		[Mapped]
		public ICollection<PFSaleOrder> SaleBackOrder_BusinessEvent
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "SaleBackOrder_BusinessEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_SaleBackOrder_BusinessEvent);
				return _SaleBackOrder_BusinessEvent;
			}
			set
			{
				// Sale orders whose BackOrderedSaleEvent is this event.
				_SaleBackOrder_BusinessEvent = value;
				(value as NotifyingHashSet<PFSaleOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEventLine_SaleEvent'.</summary>
		[Mapped]
		public ICollection<PFBusinessEventLine> BusinessEventLine_SaleEvent
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "BusinessEventLine_SaleEvent");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_BusinessEventLine_SaleEvent);
				return _BusinessEventLine_SaleEvent;
			}
			set
			{
				// Lines whose SaleEvent is this event.
				_BusinessEventLine_SaleEvent = value;
				(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_SaleEventId'.</summary>
        [Mapped]
        public ICollection<PFBusinessEvent> SaleEvent_SaleEventId
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "SaleEvent_SaleEventId");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_SaleEvent_SaleEventId);
				return _SaleEvent_SaleEventId;
			}
			set
			{
				// Events whose SaleEvent points at this one.
				_SaleEvent_SaleEventId = value;
				(value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
 
		/// <summary>Represents the navigator which is mapped onto the association 'BusinessEvent.BusinessEvent_InvoicePaymentSchedule'.</summary>
		[Mapped]
		public ICollection<PFInvoicePaymentSchedule> InvoicePaymentSchedule
		{
			get
			{
				if(_LazyLoader != null)
				    _LazyLoader.Load(this, "InvoicePaymentSchedule");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(_InvoicePaymentSchedule);
				return _InvoicePaymentSchedule;
			}
			set
			{
				// Payment schedules whose SaleEvent is this event.
				_InvoicePaymentSchedule = value;
				(value as NotifyingHashSet<PFInvoicePaymentSchedule>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		#endregion
 
		#region INotifyPropertyChanged/INotifyPropertyChanging Members
		#pragma warning disable 67
		/// <summary>
		/// Handlers are excluded from serialization, so a deserialized entity starts with no
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#pragma warning restore 67

		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging raise,
		/// so listeners learn that some property is about to change but not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Raised before every stored change and at the start of each collection hook; virtual so a
		/// derived type can change or suppress it.
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if (PropertyChanging != null)
				PropertyChanging(this, emptyChangingEventArgs);
		}

		/// <summary>
		/// Raises PropertyChanged with the given name in a new args object per call; with no
		/// subscribers it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion 
		#region Collection change hooks
		/// <summary>
		/// Runs when an event is added to Record: raises PropertyChanging on this owner, then
		/// points the added event's ReversalBusinessEvent at this one, whose setter, if it did not
		/// already point here, copies this RecordID into the added event's key.
		/// </summary>
		private void attach_Record(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.ReversalBusinessEvent = this;
		}

		/// <summary>
		/// Runs when an event leaves Record: the removed event's ReversalBusinessEvent is cleared,
		/// which also sets its _ReversalBusinessEventId to null.
		/// </summary>
		private void detach_Record(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.ReversalBusinessEvent = null;
		}

		private void attach_ConnectedBusinessEvents(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.ConnectedBusinessEvent = this;
		}

		private void detach_ConnectedBusinessEvents(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.ConnectedBusinessEvent = null;
		}

		/// <summary>
		/// For other entity types only the back-reference is assigned here; what that type's setter
		/// does with this event's sets is defined in that type.
		/// </summary>
		private void attach_EventProperty(PFEventProperty entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_EventProperty(PFEventProperty entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		private void attach_EInvoiceEvent(PFEInvoiceEvent entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_EInvoiceEvent(PFEInvoiceEvent entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		private void attach_JournalTransaction(PFJournalTransaction entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_JournalTransaction(PFJournalTransaction entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		private void attach_InventoryTransaction(PFInventoryTransaction entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_InventoryTransaction(PFInventoryTransaction entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		private void attach_SuperPortalEventInfo(PFSuperPortalEventInfo entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_SuperPortalEventInfo(PFSuperPortalEventInfo entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}
 
        /// <summary>
        /// The added event's CustomerPayment becomes this event, so its _CustomerPaymentId receives
        /// this RecordID.
        /// </summary>
        private void attach_BusinessEventCustomerPayment(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.CustomerPayment = this;
		}

		/// <summary>
		/// Clearing CustomerPayment also clears the removed event's _CustomerPaymentId.
		/// </summary>
		private void detach_BusinessEventCustomerPayment(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.CustomerPayment = null;
		}

		private void attach_BusinessEventLifeTimeEvent(PFBusinessEventLifeTimeEvent entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_BusinessEventLifeTimeEvent(PFBusinessEventLifeTimeEvent entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		private void attach_BankFeedRecordSuggestionDismissal(PFBankFeedRecordSuggestionDismissal entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_BankFeedRecordSuggestionDismissal(PFBankFeedRecordSuggestionDismissal entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		/// <summary>
		/// Lines added here get OriginalEvent, not BusinessEvent, so this set and BusinessEventLine
		/// can hold different lines.
		/// </summary>
		private void attach_BusinessEventLine_BusinessEventOriginal(PFBusinessEventLine entity)
		{			SendPropertyChanging();
			entity.OriginalEvent = this;
		}

		private void detach_BusinessEventLine_BusinessEventOriginal(PFBusinessEventLine entity)
		{			SendPropertyChanging();
			entity.OriginalEvent = null;
		}

		private void attach_EmployeePaymentEventLine(PFEmployeePaymentEventLine entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_EmployeePaymentEventLine(PFEmployeePaymentEventLine entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		private void attach_EmployeePaymentEventAllocation(PFEmployeePaymentEventAllocation entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_EmployeePaymentEventAllocation(PFEmployeePaymentEventAllocation entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		private void attach_EmployeePaymentEventTimeAllocation(PFEmployeePaymentEventTimeAllocation entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_EmployeePaymentEventTimeAllocation(PFEmployeePaymentEventTimeAllocation entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		/// <summary>
		/// Lines in BusinessEventLine_BusinessEvent1 are tied through EmployeePaymentEvent.
		/// </summary>
		private void attach_BusinessEventLine_BusinessEvent1(PFBusinessEventLine entity)
		{			SendPropertyChanging();
			entity.EmployeePaymentEvent = this;
		}

		private void detach_BusinessEventLine_BusinessEvent1(PFBusinessEventLine entity)
		{			SendPropertyChanging();
			entity.EmployeePaymentEvent = null;
		}

		private void attach_PayLiabilityDetails(PFPayLiabilityDetails entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		private void detach_PayLiabilityDetails(PFPayLiabilityDetails entity)
		{			SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		/// <summary>
		/// PFEmployeePayEvent entities are tied through their EmployeePaymentEvent property.
		/// </summary>
		private void attach_EmployeePayEvent(PFEmployeePayEvent entity)
		{			SendPropertyChanging();
			entity.EmployeePaymentEvent = this;
		}

		private void detach_EmployeePayEvent(PFEmployeePayEvent entity)
		{			SendPropertyChanging();
			entity.EmployeePaymentEvent = null;
		}

		/// <summary>
		/// The added event's Refund becomes this one, writing this RecordID into its
		/// _LinkedRefundId.
		/// </summary>
		private void attach_BusinessEvent_Refund(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.Refund = this;
		}

		private void detach_BusinessEvent_Refund(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.Refund = null;
		}

		/// <summary>
		/// Adds to BusinessEventLine_PurchaseEvent set the line's PurchaseEvent.
		/// </summary>
		private void attach_BusinessEventLine_PurchaseEvent(PFBusinessEventLine entity)
		{			SendPropertyChanging();
			entity.PurchaseEvent = this;
		}

		private void detach_BusinessEventLine_PurchaseEvent(PFBusinessEventLine entity)
		{			SendPropertyChanging();
			entity.PurchaseEvent = null;
		}

		/// <summary>
		/// Purchase orders added to PurchaseBackOrder_BusinessEvent get BackOrderedPurchaseEvent
		/// set to this event.
		/// </summary>
		private void attach_PurchaseBackOrder_BusinessEvent(PFPurchaseOrder entity)
		{			SendPropertyChanging();
			entity.BackOrderedPurchaseEvent = this;
		}

		private void detach_PurchaseBackOrder_BusinessEvent(PFPurchaseOrder entity)
		{			SendPropertyChanging();
			entity.BackOrderedPurchaseEvent = null;
		}

		/// <summary>
		/// The added event's PurchaseEvent becomes this one, so its _PurchaseEventId receives this
		/// RecordID.
		/// </summary>
		private void attach_BusinessEvent_PurchaseEvent(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.PurchaseEvent = this;
		}

		private void detach_BusinessEvent_PurchaseEvent(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.PurchaseEvent = null;
		}

		/// <summary>
		/// Sale orders added here get BackOrderedSaleEvent set to this event.
		/// </summary>
		private void attach_SaleBackOrder_BusinessEvent(PFSaleOrder entity)
		{			SendPropertyChanging();
			entity.BackOrderedSaleEvent = this;
		}

		private void detach_SaleBackOrder_BusinessEvent(PFSaleOrder entity)
		{			SendPropertyChanging();
			entity.BackOrderedSaleEvent = null;
		}

		/// <summary>
		/// Lines added here get SaleEvent set to this event.
		/// </summary>
		private void attach_BusinessEventLine_SaleEvent(PFBusinessEventLine entity)
		{			SendPropertyChanging();
			entity.SaleEvent = this;
		}

		private void detach_BusinessEventLine_SaleEvent(PFBusinessEventLine entity)
		{			SendPropertyChanging();
			entity.SaleEvent = null;
		}

		/// <summary>
		/// The added event's SaleEvent becomes this one and its _SaleEventId takes this RecordID.
		/// </summary>
		private void attach_SaleEvent_SaleEventId(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.SaleEvent = this;
		}

		/// <summary>
		/// Removing the event clears its SaleEvent and, through that setter, its _SaleEventId.
		/// </summary>
		private void detach_SaleEvent_SaleEventId(PFBusinessEvent entity)
		{			SendPropertyChanging();
			entity.SaleEvent = null;
		}

		/// <summary>
		/// Payment schedules are linked through their SaleEvent property, the same property name
		/// the sale-event line set uses on PFBusinessEventLine.
		/// </summary>
		private void attach_InvoicePaymentSchedule(PFInvoicePaymentSchedule entity)
		{			SendPropertyChanging();
			entity.SaleEvent = this;
		}

		private void detach_InvoicePaymentSchedule(PFInvoicePaymentSchedule entity)
		{			SendPropertyChanging();
			entity.SaleEvent = null;
		}

		#endregion


		/// <summary>
		/// Returns the key field without raising any event; the self-referencing navigation setters
		/// in this class read it to fill their foreign keys.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return this._RecordID; }
		}
 
		/// <summary>
		/// Fills only services that are still null, so a loader given to the constructor is kept
		/// and repeated calls replace nothing; each factory is invoked only when its service is
		/// missing.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader.Invoke();
			if (_LoadInvoker == null)
			    _LoadInvoker = loadInvoker.Invoke();
			// The only place _ForceDetectChanges receives a non-null value.
			if (_ForceDetectChanges == null)
			    _ForceDetectChanges = forceDetectChanges.Invoke();
		}

		/// <summary>
		/// Drops all three services; afterwards getters return field values without loading and
		/// setters store values without change detection, until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Null-conditional call: with no detector set, the final step of every setter does
		/// nothing.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Sets the key back to 0 directly, with no PropertyChanging, PropertyChanged or change
		/// detection; foreign keys already copied into other events keep the old number.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
	}
}
