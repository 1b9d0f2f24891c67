/*
 * Maps one row of the Job table to an object that LINQ to SQL can query, track and save. It holds
 * scalar columns, two foreign-key references (a parent job and a customer card), and child
 * collections keyed by this job's RecordID. Each scalar setter ignores unchanged values and checks
 * decimal and date ranges. It then raises PropertyChanging before the write and PropertyChanged
 * after it, so a change tracker can take a snapshot first. Reference setters and the attach and
 * detach handlers keep both sides of each association in step. Jobs form a tree through ParentPtr,
 * and Record lists the child jobs of a job.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps the class to the Job table. Serializable lets instances go through binary
	/// serialization; the two event fields further down are excluded, so subscribers are not
	/// carried along with the data.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Job")]
	[global::System.Serializable()]
	public class PFJob : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging.
		/// Listeners learn that some property is about to change but not which one, and no new
		/// object is allocated per setter call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key, filled in by the database on insert. Child rows and child jobs
		/// refer to it through their JobId or ParentPtr keys.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row version that the database replaces on every write; it is compared on update to
		/// detect concurrent edits.
		/// </summary>
		private Binary _ChangeCtr;
		
		private decimal _OpenIncome;
		
		private decimal _OpenCosts;
		
		private decimal _OpenExpenses;
		
		private double _PercentCompleted;
		
		private System.Nullable<System.DateTime> _StartDate;
		
		private System.Nullable<System.DateTime> _EndDate;
		
		private bool _IsTrackReimbursements;
		
		private bool _IsHeader;
		
		private string _Identifier;
		
		private bool _IsActive;
		
		private string _Name;
		
		private string _Description;
		
		private string _Contact;
		
		private string _Manager;
		
		private decimal _CachedTotalBudget;
		
		private decimal _CachedBudgetedAmountCompleted;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		/// <summary>
		/// Raw key of the parent job; null marks a top-level job. It must agree with _ParentPtrJob,
		/// and the two setters below enforce that.
		/// </summary>
		private System.Nullable<int> _ParentPtr;
		
		/// <summary>
		/// Raw key of the customer card, kept in step with _Card in the same way as _ParentPtr with
		/// its reference.
		/// </summary>
		private System.Nullable<int> _CustomerCardId;
		
		/// <summary>
		/// Starts as default, meaning nothing is loaded or assigned yet. That state is what lets
		/// ParentPtr be written directly on a fresh object.
		/// </summary>
		private EntityRef<PFJob> _ParentPtrJob;
		
		private EntityRef<PFCard> _Card;
		
		private EntitySet<PFActivitySlip> _ActivitySlip;
		
		private EntitySet<PFBankFeedRuleAllocation> _BankFeedRuleAllocation;
		
		private EntitySet<PFBusinessEventLine> _BusinessEventLine;
		
		private EntitySet<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
		
		private EntitySet<PFEmployeePaymentEventFinancialLineJobAllocation> _EmployeePaymentEventFinancialLineJobAllocation;
		
		private EntitySet<PFEmployeePaymentTemplateLineJobAllocation> _EmployeePaymentTemplateLineJobAllocation;
		
		private EntitySet<PFEmployeePayrollDetailsLine> _EmployeePayrollDetailsLine;
		
		/// <summary>
		/// Child jobs whose ParentPtr equals this job's RecordID, the other side of the parent
		/// link.
		/// </summary>
		private EntitySet<PFJob> _Record;
		
		private EntitySet<PFJobBalance> _JobBalance;
		
		private EntitySet<PFJobBudget> _JobBudget;
		
		private EntitySet<PFJobCache> _JobCache;
		
		private EntitySet<PFJobRegister> _JobRegister;
		
		private EntitySet<PFJournalLine> _JournalLine;
		
		private EntitySet<PFPurchaseOrderLine> _PurchaseOrderLine;
		
		private EntitySet<PFNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;
		
		private EntitySet<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
		
		private EntitySet<PFPurchaseQuoteLine> _PurchaseQuoteLine;
		
		private EntitySet<PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
		
		private EntitySet<PFSaleOrderLine> _SaleOrderLine;
		
		private EntitySet<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;
		
		private EntitySet<PFSaleQuoteLine> _SaleQuoteLine;
		
		private EntitySet<PFSaleQuoteLineTemplate> _SaleQuoteLineTemplate;
		
		private EntitySet<PFTimesheetEntry> _TimesheetEntry;
		
		/// <summary>
		/// Each EntitySet is given this job's attach and detach handlers, so adding or removing an
		/// item through a collection also rewrites that item's back reference. The two EntityRef
		/// fields start empty, so the foreign keys stay writable until a reference is loaded or
		/// assigned.
		/// </summary>
		public PFJob() {
			this._ParentPtrJob = default(EntityRef<PFJob>);
			this._Card = default(EntityRef<PFCard>);
			this._ActivitySlip = new EntitySet<PFActivitySlip>(new Action<PFActivitySlip>(this.attach_ActivitySlip), new Action<PFActivitySlip>(this.detach_ActivitySlip));
			this._BankFeedRuleAllocation = new EntitySet<PFBankFeedRuleAllocation>(new Action<PFBankFeedRuleAllocation>(this.attach_BankFeedRuleAllocation), new Action<PFBankFeedRuleAllocation>(this.detach_BankFeedRuleAllocation));
			this._BusinessEventLine = new EntitySet<PFBusinessEventLine>(new Action<PFBusinessEventLine>(this.attach_BusinessEventLine), new Action<PFBusinessEventLine>(this.detach_BusinessEventLine));
			this._BusinessEventLineTemplate = new EntitySet<PFBusinessEventLineTemplate>(new Action<PFBusinessEventLineTemplate>(this.attach_BusinessEventLineTemplate), new Action<PFBusinessEventLineTemplate>(this.detach_BusinessEventLineTemplate));
			this._EmployeePaymentEventFinancialLineJobAllocation = new EntitySet<PFEmployeePaymentEventFinancialLineJobAllocation>(new Action<PFEmployeePaymentEventFinancialLineJobAllocation>(this.attach_EmployeePaymentEventFinancialLineJobAllocation), new Action<PFEmployeePaymentEventFinancialLineJobAllocation>(this.detach_EmployeePaymentEventFinancialLineJobAllocation));
			this._EmployeePaymentTemplateLineJobAllocation = new EntitySet<PFEmployeePaymentTemplateLineJobAllocation>(new Action<PFEmployeePaymentTemplateLineJobAllocation>(this.attach_EmployeePaymentTemplateLineJobAllocation), new Action<PFEmployeePaymentTemplateLineJobAllocation>(this.detach_EmployeePaymentTemplateLineJobAllocation));
			this._EmployeePayrollDetailsLine = new EntitySet<PFEmployeePayrollDetailsLine>(new Action<PFEmployeePayrollDetailsLine>(this.attach_EmployeePayrollDetailsLine), new Action<PFEmployeePayrollDetailsLine>(this.detach_EmployeePayrollDetailsLine));
			this._Record = new EntitySet<PFJob>(new Action<PFJob>(this.attach_Record), new Action<PFJob>(this.detach_Record));
			this._JobBalance = new EntitySet<PFJobBalance>(new Action<PFJobBalance>(this.attach_JobBalance), new Action<PFJobBalance>(this.detach_JobBalance));
			this._JobBudget = new EntitySet<PFJobBudget>(new Action<PFJobBudget>(this.attach_JobBudget), new Action<PFJobBudget>(this.detach_JobBudget));
			this._JobCache = new EntitySet<PFJobCache>(new Action<PFJobCache>(this.attach_JobCache), new Action<PFJobCache>(this.detach_JobCache));
			this._JobRegister = new EntitySet<PFJobRegister>(new Action<PFJobRegister>(this.attach_JobRegister), new Action<PFJobRegister>(this.detach_JobRegister));
			this._JournalLine = new EntitySet<PFJournalLine>(new Action<PFJournalLine>(this.attach_JournalLine), new Action<PFJournalLine>(this.detach_JournalLine));
			this._PurchaseOrderLine = new EntitySet<PFPurchaseOrderLine>(new Action<PFPurchaseOrderLine>(this.attach_PurchaseOrderLine), new Action<PFPurchaseOrderLine>(this.detach_PurchaseOrderLine));
			this._NonFinancialInventoryEventLine = new EntitySet<PFNonFinancialInventoryEventLine>(new Action<PFNonFinancialInventoryEventLine>(this.attach_NonFinancialInventoryEventLine), new Action<PFNonFinancialInventoryEventLine>(this.detach_NonFinancialInventoryEventLine));
			this._PurchaseOrderLineTemplate = new EntitySet<PFPurchaseOrderLineTemplate>(new Action<PFPurchaseOrderLineTemplate>(this.attach_PurchaseOrderLineTemplate), new Action<PFPurchaseOrderLineTemplate>(this.detach_PurchaseOrderLineTemplate));
			this._PurchaseQuoteLine = new EntitySet<PFPurchaseQuoteLine>(new Action<PFPurchaseQuoteLine>(this.attach_PurchaseQuoteLine), new Action<PFPurchaseQuoteLine>(this.detach_PurchaseQuoteLine));
			this._PurchaseQuoteLineTemplate = new EntitySet<PFPurchaseQuoteLineTemplate>(new Action<PFPurchaseQuoteLineTemplate>(this.attach_PurchaseQuoteLineTemplate), new Action<PFPurchaseQuoteLineTemplate>(this.detach_PurchaseQuoteLineTemplate));
			this._SaleOrderLine = new EntitySet<PFSaleOrderLine>(new Action<PFSaleOrderLine>(this.attach_SaleOrderLine), new Action<PFSaleOrderLine>(this.detach_SaleOrderLine));
			this._SaleOrderLineTemplate = new EntitySet<PFSaleOrderLineTemplate>(new Action<PFSaleOrderLineTemplate>(this.attach_SaleOrderLineTemplate), new Action<PFSaleOrderLineTemplate>(this.detach_SaleOrderLineTemplate));
			this._SaleQuoteLine = new EntitySet<PFSaleQuoteLine>(new Action<PFSaleQuoteLine>(this.attach_SaleQuoteLine), new Action<PFSaleQuoteLine>(this.detach_SaleQuoteLine));
			this._SaleQuoteLineTemplate = new EntitySet<PFSaleQuoteLineTemplate>(new Action<PFSaleQuoteLineTemplate>(this.attach_SaleQuoteLineTemplate), new Action<PFSaleQuoteLineTemplate>(this.detach_SaleQuoteLineTemplate));
			this._TimesheetEntry = new EntitySet<PFTimesheetEntry>(new Action<PFTimesheetEntry>(this.attach_TimesheetEntry), new Action<PFTimesheetEntry>(this.detach_TimesheetEntry));
		}
		
		/// <summary>
		/// AutoSync.OnInsert copies the database-generated key back into this property after an
		/// insert, so the key is only meaningful once the row has been inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				// The equality guard keeps a same-value assignment from raising events, so the
				// tracker does not mark the entity as changed when nothing differs.
				if ((this._RecordID != value)) {
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes this rowversion the concurrency token for updates and deletes, which is
		/// why every other column uses UpdateCheck.Never. AutoSync.Always reloads it after each
		/// insert and update, so a value set here is replaced on the next save.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr {
			get {
				return this._ChangeCtr;
			}
			set {
				if ((this._ChangeCtr != value)) {
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,6) allows 19 digits in total, 6 of them after the point, which leaves at most
		/// 13 digits before it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpenIncome", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal OpenIncome {
			get {
				return this._OpenIncome;
			}
			set {
				// Unchanged values skip both the range check and the events.
				if ((this._OpenIncome != value)) {
					try {
						// Called only to see whether it throws, because its result is discarded
						// and the field keeps the value exactly as given. For example,
						// 1234567890123.5 has 13 integer digits and passes, while 12345678901234
						// has 14 and fails.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (global::System.Exception ex) {
						// Any conversion failure becomes the API data exception with the numeric
						// overflow code, keeping the original as inner exception. The throw comes
						// before any event or write, so a rejected value leaves the entity
						// untouched.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericOverflowException, ex);
					}
					// Changing must fire before the field is written so a tracker can capture the
					// old state; Changed follows the write.
					this.SendPropertyChanging();
					this._OpenIncome = value;
					this.SendPropertyChanged("OpenIncome");
				}
			}
		}
		
		/// <summary>
		/// Same 13.6-digit range check and event order as OpenIncome.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpenCosts", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal OpenCosts {
			get {
				return this._OpenCosts;
			}
			set {
				if ((this._OpenCosts != value)) {
					try {
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (global::System.Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericOverflowException, ex);
					}
					this.SendPropertyChanging();
					this._OpenCosts = value;
					this.SendPropertyChanged("OpenCosts");
				}
			}
		}
		
		/// <summary>
		/// Same range check as the other Decimal(19,6) columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpenExpenses", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal OpenExpenses {
			get {
				return this._OpenExpenses;
			}
			set {
				if ((this._OpenExpenses != value)) {
					try {
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (global::System.Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericOverflowException, ex);
					}
					this.SendPropertyChanging();
					this._OpenExpenses = value;
					this.SendPropertyChanged("OpenExpenses");
				}
			}
		}
		
		/// <summary>
		/// Unlike the decimal columns, this double is stored without any range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentCompleted", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double PercentCompleted {
			get {
				return this._PercentCompleted;
			}
			set {
				if ((this._PercentCompleted != value)) {
					this.SendPropertyChanging();
					this._PercentCompleted = value;
					this.SendPropertyChanged("PercentCompleted");
				}
			}
		}
		
		/// <summary>
		/// Nullable column; null skips the range check and is stored as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> StartDate {
			get {
				return this._StartDate;
			}
			set {
				if ((this._StartDate != value)) {
					// Rejects values outside SqlDateTime.MinValue through SqlDateTime.MaxValue,
					// which the database column cannot hold even though DateTime can. For example,
					// default(DateTime) lies below SqlDateTime.MinValue and is refused here
					// instead of failing at save time.
					if (value != null && ((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))) {
						// The rejected value travels with the exception, and the field is left
						// unchanged.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericOverflowException, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
				}
			}
		}
		
		/// <summary>
		/// Same nullable range rule as StartDate. No check here ties EndDate to StartDate, so
		/// either order is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> EndDate {
			get {
				return this._EndDate;
			}
			set {
				if ((this._EndDate != value)) {
					// A null value skips the range test and is stored as NULL.
					if ((value != null) 
								&& ((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericOverflowException, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._EndDate = value;
					this.SendPropertyChanged("EndDate");
				}
			}
		}
		
		/// <summary>
		/// Plain flag with change notification only.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTrackReimbursements", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsTrackReimbursements {
			get {
				return this._IsTrackReimbursements;
			}
			set {
				if ((this._IsTrackReimbursements != value)) {
					this.SendPropertyChanging();
					this._IsTrackReimbursements = value;
					this.SendPropertyChanged("IsTrackReimbursements");
				}
			}
		}
		
		/// <summary>
		/// Plain flag with change notification only.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsHeader", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsHeader {
			get {
				return this._IsHeader;
			}
			set {
				if ((this._IsHeader != value)) {
					this.SendPropertyChanging();
					this._IsHeader = value;
					this.SendPropertyChanged("IsHeader");
				}
			}
		}
		
		/// <summary>
		/// Maps to NVarChar(255), but this setter does not check length, so a longer string is only
		/// refused when the row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Identifier", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Identifier {
			get {
				return this._Identifier;
			}
			set {
				// String != compares text, so assigning equal text from a different string
				// instance raises no events.
				if ((this._Identifier != value)) {
					this.SendPropertyChanging();
					this._Identifier = value;
					this.SendPropertyChanged("Identifier");
				}
			}
		}
		
		/// <summary>
		/// Plain flag with change notification only.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsActive {
			get {
				return this._IsActive;
			}
			set {
				if ((this._IsActive != value)) {
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		/// <summary>
		/// Like Identifier, length is not checked in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Name {
			get {
				return this._Name;
			}
			set {
				if ((this._Name != value)) {
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description {
			get {
				return this._Description;
			}
			set {
				if ((this._Description != value)) {
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Contact", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Contact {
			get {
				return this._Contact;
			}
			set {
				if ((this._Contact != value)) {
					this.SendPropertyChanging();
					this._Contact = value;
					this.SendPropertyChanged("Contact");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Manager", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Manager {
			get {
				return this._Manager;
			}
			set {
				if ((this._Manager != value)) {
					this.SendPropertyChanging();
					this._Manager = value;
					this.SendPropertyChanged("Manager");
				}
			}
		}
		
		/// <summary>
		/// Stored with the same 13.6-digit limit. Nothing in this class recomputes it from
		/// JobBudget; it changes only through this setter or a database load.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedTotalBudget", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CachedTotalBudget {
			get {
				return this._CachedTotalBudget;
			}
			set {
				if ((this._CachedTotalBudget != value)) {
					try {
						// The result is discarded again; only the exception matters.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (global::System.Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericOverflowException, ex);
					}
					this.SendPropertyChanging();
					this._CachedTotalBudget = value;
					this.SendPropertyChanged("CachedTotalBudget");
				}
			}
		}
		
		/// <summary>
		/// Same range check and storage rules as CachedTotalBudget.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedBudgetedAmountCompleted", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CachedBudgetedAmountCompleted {
			get {
				return this._CachedBudgetedAmountCompleted;
			}
			set {
				if ((this._CachedBudgetedAmountCompleted != value)) {
					try {
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (global::System.Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericOverflowException, ex);
					}
					this.SendPropertyChanging();
					this._CachedBudgetedAmountCompleted = value;
					this.SendPropertyChanged("CachedBudgetedAmountCompleted");
				}
			}
		}
		
		/// <summary>
		/// Nullable GUID; null is allowed and goes to the database as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID {
			get {
				return this._UID;
			}
			set {
				if ((this._UID != value)) {
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		/// <summary>
		/// Not nullable, so there is no null branch; an unset DateTime would fail the range test
		/// below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified {
			get {
				return this._LastModified;
			}
			set {
				if ((this._LastModified != value)) {
					// The same SqlDateTime bounds as StartDate; default(DateTime) is below the
					// minimum and throws.
					if (((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.NumericOverflowException, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// Raw parent key. It can be written directly only while ParentPtrJob has never been loaded
		/// or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentPtr", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ParentPtr {
			get {
				return this._ParentPtr;
			}
			set {
				if ((this._ParentPtr != value)) {
					// Once the reference is loaded or assigned, changing the key alone would leave
					// the two out of step, so the setter throws
					// ForeignKeyReferenceAlreadyHasValueException. Move a job to another parent
					// through ParentPtrJob instead.
					if (this._ParentPtrJob.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentPtr = value;
					this.SendPropertyChanged("ParentPtr");
				}
			}
		}
		
		/// <summary>
		/// Raw card key, guarded the same way by the Card reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerCardId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CustomerCardId {
			get {
				return this._CustomerCardId;
			}
			set {
				if ((this._CustomerCardId != value)) {
					// A loaded or assigned Card blocks direct key edits; change Card instead.
					if (this._Card.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustomerCardId = value;
					this.SendPropertyChanged("CustomerCardId");
				}
			}
		}
		
		/// <summary>
		/// Reference to the parent job, joined by ParentPtr on this side to RecordID on the parent.
		/// The Record collection is the other end.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Job_Job_Parent", Storage="_ParentPtrJob", ThisKey="ParentPtr", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob ParentPtrJob {
			get {
				return this._ParentPtrJob.Entity;
			}
			set {
				PFJob previousValue = this._ParentPtrJob.Entity;
				// The second test lets the first assignment through even when the value matches,
				// including null, so the reference becomes assigned and the key is written.
				if (((previousValue != value) 
							|| (this._ParentPtrJob.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// Clears this side before removing from the old parent's Record. That removal
					// runs detach_Record, which assigns null back into this setter. Because the
					// reference is already null and assigned, the nested call finds nothing to
					// change and stops there.
					if ((previousValue != null)) {
						this._ParentPtrJob.Entity = null;
						previousValue.Record.Remove(this);
					}
					// The new parent is stored before Record.Add, so the attach_Record call made
					// by Add finds this reference already set to that parent.
					this._ParentPtrJob.Entity = value;
					if ((value != null)) {
						value.Record.Add(this);
						// Copies the parent's RecordID as it stands now. For example, a parent
						// with RecordID 7 gives ParentPtr 7.
						this._ParentPtr = value.RecordID;
					}
					else {
						// No parent clears the key to null, making this a top-level job.
						this._ParentPtr = default(Nullable<int>);
					}
					// Only ParentPtrJob is announced, though ParentPtr changed too; listeners
					// watching ParentPtr by name get no separate event.
					this.SendPropertyChanged("ParentPtrJob");
				}
			}
		}
		
		/// <summary>
		/// Customer card reference, joined by CustomerCardId to the card's RecordID. It follows the
		/// same steps as ParentPtrJob.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Job_Card", Storage="_Card", ThisKey="CustomerCardId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card {
			get {
				return this._Card.Entity;
			}
			set {
				PFCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// Clearing this side first means a call back into this setter with null during
					// the removal finds nothing to change.
					if ((previousValue != null)) {
						this._Card.Entity = null;
						previousValue.Job.Remove(this);
					}
					// The reference is set before adding to the card's Job set; after that the key
					// follows the card's RecordID, or becomes null when no card is given.
					this._Card.Entity = value;
					if ((value != null)) {
						value.Job.Add(this);
						this._CustomerCardId = value.RecordID;
					}
					else {
						this._CustomerCardId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link from this job's RecordID to the slips' JobId. NO ACTION is the database
		/// delete rule recorded for the key, so the database does not cascade deletes to the slips.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Job", Storage="_ActivitySlip", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFActivitySlip> ActivitySlip {
			get {
				return this._ActivitySlip;
			}
			set {
				// Assign replaces the collection contents, so removed items pass through
				// detach_ActivitySlip and added ones through attach_ActivitySlip.
				this._ActivitySlip.Assign(value);
			}
		}
		
		/// <summary>
		/// Same pattern as ActivitySlip, keyed on the allocation's JobId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_Job", Storage="_BankFeedRuleAllocation", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFBankFeedRuleAllocation> BankFeedRuleAllocation {
			get {
				return this._BankFeedRuleAllocation;
			}
			set {
				this._BankFeedRuleAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Job", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLine> BusinessEventLine {
			get {
				return this._BusinessEventLine;
			}
			set {
				this._BusinessEventLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Job", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLineTemplate> BusinessEventLineTemplate {
			get {
				return this._BusinessEventLineTemplate;
			}
			set {
				this._BusinessEventLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// The association name differs from the property name, but the join is still RecordID to
		/// JobId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentLineJobAllocation_Job", Storage="_EmployeePaymentEventFinancialLineJobAllocation", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentEventFinancialLineJobAllocation> EmployeePaymentEventFinancialLineJobAllocation {
			get {
				return this._EmployeePaymentEventFinancialLineJobAllocation;
			}
			set {
				this._EmployeePaymentEventFinancialLineJobAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLineJobAllocation_Job", Storage="_EmployeePaymentTemplateLineJobAllocation", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplateLineJobAllocation> EmployeePaymentTemplateLineJobAllocation {
			get {
				return this._EmployeePaymentTemplateLineJobAllocation;
			}
			set {
				this._EmployeePaymentTemplateLineJobAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_Job", Storage="_EmployeePayrollDetailsLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollDetailsLine> EmployeePayrollDetailsLine {
			get {
				return this._EmployeePayrollDetailsLine;
			}
			set {
				this._EmployeePayrollDetailsLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Self-join using the same association name as ParentPtrJob: the child jobs whose
		/// ParentPtr points at this job.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Job_Job_Parent", Storage="_Record", ThisKey="RecordID", OtherKey="ParentPtr", DeleteRule="NO ACTION")]
		public EntitySet<PFJob> Record {
			get {
				return this._Record;
			}
			set {
				// Assigning a new set re-parents jobs through attach_Record and detach_Record.
				this._Record.Assign(value);
			}
		}
		
		/// <summary>
		/// Balances per job, joined by JobId like the other line collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobBalance_Job", Storage="_JobBalance", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFJobBalance> JobBalance {
			get {
				return this._JobBalance;
			}
			set {
				this._JobBalance.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobBudget_Job", Storage="_JobBudget", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFJobBudget> JobBudget {
			get {
				return this._JobBudget;
			}
			set {
				this._JobBudget.Assign(value);
			}
		}
		
		/// <summary>
		/// Child cache rows joined by JobId. CachedTotalBudget and CachedBudgetedAmountCompleted
		/// are separate columns on this row and are not read from here.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobCache_Job", Storage="_JobCache", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFJobCache> JobCache {
			get {
				return this._JobCache;
			}
			set {
				this._JobCache.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobRegister_Job", Storage="_JobRegister", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFJobRegister> JobRegister {
			get {
				return this._JobRegister;
			}
			set {
				this._JobRegister.Assign(value);
			}
		}
		
		/// <summary>
		/// Same RecordID to JobId join; Assign routes through attach_JournalLine and
		/// detach_JournalLine.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalLine_Job", Storage="_JournalLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFJournalLine> JournalLine {
			get {
				return this._JournalLine;
			}
			set {
				this._JournalLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_Job", Storage="_PurchaseOrderLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrderLine> PurchaseOrderLine {
			get {
				return this._PurchaseOrderLine;
			}
			set {
				this._PurchaseOrderLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NonFinancialInventoryEventLine_Job", Storage="_NonFinancialInventoryEventLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFNonFinancialInventoryEventLine> NonFinancialInventoryEventLine {
			get {
				return this._NonFinancialInventoryEventLine;
			}
			set {
				this._NonFinancialInventoryEventLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Job", Storage="_PurchaseOrderLineTemplate", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate {
			get {
				return this._PurchaseOrderLineTemplate;
			}
			set {
				this._PurchaseOrderLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Same RecordID to JobId join as the other line collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLine_Job", Storage="_PurchaseQuoteLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuoteLine> PurchaseQuoteLine {
			get {
				return this._PurchaseQuoteLine;
			}
			set {
				this._PurchaseQuoteLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLineTemplate_Job", Storage="_PurchaseQuoteLineTemplate", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate {
			get {
				return this._PurchaseQuoteLineTemplate;
			}
			set {
				this._PurchaseQuoteLineTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_Job", Storage="_SaleOrderLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrderLine> SaleOrderLine {
			get {
				return this._SaleOrderLine;
			}
			set {
				this._SaleOrderLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Same RecordID to JobId join; Assign routes through attach_SaleOrderLineTemplate and
		/// detach_SaleOrderLineTemplate.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Job", Storage="_SaleOrderLineTemplate", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrderLineTemplate> SaleOrderLineTemplate {
			get {
				return this._SaleOrderLineTemplate;
			}
			set {
				this._SaleOrderLineTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Job", Storage="_SaleQuoteLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuoteLine> SaleQuoteLine {
			get {
				return this._SaleQuoteLine;
			}
			set {
				this._SaleQuoteLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLineTemplate_Job", Storage="_SaleQuoteLineTemplate", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate {
			get {
				return this._SaleQuoteLineTemplate;
			}
			set {
				this._SaleQuoteLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Last child collection, keyed the same way; Assign routes through attach_TimesheetEntry
		/// and detach_TimesheetEntry.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Job", Storage="_TimesheetEntry", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PFTimesheetEntry> TimesheetEntry {
			get {
				return this._TimesheetEntry;
			}
			set {
				this._TimesheetEntry.Assign(value);
			}
		}
		
		/// <summary>
		/// NonSerialized applies to the compiler's backing field, so a deserialized job starts with
		/// no subscribers.
		/// </summary>
		[field: global::System.NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can intercept notifications. Every setter and every attach or
		/// detach handler calls it before changing state.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			// Without subscribers, such as when no tracker is watching, this does nothing.
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this allocates new args on each call so the property name
		/// reaches listeners.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an item is added to ActivitySlip. It raises this job's changing event, then
		/// points the slip's Job at this job so both sides agree.
		/// </summary>
		private void attach_ActivitySlip(PFActivitySlip entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		/// <summary>
		/// Runs when an item is removed from ActivitySlip; the slip's Job is cleared so it no
		/// longer points here.
		/// </summary>
		private void detach_ActivitySlip(PFActivitySlip entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Each attach handler follows the same two steps: notify this job, then set the child's
		/// back reference.
		/// </summary>
		private void attach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		/// <summary>
		/// Each detach handler clears the child's back reference after notifying this job.
		/// </summary>
		private void detach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_BusinessEventLine(PFBusinessEventLine entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_BusinessEventLine(PFBusinessEventLine entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_EmployeePaymentEventFinancialLineJobAllocation(PFEmployeePaymentEventFinancialLineJobAllocation entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_EmployeePaymentEventFinancialLineJobAllocation(PFEmployeePaymentEventFinancialLineJobAllocation entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_EmployeePaymentTemplateLineJobAllocation(PFEmployeePaymentTemplateLineJobAllocation entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_EmployeePaymentTemplateLineJobAllocation(PFEmployeePaymentTemplateLineJobAllocation entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_EmployeePayrollDetailsLine(PFEmployeePayrollDetailsLine entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_EmployeePayrollDetailsLine(PFEmployeePayrollDetailsLine entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Sets the child job's ParentPtrJob, which runs the setter above. That removes the child
		/// from any previous parent's Record and copies this job's RecordID into the child's
		/// ParentPtr.
		/// </summary>
		private void attach_Record(PFJob entity) {
			this.SendPropertyChanging();
			entity.ParentPtrJob = this;
		}
		
		/// <summary>
		/// Clearing the child's ParentPtrJob also resets its ParentPtr to null, so the child
		/// becomes a top-level job.
		/// </summary>
		private void detach_Record(PFJob entity) {
			this.SendPropertyChanging();
			entity.ParentPtrJob = null;
		}
		
		private void attach_JobBalance(PFJobBalance entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_JobBalance(PFJobBalance entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_JobBudget(PFJobBudget entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_JobBudget(PFJobBudget entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_JobCache(PFJobCache entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_JobCache(PFJobCache entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_JobRegister(PFJobRegister entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_JobRegister(PFJobRegister entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Adding a journal line to JournalLine makes this job the line's Job.
		/// </summary>
		private void attach_JournalLine(PFJournalLine entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		/// <summary>
		/// Removing a journal line clears its Job.
		/// </summary>
		private void detach_JournalLine(PFJournalLine entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_PurchaseOrderLine(PFPurchaseOrderLine entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_PurchaseOrderLine(PFPurchaseOrderLine entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_NonFinancialInventoryEventLine(PFNonFinancialInventoryEventLine entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_NonFinancialInventoryEventLine(PFNonFinancialInventoryEventLine entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_PurchaseQuoteLine(PFPurchaseQuoteLine entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_PurchaseQuoteLine(PFPurchaseQuoteLine entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_SaleOrderLine(PFSaleOrderLine entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_SaleOrderLine(PFSaleOrderLine entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_SaleQuoteLine(PFSaleQuoteLine entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_SaleQuoteLine(PFSaleQuoteLine entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Adding an entry to TimesheetEntry makes this job the entry's Job.
		/// </summary>
		private void attach_TimesheetEntry(PFTimesheetEntry entity) {
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		/// <summary>
		/// Removing an entry clears its Job, matching the other detach handlers.
		/// </summary>
		private void detach_TimesheetEntry(PFTimesheetEntry entity) {
			this.SendPropertyChanging();
			entity.Job = null;
		}
	}
}
