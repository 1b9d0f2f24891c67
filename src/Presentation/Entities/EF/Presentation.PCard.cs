/*
 * Holds one row of the Card table as a change-tracked entity. Scalar properties map to columns,
 * two reference properties point at a currency and at payment details, and 48 collection
 * properties hold the rows that point back at the card. Each scalar setter that sees a new value
 * raises PropertyChanging, stores the value, raises PropertyChanged with the property name and
 * then asks the change detector to rescan, in that order. Navigation getters first ask the lazy
 * loader to fill the field and then pass the value to the load invoker. The three service fields,
 * filled by the constructor or SetServices and emptied by ClearServices, therefore decide whether
 * reading a navigation can load related rows and whether a write triggers change detection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Internal;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Marked Serializable, while the loader, invoker and change-detector fields and both event
	/// backing fields carry NonSerialized. A deserialized card therefore has no services and no
	/// subscribers: navigation getters return the fields as they are, and setters skip change
	/// detection until SetServices is called and handlers are added again.
	/// </summary>
	[Serializable]
	[Table("Card")]
	public class PCard : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
	{
		#region Fields

		/// <summary>
		/// Primary key value. IEntityServices.RealId exposes it, and the Currency and
		/// PaymentDetails setters read the same member on their targets to fill this card's foreign
		/// keys. ResetEntityId writes this field directly with no events and no change detection.
		/// </summary>
		private int _RecordID;
		private short _CardType;
		/// <summary>
		/// Row version bytes. The Timestamp attribute makes EF Core treat this column as a
		/// concurrency token whose value the database generates.
		/// </summary>
		private byte[] _ChangeCtr;
		private string _Name;
		private string _Name2;
		private string _CardIdentifier;
		private bool _IsVisible;
		private bool _IsIndividual;
		/// <summary>
		/// Nullable, unlike Created and LastModified. Its setter runs the SqlDateTime range check
		/// only for a non-null value, so null is always accepted.
		/// </summary>
		private DateTime? _HistoryAssociatedSince;
		/// <summary>
		/// Foreign key behind Currency. The Currency setter writes this field directly, so linking
		/// or unlinking a currency changes the key without a separate ForeignCurrencyId
		/// notification.
		/// </summary>
		private int? _ForeignCurrencyId;
		private string _Notes;
		/// <summary>
		/// Foreign key behind PaymentDetails. The PaymentDetails setter writes it directly in the
		/// same way that Currency writes _ForeignCurrencyId.
		/// </summary>
		private int? _PaymentDetailsId;
		private int? _EmployeePaymentMethod;
		private string _CompanyName;
		private bool _DisplayInLocalCurrency;
		private Guid? _UID;
		private DateTime _Created;
		private DateTime _LastModified;
		/// <summary>
		/// Reference ends of the two many-to-one links. They start as null, and on a card with a
		/// lazy loader the getters fill them on first read.
		/// </summary>
		private PCurrency _Currency = null;
		private PPaymentDetails _PaymentDetails = null;
		private ICollection<PActivitySlip> _ActivitySlip;
		/// <summary>
		/// Holds activity slips, like _ActivitySlip. The callbacks show the difference: this set
		/// pairs with a slip's Customer property, while _ActivitySlip pairs with its Card property.
		/// </summary>
		private ICollection<PActivitySlip> _Record;
		private ICollection<PActivitySlipTransaction> _ActivitySlipTransaction;
		private ICollection<PBankFeedRule> _BankFeedRule;
		private ICollection<PBaseTransferEvent> _BaseTransferEvent;
		/// <summary>
		/// From here on, several collections share an element type with another collection. The
		/// attach and detach callbacks tell each pair apart: the plain name sets the child's Card,
		/// and the suffixed one sets SalesPerson, EmpCardRecord or Employee.
		/// </summary>
		private ICollection<PSaleEvent> _BusinessEventSalesperson_Card;
		private ICollection<PBaseTransferEventTemplate> _BusinessEventTemplate;
		private ICollection<PSaleEventTemplate> _BusinessEventTemplateSalesperson_Card;
		private ICollection<PCardAddress> _CardAddress;
		private ICollection<PCardBalanceAndHistory> _CardBalanceAndHistory;
		private ICollection<PCardCustomFieldValue> _CardCustomFieldValue;
		private ICollection<PCardCustomListValue> _CardCustomListValue;
		private ICollection<PCardImage> _CardImage;
		private ICollection<PCardRegister> _CardRegister;
		private ICollection<PCardTagMapping> _CardTagMapping;
		private ICollection<PCompanySettings> _CompanySettings;
		private ICollection<PContactLog> _ContactLog;
		private ICollection<PCustomerSellingDetails> _CustomerSellingDetails;
		private ICollection<PCustomerSellingDetails> _CustomerSellingDetails_Employee;
		private ICollection<PEmployeePayAllocation> _EmployeePayAllocation;
		private ICollection<PEmployeePaymentTemplate> _EmployeePaymentTemplate;
		private ICollection<PEmployeePayrollDetails> _EmployeePayrollDetails;
		private ICollection<PJob> _Job;
		private ICollection<PLiveCardRegistration> _LiveCardRegistration;
		private ICollection<PPayrollHistory> _PayrollHistory;
		private ICollection<PPayRun> _PayRun;
		private ICollection<PPayRunTimesheetSelection> _PayRunTimesheetSelection;
		private ICollection<PPurchasedItem> _PurchasedItem;
		private ICollection<PPurchaseOrder> _PurchaseOrder;
		private ICollection<PPurchaseOrderTemplate> _PurchaseOrderTemplate;
		private ICollection<PPurchaseQuote> _PurchaseQuote;
		private ICollection<PPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		private ICollection<PSaleOrder> _SaleOrder;
		private ICollection<PSaleOrder> _SaleOrder_Card1;
		private ICollection<PSaleOrderTemplate> _SaleOrderTemplate;
		private ICollection<PSaleOrderTemplate> _SaleOrderTemplate_SalesPerson;
		private ICollection<PSaleQuote> _SaleQuote;
		private ICollection<PSaleQuote> _SaleQuote_Card1;
		private ICollection<PSaleQuoteTemplate> _SaleQuoteTemplate;
		private ICollection<PSaleQuoteTemplate> _SaleQuoteTemplate_SalesPerson;
		private ICollection<PSupplierBuyingDetails> _SupplierBuyingDetails;
		private ICollection<PSupplierPaymentDetails> _SupplierPaymentDetails;
		private ICollection<PTaxCode> _TaxCode;
		private ICollection<PTimesheet> _Timesheet;
		private ICollection<PTimesheet> _Timesheet_EmpCard;
		private ICollection<PTimesheetEntry> _TimesheetEntry;
		private ICollection<PTimesheetEntry> _TimesheetEntry_Employee;
		private ICollection<PCardBalanceForeign> _CardBalanceForeign;
		
		/// <summary>
		/// Supplied by the second constructor or by SetServices. When it is null, navigation
		/// getters skip loading and return the field as it is. For a new card that is the empty set
		/// built by the constructor, or null for Currency and PaymentDetails.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader = null;
		
		/// <summary>
		/// Given the navigation value after any loading and before the getter returns it. When it
		/// is null, the getters skip this step.
		/// </summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker = null;
		
		/// <summary>
		/// Assigned only by SetServices, never by either constructor. Until then, the
		/// ForceDetectChanges call at the end of every setter does nothing.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges = null;

		/// <summary>
		/// Static and shared by every PropertyChanging event this class raises. Because its
		/// property name is empty, a subscriber learns that the card is about to change but not
		/// which member will change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		#endregion

		#region Constructors
		/// <summary>
		/// Builds all 48 collections as NotifyingHashSet instances owned by this card. Each set
		/// gets the pair of private callbacks that set or clear the matching back-reference on a
		/// child. Sets that hold the same element type differ only in which back-reference their
		/// callbacks touch.
		/// </summary>
		public PCard()
		{
			_ActivitySlip = new NotifyingHashSet<PActivitySlip>(this, attach_ActivitySlip, detach_ActivitySlip);
			_Record = new NotifyingHashSet<PActivitySlip>(this, attach_Record, detach_Record);
			_ActivitySlipTransaction = new NotifyingHashSet<PActivitySlipTransaction>(this, attach_ActivitySlipTransaction, detach_ActivitySlipTransaction);
			_BankFeedRule = new NotifyingHashSet<PBankFeedRule>(this, attach_BankFeedRule, detach_BankFeedRule);
			_BaseTransferEvent = new NotifyingHashSet<PBaseTransferEvent>(this, attach_BaseTransferEvent, detach_BaseTransferEvent);
			_BusinessEventSalesperson_Card = new NotifyingHashSet<PSaleEvent>(this, attach_BusinessEventSalesperson_Card, detach_BusinessEventSalesperson_Card);
			_BusinessEventTemplate = new NotifyingHashSet<PBaseTransferEventTemplate>(this, attach_BusinessEventTemplate, detach_BusinessEventTemplate);
			_BusinessEventTemplateSalesperson_Card = new NotifyingHashSet<PSaleEventTemplate>(this, attach_BusinessEventTemplateSalesperson_Card, detach_BusinessEventTemplateSalesperson_Card);
			_CardAddress = new NotifyingHashSet<PCardAddress>(this, attach_CardAddress, detach_CardAddress);
			_CardBalanceAndHistory = new NotifyingHashSet<PCardBalanceAndHistory>(this, attach_CardBalanceAndHistory, detach_CardBalanceAndHistory);
			_CardCustomFieldValue = new NotifyingHashSet<PCardCustomFieldValue>(this, attach_CardCustomFieldValue, detach_CardCustomFieldValue);
			_CardCustomListValue = new NotifyingHashSet<PCardCustomListValue>(this, attach_CardCustomListValue, detach_CardCustomListValue);
			_CardImage = new NotifyingHashSet<PCardImage>(this, attach_CardImage, detach_CardImage);
			_CardRegister = new NotifyingHashSet<PCardRegister>(this, attach_CardRegister, detach_CardRegister);
			_CardTagMapping = new NotifyingHashSet<PCardTagMapping>(this, attach_CardTagMapping, detach_CardTagMapping);
			_CompanySettings = new NotifyingHashSet<PCompanySettings>(this, attach_CompanySettings, detach_CompanySettings);
			_ContactLog = new NotifyingHashSet<PContactLog>(this, attach_ContactLog, detach_ContactLog);
			_CustomerSellingDetails = new NotifyingHashSet<PCustomerSellingDetails>(this, attach_CustomerSellingDetails, detach_CustomerSellingDetails);
			_CustomerSellingDetails_Employee = new NotifyingHashSet<PCustomerSellingDetails>(this, attach_CustomerSellingDetails_Employee, detach_CustomerSellingDetails_Employee);
			_EmployeePayAllocation = new NotifyingHashSet<PEmployeePayAllocation>(this, attach_EmployeePayAllocation, detach_EmployeePayAllocation);
			_EmployeePaymentTemplate = new NotifyingHashSet<PEmployeePaymentTemplate>(this, attach_EmployeePaymentTemplate, detach_EmployeePaymentTemplate);
			_EmployeePayrollDetails = new NotifyingHashSet<PEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
			_Job = new NotifyingHashSet<PJob>(this, attach_Job, detach_Job);
			_LiveCardRegistration = new NotifyingHashSet<PLiveCardRegistration>(this, attach_LiveCardRegistration, detach_LiveCardRegistration);
			_PayrollHistory = new NotifyingHashSet<PPayrollHistory>(this, attach_PayrollHistory, detach_PayrollHistory);
			_PayRun = new NotifyingHashSet<PPayRun>(this, attach_PayRun, detach_PayRun);
			_PayRunTimesheetSelection = new NotifyingHashSet<PPayRunTimesheetSelection>(this, attach_PayRunTimesheetSelection, detach_PayRunTimesheetSelection);
			_PurchasedItem = new NotifyingHashSet<PPurchasedItem>(this, attach_PurchasedItem, detach_PurchasedItem);
			_PurchaseOrder = new NotifyingHashSet<PPurchaseOrder>(this, attach_PurchaseOrder, detach_PurchaseOrder);
			_PurchaseOrderTemplate = new NotifyingHashSet<PPurchaseOrderTemplate>(this, attach_PurchaseOrderTemplate, detach_PurchaseOrderTemplate);
			_PurchaseQuote = new NotifyingHashSet<PPurchaseQuote>(this, attach_PurchaseQuote, detach_PurchaseQuote);
			_PurchaseQuoteTemplate = new NotifyingHashSet<PPurchaseQuoteTemplate>(this, attach_PurchaseQuoteTemplate, detach_PurchaseQuoteTemplate);
			_SaleOrder = new NotifyingHashSet<PSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
			_SaleOrder_Card1 = new NotifyingHashSet<PSaleOrder>(this, attach_SaleOrder_Card1, detach_SaleOrder_Card1);
			_SaleOrderTemplate = new NotifyingHashSet<PSaleOrderTemplate>(this, attach_SaleOrderTemplate, detach_SaleOrderTemplate);
			_SaleOrderTemplate_SalesPerson = new NotifyingHashSet<PSaleOrderTemplate>(this, attach_SaleOrderTemplate_SalesPerson, detach_SaleOrderTemplate_SalesPerson);
			_SaleQuote = new NotifyingHashSet<PSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
			_SaleQuote_Card1 = new NotifyingHashSet<PSaleQuote>(this, attach_SaleQuote_Card1, detach_SaleQuote_Card1);
			_SaleQuoteTemplate = new NotifyingHashSet<PSaleQuoteTemplate>(this, attach_SaleQuoteTemplate, detach_SaleQuoteTemplate);
			_SaleQuoteTemplate_SalesPerson = new NotifyingHashSet<PSaleQuoteTemplate>(this, attach_SaleQuoteTemplate_SalesPerson, detach_SaleQuoteTemplate_SalesPerson);
			_SupplierBuyingDetails = new NotifyingHashSet<PSupplierBuyingDetails>(this, attach_SupplierBuyingDetails, detach_SupplierBuyingDetails);
			_SupplierPaymentDetails = new NotifyingHashSet<PSupplierPaymentDetails>(this, attach_SupplierPaymentDetails, detach_SupplierPaymentDetails);
			_TaxCode = new NotifyingHashSet<PTaxCode>(this, attach_TaxCode, detach_TaxCode);
			_Timesheet = new NotifyingHashSet<PTimesheet>(this, attach_Timesheet, detach_Timesheet);
			_Timesheet_EmpCard = new NotifyingHashSet<PTimesheet>(this, attach_Timesheet_EmpCard, detach_Timesheet_EmpCard);
			_TimesheetEntry = new NotifyingHashSet<PTimesheetEntry>(this, attach_TimesheetEntry, detach_TimesheetEntry);
			_TimesheetEntry_Employee = new NotifyingHashSet<PTimesheetEntry>(this, attach_TimesheetEntry_Employee, detach_TimesheetEntry_Employee);
			// Because every collection is created here, before any service exists, a new card's
			// collection getters return empty sets rather than null, even without a lazy loader.
			_CardBalanceForeign = new NotifyingHashSet<PCardBalanceForeign>(this, attach_CardBalanceForeign, detach_CardBalanceForeign);
		}
		
		/// <summary>
		/// Lets the caller supply the loader and invoker when the card is constructed. this() runs
		/// first, so the collections already exist when the services are stored. The change
		/// detector is not supplied here and stays null until SetServices.
		/// </summary>
		public PCard(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Class Properties

		/// <summary>
		/// Changing the key goes through the same event and change-detection sequence as any other
		/// column. ResetEntityId bypasses it.
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Assigning the value already held raises no events and requests no change
				// detection. Every scalar setter below starts with the same guard.
				if (_RecordID != value)
				{
					// PropertyChanging fires while the old value is still stored, and
					// PropertyChanged fires after the new value is in place. ForceDetectChanges
					// runs last so the detector sees the final state. Every setter keeps this
					// order.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Stored as a short with no range check in the setter, so any short value is accepted.
		/// </summary>
		[Mapped]
		[Column("CardType")]
		public short CardType
		{
			get { return _CardType; }
			set
			{
				if (_CardType != value)
				{
					SendPropertyChanging();
					_CardType = value;
					SendPropertyChanged("CardType");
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
				// Byte arrays compare by reference here. Assigning a new array with the same bytes
				// still counts as a change and raises both events, while changing bytes inside the
				// current array raises nothing.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// StringLength(255) is only metadata. The setter stores a longer string unchanged.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get { return _Name; }
			set
			{
				// The string != operator compares contents. Assigning an equal string from another
				// instance raises nothing, but moving between null and the empty string does count
				// as a change.
				if (_Name != value)
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("Name2")]
		public string Name2
		{
			get { return _Name2; }
			set
			{
				if (_Name2 != value)
				{
					SendPropertyChanging();
					_Name2 = value;
					SendPropertyChanged("Name2");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("CardIdentifier")]
		public string CardIdentifier
		{
			get { return _CardIdentifier; }
			set
			{
				if (_CardIdentifier != value)
				{
					SendPropertyChanging();
					_CardIdentifier = value;
					SendPropertyChanged("CardIdentifier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("IsVisible")]
		public bool IsVisible
		{
			get { return _IsVisible; }
			set
			{
				if (_IsVisible != value)
				{
					SendPropertyChanging();
					_IsVisible = value;
					SendPropertyChanged("IsVisible");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Decides which name GetCustomerName returns: Name and Name2 joined when true, CompanyName
		/// when false.
		/// </summary>
		[Mapped]
		[Column("IsIndividual")]
		public bool IsIndividual
		{
			get { return _IsIndividual; }
			set
			{
				if (_IsIndividual != value)
				{
					SendPropertyChanging();
					_IsIndividual = value;
					SendPropertyChanged("IsIndividual");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The datetime column type and the check in the setter agree: only values inside the range
		/// of SqlDateTime are accepted.
		/// </summary>
		[Mapped]
		[Column("HistoryAssociatedSince", TypeName="datetime")]
		public DateTime? HistoryAssociatedSince
		{
			get { return _HistoryAssociatedSince; }
			set
			{
				if (_HistoryAssociatedSince != value)
				{
					// The check runs before any event fires, so a rejected value throws
					// HuxleyDataException and leaves the field unchanged, and no listener sees a
					// change begin. For example, DateTime.MinValue is earlier than
					// SqlDateTime.MinValue and throws, while null skips the check entirely.
					if (value != null && (value.Value < (DateTime) SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.E10012, "Invalid Date", value);
					}
					
					SendPropertyChanging();
					_HistoryAssociatedSince = value;
					SendPropertyChanged("HistoryAssociatedSince");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Setting the key directly leaves the Currency reference and the currency's Card
		/// collection untouched. Only the Currency setter keeps the reference, the collection and
		/// this key in step.
		/// </summary>
		[Mapped]
		[Column("ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get { return _ForeignCurrencyId; }
			set
			{
				if (_ForeignCurrencyId != value)
				{
					SendPropertyChanging();
					_ForeignCurrencyId = value;
					SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// StringLength(4000) is metadata only, as with the other string columns. The setter does
		/// not truncate or reject longer text.
		/// </summary>
		[Mapped]
		[StringLength(4000)]
		[Column("Notes")]
		public string Notes
		{
			get { return _Notes; }
			set
			{
				if (_Notes != value)
				{
					SendPropertyChanging();
					_Notes = value;
					SendPropertyChanged("Notes");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// As with ForeignCurrencyId, assigning this key does not change the PaymentDetails
		/// reference or remove the card from the old payment details' Card collection.
		/// </summary>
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
		
		/// <summary>
		/// A nullable int with no navigation property and no range check in the setter.
		/// </summary>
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
		
		[Mapped]
		[StringLength(255)]
		[Column("CompanyName")]
		public string CompanyName
		{
			get { return _CompanyName; }
			set
			{
				if (_CompanyName != value)
				{
					SendPropertyChanging();
					_CompanyName = value;
					SendPropertyChanged("CompanyName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("DisplayInLocalCurrency")]
		public bool DisplayInLocalCurrency
		{
			get { return _DisplayInLocalCurrency; }
			set
			{
				if (_DisplayInLocalCurrency != value)
				{
					SendPropertyChanging();
					_DisplayInLocalCurrency = value;
					SendPropertyChanged("DisplayInLocalCurrency");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("UID")]
		public Guid? UID
		{
			get { return _UID; }
			set
			{
				// The lifted != on Guid? counts null to non-null, non-null to null and different
				// values as changes, and two nulls as equal.
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable, so every assignment goes through the range check.
		/// </summary>
		[Mapped]
		[Column("Created", TypeName="datetime")]
		public DateTime Created
		{
			get { return _Created; }
			set
			{
				if (_Created != value)
				{
					// The field starts at default(DateTime), which is below SqlDateTime.MinValue,
					// so a new card already holds a value this check would reject. Assigning that
					// same default is stopped by the equality guard above and does not throw.
					if (value < (DateTime) SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.E10012, "Invalid Date", value);
					}
					
					SendPropertyChanging();
					_Created = value;
					SendPropertyChanged("Created");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Same range rule as Created, and the setter does not fill it in automatically. Whatever
		/// code saves the card must assign it.
		/// </summary>
		[Mapped]
		[Column("LastModified", TypeName="datetime")]
		public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				if (_LastModified != value)
				{
					if (value < (DateTime) SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.E10012, "Invalid Date", value);
					}
					
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PCurrency Currency
		{
			get
			{
				// The loader is asked to load the navigation named "Currency", and the result is
				// handed to the invoker. With no services, both calls are skipped and the raw
				// field, possibly null, is returned.
				_LazyLoader?.Load(this, "Currency");
				_LoadInvoker?.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				// The old value is captured before anything changes so that the card can be
				// removed from the old currency's Card collection after the field is reassigned.
				PCurrency oldValue = _Currency;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						// The field is cleared before Remove. If removing this card from the old
						// currency leads back to Currency = null, the setter finds the field
						// already null and returns at the equality guard instead of recursing.
						_Currency = null;
						oldValue.Card.Remove(this);
					}
					// The new value is stored before Add for the same reason. A re-entrant
					// assignment of the same currency during Add is a no-op.
					_Currency = value;
					if (value != null)
					{
						value.Card.Add(this);
						// The key is copied from the currency's RealId at link time. For example,
						// linking a currency whose RealId is 7 sets _ForeignCurrencyId to 7. The
						// field keeps that number until Currency or ForeignCurrencyId is set
						// again.
						_ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Unlinking sets the key to null so that key and reference agree.
						_ForeignCurrencyId = default(int?);
					}
					SendPropertyChanged("Currency");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Follows the same sequence as Currency: clear the field, remove from the old side, store,
		/// add to the new side, then copy RealId into _PaymentDetailsId or set it to null.
		/// </summary>
		[Mapped]
		public PPaymentDetails PaymentDetails
		{
			get
			{
				_LazyLoader?.Load(this, "PaymentDetails");
				_LoadInvoker?.Invoke(_PaymentDetails);
				return _PaymentDetails;
			}
			set
			{
				PPaymentDetails oldValue = _PaymentDetails;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_PaymentDetails = null;
						oldValue.Card.Remove(this);
					}
					_PaymentDetails = value;
					if (value != null)
					{
						value.Card.Add(this);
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
		
		[Mapped]
		public ICollection<PActivitySlip> ActivitySlip
		{
			get
			{
				_LazyLoader?.Load(this, "ActivitySlip");
				_LoadInvoker?.Invoke(_ActivitySlip);
				return _ActivitySlip;
			}
			set
			{
				// Collection setters have no equality guard and raise neither property event. They
				// replace the field, hand this card's services to the new set when it is a
				// NotifyingHashSet, and request change detection. A replacement of another
				// ICollection type is stored as it is, without any services injected.
				_ActivitySlip = value;
				(value as NotifyingHashSet<PActivitySlip>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Second collection of activity slips. Its callbacks set a slip's Customer rather than its
		/// Card.
		/// </summary>
		[Mapped]
		public ICollection<PActivitySlip> Record
		{
			get
			{
				_LazyLoader?.Load(this, "Record");
				_LoadInvoker?.Invoke(_Record);
				return _Record;
			}
			set
			{
				_Record = value;
				(value as NotifyingHashSet<PActivitySlip>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PActivitySlipTransaction> ActivitySlipTransaction
		{
			get
			{
				_LazyLoader?.Load(this, "ActivitySlipTransaction");
				_LoadInvoker?.Invoke(_ActivitySlipTransaction);
				return _ActivitySlipTransaction;
			}
			set
			{
				_ActivitySlipTransaction = value;
				(value as NotifyingHashSet<PActivitySlipTransaction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PBankFeedRule> BankFeedRule
		{
			get
			{
				_LazyLoader?.Load(this, "BankFeedRule");
				_LoadInvoker?.Invoke(_BankFeedRule);
				return _BankFeedRule;
			}
			set
			{
				_BankFeedRule = value;
				(value as NotifyingHashSet<PBankFeedRule>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PBaseTransferEvent> BaseTransferEvent
		{
			get
			{
				_LazyLoader?.Load(this, "BaseTransferEvent");
				_LoadInvoker?.Invoke(_BaseTransferEvent);
				return _BaseTransferEvent;
			}
			set
			{
				_BaseTransferEvent = value;
				(value as NotifyingHashSet<PBaseTransferEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Holds sale events whose SalesPerson is this card, according to its callbacks.
		/// </summary>
		[Mapped]
		public ICollection<PSaleEvent> BusinessEventSalesperson_Card
		{
			get
			{
				_LazyLoader?.Load(this, "BusinessEventSalesperson_Card");
				_LoadInvoker?.Invoke(_BusinessEventSalesperson_Card);
				return _BusinessEventSalesperson_Card;
			}
			set
			{
				_BusinessEventSalesperson_Card = value;
				(value as NotifyingHashSet<PSaleEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PBaseTransferEventTemplate> BusinessEventTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "BusinessEventTemplate");
				_LoadInvoker?.Invoke(_BusinessEventTemplate);
				return _BusinessEventTemplate;
			}
			set
			{
				_BusinessEventTemplate = value;
				(value as NotifyingHashSet<PBaseTransferEventTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PSaleEventTemplate> BusinessEventTemplateSalesperson_Card
		{
			get
			{
				_LazyLoader?.Load(this, "BusinessEventTemplateSalesperson_Card");
				_LoadInvoker?.Invoke(_BusinessEventTemplateSalesperson_Card);
				return _BusinessEventTemplateSalesperson_Card;
			}
			set
			{
				_BusinessEventTemplateSalesperson_Card = value;
				(value as NotifyingHashSet<PSaleEventTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// GetFirstAddressPhoneNumber reads this property, so calling that method can lazily load
		/// the addresses.
		/// </summary>
		[Mapped]
		public ICollection<PCardAddress> CardAddress
		{
			get
			{
				_LazyLoader?.Load(this, "CardAddress");
				_LoadInvoker?.Invoke(_CardAddress);
				return _CardAddress;
			}
			set
			{
				_CardAddress = value;
				(value as NotifyingHashSet<PCardAddress>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PCardBalanceAndHistory> CardBalanceAndHistory
		{
			get
			{
				_LazyLoader?.Load(this, "CardBalanceAndHistory");
				_LoadInvoker?.Invoke(_CardBalanceAndHistory);
				return _CardBalanceAndHistory;
			}
			set
			{
				_CardBalanceAndHistory = value;
				(value as NotifyingHashSet<PCardBalanceAndHistory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PCardCustomFieldValue> CardCustomFieldValue
		{
			get
			{
				_LazyLoader?.Load(this, "CardCustomFieldValue");
				_LoadInvoker?.Invoke(_CardCustomFieldValue);
				return _CardCustomFieldValue;
			}
			set
			{
				_CardCustomFieldValue = value;
				(value as NotifyingHashSet<PCardCustomFieldValue>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PCardCustomListValue> CardCustomListValue
		{
			get
			{
				_LazyLoader?.Load(this, "CardCustomListValue");
				_LoadInvoker?.Invoke(_CardCustomListValue);
				return _CardCustomListValue;
			}
			set
			{
				_CardCustomListValue = value;
				(value as NotifyingHashSet<PCardCustomListValue>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PCardImage> CardImage
		{
			get
			{
				_LazyLoader?.Load(this, "CardImage");
				_LoadInvoker?.Invoke(_CardImage);
				return _CardImage;
			}
			set
			{
				_CardImage = value;
				(value as NotifyingHashSet<PCardImage>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PCardRegister> CardRegister
		{
			get
			{
				_LazyLoader?.Load(this, "CardRegister");
				_LoadInvoker?.Invoke(_CardRegister);
				return _CardRegister;
			}
			set
			{
				_CardRegister = value;
				(value as NotifyingHashSet<PCardRegister>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PCardTagMapping> CardTagMapping
		{
			get
			{
				_LazyLoader?.Load(this, "CardTagMapping");
				_LoadInvoker?.Invoke(_CardTagMapping);
				return _CardTagMapping;
			}
			set
			{
				_CardTagMapping = value;
				(value as NotifyingHashSet<PCardTagMapping>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PCompanySettings> CompanySettings
		{
			get
			{
				_LazyLoader?.Load(this, "CompanySettings");
				_LoadInvoker?.Invoke(_CompanySettings);
				return _CompanySettings;
			}
			set
			{
				_CompanySettings = value;
				(value as NotifyingHashSet<PCompanySettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PContactLog> ContactLog
		{
			get
			{
				_LazyLoader?.Load(this, "ContactLog");
				_LoadInvoker?.Invoke(_ContactLog);
				return _ContactLog;
			}
			set
			{
				_ContactLog = value;
				(value as NotifyingHashSet<PContactLog>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PCustomerSellingDetails> CustomerSellingDetails
		{
			get
			{
				_LazyLoader?.Load(this, "CustomerSellingDetails");
				_LoadInvoker?.Invoke(_CustomerSellingDetails);
				return _CustomerSellingDetails;
			}
			set
			{
				_CustomerSellingDetails = value;
				(value as NotifyingHashSet<PCustomerSellingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Holds selling details whose SalesPerson is this card, while CustomerSellingDetails pairs
		/// with their Card.
		/// </summary>
		[Mapped]
		public ICollection<PCustomerSellingDetails> CustomerSellingDetails_Employee
		{
			get
			{
				_LazyLoader?.Load(this, "CustomerSellingDetails_Employee");
				_LoadInvoker?.Invoke(_CustomerSellingDetails_Employee);
				return _CustomerSellingDetails_Employee;
			}
			set
			{
				_CustomerSellingDetails_Employee = value;
				(value as NotifyingHashSet<PCustomerSellingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PEmployeePayAllocation> EmployeePayAllocation
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePayAllocation");
				_LoadInvoker?.Invoke(_EmployeePayAllocation);
				return _EmployeePayAllocation;
			}
			set
			{
				_EmployeePayAllocation = value;
				(value as NotifyingHashSet<PEmployeePayAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PEmployeePaymentTemplate> EmployeePaymentTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePaymentTemplate");
				_LoadInvoker?.Invoke(_EmployeePaymentTemplate);
				return _EmployeePaymentTemplate;
			}
			set
			{
				_EmployeePaymentTemplate = value;
				(value as NotifyingHashSet<PEmployeePaymentTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePayrollDetails");
				_LoadInvoker?.Invoke(_EmployeePayrollDetails);
				return _EmployeePayrollDetails;
			}
			set
			{
				_EmployeePayrollDetails = value;
				(value as NotifyingHashSet<PEmployeePayrollDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PJob> Job
		{
			get
			{
				_LazyLoader?.Load(this, "Job");
				_LoadInvoker?.Invoke(_Job);
				return _Job;
			}
			set
			{
				_Job = value;
				(value as NotifyingHashSet<PJob>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PLiveCardRegistration> LiveCardRegistration
		{
			get
			{
				_LazyLoader?.Load(this, "LiveCardRegistration");
				_LoadInvoker?.Invoke(_LiveCardRegistration);
				return _LiveCardRegistration;
			}
			set
			{
				_LiveCardRegistration = value;
				(value as NotifyingHashSet<PLiveCardRegistration>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PPayrollHistory> PayrollHistory
		{
			get
			{
				_LazyLoader?.Load(this, "PayrollHistory");
				_LoadInvoker?.Invoke(_PayrollHistory);
				return _PayrollHistory;
			}
			set
			{
				_PayrollHistory = value;
				(value as NotifyingHashSet<PPayrollHistory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PPayRun> PayRun
		{
			get
			{
				_LazyLoader?.Load(this, "PayRun");
				_LoadInvoker?.Invoke(_PayRun);
				return _PayRun;
			}
			set
			{
				_PayRun = value;
				(value as NotifyingHashSet<PPayRun>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PPayRunTimesheetSelection> PayRunTimesheetSelection
		{
			get
			{
				_LazyLoader?.Load(this, "PayRunTimesheetSelection");
				_LoadInvoker?.Invoke(_PayRunTimesheetSelection);
				return _PayRunTimesheetSelection;
			}
			set
			{
				_PayRunTimesheetSelection = value;
				(value as NotifyingHashSet<PPayRunTimesheetSelection>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PPurchasedItem> PurchasedItem
		{
			get
			{
				_LazyLoader?.Load(this, "PurchasedItem");
				_LoadInvoker?.Invoke(_PurchasedItem);
				return _PurchasedItem;
			}
			set
			{
				_PurchasedItem = value;
				(value as NotifyingHashSet<PPurchasedItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PPurchaseOrder> PurchaseOrder
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseOrder");
				_LoadInvoker?.Invoke(_PurchaseOrder);
				return _PurchaseOrder;
			}
			set
			{
				_PurchaseOrder = value;
				(value as NotifyingHashSet<PPurchaseOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PPurchaseOrderTemplate> PurchaseOrderTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseOrderTemplate");
				_LoadInvoker?.Invoke(_PurchaseOrderTemplate);
				return _PurchaseOrderTemplate;
			}
			set
			{
				_PurchaseOrderTemplate = value;
				(value as NotifyingHashSet<PPurchaseOrderTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PPurchaseQuote> PurchaseQuote
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseQuote");
				_LoadInvoker?.Invoke(_PurchaseQuote);
				return _PurchaseQuote;
			}
			set
			{
				_PurchaseQuote = value;
				(value as NotifyingHashSet<PPurchaseQuote>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PPurchaseQuoteTemplate> PurchaseQuoteTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseQuoteTemplate");
				_LoadInvoker?.Invoke(_PurchaseQuoteTemplate);
				return _PurchaseQuoteTemplate;
			}
			set
			{
				_PurchaseQuoteTemplate = value;
				(value as NotifyingHashSet<PPurchaseQuoteTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PSaleOrder> SaleOrder
		{
			get
			{
				_LazyLoader?.Load(this, "SaleOrder");
				_LoadInvoker?.Invoke(_SaleOrder);
				return _SaleOrder;
			}
			set
			{
				_SaleOrder = value;
				(value as NotifyingHashSet<PSaleOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Despite the suffix, its callbacks set a sale order's SalesPerson, while SaleOrder pairs
		/// with the order's Card.
		/// </summary>
		[Mapped]
		public ICollection<PSaleOrder> SaleOrder_Card1
		{
			get
			{
				_LazyLoader?.Load(this, "SaleOrder_Card1");
				_LoadInvoker?.Invoke(_SaleOrder_Card1);
				return _SaleOrder_Card1;
			}
			set
			{
				_SaleOrder_Card1 = value;
				(value as NotifyingHashSet<PSaleOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PSaleOrderTemplate> SaleOrderTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "SaleOrderTemplate");
				_LoadInvoker?.Invoke(_SaleOrderTemplate);
				return _SaleOrderTemplate;
			}
			set
			{
				_SaleOrderTemplate = value;
				(value as NotifyingHashSet<PSaleOrderTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Pairs with a template's SalesPerson, while SaleOrderTemplate pairs with its Card.
		/// </summary>
		[Mapped]
		public ICollection<PSaleOrderTemplate> SaleOrderTemplate_SalesPerson
		{
			get
			{
				_LazyLoader?.Load(this, "SaleOrderTemplate_SalesPerson");
				_LoadInvoker?.Invoke(_SaleOrderTemplate_SalesPerson);
				return _SaleOrderTemplate_SalesPerson;
			}
			set
			{
				_SaleOrderTemplate_SalesPerson = value;
				(value as NotifyingHashSet<PSaleOrderTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PSaleQuote> SaleQuote
		{
			get
			{
				_LazyLoader?.Load(this, "SaleQuote");
				_LoadInvoker?.Invoke(_SaleQuote);
				return _SaleQuote;
			}
			set
			{
				_SaleQuote = value;
				(value as NotifyingHashSet<PSaleQuote>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Like SaleOrder_Card1, this pairs with the quote's SalesPerson.
		/// </summary>
		[Mapped]
		public ICollection<PSaleQuote> SaleQuote_Card1
		{
			get
			{
				_LazyLoader?.Load(this, "SaleQuote_Card1");
				_LoadInvoker?.Invoke(_SaleQuote_Card1);
				return _SaleQuote_Card1;
			}
			set
			{
				_SaleQuote_Card1 = value;
				(value as NotifyingHashSet<PSaleQuote>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PSaleQuoteTemplate> SaleQuoteTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "SaleQuoteTemplate");
				_LoadInvoker?.Invoke(_SaleQuoteTemplate);
				return _SaleQuoteTemplate;
			}
			set
			{
				_SaleQuoteTemplate = value;
				(value as NotifyingHashSet<PSaleQuoteTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PSaleQuoteTemplate> SaleQuoteTemplate_SalesPerson
		{
			get
			{
				_LazyLoader?.Load(this, "SaleQuoteTemplate_SalesPerson");
				_LoadInvoker?.Invoke(_SaleQuoteTemplate_SalesPerson);
				return _SaleQuoteTemplate_SalesPerson;
			}
			set
			{
				_SaleQuoteTemplate_SalesPerson = value;
				(value as NotifyingHashSet<PSaleQuoteTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PSupplierBuyingDetails> SupplierBuyingDetails
		{
			get
			{
				_LazyLoader?.Load(this, "SupplierBuyingDetails");
				_LoadInvoker?.Invoke(_SupplierBuyingDetails);
				return _SupplierBuyingDetails;
			}
			set
			{
				_SupplierBuyingDetails = value;
				(value as NotifyingHashSet<PSupplierBuyingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PSupplierPaymentDetails> SupplierPaymentDetails
		{
			get
			{
				_LazyLoader?.Load(this, "SupplierPaymentDetails");
				_LoadInvoker?.Invoke(_SupplierPaymentDetails);
				return _SupplierPaymentDetails;
			}
			set
			{
				_SupplierPaymentDetails = value;
				(value as NotifyingHashSet<PSupplierPaymentDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PTaxCode> TaxCode
		{
			get
			{
				_LazyLoader?.Load(this, "TaxCode");
				_LoadInvoker?.Invoke(_TaxCode);
				return _TaxCode;
			}
			set
			{
				_TaxCode = value;
				(value as NotifyingHashSet<PTaxCode>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PTimesheet> Timesheet
		{
			get
			{
				_LazyLoader?.Load(this, "Timesheet");
				_LoadInvoker?.Invoke(_Timesheet);
				return _Timesheet;
			}
			set
			{
				_Timesheet = value;
				(value as NotifyingHashSet<PTimesheet>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Pairs with a timesheet's EmpCardRecord, while Timesheet pairs with its Card.
		/// </summary>
		[Mapped]
		public ICollection<PTimesheet> Timesheet_EmpCard
		{
			get
			{
				_LazyLoader?.Load(this, "Timesheet_EmpCard");
				_LoadInvoker?.Invoke(_Timesheet_EmpCard);
				return _Timesheet_EmpCard;
			}
			set
			{
				_Timesheet_EmpCard = value;
				(value as NotifyingHashSet<PTimesheet>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PTimesheetEntry> TimesheetEntry
		{
			get
			{
				_LazyLoader?.Load(this, "TimesheetEntry");
				_LoadInvoker?.Invoke(_TimesheetEntry);
				return _TimesheetEntry;
			}
			set
			{
				_TimesheetEntry = value;
				(value as NotifyingHashSet<PTimesheetEntry>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Pairs with an entry's Employee, while TimesheetEntry pairs with its Card.
		/// </summary>
		[Mapped]
		public ICollection<PTimesheetEntry> TimesheetEntry_Employee
		{
			get
			{
				_LazyLoader?.Load(this, "TimesheetEntry_Employee");
				_LoadInvoker?.Invoke(_TimesheetEntry_Employee);
				return _TimesheetEntry_Employee;
			}
			set
			{
				_TimesheetEntry_Employee = value;
				(value as NotifyingHashSet<PTimesheetEntry>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Last of the 48 collections; it follows the same getter and setter pattern as the rest.
		/// </summary>
		[Mapped]
		public ICollection<PCardBalanceForeign> CardBalanceForeign
		{
			get
			{
				_LazyLoader?.Load(this, "CardBalanceForeign");
				_LoadInvoker?.Invoke(_CardBalanceForeign);
				return _CardBalanceForeign;
			}
			set
			{
				_CardBalanceForeign = value;
				(value as NotifyingHashSet<PCardBalanceForeign>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		#endregion

		#region INotifyPropertyChanging

		/// <summary>
		/// field:NonSerialized puts the attribute on the event's backing field, so subscribers are
		/// not carried along when the card is serialized.
		/// </summary>
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Called by every scalar and reference setter and by every attach and detach callback
		/// before they write anything. Virtual, so a subclass can change how the notice is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{ 
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Returns the key straight from the field, with no loading or events. After ResetEntityId
		/// it returns 0.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
		
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Creates new event args carrying the property name on each call. Collection setters and
		/// association callbacks never call it, so for those changes listeners get only the
		/// empty-named PropertyChanging.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region Associations

		/// <summary>
		/// Each association callback raises PropertyChanging on this card and then assigns the
		/// child's back-reference. That assignment runs the child's own setter, with whatever
		/// follow-on effects it has.
		/// </summary>
		private void attach_ActivitySlip(PActivitySlip entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		/// <summary>
		/// Setting the back-reference to null unlinks the child from this card in memory. No row is
		/// deleted here.
		/// </summary>
		private void detach_ActivitySlip(PActivitySlip entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Sets Customer, not Card. This is the only thing that separates Record from ActivitySlip.
		/// </summary>
		private void attach_Record(PActivitySlip entity)
		{
			SendPropertyChanging();
			entity.Customer = this;
		}

		private void detach_Record(PActivitySlip entity)
		{
			SendPropertyChanging();
			entity.Customer = null;
		}

		private void attach_ActivitySlipTransaction(PActivitySlipTransaction entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_ActivitySlipTransaction(PActivitySlipTransaction entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_BankFeedRule(PBankFeedRule entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_BankFeedRule(PBankFeedRule entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_BaseTransferEvent(PBaseTransferEvent entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_BaseTransferEvent(PBaseTransferEvent entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Sets SalesPerson on the sale event, so this set collects events where the card acts as
		/// salesperson.
		/// </summary>
		private void attach_BusinessEventSalesperson_Card(PSaleEvent entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_BusinessEventSalesperson_Card(PSaleEvent entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_BusinessEventTemplate(PBaseTransferEventTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_BusinessEventTemplate(PBaseTransferEventTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_BusinessEventTemplateSalesperson_Card(PSaleEventTemplate entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_BusinessEventTemplateSalesperson_Card(PSaleEventTemplate entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_CardAddress(PCardAddress entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardAddress(PCardAddress entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardBalanceAndHistory(PCardBalanceAndHistory entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardBalanceAndHistory(PCardBalanceAndHistory entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardCustomFieldValue(PCardCustomFieldValue entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardCustomFieldValue(PCardCustomFieldValue entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardCustomListValue(PCardCustomListValue entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardCustomListValue(PCardCustomListValue entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardImage(PCardImage entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardImage(PCardImage entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardRegister(PCardRegister entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardRegister(PCardRegister entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardTagMapping(PCardTagMapping entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardTagMapping(PCardTagMapping entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CompanySettings(PCompanySettings entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CompanySettings(PCompanySettings entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_ContactLog(PContactLog entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_ContactLog(PContactLog entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Sets SalesPerson rather than Card, which separates this set from CustomerSellingDetails.
		/// </summary>
		private void attach_CustomerSellingDetails_Employee(PCustomerSellingDetails entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_CustomerSellingDetails_Employee(PCustomerSellingDetails entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_EmployeePayAllocation(PEmployeePayAllocation entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_EmployeePayAllocation(PEmployeePayAllocation entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_Job(PJob entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_Job(PJob entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_LiveCardRegistration(PLiveCardRegistration entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_LiveCardRegistration(PLiveCardRegistration entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PayrollHistory(PPayrollHistory entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PayrollHistory(PPayrollHistory entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PayRun(PPayRun entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PayRun(PPayRun entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PayRunTimesheetSelection(PPayRunTimesheetSelection entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PayRunTimesheetSelection(PPayRunTimesheetSelection entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PurchasedItem(PPurchasedItem entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PurchasedItem(PPurchasedItem entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PurchaseOrder(PPurchaseOrder entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PurchaseOrder(PPurchaseOrder entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PurchaseQuote(PPurchaseQuote entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PurchaseQuote(PPurchaseQuote entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_SaleOrder(PSaleOrder entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SaleOrder(PSaleOrder entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_SaleOrder_Card1(PSaleOrder entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_SaleOrder_Card1(PSaleOrder entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_SaleOrderTemplate_SalesPerson(PSaleOrderTemplate entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_SaleOrderTemplate_SalesPerson(PSaleOrderTemplate entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_SaleQuote(PSaleQuote entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SaleQuote(PSaleQuote entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_SaleQuote_Card1(PSaleQuote entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_SaleQuote_Card1(PSaleQuote entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_SaleQuoteTemplate_SalesPerson(PSaleQuoteTemplate entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_SaleQuoteTemplate_SalesPerson(PSaleQuoteTemplate entity)
		{
			SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_SupplierPaymentDetails(PSupplierPaymentDetails entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SupplierPaymentDetails(PSupplierPaymentDetails entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_TaxCode(PTaxCode entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_TaxCode(PTaxCode entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_Timesheet(PTimesheet entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_Timesheet(PTimesheet entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Sets EmpCardRecord, the second card reference on a timesheet.
		/// </summary>
		private void attach_Timesheet_EmpCard(PTimesheet entity)
		{
			SendPropertyChanging();
			entity.EmpCardRecord = this;
		}

		private void detach_Timesheet_EmpCard(PTimesheet entity)
		{
			SendPropertyChanging();
			entity.EmpCardRecord = null;
		}

		private void attach_TimesheetEntry(PTimesheetEntry entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_TimesheetEntry(PTimesheetEntry entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Sets Employee, the second card reference on a timesheet entry.
		/// </summary>
		private void attach_TimesheetEntry_Employee(PTimesheetEntry entity)
		{
			SendPropertyChanging();
			entity.Employee = this;
		}

		private void detach_TimesheetEntry_Employee(PTimesheetEntry entity)
		{
			SendPropertyChanging();
			entity.Employee = null;
		}

		private void attach_CardBalanceForeign(PCardBalanceForeign entity)
		{
			SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardBalanceForeign(PCardBalanceForeign entity)
		{
			SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// Each factory is called only when its slot is empty. Services from the constructor or an
		/// earlier call are kept, so a second call with other factories leaves the first services
		/// in place; call ClearServices first to replace them. This is the only place the change
		/// detector is assigned.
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
		/// Afterwards, getters return fields without loading and setters skip change detection.
		/// Event subscribers are not affected.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		/// <summary>
		/// The null check lets every setter call this unconditionally, including on a card that has
		/// no services yet.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Writes the field directly: no PropertyChanging, no PropertyChanged and no change
		/// detection. A card with RecordID 42 reports 0 from both RecordID and RealId afterwards.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}

		#endregion
		#region Methods
        
		/// <summary>
		/// Gets the customer name from the card.
		/// </summary>
		/// <returns>Card individual or company name.</returns>
		public string GetCustomerName()
		{
			// For an individual with Name "X" and Name2 "Y" this returns "X Y". A null Name2 gives
			// "X " with a trailing space, because string.Format writes null as empty. A company
			// card returns CompanyName, which may be null.
			return IsIndividual
				       ? string.Format("{0} {1}", Name, Name2)
				       : CompanyName;
		}

		/// <summary>
		/// Gets the first phone number from the first card address from a card.
		/// </summary>
		/// <returns>The first phone number from the first card address from a card.</returns>
		public string GetFirstAddressPhoneNumber()
		{
			// Reading the CardAddress property rather than the field triggers a lazy load when a
			// loader is present. FirstOrDefault takes whichever address the set enumerates first;
			// no ordering is applied.
			PCardAddress cardAddress = CardAddress.FirstOrDefault();
			if (cardAddress != null)
			{
				return cardAddress.Address.Phone01;
			}
			// A card with no addresses yields an empty string rather than null.
			return string.Empty;
		}
		#endregion
	}
}
