/*
 * Maps the Card table to an entity object for Entity Framework Core, with scalar columns, two
 * single-valued references and forty-eight child collections. Every scalar and reference setter
 * ignores an unchanged value; otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged and asks the injected change detector to run. Every navigation getter first asks
 * the lazy loader to load the named navigation, then passes the current value to the load invoker,
 * and then returns the field. Each collection starts as a NotifyingHashSet built with attach and
 * detach callbacks that set or clear the matching back-reference on the child. The three services
 * come from the constructor or SetServices, are dropped by ClearServices, and are never
 * serialized.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Migrations;
using VALNEVIK.Huxley.Presentation.API;

#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Table maps the class to the Card table. Serializable lets the fields be binary-serialized,
	/// but the three service fields and both event delegates are marked non-serialized. A
	/// deserialized card therefore starts with no loader, invoker, change detector or listeners
	/// until SetServices is called and handlers are added again.
	/// </summary>
	[Serializable]
	[Table("Card")]
	public class PFCard : IEFFlatPresentationEntity, IEntityServices
	{
		#region Class Construction
		/// <summary>
		/// Builds the card with no services. Both reference navigations start null, and each
		/// collection gets its own NotifyingHashSet bound to this card and to one attach/detach
		/// pair, so children can be added before the card is tracked. The two-argument constructor
		/// chains here, so the sets always exist before any service is stored.
		/// </summary>
		public PFCard()
		{

		    // Starting both references at null means the first assignment through either setter
		    // finds no previous parent, so it skips the Remove call on an old collection.
		    _Currency = null;
			_PaymentDetails = null;
			// Each set receives this card and the two callbacks for one relationship. For
			// ActivitySlip, attach_ActivitySlip sets PFActivitySlip.Card to this card and
			// detach_ActivitySlip clears it.
			_ActivitySlip = new NotifyingHashSet<PFActivitySlip>(this, attach_ActivitySlip, detach_ActivitySlip);
			// Holds the same element type as ActivitySlip but a different relationship.
			// attach_Record and detach_Record write PFActivitySlip.Customer, so the set a slip
			// sits in decides which of its properties points at this card.
			_Record = new NotifyingHashSet<PFActivitySlip>(this, attach_Record, detach_Record);
			_ActivitySlipTransaction = new NotifyingHashSet<PFActivitySlipTransaction>(this, attach_ActivitySlipTransaction, detach_ActivitySlipTransaction);
			_BankFeedRule = new NotifyingHashSet<PFBankFeedRule>(this, attach_BankFeedRule, detach_BankFeedRule);
			_BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
			// This is the second PFBusinessEvent relationship. Its callbacks write SalesPerson
			// instead of Card, so it is kept apart from the owning-card set on the line above.
			_BusinessEventSalesperson_Card = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEventSalesperson_Card, detach_BusinessEventSalesperson_Card);
			_BusinessEventTemplate = new NotifyingHashSet<PFBusinessEventTemplate>(this, attach_BusinessEventTemplate, detach_BusinessEventTemplate);
			// Same split as the business events: this set's callbacks write
			// PFBusinessEventTemplate.SalesPerson, while _BusinessEventTemplate above writes Card.
			_BusinessEventTemplateSalesperson_Card = new NotifyingHashSet<PFBusinessEventTemplate>(this, attach_BusinessEventTemplateSalesperson_Card, detach_BusinessEventTemplateSalesperson_Card);
			_CardAddress = new NotifyingHashSet<PFCardAddress>(this, attach_CardAddress, detach_CardAddress);
			_CardBalanceAndHistory = new NotifyingHashSet<PFCardBalanceAndHistory>(this, attach_CardBalanceAndHistory, detach_CardBalanceAndHistory);
			_CardCustomFieldValue = new NotifyingHashSet<PFCardCustomFieldValue>(this, attach_CardCustomFieldValue, detach_CardCustomFieldValue);
			_CardCustomListValue = new NotifyingHashSet<PFCardCustomListValue>(this, attach_CardCustomListValue, detach_CardCustomListValue);
			_CardImage = new NotifyingHashSet<PFCardImage>(this, attach_CardImage, detach_CardImage);
			_CardRegister = new NotifyingHashSet<PFCardRegister>(this, attach_CardRegister, detach_CardRegister);
			_CardTagMapping = new NotifyingHashSet<PFCardTagMapping>(this, attach_CardTagMapping, detach_CardTagMapping);
			_CompanySettings = new NotifyingHashSet<PFCompanySettings>(this, attach_CompanySettings, detach_CompanySettings);
			_ContactLog = new NotifyingHashSet<PFContactLog>(this, attach_ContactLog, detach_ContactLog);
			_CustomerSellingDetails = new NotifyingHashSet<PFCustomerSellingDetails>(this, attach_CustomerSellingDetails, detach_CustomerSellingDetails);
			// Pairs with _CustomerSellingDetails above but goes through SalesPerson. One card can
			// therefore be the Card of one selling-details row and the SalesPerson of another.
			_CustomerSellingDetails_Employee = new NotifyingHashSet<PFCustomerSellingDetails>(this, attach_CustomerSellingDetails_Employee, detach_CustomerSellingDetails_Employee);
			_EmployeePayAllocation = new NotifyingHashSet<PFEmployeePayAllocation>(this, attach_EmployeePayAllocation, detach_EmployeePayAllocation);
			_EmployeePaymentTemplate = new NotifyingHashSet<PFEmployeePaymentTemplate>(this, attach_EmployeePaymentTemplate, detach_EmployeePaymentTemplate);
			_EmployeePayrollDetails = new NotifyingHashSet<PFEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
			_Job = new NotifyingHashSet<PFJob>(this, attach_Job, detach_Job);
			_LiveCardRegistration = new NotifyingHashSet<PFLiveCardRegistration>(this, attach_LiveCardRegistration, detach_LiveCardRegistration);
			_PayrollHistory = new NotifyingHashSet<PFPayrollHistory>(this, attach_PayrollHistory, detach_PayrollHistory);
			_PayRun = new NotifyingHashSet<PFPayRun>(this, attach_PayRun, detach_PayRun);
			_PayRunTimesheetSelection = new NotifyingHashSet<PFPayRunTimesheetSelection>(this, attach_PayRunTimesheetSelection, detach_PayRunTimesheetSelection);
			_PurchasedItem = new NotifyingHashSet<PFPurchasedItem>(this, attach_PurchasedItem, detach_PurchasedItem);
			_PurchaseOrder = new NotifyingHashSet<PFPurchaseOrder>(this, attach_PurchaseOrder, detach_PurchaseOrder);
			_PurchaseOrderTemplate = new NotifyingHashSet<PFPurchaseOrderTemplate>(this, attach_PurchaseOrderTemplate, detach_PurchaseOrderTemplate);
			_PurchaseQuote = new NotifyingHashSet<PFPurchaseQuote>(this, attach_PurchaseQuote, detach_PurchaseQuote);
			_PurchaseQuoteTemplate = new NotifyingHashSet<PFPurchaseQuoteTemplate>(this, attach_PurchaseQuoteTemplate, detach_PurchaseQuoteTemplate);
			_SaleOrder = new NotifyingHashSet<PFSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
			// The callbacks behind SaleOrder_Card1 set PFSaleOrder.SalesPerson, while _SaleOrder
			// on the previous line covers PFSaleOrder.Card.
			_SaleOrder_Card1 = new NotifyingHashSet<PFSaleOrder>(this, attach_SaleOrder_Card1, detach_SaleOrder_Card1);
			_SaleOrderTemplate = new NotifyingHashSet<PFSaleOrderTemplate>(this, attach_SaleOrderTemplate, detach_SaleOrderTemplate);
			_SaleOrderTemplate_SalesPerson = new NotifyingHashSet<PFSaleOrderTemplate>(this, attach_SaleOrderTemplate_SalesPerson, detach_SaleOrderTemplate_SalesPerson);
			_SaleQuote = new NotifyingHashSet<PFSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
			// Same arrangement for quotes: SaleQuote_Card1 writes PFSaleQuote.SalesPerson and
			// _SaleQuote writes Card.
			_SaleQuote_Card1 = new NotifyingHashSet<PFSaleQuote>(this, attach_SaleQuote_Card1, detach_SaleQuote_Card1);
			_SaleQuoteTemplate = new NotifyingHashSet<PFSaleQuoteTemplate>(this, attach_SaleQuoteTemplate, detach_SaleQuoteTemplate);
			_SaleQuoteTemplate_SalesPerson = new NotifyingHashSet<PFSaleQuoteTemplate>(this, attach_SaleQuoteTemplate_SalesPerson, detach_SaleQuoteTemplate_SalesPerson);
			_SupplierBuyingDetails = new NotifyingHashSet<PFSupplierBuyingDetails>(this, attach_SupplierBuyingDetails, detach_SupplierBuyingDetails);
			_SupplierPaymentDetails = new NotifyingHashSet<PFSupplierPaymentDetails>(this, attach_SupplierPaymentDetails, detach_SupplierPaymentDetails);
			_TaxCode = new NotifyingHashSet<PFTaxCode>(this, attach_TaxCode, detach_TaxCode);
			_Timesheet = new NotifyingHashSet<PFTimesheet>(this, attach_Timesheet, detach_Timesheet);
			// Timesheets attached through this set get EmpCardRecord pointed at this card. The
			// callbacks for _Timesheet above use Card instead.
			_Timesheet_EmpCard = new NotifyingHashSet<PFTimesheet>(this, attach_Timesheet_EmpCard, detach_Timesheet_EmpCard);
			_TimesheetEntry = new NotifyingHashSet<PFTimesheetEntry>(this, attach_TimesheetEntry, detach_TimesheetEntry);
			// Entries added here have their Employee set to this card. _TimesheetEntry above sets
			// Card, so the two sets cover the two roles a card can play for an entry.
			_TimesheetEntry_Employee = new NotifyingHashSet<PFTimesheetEntry>(this, attach_TimesheetEntry_Employee, detach_TimesheetEntry_Employee);
			// Last of the collection set-ups. Every constructor call makes new sets, so no two
			// cards share a collection object when they are created.
			_CardBalanceForeign = new NotifyingHashSet<PFCardBalanceForeign>(this, attach_CardBalanceForeign, detach_CardBalanceForeign);
		}

		/// <summary>
		/// Every navigation getter uses this loader through a null-conditional call. While it is
		/// null, a read returns whatever the field already holds and loads nothing.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		/// <summary>
		/// Receives each navigation's current value after the loader step. When it is null that
		/// step does nothing.
		/// </summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// IEntityServices.ForceDetectChanges, which every setter calls, uses this object. The
		/// two-argument constructor does not set it, so until SetServices supplies one, edits raise
		/// property events but start no change detection.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Entity Framework Core can use this constructor shape to pass an ILazyLoader when it
		/// builds an entity from a row. The this() chain runs first, so all collections exist
		/// before the services are stored.
		/// </summary>
		public PFCard(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Both values are stored as given, null included. A later SetServices only fills slots
			// that are still null, so these are kept.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion //ClassConstruction
		#region Properties
		/// <summary>
		/// Backing field for the primary key. IEntityServices.RealId reads it and ResetEntityId
		/// writes zero to it directly, and both skip the notifying setter.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Key marks RecordID as the primary key of the Card table. Mapped appears on every
		/// property in this class.
		/// </summary>
		[Mapped, Key, Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Setters in this class follow one order: skip when unchanged, raise
				// PropertyChanging, store, raise PropertyChanged with the property's name, then
				// request change detection. Assigning the current value raises nothing; setting
				// RecordID to 42 twice notifies only the first time.
				if (_RecordID != value)
				{
					// PropertyChanging is raised before the store, so listeners can still read the
					// old value. It carries an empty property name, so they cannot tell which
					// member is about to change.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// CardType is a 16-bit column. The setter accepts any short, and no range is checked here.
		/// </summary>
		private short _CardType;
		[Mapped, Column("CardType")]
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

		/// <summary>
		/// Backing array of the concurrency token. Timestamp makes it a rowversion column whose
		/// value the database generates, and Entity Framework Core compares it when updating to
		/// detect concurrent edits.
		/// </summary>
		private byte[] _ChangeCtr;
		[Mapped, Timestamp, Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Arrays are compared by reference here. A new array with identical bytes still
				// counts as a change and raises both events, while changing bytes inside the
				// stored array raises none.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private string _Name;
		/// <summary>
		/// StringLength(255) only gives the column size and validation metadata. The setter stores
		/// a string of any length, null included, so a 300-character name is accepted here.
		/// </summary>
		[Mapped, StringLength(255), Column("Name")]
		public string Name
		{
			get { return _Name; }
			set
			{
				// String != compares contents, so an equal but distinct string raises no events.
				// Null and the empty string differ, so switching between them does notify.
				if (_Name != value)
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private string _Name2;
		[Mapped, StringLength(255), Column("Name2")]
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

		/// <summary>
		/// CardIdentifier has the same 255-character annotation and the same length-unchecked
		/// setter as Name and Name2.
		/// </summary>
		private string _CardIdentifier;
		[Mapped, StringLength(255), Column("CardIdentifier")]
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

		private bool _IsVisible;
		[Mapped, Column("IsVisible")]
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

		private bool _IsIndividual;
		[Mapped, Column("IsIndividual")]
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
		/// Nullable date stored in a datetime column, which only holds the SqlDateTime range. Null
		/// is allowed and skips the range check below.
		/// </summary>
		private DateTime? _HistoryAssociatedSince;
		[Mapped, Column("HistoryAssociatedSince", TypeName = "datetime")]
		public DateTime? HistoryAssociatedSince
		{
			get { return _HistoryAssociatedSince; }
			set
			{
				if (_HistoryAssociatedSince != value)
				{
					// Rejects dates outside SqlDateTime's range, 1753-01-01 through 9999-12-31
					// 23:59:59.997. For example, 1752-12-31 throws and null passes. The check runs
					// before SendPropertyChanging, so a rejected value leaves the field as it was
					// and raises no events.
					if(value.HasValue && (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
					{
						// The rejected value goes into the exception's argument array, together
						// with the ValueDateIsNotLegal code and the "Invalid Date" text.
						throw new HuxleyDataException(ExceptionCodes.ValueDateIsNotLegal, "Invalid Date", new object[] { value});
					}
					SendPropertyChanging();
					_HistoryAssociatedSince = value;
					SendPropertyChanged("HistoryAssociatedSince");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Notes allows 4000 characters by annotation, but like the other strings the setter stores
		/// any length.
		/// </summary>
		private string _Notes;
		[Mapped, StringLength(4000), Column("Notes")]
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
		/// Nullable int compared with lifted !=, so null to null does nothing and null to 0 counts
		/// as a change.
		/// </summary>
		private int? _EmployeePaymentMethod;
		[Mapped, Column("EmployeePaymentMethod")]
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

		private string _CompanyName;
		[Mapped, StringLength(255), Column("CompanyName")]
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

		private bool _DisplayInLocalCurrency;
		[Mapped, Column("DisplayInLocalCurrency")]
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

		/// <summary>
		/// Nullable Guid compared by value. Guid.Empty and null are different values, so moving
		/// between them notifies.
		/// </summary>
		private Guid? _UID;
		[Mapped, Column("UID")]
		public Guid? UID
		{
			get { return _UID; }
			set
			{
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
		/// Created cannot be null, and its field starts at DateTime.MinValue, which is below the
		/// SQL range. Because the equality test runs first, assigning DateTime.MinValue to a new
		/// card does nothing instead of throwing, while any other out-of-range date throws.
		/// </summary>
		private DateTime _Created;
		[Mapped, Column("Created", TypeName = "datetime")]
		public DateTime Created
		{
			get { return _Created; }
			set
			{
				if (_Created != value)
				{
					// Unlike HistoryAssociatedSince there is no null case, so every changed value
					// must fall within the SqlDateTime range. For example, 1900-01-01 passes and
					// 1700-01-01 throws before any event.
					if(value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.ValueDateIsNotLegal, "Invalid Date", new object[] { value});
					}
					SendPropertyChanging();
					_Created = value;
					SendPropertyChanged("Created");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// LastModified follows the same rules as Created, including the DateTime.MinValue starting
		/// value that an equal assignment leaves untouched.
		/// </summary>
		private DateTime _LastModified;
		[Mapped, Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				if (_LastModified != value)
				{
					if(value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.ValueDateIsNotLegal, "Invalid Date", new object[] { value});
					}
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Foreign key behind the Currency navigation. Setting it here changes only the id and
		/// raises its own events, and it leaves _Currency as it was. The Currency setter writes
		/// this field directly, without events.
		/// </summary>
		private int? _ForeignCurrencyId;
		[Mapped, Column("ForeignCurrencyId")]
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
		/// Foreign key behind PaymentDetails, split the same way as ForeignCurrencyId: this setter
		/// leaves the navigation alone, and the navigation setter updates this field without
		/// events.
		/// </summary>
		private int? _PaymentDetailsId;
		[Mapped, Column("PaymentDetailsId")]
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
		/// Single-valued reference whose setter keeps three things in step: this field, the
		/// currency's Card collection and ForeignCurrencyId.
		/// </summary>
		private PFCurrency _Currency;
		[Mapped]
		public PFCurrency Currency
		{
			get
			{
				// Loads the Currency navigation through the loader when one is present, then
				// passes the field's value to the invoker. With no services attached, the getter
				// just returns the field.
				_LazyLoader?.Load(this, "Currency");
				_LoadInvoker?.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				// The change test uses reference identity, not value equality, so assigning the
				// same instance again does nothing.
				var previousValue = this._Currency;
				if (!object.ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before this card is removed from the old currency's
						// collection. If that removal calls back into this setter with null, the
						// reference check finds nothing to change and returns, which stops the
						// callback from repeating.
						this._Currency = null;
						previousValue.Card.Remove(this);
					}

					// The new reference is stored before Card.Add for the same reason. A callback
					// that sets Currency to this same value sees an identical reference and stops.
					_Currency = value;
					if (value != null)
					{
						value.Card.Add(this);
						// The key is copied from the new currency's RealId when it is assigned.
						// Nothing in this setter refreshes it if that id changes later, until
						// Currency is assigned again.
						_ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the reference also clears the key, so a null Currency leaves
						// ForeignCurrencyId null instead of pointing at the old row.
						_ForeignCurrencyId = default(int?);
					}

					// Only one PropertyChanged is raised, for Currency. Listeners watching
					// ForeignCurrencyId get no notice, because that field was written directly.
					SendPropertyChanged("Currency");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Second single-valued reference, kept in step with PaymentDetailsId and with the target's
		/// Card collection in the same way as Currency.
		/// </summary>
		private PFPaymentDetails _PaymentDetails;
		[Mapped]
		public PFPaymentDetails PaymentDetails
		{
			get
			{
				// Same load-then-invoke order as Currency, using the navigation name
				// "PaymentDetails".
				_LazyLoader?.Load(this, "PaymentDetails");
				_LoadInvoker?.Invoke(_PaymentDetails);
				return _PaymentDetails;
			}
			set
			{
				var previousValue = this._PaymentDetails;
				if (!object.ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// Clearing the field before calling Remove means a callback that sets
						// PaymentDetails to null finds it already null and returns.
						this._PaymentDetails = null;
						previousValue.Card.Remove(this);
					}

					_PaymentDetails = value;
					if (value != null)
					{
						value.Card.Add(this);
						// The key comes from the payment details' RealId at the moment of
						// assignment. Setting null below clears it.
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

		/// <summary>
		/// Collection navigation. The getter loads "ActivitySlip" and invokes the loader on the
		/// field, then returns whatever the field holds, which may be a set put there by the setter
		/// and not the one the constructor made.
		/// </summary>
		private ICollection<PFActivitySlip> _ActivitySlip;
		[Mapped]
		public ICollection<PFActivitySlip> ActivitySlip
		{
			get
			{
				_LazyLoader?.Load(this, "ActivitySlip");
				_LoadInvoker?.Invoke(_ActivitySlip);
				return _ActivitySlip;
			}
			set
			{
				// Collection setters do no equality check and raise no property events. They store
				// whatever they are given, null included, and always request change detection.
				_ActivitySlip = value;
				(value as NotifyingHashSet<PFActivitySlip>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFActivitySlip> _Record;
		[Mapped]
		public ICollection<PFActivitySlip> Record
		{
			get
			{
				_LazyLoader?.Load(this, "Record");
				_LoadInvoker?.Invoke(_Record);
				return _Record;
			}
			set
			{
				// Only a NotifyingHashSet is handed this card's services. A plain collection such
				// as a List is stored as it is, and its Add and Remove run none of this card's
				// attach or detach callbacks.
				_Record = value;
				(value as NotifyingHashSet<PFActivitySlip>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFActivitySlipTransaction> _ActivitySlipTransaction;
		[Mapped]
		public ICollection<PFActivitySlipTransaction> ActivitySlipTransaction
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
				(value as NotifyingHashSet<PFActivitySlipTransaction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFBankFeedRule> _BankFeedRule;
		[Mapped]
		public ICollection<PFBankFeedRule> BankFeedRule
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
				(value as NotifyingHashSet<PFBankFeedRule>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFBusinessEvent> _BusinessEvent;
		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEvent
		{
			get
			{
				_LazyLoader?.Load(this, "BusinessEvent");
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				_BusinessEvent = value;
				(value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Getter and setter for the salesperson role of business events. The set built in the
		/// constructor uses the SalesPerson callbacks.
		/// </summary>
		private ICollection<PFBusinessEvent> _BusinessEventSalesperson_Card;
		[Mapped]
		public ICollection<PFBusinessEvent> BusinessEventSalesperson_Card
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
				(value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFBusinessEventTemplate> _BusinessEventTemplate;
		[Mapped]
		public ICollection<PFBusinessEventTemplate> BusinessEventTemplate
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
				(value as NotifyingHashSet<PFBusinessEventTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFBusinessEventTemplate> _BusinessEventTemplateSalesperson_Card;
		[Mapped]
		public ICollection<PFBusinessEventTemplate> BusinessEventTemplateSalesperson_Card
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
				(value as NotifyingHashSet<PFBusinessEventTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCardAddress> _CardAddress;
		[Mapped]
		public ICollection<PFCardAddress> CardAddress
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
				(value as NotifyingHashSet<PFCardAddress>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCardBalanceAndHistory> _CardBalanceAndHistory;
		[Mapped]
		public ICollection<PFCardBalanceAndHistory> CardBalanceAndHistory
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
				(value as NotifyingHashSet<PFCardBalanceAndHistory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCardCustomFieldValue> _CardCustomFieldValue;
		[Mapped]
		public ICollection<PFCardCustomFieldValue> CardCustomFieldValue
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
				(value as NotifyingHashSet<PFCardCustomFieldValue>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCardCustomListValue> _CardCustomListValue;
		[Mapped]
		public ICollection<PFCardCustomListValue> CardCustomListValue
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
				(value as NotifyingHashSet<PFCardCustomListValue>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCardImage> _CardImage;
		[Mapped]
		public ICollection<PFCardImage> CardImage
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
				(value as NotifyingHashSet<PFCardImage>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCardRegister> _CardRegister;
		[Mapped]
		public ICollection<PFCardRegister> CardRegister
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
				(value as NotifyingHashSet<PFCardRegister>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCardTagMapping> _CardTagMapping;
		[Mapped]
		public ICollection<PFCardTagMapping> CardTagMapping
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
				(value as NotifyingHashSet<PFCardTagMapping>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCompanySettings> _CompanySettings;
		[Mapped]
		public ICollection<PFCompanySettings> CompanySettings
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
				(value as NotifyingHashSet<PFCompanySettings>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFContactLog> _ContactLog;
		[Mapped]
		public ICollection<PFContactLog> ContactLog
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
				(value as NotifyingHashSet<PFContactLog>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFCustomerSellingDetails> _CustomerSellingDetails;
		[Mapped]
		public ICollection<PFCustomerSellingDetails> CustomerSellingDetails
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
				(value as NotifyingHashSet<PFCustomerSellingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Collection for the employee role of selling details. The constructor's set attaches
		/// entries through SalesPerson, not Card.
		/// </summary>
		private ICollection<PFCustomerSellingDetails> _CustomerSellingDetails_Employee;
		[Mapped]
		public ICollection<PFCustomerSellingDetails> CustomerSellingDetails_Employee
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
				(value as NotifyingHashSet<PFCustomerSellingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFEmployeePayAllocation> _EmployeePayAllocation;
		[Mapped]
		public ICollection<PFEmployeePayAllocation> EmployeePayAllocation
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
				(value as NotifyingHashSet<PFEmployeePayAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFEmployeePaymentTemplate> _EmployeePaymentTemplate;
		[Mapped]
		public ICollection<PFEmployeePaymentTemplate> EmployeePaymentTemplate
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
				(value as NotifyingHashSet<PFEmployeePaymentTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		[Mapped]
		public ICollection<PFEmployeePayrollDetails> EmployeePayrollDetails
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
				(value as NotifyingHashSet<PFEmployeePayrollDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFJob> _Job;
		[Mapped]
		public ICollection<PFJob> Job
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
				(value as NotifyingHashSet<PFJob>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFLiveCardRegistration> _LiveCardRegistration;
		[Mapped]
		public ICollection<PFLiveCardRegistration> LiveCardRegistration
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
				(value as NotifyingHashSet<PFLiveCardRegistration>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPayrollHistory> _PayrollHistory;
		[Mapped]
		public ICollection<PFPayrollHistory> PayrollHistory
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
				(value as NotifyingHashSet<PFPayrollHistory>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPayRun> _PayRun;
		[Mapped]
		public ICollection<PFPayRun> PayRun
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
				(value as NotifyingHashSet<PFPayRun>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPayRunTimesheetSelection> _PayRunTimesheetSelection;
		[Mapped]
		public ICollection<PFPayRunTimesheetSelection> PayRunTimesheetSelection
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
				(value as NotifyingHashSet<PFPayRunTimesheetSelection>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPurchasedItem> _PurchasedItem;
		[Mapped]
		public ICollection<PFPurchasedItem> PurchasedItem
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
				(value as NotifyingHashSet<PFPurchasedItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPurchaseOrder> _PurchaseOrder;
		[Mapped]
		public ICollection<PFPurchaseOrder> PurchaseOrder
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
				(value as NotifyingHashSet<PFPurchaseOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPurchaseOrderTemplate> _PurchaseOrderTemplate;
		[Mapped]
		public ICollection<PFPurchaseOrderTemplate> PurchaseOrderTemplate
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
				(value as NotifyingHashSet<PFPurchaseOrderTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPurchaseQuote> _PurchaseQuote;
		[Mapped]
		public ICollection<PFPurchaseQuote> PurchaseQuote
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
				(value as NotifyingHashSet<PFPurchaseQuote>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		[Mapped]
		public ICollection<PFPurchaseQuoteTemplate> PurchaseQuoteTemplate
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
				(value as NotifyingHashSet<PFPurchaseQuoteTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSaleOrder> _SaleOrder;
		[Mapped]
		public ICollection<PFSaleOrder> SaleOrder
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
				(value as NotifyingHashSet<PFSaleOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Sale orders in which this card is the SalesPerson. Sale orders owned through Card are in
		/// SaleOrder.
		/// </summary>
		private ICollection<PFSaleOrder> _SaleOrder_Card1;
		[Mapped]
		public ICollection<PFSaleOrder> SaleOrder_Card1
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
				(value as NotifyingHashSet<PFSaleOrder>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSaleOrderTemplate> _SaleOrderTemplate;
		[Mapped]
		public ICollection<PFSaleOrderTemplate> SaleOrderTemplate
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
				(value as NotifyingHashSet<PFSaleOrderTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSaleOrderTemplate> _SaleOrderTemplate_SalesPerson;
		[Mapped]
		public ICollection<PFSaleOrderTemplate> SaleOrderTemplate_SalesPerson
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
				(value as NotifyingHashSet<PFSaleOrderTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSaleQuote> _SaleQuote;
		[Mapped]
		public ICollection<PFSaleQuote> SaleQuote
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
				(value as NotifyingHashSet<PFSaleQuote>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSaleQuote> _SaleQuote_Card1;
		[Mapped]
		public ICollection<PFSaleQuote> SaleQuote_Card1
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
				(value as NotifyingHashSet<PFSaleQuote>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSaleQuoteTemplate> _SaleQuoteTemplate;
		[Mapped]
		public ICollection<PFSaleQuoteTemplate> SaleQuoteTemplate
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
				(value as NotifyingHashSet<PFSaleQuoteTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSaleQuoteTemplate> _SaleQuoteTemplate_SalesPerson;
		[Mapped]
		public ICollection<PFSaleQuoteTemplate> SaleQuoteTemplate_SalesPerson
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
				(value as NotifyingHashSet<PFSaleQuoteTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSupplierBuyingDetails> _SupplierBuyingDetails;
		[Mapped]
		public ICollection<PFSupplierBuyingDetails> SupplierBuyingDetails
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
				(value as NotifyingHashSet<PFSupplierBuyingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFSupplierPaymentDetails> _SupplierPaymentDetails;
		[Mapped]
		public ICollection<PFSupplierPaymentDetails> SupplierPaymentDetails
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
				(value as NotifyingHashSet<PFSupplierPaymentDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFTaxCode> _TaxCode;
		[Mapped]
		public ICollection<PFTaxCode> TaxCode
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
				(value as NotifyingHashSet<PFTaxCode>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFTimesheet> _Timesheet;
		[Mapped]
		public ICollection<PFTimesheet> Timesheet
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
				(value as NotifyingHashSet<PFTimesheet>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Timesheets linked through EmpCardRecord. Timesheets linked through Card are in
		/// Timesheet.
		/// </summary>
		private ICollection<PFTimesheet> _Timesheet_EmpCard;
		[Mapped]
		public ICollection<PFTimesheet> Timesheet_EmpCard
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
				(value as NotifyingHashSet<PFTimesheet>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PFTimesheetEntry> _TimesheetEntry;
		[Mapped]
		public ICollection<PFTimesheetEntry> TimesheetEntry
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
				(value as NotifyingHashSet<PFTimesheetEntry>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Entries linked through Employee. Entries linked through Card are in TimesheetEntry.
		/// </summary>
		private ICollection<PFTimesheetEntry> _TimesheetEntry_Employee;
		[Mapped]
		public ICollection<PFTimesheetEntry> TimesheetEntry_Employee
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
				(value as NotifyingHashSet<PFTimesheetEntry>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Last collection navigation. Like the others, it loads by name and runs the invoker
		/// before returning the field.
		/// </summary>
		private ICollection<PFCardBalanceForeign> _CardBalanceForeign;
		[Mapped]
		public ICollection<PFCardBalanceForeign> CardBalanceForeign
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
				(value as NotifyingHashSet<PFCardBalanceForeign>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// RealId is the id this card gives to other entities. The Currency and PaymentDetails
		/// setters read the same property on their targets to fill foreign keys. It returns the raw
		/// field, so it is 0 until a key has been assigned and again after ResetEntityId.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}
		#endregion

		#region INotifyPropertyChanged Members
		/// <summary>
		/// The field: target puts NonSerialized on the event's backing delegate, so subscribers are
		/// not serialized with the card.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Virtual, so a subclass can override how notification is sent. It raises nothing when no
		/// handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				// Reuses one shared args object with an empty property name instead of creating
				// one per call.
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Created once for the type and shared by every PFCard. String.Empty is the property name
		/// that every PropertyChanging event from this class carries.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				// A new args object is made on each call with the specific name, such as
				// "Currency" from the navigation setter or "Notes" from a scalar setter.
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// One of the callbacks the ActivitySlip set was built with. It raises this card's
		/// PropertyChanging and then assigns this card to the slip's Card property.
		/// </summary>
		private void attach_ActivitySlip(PFActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		/// <summary>
		/// Mirror of the attach callback: it raises PropertyChanging on this card and sets the
		/// slip's Card to null.
		/// </summary>
		private void detach_ActivitySlip(PFActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Record's callbacks write Customer instead of Card. That is the only difference from the
		/// ActivitySlip pair, although both sets hold PFActivitySlip.
		/// </summary>
		private void attach_Record(PFActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Customer = this;
		}

		private void detach_Record(PFActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Customer = null;
		}

		private void attach_ActivitySlipTransaction(PFActivitySlipTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_ActivitySlipTransaction(PFActivitySlipTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_BankFeedRule(PFBankFeedRule entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_BankFeedRule(PFBankFeedRule entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Salesperson-role attach: the business event's SalesPerson, not its Card, is pointed at
		/// this card.
		/// </summary>
		private void attach_BusinessEventSalesperson_Card(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_BusinessEventSalesperson_Card(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_BusinessEventTemplateSalesperson_Card(PFBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_BusinessEventTemplateSalesperson_Card(PFBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_CardAddress(PFCardAddress entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardAddress(PFCardAddress entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardBalanceAndHistory(PFCardBalanceAndHistory entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardBalanceAndHistory(PFCardBalanceAndHistory entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardCustomFieldValue(PFCardCustomFieldValue entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardCustomFieldValue(PFCardCustomFieldValue entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardCustomListValue(PFCardCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardCustomListValue(PFCardCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardImage(PFCardImage entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardImage(PFCardImage entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardRegister(PFCardRegister entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardRegister(PFCardRegister entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CardTagMapping(PFCardTagMapping entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardTagMapping(PFCardTagMapping entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CompanySettings(PFCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CompanySettings(PFCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_ContactLog(PFContactLog entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_ContactLog(PFContactLog entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Attaches selling details through SalesPerson. The detach partner below sets SalesPerson
		/// to null and leaves Card unchanged.
		/// </summary>
		private void attach_CustomerSellingDetails_Employee(PFCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_CustomerSellingDetails_Employee(PFCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_EmployeePayAllocation(PFEmployeePayAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_EmployeePayAllocation(PFEmployeePayAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_Job(PFJob entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_Job(PFJob entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_LiveCardRegistration(PFLiveCardRegistration entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_LiveCardRegistration(PFLiveCardRegistration entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PayrollHistory(PFPayrollHistory entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PayrollHistory(PFPayrollHistory entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PayRun(PFPayRun entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PayRun(PFPayRun entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PayRunTimesheetSelection(PFPayRunTimesheetSelection entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PayRunTimesheetSelection(PFPayRunTimesheetSelection entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PurchasedItem(PFPurchasedItem entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PurchasedItem(PFPurchasedItem entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PurchaseOrder(PFPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PurchaseOrder(PFPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PurchaseQuote(PFPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PurchaseQuote(PFPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_SaleOrder(PFSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SaleOrder(PFSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// SaleOrder_Card1 attach sets SalesPerson. attach_SaleOrder above sets Card on the same
		/// element type.
		/// </summary>
		private void attach_SaleOrder_Card1(PFSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_SaleOrder_Card1(PFSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_SaleOrderTemplate(PFSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SaleOrderTemplate(PFSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Template salesperson role: sets PFSaleOrderTemplate.SalesPerson to this card.
		/// </summary>
		private void attach_SaleOrderTemplate_SalesPerson(PFSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_SaleOrderTemplate_SalesPerson(PFSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Quote salesperson role: sets PFSaleQuote.SalesPerson. attach_SaleQuote sets Card
		/// instead.
		/// </summary>
		private void attach_SaleQuote_Card1(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_SaleQuote_Card1(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Quote-template salesperson role: sets PFSaleQuoteTemplate.SalesPerson to this card.
		/// </summary>
		private void attach_SaleQuoteTemplate_SalesPerson(PFSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}

		private void detach_SaleQuoteTemplate_SalesPerson(PFSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}

		private void attach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_SupplierPaymentDetails(PFSupplierPaymentDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_SupplierPaymentDetails(PFSupplierPaymentDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_TaxCode(PFTaxCode entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_TaxCode(PFTaxCode entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		private void attach_Timesheet(PFTimesheet entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_Timesheet(PFTimesheet entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Writes EmpCardRecord. attach_Timesheet above writes Card, so a timesheet's role follows
		/// the set it was added to.
		/// </summary>
		private void attach_Timesheet_EmpCard(PFTimesheet entity)
		{
			this.SendPropertyChanging();
			entity.EmpCardRecord = this;
		}

		private void detach_Timesheet_EmpCard(PFTimesheet entity)
		{
			this.SendPropertyChanging();
			entity.EmpCardRecord = null;
		}

		private void attach_TimesheetEntry(PFTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_TimesheetEntry(PFTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Writes the entry's Employee. attach_TimesheetEntry writes Card.
		/// </summary>
		private void attach_TimesheetEntry_Employee(PFTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.Employee = this;
		}

		private void detach_TimesheetEntry_Employee(PFTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.Employee = null;
		}

		/// <summary>
		/// Final attach pair. Like every other callback here, it raises PropertyChanging on this
		/// card before changing the child.
		/// </summary>
		private void attach_CardBalanceForeign(PFCardBalanceForeign entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}

		private void detach_CardBalanceForeign(PFCardBalanceForeign entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}

		/// <summary>
		/// Fills only empty slots, so services passed to the constructor are kept and a second call
		/// cannot replace any that are already set. Each factory runs only when its slot is null.
		/// After the two-argument constructor with non-null arguments, for example, only
		/// forceDetectChanges() is called.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if(_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if(_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if(_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Drops all three services. Afterwards getters return fields without loading, and setters
		/// raise events but start no change detection. A later SetServices fills all three again,
		/// because every slot is then null.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// The null check lets setters run on a card that has no services, such as a freshly built
		/// or deserialized one, without throwing.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes zero straight to the key field, with no PropertyChanging, PropertyChanged or
		/// ForceDetectChanges call. RealId then reports 0.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		#endregion
	}
}
#pragma warning restore 1591
