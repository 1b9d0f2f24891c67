/*
 * Maps one row of the Job table to a change-tracked object whose setters validate values, raise
 * the changing and changed events, then ask an injected IForceDetectChanges service to detect
 * changes. Reference setters keep the foreign-key field and the other side's collection in step.
 * Collection properties hold NotifyingHashSet instances whose attach and detach callbacks set each
 * child's back-reference to this job. Navigation getters first ask the EF Core ILazyLoader to load
 * the navigation, then pass the field to an ILoadInvoker. Services arrive through the second
 * constructor or SetServices and are removed by ClearServices; without them, getters and setters
 * skip loading and change detection.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Collections.Generic;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using System.Data.SqlTypes;

	/// <summary>
	/// There are no comments for PFJob in the schema.
	/// </summary>
	[Serializable]
	[Table("Job")]
	public class PFJob : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Backing fields for the mapped scalar columns; each setter writes its field only after
		/// its checks pass, so a rejected value leaves the old one in place and raises no events.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Row version bytes for the [Timestamp] property; EF Core treats such a property as a
		/// concurrency token that the database generates on insert and update.
		/// </summary>
		private byte[] _ChangeCtr;
		/// <summary>
		/// These decimal fields, like the two cached budget fields below, are checked against SQL
		/// precision 19 and scale 6 by their setters.
		/// </summary>
		private decimal _OpenIncome;
		private decimal _OpenCosts;
		private decimal _OpenExpenses;
		private double _PercentCompleted;
		/// <summary>
		/// Nullable dates; null skips the range check in the setters, while non-null values must
		/// lie within the SQL datetime range.
		/// </summary>
		private DateTime? _StartDate;
		private DateTime? _EndDate;
		private bool _IsTrackReimbursements;
		private bool _IsHeader;
		private System.String _Identifier;
		private bool _IsActive;
		private string _Name;
		private string _Description;
		private string _Contact;
		private string _Manager;
		private decimal _CachedTotalBudget;
		private decimal _CachedBudgetedAmountCompleted;
		private Guid? _UID;
		private DateTime _LastModified;
		/// <summary>
		/// Foreign key to the parent job; the ParentPtrJob setter writes it directly, but assigning
		/// ParentPtr does not touch _ParentPtrJob, so the two can differ until the navigation is
		/// reloaded.
		/// </summary>
		private int? _ParentPtr;
		/// <summary>
		/// Foreign key to the card; kept in step with _Card only when the Card setter is used.
		/// </summary>
		private int? _CustomerCardId;
		/// <summary>
		/// Parent side of the self-reference; its counterpart is the parent's _Record collection.
		/// </summary>
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJob _ParentPtrJob;
		private VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCard _Card;
		/// <summary>
		/// Child collections, each created in the constructor as a NotifyingHashSet bound to this
		/// job and to a matching attach/detach pair.
		/// </summary>
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFActivitySlip> _ActivitySlip;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBankFeedRuleAllocation> _BankFeedRuleAllocation;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine> _BusinessEventLine;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentEventFinancialLineJobAllocation> _EmployeePaymentEventFinancialLineJobAllocation;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentTemplateLineJobAllocation> _EmployeePaymentTemplateLineJobAllocation;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePayrollDetailsLine> _EmployeePayrollDetailsLine;
		/// <summary>
		/// Child jobs whose ParentPtrJob is this job; the same class sits on both ends of this
		/// relation.
		/// </summary>
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJob> _Record;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBalance> _JobBalance;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBudget> _JobBudget;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobCache> _JobCache;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobRegister> _JobRegister;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJournalLine> _JournalLine;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLine> _PurchaseOrderLine;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLine> _PurchaseQuoteLine;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLine> _SaleOrderLine;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLineTemplate> _SaleOrderLineTemplate;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLine> _SaleQuoteLine;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLineTemplate> _SaleQuoteLineTemplate;
		private ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimesheetEntry> _TimesheetEntry;
		/// <summary>
		/// Service references are excluded from binary serialization, so a deserialized instance
		/// has none until SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

    #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PFJob"/> class.
		/// </summary>
		public PFJob() {
			// Both references start null; the matching foreign-key fields keep their default of
			// null as well.
			_ParentPtrJob = null;
			_Card = null;
			// Each set receives this job and two callbacks, so adding to or removing from the set
			// can call back into the attach_ or detach_ method for that relation.
			_ActivitySlip = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFActivitySlip>(this, attach_ActivitySlip, detach_ActivitySlip);
			_BankFeedRuleAllocation = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBankFeedRuleAllocation>(this, attach_BankFeedRuleAllocation, detach_BankFeedRuleAllocation);
			_BusinessEventLine = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
			_BusinessEventLineTemplate = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLineTemplate>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
			_EmployeePaymentEventFinancialLineJobAllocation = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentEventFinancialLineJobAllocation>(this, attach_EmployeePaymentEventFinancialLineJobAllocation, detach_EmployeePaymentEventFinancialLineJobAllocation);
			_EmployeePaymentTemplateLineJobAllocation = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentTemplateLineJobAllocation>(this, attach_EmployeePaymentTemplateLineJobAllocation, detach_EmployeePaymentTemplateLineJobAllocation);
			_EmployeePayrollDetailsLine = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePayrollDetailsLine>(this, attach_EmployeePayrollDetailsLine, detach_EmployeePayrollDetailsLine);
			// attach_Record and detach_Record write the child's ParentPtrJob rather than a Job
			// property, because children of a job are jobs.
			_Record = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJob>(this, attach_Record, detach_Record);
			_JobBalance = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBalance>(this, attach_JobBalance, detach_JobBalance);
			_JobBudget = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBudget>(this, attach_JobBudget, detach_JobBudget);
			_JobCache = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobCache>(this, attach_JobCache, detach_JobCache);
			_JobRegister = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobRegister>(this, attach_JobRegister, detach_JobRegister);
			_JournalLine = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJournalLine>(this, attach_JournalLine, detach_JournalLine);
			_PurchaseOrderLine = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLine>(this, attach_PurchaseOrderLine, detach_PurchaseOrderLine);
			_NonFinancialInventoryEventLine = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFNonFinancialInventoryEventLine>(this, attach_NonFinancialInventoryEventLine, detach_NonFinancialInventoryEventLine);
			_PurchaseOrderLineTemplate = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLineTemplate>(this, attach_PurchaseOrderLineTemplate, detach_PurchaseOrderLineTemplate);
			_PurchaseQuoteLine = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLine>(this, attach_PurchaseQuoteLine, detach_PurchaseQuoteLine);
			_PurchaseQuoteLineTemplate = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLineTemplate>(this, attach_PurchaseQuoteLineTemplate, detach_PurchaseQuoteLineTemplate);
			_SaleOrderLine = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLine>(this, attach_SaleOrderLine, detach_SaleOrderLine);
			_SaleOrderLineTemplate = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLineTemplate>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
			_SaleQuoteLine = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLine>(this, attach_SaleQuoteLine, detach_SaleQuoteLine);
			_SaleQuoteLineTemplate = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLineTemplate>(this, attach_SaleQuoteLineTemplate, detach_SaleQuoteLineTemplate);
			_TimesheetEntry = new NotifyingHashSet<global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimesheetEntry>(this, attach_TimesheetEntry, detach_TimesheetEntry);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PFJob"/> class.
		/// </summary>
		/// <param name="lazyLoader">The lazy loader.</param>
		/// <param name="loadInvoker">The load invoker.</param>
		public PFJob(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
			// EF Core can supply an ILazyLoader through a constructor parameter of that type;
			// _ForceDetectChanges is not set here and stays null until SetServices supplies it, so
			// setters do not trigger change detection before then.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

    #endregion

    #region Properties

		/// <summary>
		/// There are no comments for RecordID in the schema.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[Column("RecordID")]
		public int RecordID
		{
			get {
				return _RecordID;
			}
			set {
				// Every scalar setter follows this order: compare, validate where needed, raise
				// PropertyChanging, write the field, raise PropertyChanged with the property name,
				// then call ForceDetectChanges; an equal value does none of these.
				if (_RecordID != value) 
				{
					// PropertyChanging is raised before the write so listeners see the old value
					// still in place.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for ChangeCtr in the schema.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get {
				return _ChangeCtr;
			}
			set {
				// Comparing byte[] with != checks references, so assigning a new array holding the
				// same bytes still counts as a change and raises both events.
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
		/// There are no comments for OpenIncome in the schema.
		/// </summary>
		[Mapped]
		[Column("OpenIncome")]
		public decimal OpenIncome
		{
			get {
				return _OpenIncome;
			}
			set {
				if (_OpenIncome != value) 
				{
					try 
					{
						// The converted value is discarded; the call is used only for its
						// exception. Precision 19 with scale 6 leaves 13 digits before the point,
						// so 9999999999999.5 passes while 10000000000000 does not.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) 
					{
						// Any failure from the conversion is wrapped with the data-format code,
						// and the throw happens before SendPropertyChanging, so listeners never
						// see a changing event for a rejected value.
						throw new HuxleyDataException(ExceptionCodes._DataTypeFormatExceptionID, ex);
					}
					// Reached only after the precision check, so the stored field keeps the
					// decimal exactly as passed in, with no rounding applied.
					SendPropertyChanging();
					_OpenIncome = value;
					SendPropertyChanged("OpenIncome");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for OpenCosts in the schema.
		/// </summary>
		[Mapped]
		[Column("OpenCosts")]
		public decimal OpenCosts
		{
			get {
				return _OpenCosts;
			}
			set {
				if (_OpenCosts != value) 
				{
					try 
					{
						// Same precision 19, scale 6 gate as OpenIncome; a negative value such as
						// -1234567890123.25 also passes, since the sign takes no digit.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) 
					{
						throw new HuxleyDataException(ExceptionCodes._DataTypeFormatExceptionID, ex);
					}
					SendPropertyChanging();
					_OpenCosts = value;
					SendPropertyChanged("OpenCosts");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for OpenExpenses in the schema.
		/// </summary>
		[Mapped]
		[Column("OpenExpenses")]
		public decimal OpenExpenses
		{
			get {
				return _OpenExpenses;
			}
			set {
				if (_OpenExpenses != value) 
				{
					try 
					{
						// A value with 14 integer digits, such as 12345678901234, exceeds the 13
						// allowed and makes this setter throw HuxleyDataException.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) 
					{
						throw new HuxleyDataException(ExceptionCodes._DataTypeFormatExceptionID, ex);
					}
					SendPropertyChanging();
					_OpenExpenses = value;
					SendPropertyChanged("OpenExpenses");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for PercentCompleted in the schema.
		/// </summary>
		[Mapped]
		[Column("PercentCompleted")]
		public double PercentCompleted
		{
			get {
				return _PercentCompleted;
			}
			set {
				// No range or precision check is made here, unlike the decimal and date setters,
				// so any double is stored as given.
				if (_PercentCompleted != value) 
				{
					SendPropertyChanging();
					_PercentCompleted = value;
					SendPropertyChanged("PercentCompleted");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for StartDate in the schema.
		/// </summary>
		[Mapped]
		[Column("StartDate", TypeName="datetime")]
		public DateTime? StartDate
		{
			get {
				return _StartDate;
			}
			set {
				if (_StartDate != value) 
				{
					// A null date is always accepted and clears the value.
					if (value != null) 
					{
						// The lifted comparisons reject any date earlier than SqlDateTime.MinValue
						// or later than SqlDateTime.MaxValue; default(DateTime), for example, lies
						// below the minimum and is rejected.
						if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || 
							value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) 
						{
							// The rejected value is passed along with the message so the exception
							// carries what was attempted.
							throw new HuxleyDataException(ExceptionCodes._DataTypeFormatExceptionID , "Invalid Date", value);
						}				
					}
					SendPropertyChanging();
					_StartDate = value;
					SendPropertyChanged("StartDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for EndDate in the schema.
		/// </summary>
		[Mapped]
		[Column("EndDate", TypeName="datetime")]
		public DateTime? EndDate
		{
			get {
				return _EndDate;
			}
			set {
				if (_EndDate != value) 
				{
					if (value != null) 
					{
						// Only the SQL range is checked; this setter does not compare against
						// StartDate, so an end date before the start date is accepted.
						if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || 
							value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) 
						{
							throw new HuxleyDataException(ExceptionCodes._DataTypeFormatExceptionID , "Invalid Date", value);
						}				
					}
					SendPropertyChanging();
					_EndDate = value;
					SendPropertyChanged("EndDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for IsTrackReimbursements in the schema.
		/// </summary>
		[Mapped]
		[Column("IsTrackReimbursements")]
		public bool IsTrackReimbursements
		{
			get {
				return _IsTrackReimbursements;
			}
			set {
				// Plain flag: no validation, only the change check and notifications.
				if (_IsTrackReimbursements != value) 
				{
					SendPropertyChanging();
					_IsTrackReimbursements = value;
					SendPropertyChanged("IsTrackReimbursements");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for IsHeader in the schema.
		/// </summary>
		[Mapped]
		[Column("IsHeader")]
		public bool IsHeader
		{
			get {
				return _IsHeader;
			}
			set {
				// Same pattern as the other flags; assigning the current value raises nothing.
				if (_IsHeader != value) 
				{
					SendPropertyChanging();
					_IsHeader = value;
					SendPropertyChanged("IsHeader");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Identifier in the schema.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Identifier")]
		public System.String Identifier
		{
			get {
				return _Identifier;
			}
			set {
				// String != compares by value, so a different instance with the same text is not a
				// change; null and the empty string are different values.
				if (_Identifier != value) 
				{
					SendPropertyChanging();
					_Identifier = value;
					SendPropertyChanged("Identifier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for IsActive in the schema.
		/// </summary>
		[Mapped]
		[Column("IsActive")]
		public bool IsActive
		{
			get {
				return _IsActive;
			}
			set {
				// Flag with no validation; a change still triggers change detection through the
				// services.
				if (_IsActive != value) 
				{
					SendPropertyChanging();
					_IsActive = value;
					SendPropertyChanged("IsActive");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Name in the schema.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get {
				return _Name;
			}
			set {
				// [StringLength(255)] is not enforced by the setter; a longer string is stored and
				// is only caught wherever that attribute is read.
				if (_Name != value) 
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Description in the schema.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
			get {
				return _Description;
			}
			set {
				if (_Description != value) 
				{
					SendPropertyChanging();
					// No length or content check, the same as Name.
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Contact in the schema.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Contact")]
		public string Contact
		{
			get {
				return _Contact;
			}
			set {
				if (_Contact != value) 
				{
					SendPropertyChanging();
					// Stored as free text; no link to Card or CustomerCardId is kept.
					_Contact = value;
					SendPropertyChanged("Contact");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Manager in the schema.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Manager")]
		public string Manager
		{
			get {
				return _Manager;
			}
			set {
				if (_Manager != value) 
				{
					SendPropertyChanging();
					// Free text with no validation, like Contact.
					_Manager = value;
					SendPropertyChanged("Manager");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for CachedTotalBudget in the schema.
		/// </summary>
		[Mapped]
		[Column("CachedTotalBudget")]
		public decimal CachedTotalBudget
		{
			get {
				return _CachedTotalBudget;
			}
			set {
				if (_CachedTotalBudget != value) 
				{
					try 
					{
						// Precision 19, scale 6 check as for the open amounts; a failure leaves
						// the cached total unchanged.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) 
					{
						throw new HuxleyDataException(ExceptionCodes._DataTypeFormatExceptionID, ex);
					}
					SendPropertyChanging();
					_CachedTotalBudget = value;
					SendPropertyChanged("CachedTotalBudget");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for CachedBudgetedAmountCompleted in the schema.
		/// </summary>
		[Mapped]
		[Column("CachedBudgetedAmountCompleted")]
		public decimal CachedBudgetedAmountCompleted
		{
			get {
				return _CachedBudgetedAmountCompleted;
			}
			set {
				if (_CachedBudgetedAmountCompleted != value) 
				{
					try 
					{
						// Same check again; each cached value is validated on its own, with no
						// relation enforced between the two cached fields.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) 
					{
						throw new HuxleyDataException(ExceptionCodes._DataTypeFormatExceptionID, ex);
					}
					SendPropertyChanging();
					_CachedBudgetedAmountCompleted = value;
					SendPropertyChanged("CachedBudgetedAmountCompleted");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for UID in the schema.
		/// </summary>
		[Mapped]
		[Column("UID")]
		public Guid? UID
		{
			get {
				return _UID;
			}
			set {
				// Nullable Guid with no validation; null and Guid.Empty are distinct values here.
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
		/// There are no comments for LastModified in the schema.
		/// </summary>
		[Mapped]
		[Column("LastModified", TypeName="datetime")]
		public DateTime LastModified
		{
			get {
				return _LastModified;
			}
			set {
				if (_LastModified != value) 
				{
					// Unlike StartDate and EndDate this property is not nullable, so every
					// assignment goes through the range check.
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || 
						value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) 
					{
						throw new HuxleyDataException(ExceptionCodes._DataTypeFormatExceptionID , "Invalid Date", value);
					}				
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for ParentPtr in the schema.
		/// </summary>
		[Mapped]
		[Column("ParentPtr")]
		public int? ParentPtr
		{
			get {
				return _ParentPtr;
			}
			set {
				// Writing the key directly does not update ParentPtrJob or either job's Record
				// collection.
				if (_ParentPtr != value) 
				{
					SendPropertyChanging();
					_ParentPtr = value;
					SendPropertyChanged("ParentPtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for CustomerCardId in the schema.
		/// </summary>
		[Mapped]
		[Column("CustomerCardId")]
		public int? CustomerCardId
		{
			get {
				return _CustomerCardId;
			}
			set {
				// Writing the key directly does not update Card or the card's Job collection.
				if (_CustomerCardId != value) 
				{
					SendPropertyChanging();
					_CustomerCardId = value;
					SendPropertyChanged("CustomerCardId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The navigation property for the parent <see cref="PFJob"/> of this entity.
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJob ParentPtrJob
		{
			get {
				// Load runs before the field is read, so the returned value reflects anything the
				// loader filled in.
				_LazyLoader?.Load(this, nameof(ParentPtrJob));
				// The load invoker receives the field after the lazy load; with no services both
				// calls are skipped and the field is returned as is.
				_LoadInvoker?.Invoke(_ParentPtrJob);
				return _ParentPtrJob;
			}
			set {
				var previousValue = _ParentPtrJob;
				// Reference identity decides change here; the guard also stops the mutual calls
				// between this setter and the collection callbacks.
				if (!ReferenceEquals(previousValue, value))
				{
					// Raised once before both the navigation and the foreign key are rewritten.
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before removal so that if the removal calls
						// detach_Record, which assigns null back into this setter, the identity
						// guard returns at once instead of recursing.
						_ParentPtrJob = null;
						previousValue.Record.Remove(this);
					}
					// The field is set before adding to the new parent's Record, so a callback
					// through attach_Record finds this same value already stored and stops.
					_ParentPtrJob = value;
					if (value != null)
					{
						value.Record.Add(this);
						// The key comes from the parent's RealId, which is its RecordID; a parent
						// with RecordID 42 gives ParentPtr 42, and a parent not yet saved gives 0.
						_ParentPtr = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the parent also clears the foreign key, without a separate
						// ParentPtr event.
						_ParentPtr = null;
					}
					// Only the navigation's name is announced; listeners bound to ParentPtr get no
					// changed event even though its field was rewritten.
					SendPropertyChanged("ParentPtrJob");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The navigation property for the <see cref="PFCard"/> that is related to this entity.
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCard Card
		{
			get {
				// Loads the card navigation before returning it, as ParentPtrJob does.
				_LazyLoader?.Load(this, nameof(Card));
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set {
				var previousValue = _Card;
				if (!ReferenceEquals(previousValue, value))
				{
					// Follows the same order as ParentPtrJob: clear the old field, remove this job
					// from the old card's Job collection, store the new card, add to its
					// collection, then copy its RealId into the key.
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Card = null;
						previousValue.Job.Remove(this);
					}
					_Card = value;
					if (value != null)
					{
						value.Job.Add(this);
						// A card with RecordID 7 in its RealId gives CustomerCardId 7.
						_CustomerCardId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Setting Card to null clears CustomerCardId without raising a
						// CustomerCardId event.
						_CustomerCardId = null;
					}
					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The navigation property for the <see cref="PFActivitySlip"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFActivitySlip> ActivitySlip
		{
			get {
				// Collection getters lazy load by navigation name, then pass the set to the load
				// invoker, before returning it.
				_LazyLoader?.Load(this, nameof(ActivitySlip));
				_LoadInvoker?.Invoke(_ActivitySlip);
				return _ActivitySlip;
			}
			set {
				// The new collection replaces the old one without raising the changing or changed
				// events; only a NotifyingHashSet gets this job's services injected, and other
				// collection types are stored as given.
				_ActivitySlip = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFActivitySlip>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFBankFeedRuleAllocation"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBankFeedRuleAllocation> BankFeedRuleAllocation
		{
			get {
				_LazyLoader?.Load(this, nameof(BankFeedRuleAllocation));
				_LoadInvoker?.Invoke(_BankFeedRuleAllocation);
				return _BankFeedRuleAllocation;
			}
			set {
				// Replacing the set does not call detach on the old members or attach on the new
				// ones; only the reference changes.
				_BankFeedRuleAllocation = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBankFeedRuleAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFBusinessEventLine"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine> BusinessEventLine
		{
			get {
				_LazyLoader?.Load(this, nameof(BusinessEventLine));
				_LoadInvoker?.Invoke(_BusinessEventLine);
				return _BusinessEventLine;
			}
			set {
				_BusinessEventLine = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFBusinessEventLineTemplate"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLineTemplate> BusinessEventLineTemplate
		{
			get {
				_LazyLoader?.Load(this, nameof(BusinessEventLineTemplate));
				_LoadInvoker?.Invoke(_BusinessEventLineTemplate);
				return _BusinessEventLineTemplate;
			}
			set {
				_BusinessEventLineTemplate = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFEmployeePaymentEventFinancialLineJobAllocation"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentEventFinancialLineJobAllocation> EmployeePaymentEventFinancialLineJobAllocation
		{
			get {
				_LazyLoader?.Load(this, nameof(EmployeePaymentEventFinancialLineJobAllocation));
				_LoadInvoker?.Invoke(_EmployeePaymentEventFinancialLineJobAllocation);
				return _EmployeePaymentEventFinancialLineJobAllocation;
			}
			set {
				_EmployeePaymentEventFinancialLineJobAllocation = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentEventFinancialLineJobAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFEmployeePaymentTemplateLineJobAllocation"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentTemplateLineJobAllocation> EmployeePaymentTemplateLineJobAllocation
		{
			get {
				_LazyLoader?.Load(this, nameof(EmployeePaymentTemplateLineJobAllocation));
				_LoadInvoker?.Invoke(_EmployeePaymentTemplateLineJobAllocation);
				return _EmployeePaymentTemplateLineJobAllocation;
			}
			set {
				_EmployeePaymentTemplateLineJobAllocation = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentTemplateLineJobAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFEmployeePayrollDetailsLine"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePayrollDetailsLine> EmployeePayrollDetailsLine
		{
			get {
				_LazyLoader?.Load(this, nameof(EmployeePayrollDetailsLine));
				_LoadInvoker?.Invoke(_EmployeePayrollDetailsLine);
				return _EmployeePayrollDetailsLine;
			}
			set {
				_EmployeePayrollDetailsLine = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePayrollDetailsLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the child <see cref="PFJob"/>s of this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJob> Record
		{
			get {
				// Lazy loads the child jobs of this job, as the other collection getters do.
				_LazyLoader?.Load(this, nameof(Record));
				_LoadInvoker?.Invoke(_Record);
				return _Record;
			}
			set {
				// Replacing the child set leaves each child's ParentPtrJob as it was.
				_Record = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJob>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFJobBalance"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBalance> JobBalance
		{
			get {
				_LazyLoader?.Load(this, nameof(JobBalance));
				_LoadInvoker?.Invoke(_JobBalance);
				return _JobBalance;
			}
			set {
				// Same replacement rule as the other collections; ForceDetectChanges runs even
				// when the same set is assigned again.
				_JobBalance = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBalance>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFJobBudget"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBudget> JobBudget
		{
			get {
				_LazyLoader?.Load(this, nameof(JobBudget));
				_LoadInvoker?.Invoke(_JobBudget);
				return _JobBudget;
			}
			set {
				_JobBudget = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBudget>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFJobCache"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobCache> JobCache
		{
			get {
				_LazyLoader?.Load(this, nameof(JobCache));
				_LoadInvoker?.Invoke(_JobCache);
				return _JobCache;
			}
			set {
				_JobCache = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobCache>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFJobRegister"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobRegister> JobRegister
		{
			get {
				_LazyLoader?.Load(this, nameof(JobRegister));
				_LoadInvoker?.Invoke(_JobRegister);
				return _JobRegister;
			}
			set {
				_JobRegister = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobRegister>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFJournalLine"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJournalLine> JournalLine
		{
			get {
				_LazyLoader?.Load(this, nameof(JournalLine));
				_LoadInvoker?.Invoke(_JournalLine);
				return _JournalLine;
			}
			set {
				_JournalLine = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJournalLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFPurchaseOrderLine"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLine> PurchaseOrderLine
		{
			get {
				_LazyLoader?.Load(this, nameof(PurchaseOrderLine));
				_LoadInvoker?.Invoke(_PurchaseOrderLine);
				return _PurchaseOrderLine;
			}
			set {
				_PurchaseOrderLine = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFNonFinancialInventoryEventLine"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
		{
			get {
				_LazyLoader?.Load(this, nameof(NonFinancialInventoryEventLine));
				_LoadInvoker?.Invoke(_NonFinancialInventoryEventLine);
				return _NonFinancialInventoryEventLine;
			}
			set {
				// No null check; assigning null stores null and later calls to this getter return
				// null.
				_NonFinancialInventoryEventLine = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFNonFinancialInventoryEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFPurchaseOrderLineTemplate"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
		{
			get {
				_LazyLoader?.Load(this, nameof(PurchaseOrderLineTemplate));
				_LoadInvoker?.Invoke(_PurchaseOrderLineTemplate);
				return _PurchaseOrderLineTemplate;
			}
			set {
				_PurchaseOrderLineTemplate = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFPurchaseQuoteLine"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLine> PurchaseQuoteLine
		{
			get {
				_LazyLoader?.Load(this, nameof(PurchaseQuoteLine));
				_LoadInvoker?.Invoke(_PurchaseQuoteLine);
				return _PurchaseQuoteLine;
			}
			set {
				_PurchaseQuoteLine = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFPurchaseQuoteLineTemplate"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
		{
			get {
				_LazyLoader?.Load(this, nameof(PurchaseQuoteLineTemplate));
				_LoadInvoker?.Invoke(_PurchaseQuoteLineTemplate);
				return _PurchaseQuoteLineTemplate;
			}
			set {
				_PurchaseQuoteLineTemplate = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFSaleOrderLine"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLine> SaleOrderLine
		{
			get {
				_LazyLoader?.Load(this, nameof(SaleOrderLine));
				_LoadInvoker?.Invoke(_SaleOrderLine);
				return _SaleOrderLine;
			}
			set {
				_SaleOrderLine = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFSaleOrderLineTemplate"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLineTemplate> SaleOrderLineTemplate
		{
			get {
				_LazyLoader?.Load(this, nameof(SaleOrderLineTemplate));
				_LoadInvoker?.Invoke(_SaleOrderLineTemplate);
				return _SaleOrderLineTemplate;
			}
			set {
				_SaleOrderLineTemplate = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFSaleQuoteLine"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLine> SaleQuoteLine
		{
			get {
				_LazyLoader?.Load(this, nameof(SaleQuoteLine));
				_LoadInvoker?.Invoke(_SaleQuoteLine);
				return _SaleQuoteLine;
			}
			set {
				_SaleQuoteLine = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFSaleQuoteLineTemplate"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
		{
			get {
				_LazyLoader?.Load(this, nameof(SaleQuoteLineTemplate));
				_LoadInvoker?.Invoke(_SaleQuoteLineTemplate);
				return _SaleQuoteLineTemplate;
			}
			set {
				_SaleQuoteLineTemplate = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}


		/// <summary>
		/// The navigation property for the <see cref="PFTimesheetEntry"/>s that are related to this entity.
		/// </summary>
		[Mapped]
		public ICollection<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimesheetEntry> TimesheetEntry
		{
			get {
				_LazyLoader?.Load(this, nameof(TimesheetEntry));
				_LoadInvoker?.Invoke(_TimesheetEntry);
				return _TimesheetEntry;
			}
			set {
				// The last child collection follows the same rule: any value is stored, and only a
				// NotifyingHashSet receives the services.
				_TimesheetEntry = value;
				(value as NotifyingHashSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimesheetEntry>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Used by related entities' reference setters to fill their foreign keys; it returns the
		/// raw _RecordID, which is 0 for a new job until a key is assigned.
		/// </summary>
		int IEntityServices.RealId
		{
			get {
				return _RecordID;
			}
		}

	#endregion

	#region INotifyPropertyChanging, INotifyPropertyChanged

		/// <summary>
		/// Occurs when a property value is changing.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Occurs when a property value is changed.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared instance with an empty name is reused for every changing event, so listeners
		/// cannot tell from the event which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Called when a property value is changing.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			// Raised with no property name and also by each attach and detach callback, so a
			// single assignment can raise several changing events.
			if ((PropertyChanging != null)) {
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called when a property value is changed.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		protected virtual void SendPropertyChanged(string propertyName) {
			// A new args object carries the exact property name for each changed event.
			if ((PropertyChanged != null)) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

    #region Entity service

		/// <summary>
		/// Invoked as the activity slip collection's attach callback: announces a change on this
		/// job, then points the slip's Job at this job.
		/// </summary>
		private void attach_ActivitySlip(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFActivitySlip entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		/// <summary>
		/// Detach callback for activity slips: raises PropertyChanging on this job, then clears the
		/// slip's Job.
		/// </summary>
		private void detach_ActivitySlip(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFActivitySlip entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_BankFeedRuleAllocation(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBankFeedRuleAllocation entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_BankFeedRuleAllocation(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBankFeedRuleAllocation entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_BusinessEventLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_BusinessEventLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_BusinessEventLineTemplate(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLineTemplate entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_BusinessEventLineTemplate(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLineTemplate entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_EmployeePaymentEventFinancialLineJobAllocation(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentEventFinancialLineJobAllocation entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_EmployeePaymentEventFinancialLineJobAllocation(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentEventFinancialLineJobAllocation entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_EmployeePaymentTemplateLineJobAllocation(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentTemplateLineJobAllocation entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_EmployeePaymentTemplateLineJobAllocation(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePaymentTemplateLineJobAllocation entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_EmployeePayrollDetailsLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePayrollDetailsLine entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_EmployeePayrollDetailsLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFEmployeePayrollDetailsLine entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		/// <summary>
		/// Sets the child's ParentPtrJob, whose setter stores this job, adds the child to this
		/// Record set again and copies this job's RealId into the child's ParentPtr.
		/// </summary>
		private void attach_Record(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJob entity) {
			SendPropertyChanging();
			entity.ParentPtrJob = this;
		}

		/// <summary>
		/// Clearing the child's ParentPtrJob also sets the child's ParentPtr to null through that
		/// setter.
		/// </summary>
		private void detach_Record(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJob entity) {
			SendPropertyChanging();
			entity.ParentPtrJob = null;
		}

		/// <summary>
		/// The remaining attach callbacks all follow one pattern: raise PropertyChanging on this
		/// job, then set the child's Job to this job.
		/// </summary>
		private void attach_JobBalance(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBalance entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		/// <summary>
		/// The remaining detach callbacks all raise PropertyChanging on this job, then set the
		/// child's Job to null.
		/// </summary>
		private void detach_JobBalance(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBalance entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_JobBudget(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBudget entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_JobBudget(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobBudget entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_JobCache(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobCache entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_JobCache(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobCache entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_JobRegister(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobRegister entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_JobRegister(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJobRegister entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_JournalLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJournalLine entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_JournalLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJournalLine entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_PurchaseOrderLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLine entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_PurchaseOrderLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLine entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_NonFinancialInventoryEventLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFNonFinancialInventoryEventLine entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_NonFinancialInventoryEventLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFNonFinancialInventoryEventLine entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_PurchaseOrderLineTemplate(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLineTemplate entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_PurchaseOrderLineTemplate(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseOrderLineTemplate entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_PurchaseQuoteLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLine entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_PurchaseQuoteLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLine entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_PurchaseQuoteLineTemplate(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLineTemplate entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_PurchaseQuoteLineTemplate(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFPurchaseQuoteLineTemplate entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_SaleOrderLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLine entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_SaleOrderLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLine entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_SaleOrderLineTemplate(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLineTemplate entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_SaleOrderLineTemplate(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleOrderLineTemplate entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_SaleQuoteLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLine entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_SaleQuoteLine(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLine entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_SaleQuoteLineTemplate(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLineTemplate entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_SaleQuoteLineTemplate(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSaleQuoteLineTemplate entity) {
			SendPropertyChanging();
			entity.Job = null;
		}

		private void attach_TimesheetEntry(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimesheetEntry entity) {
			SendPropertyChanging();
			entity.Job = this;
		}

		private void detach_TimesheetEntry(global::VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimesheetEntry entity) {
			SendPropertyChanging();
			// This is the last callback pair; each collection created in the constructor has its
			// own attach and detach method above.
			entity.Job = null;
		}

    /// <summary>
    /// Sets the entity services.
    /// </summary>
    /// <param name="lazyLoader">The lazy loader.</param>
    /// <param name="loadInvoker">The load invoker.</param>
    /// <param name="forceDetectChanges">The force detect changes.</param>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges) {
			// Each factory is invoked only when its field is still null, so services passed
			// through the constructor are kept and calling this a second time changes nothing.
			if (_LazyLoader == null) {
				_LazyLoader = lazyLoader.Invoke();
			}
			if (_LoadInvoker == null) {
				_LoadInvoker = loadInvoker.Invoke();
			}
			if (_ForceDetectChanges == null) {
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
		}

    /// <summary>
    /// Clears the entity services.
    /// </summary>
		void IEntityServices.ClearServices() {
			// After clearing, getters return fields without lazy loading and setters no longer
			// trigger change detection, until SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

    /// <summary>
    /// Forces the detect changes.
    /// </summary>
		void IEntityServices.ForceDetectChanges() {
			// Does nothing while no IForceDetectChanges service has been supplied.
			_ForceDetectChanges?.ForceDetectChanges();
		}

    /// <summary>
    /// Resets the entity id.
    /// </summary>
		void IEntityServices.ResetEntityId() {
			// Writes the field directly, so no changing or changed events fire and no change
			// detection is requested; RealId returns 0 afterwards.
			_RecordID = default;
		}

	#endregion

	}
}
