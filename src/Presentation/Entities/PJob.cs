/*
 * Maps one row of the Job table to an object for LINQ to SQL and keeps the surrounding object
 * graph consistent. Each column sits in a private field behind a property whose setter ignores
 * unchanged values, checks decimal precision or SQL date range where needed, and raises
 * PropertyChanging before and PropertyChanged after the write. The customer card and the parent
 * job are EntityRef values whose setters also rewrite the scalar key columns. Child rows sit in
 * EntitySets whose attach and detach callbacks set or clear each child's back-reference. Record
 * holds other jobs whose ParentPtr names this one, so jobs form a tree.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// The table mapping ties every ColumnAttribute and AssociationAttribute below to the Job
	/// table. Serializable lets whole instances be serialized; the two change events are excluded
	/// further down so their subscribers are not carried along.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Job")]
	[Serializable]
	public class PJob : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed by every SendPropertyChanging
		/// call, so nothing is allocated per change. The cost is that a PropertyChanging subscriber
		/// cannot tell which property is about to change; only PropertyChanged carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key. It holds 0 until set, which matters because the Card and ParentPtrJob
		/// setters of other rows copy RecordID into their key fields.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Rowversion bytes produced by the database. They are the only concurrency check for this
		/// row, since every other column is marked UpdateCheck.Never.
		/// </summary>
		private Binary _ChangeCtr;
		
		private decimal _OpenIncome;
		
		private decimal _OpenCosts;
		
		private decimal _OpenExpenses;
		
		private double _PercentCompleted;
		
		private System.Nullable<System.DateTime> _StartDate;
		
		private System.Nullable<System.DateTime> _EndDate;
		
		private System.Nullable<int> _ParentPtr;
		
		private System.Nullable<int> _CustomerCardId;
		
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
		/// The default struct holds no entity and reports HasLoadedOrAssignedValue as false until
		/// the card is loaded or assigned. The CustomerCardId setter depends on that flag.
		/// </summary>
		private EntityRef<PCard> _Card;
		
		/// <summary>
		/// Parent job named by ParentPtr. The same loaded-or-assigned flag decides whether
		/// ParentPtr may still be written directly.
		/// </summary>
		private EntityRef<PJob> _ParentPtrJob;
		
		private EntitySet<PActivitySlip> _ActivitySlip;
		
		private EntitySet<PBankFeedRuleAllocation> _BankFeedRuleAllocation;
		
		private EntitySet<PBusinessEventLine> _BusinessEventLine;
		
		private EntitySet<PBusinessEventLineTemplate> _BusinessEventLineTemplate;
		
		private EntitySet<PEmployeePaymentEventFinancialLineJobAllocation> _EmployeePaymentEventFinancialLineJobAllocation;
		
		private EntitySet<PEmployeePaymentTemplateLineJobAllocation> _EmployeePaymentTemplateLineJobAllocation;
		
		private EntitySet<PEmployeePayrollDetailsFinancialLine> _EmployeePayrollDetailsLine;
		
		/// <summary>
		/// Child jobs, the other side of ParentPtrJob: job B sits in A's _Record when B.ParentPtr
		/// equals A.RecordID.
		/// </summary>
		private EntitySet<PJob> _Record;
		
		private EntitySet<PJobBalance> _JobBalance;
		
		private EntitySet<PJobBudget> _JobBudget;
		
		/// <summary>
		/// One-to-one link to the PJobCache whose JobId equals this RecordID. The key lives on the
		/// cache row, so this class stores no key field for it.
		/// </summary>
		private EntityRef<PJobCache> _JobCache;
		
		private EntitySet<PJobRegister> _JobRegister;
		
		private EntitySet<PJournalLine> _JournalLine;
		
		private EntitySet<PPurchaseOrderFinancialLine> _PurchaseOrderLine;
		
		private EntitySet<PNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;
		
		private EntitySet<PPurchaseOrderFinancialLineTemplate> _PurchaseOrderLineTemplate;
		
		private EntitySet<PPurchaseQuoteFinancialLine> _PurchaseQuoteLine;
		
		private EntitySet<PPurchaseQuoteFinancialLineTemplate> _PurchaseQuoteLineTemplate;
		
		private EntitySet<PSaleOrderFinancialLine> _SaleOrderLine;
		
		private EntitySet<PSaleOrderFinancialLineTemplate> _SaleOrderLineTemplate;
		
		private EntitySet<PSaleQuoteFinancialLine> _SaleQuoteLine;
		
		private EntitySet<PSaleQuoteFinancialLineTemplate> _SaleQuoteLineTemplate;
		
		private EntitySet<PTimesheetEntry> _TimesheetEntry;
		
		/// <summary>
		/// Every EntitySet is given this job's attach and detach callbacks. That is what makes Add
		/// and Remove on a child collection also set or clear the child's back-reference to this
		/// job.
		/// </summary>
		public PJob()
		{
			// EntityRef is a struct, so default yields an empty reference with no loaded or
			// assigned value.
			this._Card = default(EntityRef<PCard>);
			this._ParentPtrJob = default(EntityRef<PJob>);
			this._ActivitySlip = new EntitySet<PActivitySlip>(new Action<PActivitySlip>(this.attach_ActivitySlip), new Action<PActivitySlip>(this.detach_ActivitySlip));
			this._BankFeedRuleAllocation = new EntitySet<PBankFeedRuleAllocation>(new Action<PBankFeedRuleAllocation>(this.attach_BankFeedRuleAllocation), new Action<PBankFeedRuleAllocation>(this.detach_BankFeedRuleAllocation));
			this._BusinessEventLine = new EntitySet<PBusinessEventLine>(new Action<PBusinessEventLine>(this.attach_BusinessEventLine), new Action<PBusinessEventLine>(this.detach_BusinessEventLine));
			this._BusinessEventLineTemplate = new EntitySet<PBusinessEventLineTemplate>(new Action<PBusinessEventLineTemplate>(this.attach_BusinessEventLineTemplate), new Action<PBusinessEventLineTemplate>(this.detach_BusinessEventLineTemplate));
			this._EmployeePaymentEventFinancialLineJobAllocation = new EntitySet<PEmployeePaymentEventFinancialLineJobAllocation>(new Action<PEmployeePaymentEventFinancialLineJobAllocation>(this.attach_EmployeePaymentEventFinancialLineJobAllocation), new Action<PEmployeePaymentEventFinancialLineJobAllocation>(this.detach_EmployeePaymentEventFinancialLineJobAllocation));
			this._EmployeePaymentTemplateLineJobAllocation = new EntitySet<PEmployeePaymentTemplateLineJobAllocation>(new Action<PEmployeePaymentTemplateLineJobAllocation>(this.attach_EmployeePaymentTemplateLineJobAllocation), new Action<PEmployeePaymentTemplateLineJobAllocation>(this.detach_EmployeePaymentTemplateLineJobAllocation));
			this._EmployeePayrollDetailsLine = new EntitySet<PEmployeePayrollDetailsFinancialLine>(new Action<PEmployeePayrollDetailsFinancialLine>(this.attach_EmployeePayrollDetailsLine), new Action<PEmployeePayrollDetailsFinancialLine>(this.detach_EmployeePayrollDetailsLine));
			// Child jobs use the same kind of callbacks, so adding a job here sets that job's
			// ParentPtrJob to this one.
			this._Record = new EntitySet<PJob>(new Action<PJob>(this.attach_Record), new Action<PJob>(this.detach_Record));
			this._JobBalance = new EntitySet<PJobBalance>(new Action<PJobBalance>(this.attach_JobBalance), new Action<PJobBalance>(this.detach_JobBalance));
			this._JobBudget = new EntitySet<PJobBudget>(new Action<PJobBudget>(this.attach_JobBudget), new Action<PJobBudget>(this.detach_JobBudget));
			this._JobCache = default(EntityRef<PJobCache>);
			this._JobRegister = new EntitySet<PJobRegister>(new Action<PJobRegister>(this.attach_JobRegister), new Action<PJobRegister>(this.detach_JobRegister));
			this._JournalLine = new EntitySet<PJournalLine>(new Action<PJournalLine>(this.attach_JournalLine), new Action<PJournalLine>(this.detach_JournalLine));
			this._PurchaseOrderLine = new EntitySet<PPurchaseOrderFinancialLine>(new Action<PPurchaseOrderFinancialLine>(this.attach_PurchaseOrderLine), new Action<PPurchaseOrderFinancialLine>(this.detach_PurchaseOrderLine));
			this._NonFinancialInventoryEventLine = new EntitySet<PNonFinancialInventoryEventLine>(new Action<PNonFinancialInventoryEventLine>(this.attach_NonFinancialInventoryEventLine), new Action<PNonFinancialInventoryEventLine>(this.detach_NonFinancialInventoryEventLine));
			this._PurchaseOrderLineTemplate = new EntitySet<PPurchaseOrderFinancialLineTemplate>(new Action<PPurchaseOrderFinancialLineTemplate>(this.attach_PurchaseOrderLineTemplate), new Action<PPurchaseOrderFinancialLineTemplate>(this.detach_PurchaseOrderLineTemplate));
			this._PurchaseQuoteLine = new EntitySet<PPurchaseQuoteFinancialLine>(new Action<PPurchaseQuoteFinancialLine>(this.attach_PurchaseQuoteLine), new Action<PPurchaseQuoteFinancialLine>(this.detach_PurchaseQuoteLine));
			this._PurchaseQuoteLineTemplate = new EntitySet<PPurchaseQuoteFinancialLineTemplate>(new Action<PPurchaseQuoteFinancialLineTemplate>(this.attach_PurchaseQuoteLineTemplate), new Action<PPurchaseQuoteFinancialLineTemplate>(this.detach_PurchaseQuoteLineTemplate));
			this._SaleOrderLine = new EntitySet<PSaleOrderFinancialLine>(new Action<PSaleOrderFinancialLine>(this.attach_SaleOrderLine), new Action<PSaleOrderFinancialLine>(this.detach_SaleOrderLine));
			this._SaleOrderLineTemplate = new EntitySet<PSaleOrderFinancialLineTemplate>(new Action<PSaleOrderFinancialLineTemplate>(this.attach_SaleOrderLineTemplate), new Action<PSaleOrderFinancialLineTemplate>(this.detach_SaleOrderLineTemplate));
			this._SaleQuoteLine = new EntitySet<PSaleQuoteFinancialLine>(new Action<PSaleQuoteFinancialLine>(this.attach_SaleQuoteLine), new Action<PSaleQuoteFinancialLine>(this.detach_SaleQuoteLine));
			this._SaleQuoteLineTemplate = new EntitySet<PSaleQuoteFinancialLineTemplate>(new Action<PSaleQuoteFinancialLineTemplate>(this.attach_SaleQuoteLineTemplate), new Action<PSaleQuoteFinancialLineTemplate>(this.detach_SaleQuoteLineTemplate));
			this._TimesheetEntry = new EntitySet<PTimesheetEntry>(new Action<PTimesheetEntry>(this.attach_TimesheetEntry), new Action<PTimesheetEntry>(this.detach_TimesheetEntry));
		}
		
		/// <summary>
		/// IsDbGenerated means LINQ to SQL leaves this column out of the INSERT and copies the new
		/// identity back afterwards (AutoSync.OnInsert).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// The inequality guard keeps repeated assignments of the same value from raising
				// events, so the change tracker sees no modification when nothing changed.
				if ((this._RecordID != value))
				{
					// Changing is raised before the field is written because LINQ to SQL copies
					// the original values on this event. Writing first would record the new value
					// as the original.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes this the concurrency token that LINQ to SQL adds to the WHERE clause of
		/// updates and deletes. AutoSync.Always re-reads it after both inserts and updates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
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
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,6) leaves 13 digits before the decimal point, and the setter enforces that
		/// limit before accepting a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpenIncome", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal OpenIncome
		{
			get
			{
				return this._OpenIncome;
			}
			set
			{
				if ((this._OpenIncome != value))
				{
          try
          {
            // The converted result is discarded; the call serves only as a range test, and the
            // field keeps the value exactly as passed. For example, 9,999,999,999,999 has 13
            // integer digits and passes, while 10,000,000,000,000 has 14 and makes the call throw.
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception ex)
          {
            // Any failure is rewrapped as a FieldLengthOverflow HuxleyDataException with the
            // original as the inner exception. Because this happens before SendPropertyChanging, a
            // rejected value leaves both the field and the change tracker untouched.
            throw new HuxleyDataException(ExceptionCodes.FieldLengthOverflow, ex);
          }
					this.SendPropertyChanging();
					this._OpenIncome = value;
					this.SendPropertyChanged("OpenIncome");
				}
			}
		}
		
		/// <summary>
		/// Same 13-integer-digit limit and rejection path as OpenIncome.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpenCosts", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal OpenCosts
		{
			get
			{
				return this._OpenCosts;
			}
			set
			{
				if ((this._OpenCosts != value))
				{
          try
          {
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception ex)
          {
            throw new HuxleyDataException(ExceptionCodes.FieldLengthOverflow, ex);
          }
					this.SendPropertyChanging();
					this._OpenCosts = value;
					this.SendPropertyChanged("OpenCosts");
				}
			}
		}
		
		/// <summary>
		/// Same validation as the other open amounts; the three are checked independently, and no
		/// sum of them is checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpenExpenses", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal OpenExpenses
		{
			get
			{
				return this._OpenExpenses;
			}
			set
			{
				if ((this._OpenExpenses != value))
				{
          try
          {
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception ex)
          {
            throw new HuxleyDataException(ExceptionCodes.FieldLengthOverflow, ex);
          }
					this.SendPropertyChanging();
					this._OpenExpenses = value;
					this.SendPropertyChanged("OpenExpenses");
				}
			}
		}
		
		/// <summary>
		/// Unlike the decimal columns, no value is checked here. Because NaN != NaN is true,
		/// assigning NaN raises both events on every assignment, even when the field already holds
		/// NaN.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentCompleted", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double PercentCompleted
		{
			get
			{
				return this._PercentCompleted;
			}
			set
			{
				if ((this._PercentCompleted != value))
				{
					this.SendPropertyChanging();
					this._PercentCompleted = value;
					this.SendPropertyChanged("PercentCompleted");
				}
			}
		}
		
		/// <summary>
		/// Nullable column: null is stored as is, and only a real date is range-checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				// Lifted comparison: null against a date, or two different dates, both count as a
				// change.
				if ((this._StartDate != value))
				{
          if (value.HasValue)
          {
            // SQL Server datetime covers a narrower range than DateTime, so values outside
            // SqlDateTime.MinValue to MaxValue are rejected here, with the offending value in the
            // exception. default(DateTime) is one such value.
            if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
            {
              throw new HuxleyDataException(ExceptionCodes.FieldLengthOverflow, "Invalid Date", value);
            }
          }
					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
				}
			}
		}
		
		/// <summary>
		/// EndDate is validated only on its own; no ordering against StartDate is enforced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
          if (value.HasValue)
          {
            if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
            {
              throw new HuxleyDataException(ExceptionCodes.FieldLengthOverflow, "Invalid Date", value);
            }
          }
					this.SendPropertyChanging();
					this._EndDate = value;
					this.SendPropertyChanged("EndDate");
				}
			}
		}
		
		/// <summary>
		/// Raw key of the parent job; ParentPtrJob is the object side of the same link.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentPtr", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ParentPtr
		{
			get
			{
				return this._ParentPtr;
			}
			set
			{
				if ((this._ParentPtr != value))
				{
					// Once the parent reference has been loaded or assigned, the key may change
					// only through ParentPtrJob. A direct write would leave ParentPtr naming one
					// job while ParentPtrJob holds another. A freshly constructed job has no
					// loaded reference, so its ParentPtr can be set freely.
					if (this._ParentPtrJob.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentPtr = value;
					this.SendPropertyChanged("ParentPtr");
				}
			}
		}
		
		/// <summary>
		/// Raw key of the customer card; Card is the object side of the same link.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerCardId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CustomerCardId
		{
			get
			{
				return this._CustomerCardId;
			}
			set
			{
				if ((this._CustomerCardId != value))
				{
					// Same rule as ParentPtr: after Card is loaded or assigned, change the card
					// through Card instead.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustomerCardId = value;
					this.SendPropertyChanged("CustomerCardId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTrackReimbursements", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsTrackReimbursements
		{
			get
			{
				return this._IsTrackReimbursements;
			}
			set
			{
				if ((this._IsTrackReimbursements != value))
				{
					this.SendPropertyChanging();
					this._IsTrackReimbursements = value;
					this.SendPropertyChanged("IsTrackReimbursements");
				}
			}
		}
		
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsHeader", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsHeader
		{
			get
			{
				return this._IsHeader;
			}
			set
			{
				if ((this._IsHeader != value))
				{
					this.SendPropertyChanging();
					this._IsHeader = value;
					this.SendPropertyChanged("IsHeader");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Identifier", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Identifier
		{
			get
			{
				return this._Identifier;
			}
			set
			{
				// String inequality compares text, so assigning an equal string from another
				// instance raises no events.
				if ((this._Identifier != value))
				{
					this.SendPropertyChanging();
					this._Identifier = value;
					this.SendPropertyChanged("Identifier");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Contact", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Contact
		{
			get
			{
				return this._Contact;
			}
			set
			{
				if ((this._Contact != value))
				{
					this.SendPropertyChanging();
					this._Contact = value;
					this.SendPropertyChanged("Contact");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Manager", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Manager
		{
			get
			{
				return this._Manager;
			}
			set
			{
				if ((this._Manager != value))
				{
					this.SendPropertyChanging();
					this._Manager = value;
					this.SendPropertyChanged("Manager");
				}
			}
		}
		
		
		/// <summary>
		/// Stored like any other column with the same Decimal(19,6) check. This class never
		/// recomputes it from JobBudget or any other collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedTotalBudget", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CachedTotalBudget
		{
			get
			{
				return this._CachedTotalBudget;
			}
			set
			{
				if ((this._CachedTotalBudget != value))
				{
          try
          {
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception ex)
          {
            throw new HuxleyDataException(ExceptionCodes.FieldLengthOverflow, ex);
          }
					this.SendPropertyChanging();
					this._CachedTotalBudget = value;
					this.SendPropertyChanged("CachedTotalBudget");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedBudgetedAmountCompleted", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CachedBudgetedAmountCompleted
		{
			get
			{
				return this._CachedBudgetedAmountCompleted;
			}
			set
			{
				if ((this._CachedBudgetedAmountCompleted != value))
				{
          try
          {
            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
          }
          catch (Exception ex)
          {
            throw new HuxleyDataException(ExceptionCodes.FieldLengthOverflow, ex);
          }
					this.SendPropertyChanging();
					this._CachedBudgetedAmountCompleted = value;
					this.SendPropertyChanged("CachedBudgetedAmountCompleted");
				}
			}
		}
		
		/// <summary>
		/// No Guid is generated here; a new job holds null until a caller sets one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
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
				}
			}
		}
		
		/// <summary>
		/// Unlike StartDate and EndDate this column is NOT NULL, so every value that reaches the
		/// check is range-tested.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
          // Assigning default(DateTime) to a new job passes silently, because the field already
          // holds that value and the guard above skips the check.
          if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
          {
            throw new HuxleyDataException(ExceptionCodes.FieldLengthOverflow, "Invalid Date", value);
          }
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// Object side of CustomerCardId: the card whose RecordID equals this job's CustomerCardId.
		/// PCard.Job is that card's collection of jobs.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Job_Card", Storage="_Card", ThisKey="CustomerCardId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				// The second condition lets the first assignment through even when it equals the
				// current value. For example, assigning null to a never-loaded reference marks it
				// as assigned and clears CustomerCardId.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the card's collection is told. If
						// removing this job from previousValue.Job sets Card back to null, the
						// re-entered setter then finds no difference and returns at once.
						this._Card.Entity = null;
						previousValue.Job.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						// The card's collection is updated after the reference is set, so any
						// callback that assigns Card = value again finds it already in place.
						value.Job.Add(this);
						// The key is written straight to the field, bypassing the CustomerCardId
						// setter, whose guard would throw now that the reference is assigned.
						this._CustomerCardId = value.RecordID;
					}
					else
					{
						// Clearing the card also clears the key, so no stale CustomerCardId
						// survives.
						this._CustomerCardId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary>
		/// Self-reference to the parent job through ParentPtr; the inverse collection is Record on
		/// the parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Job_Job_Parent", Storage="_ParentPtrJob", ThisKey="ParentPtr", OtherKey="RecordID", IsForeignKey=true)]
		public PJob ParentPtrJob
		{
			get
			{
				return this._ParentPtrJob.Entity;
			}
			set
			{
				PJob previousValue = this._ParentPtrJob.Entity;
				if (((previousValue != value) 
							|| (this._ParentPtrJob.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ParentPtrJob.Entity = null;
						// previousValue.Record.Remove(this) runs the old parent's detach_Record,
						// which sets this.ParentPtrJob = null again. Because the line above
						// already nulled the reference and marked it assigned, that nested call
						// fails the guard and does nothing.
						previousValue.Record.Remove(this);
					}
					this._ParentPtrJob.Entity = value;
					if ((value != null))
					{
						// Trace with parent A and child B: B.ParentPtrJob = A sets the reference,
						// then A.Record.Add(B) runs A's attach_Record(B). That assigns
						// B.ParentPtrJob = A again, which stops at the guard because the reference
						// already holds A. Afterwards B.ParentPtr equals A.RecordID, which is 0 if
						// A's RecordID has not been set yet.
						value.Record.Add(this);
						// Written to the field for the same reason as CustomerCardId above: the
						// ParentPtr setter would throw once the reference is assigned.
						this._ParentPtr = value.RecordID;
					}
					else
					{
						this._ParentPtr = default(Nullable<int>);
					}
					this.SendPropertyChanged("ParentPtrJob");
				}
			}
		}
		
		/// <summary>
		/// Activity slips whose JobId equals this job's RecordID. Like every collection below, it
		/// is keyed on RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Job", Storage="_ActivitySlip", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PActivitySlip> ActivitySlip
		{
			get
			{
				return this._ActivitySlip;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet rather than the field
				// itself, so the set object built in the constructor, with its callbacks, stays in
				// place.
				this._ActivitySlip.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_Job", Storage="_BankFeedRuleAllocation", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PBankFeedRuleAllocation> BankFeedRuleAllocation
		{
			get
			{
				return this._BankFeedRuleAllocation;
			}
			set
			{
				this._BankFeedRuleAllocation.Assign(value);
			}
		}
		
		/// <summary>
		/// Business event lines keyed on JobId, maintained through attach_BusinessEventLine and
		/// detach_BusinessEventLine.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Job", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PBusinessEventLine> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				this._BusinessEventLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Job", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PBusinessEventLineTemplate> BusinessEventLineTemplate
		{
			get
			{
				return this._BusinessEventLineTemplate;
			}
			set
			{
				this._BusinessEventLineTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentLineJobAllocation_Job", Storage="_EmployeePaymentEventFinancialLineJobAllocation", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventFinancialLineJobAllocation> EmployeePaymentEventFinancialLineJobAllocation
		{
			get
			{
				return this._EmployeePaymentEventFinancialLineJobAllocation;
			}
			set
			{
				this._EmployeePaymentEventFinancialLineJobAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLineJobAllocation_Job", Storage="_EmployeePaymentTemplateLineJobAllocation", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateLineJobAllocation> EmployeePaymentTemplateLineJobAllocation
		{
			get
			{
				return this._EmployeePaymentTemplateLineJobAllocation;
			}
			set
			{
				this._EmployeePaymentTemplateLineJobAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_Job", Storage="_EmployeePayrollDetailsLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsFinancialLine> EmployeePayrollDetailsLine
		{
			get
			{
				return this._EmployeePayrollDetailsLine;
			}
			set
			{
				this._EmployeePayrollDetailsLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Inverse of ParentPtrJob under the same FK name: the jobs whose ParentPtr equals this
		/// RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Job_Job_Parent", Storage="_Record", ThisKey="RecordID", OtherKey="ParentPtr", DeleteRule="NO ACTION")]
		public EntitySet<PJob> Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				// Assigning a new list moves each listed job under this one through attach_Record,
				// which rewrites each job's ParentPtr.
				this._Record.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobBalance_Job", Storage="_JobBalance", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PJobBalance> JobBalance
		{
			get
			{
				return this._JobBalance;
			}
			set
			{
				this._JobBalance.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobBudget_Job", Storage="_JobBudget", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PJobBudget> JobBudget
		{
			get
			{
				return this._JobBudget;
			}
			set
			{
				this._JobBudget.Assign(value);
			}
		}
		
		/// <summary>
		/// IsUnique marks a one-to-one link, and IsForeignKey=false puts the key on
		/// PJobCache.JobId. Unlike Card and ParentPtrJob, this setter therefore writes no key field
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobCache_Job", Storage="_JobCache", ThisKey="RecordID", OtherKey="JobId", IsUnique=true, IsForeignKey=false, DeleteRule="NO ACTION")]
		public PJobCache JobCache
		{
			get
			{
				return this._JobCache.Entity;
			}
			set
			{
				PJobCache previousValue = this._JobCache.Entity;
				if (((previousValue != value) 
							|| (this._JobCache.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._JobCache.Entity = null;
						// The old cache's Job is cleared after this side has let go of it. If that
						// setter calls back with JobCache = null, the guard sees nothing to
						// change.
						previousValue.Job = null;
					}
					this._JobCache.Entity = value;
					if ((value != null))
					{
						// Linking the other side is left to the cache's own Job setter; this side
						// only holds the reference.
						value.Job = this;
					}
					this.SendPropertyChanged("JobCache");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JobRegister_Job", Storage="_JobRegister", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PJobRegister> JobRegister
		{
			get
			{
				return this._JobRegister;
			}
			set
			{
				this._JobRegister.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalLine_Job", Storage="_JournalLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PJournalLine> JournalLine
		{
			get
			{
				return this._JournalLine;
			}
			set
			{
				this._JournalLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_Job", Storage="_PurchaseOrderLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrderFinancialLine> PurchaseOrderLine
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NonFinancialInventoryEventLine_Job", Storage="_NonFinancialInventoryEventLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
		{
			get
			{
				return this._NonFinancialInventoryEventLine;
			}
			set
			{
				this._NonFinancialInventoryEventLine.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Job", Storage="_PurchaseOrderLineTemplate", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrderFinancialLineTemplate> PurchaseOrderLineTemplate
		{
			get
			{
				return this._PurchaseOrderLineTemplate;
			}
			set
			{
				this._PurchaseOrderLineTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLine_Job", Storage="_PurchaseQuoteLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteFinancialLine> PurchaseQuoteLine
		{
			get
			{
				return this._PurchaseQuoteLine;
			}
			set
			{
				this._PurchaseQuoteLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLineTemplate_Job", Storage="_PurchaseQuoteLineTemplate", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteFinancialLineTemplate> PurchaseQuoteLineTemplate
		{
			get
			{
				return this._PurchaseQuoteLineTemplate;
			}
			set
			{
				this._PurchaseQuoteLineTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_Job", Storage="_SaleOrderLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderFinancialLine> SaleOrderLine
		{
			get
			{
				return this._SaleOrderLine;
			}
			set
			{
				this._SaleOrderLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Job", Storage="_SaleOrderLineTemplate", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderFinancialLineTemplate> SaleOrderLineTemplate
		{
			get
			{
				return this._SaleOrderLineTemplate;
			}
			set
			{
				this._SaleOrderLineTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Job", Storage="_SaleQuoteLine", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteFinancialLine> SaleQuoteLine
		{
			get
			{
				return this._SaleQuoteLine;
			}
			set
			{
				this._SaleQuoteLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLineTemplate_Job", Storage="_SaleQuoteLineTemplate", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteFinancialLineTemplate> SaleQuoteLineTemplate
		{
			get
			{
				return this._SaleQuoteLineTemplate;
			}
			set
			{
				this._SaleQuoteLineTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Job", Storage="_TimesheetEntry", ThisKey="RecordID", OtherKey="JobId", DeleteRule="NO ACTION")]
		public EntitySet<PTimesheetEntry> TimesheetEntry
		{
			get
			{
				return this._TimesheetEntry;
			}
			set
			{
				this._TimesheetEntry.Assign(value);
			}
		}
		
		/// <summary>
		/// NonSerialized on the backing field keeps subscribers out of the serialized form, so a
		/// deserialized job starts with no PropertyChanging handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Same exclusion for PropertyChanged handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every field write and from each attach and detach callback. With no
		/// subscriber attached, nothing happens.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
      if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the write with the property's name, on a new args object each time.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// EntitySet calls this when a slip is added to ActivitySlip. Changing is raised on this
		/// job so it is tracked, and then the slip's Job is pointed here. No PropertyChanged
		/// follows, since no column of this job changes.
		/// </summary>
		private void attach_ActivitySlip(PActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		/// <summary>
		/// Runs when a slip is removed from ActivitySlip. It only clears the slip's Job; this
		/// callback deletes nothing.
		/// </summary>
		private void detach_ActivitySlip(PActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// A bank feed rule allocation's Job follows its membership in BankFeedRuleAllocation, the
		/// same way as the slips.
		/// </summary>
		private void attach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Adding a business event line to this job's set points its Job at this job.
		/// </summary>
		private void attach_BusinessEventLine(PBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		/// <summary>
		/// Removing the line from the set leaves it with no job.
		/// </summary>
		private void detach_BusinessEventLine(PBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_BusinessEventLineTemplate(PBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_BusinessEventLineTemplate(PBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Allocations of employee payment lines follow their membership in the matching set here.
		/// </summary>
		private void attach_EmployeePaymentEventFinancialLineJobAllocation(PEmployeePaymentEventFinancialLineJobAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_EmployeePaymentEventFinancialLineJobAllocation(PEmployeePaymentEventFinancialLineJobAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_EmployeePaymentTemplateLineJobAllocation(PEmployeePaymentTemplateLineJobAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_EmployeePaymentTemplateLineJobAllocation(PEmployeePaymentTemplateLineJobAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Payroll detail lines are attached through the collection named
		/// EmployeePayrollDetailsLine, though their type is PEmployeePayrollDetailsFinancialLine.
		/// </summary>
		private void attach_EmployeePayrollDetailsLine(PEmployeePayrollDetailsFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_EmployeePayrollDetailsLine(PEmployeePayrollDetailsFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Sets the child job's ParentPtrJob. That setter also updates the child's ParentPtr and,
		/// if the child had another parent, removes it from that parent's Record first.
		/// </summary>
		private void attach_Record(PJob entity)
		{
			this.SendPropertyChanging();
			entity.ParentPtrJob = this;
		}
		
		/// <summary>
		/// Clearing ParentPtrJob also sets the child's ParentPtr to null, leaving it with no parent
		/// job.
		/// </summary>
		private void detach_Record(PJob entity)
		{
			this.SendPropertyChanging();
			entity.ParentPtrJob = null;
		}
		
		/// <summary>
		/// Job balances follow their membership in JobBalance.
		/// </summary>
		private void attach_JobBalance(PJobBalance entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_JobBalance(PJobBalance entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Job budgets follow their membership in JobBudget. CachedTotalBudget is not touched here.
		/// </summary>
		private void attach_JobBudget(PJobBudget entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_JobBudget(PJobBudget entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_JobRegister(PJobRegister entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_JobRegister(PJobRegister entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Journal lines follow their membership in JournalLine.
		/// </summary>
		private void attach_JournalLine(PJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_JournalLine(PJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Purchase order lines follow their membership in PurchaseOrderLine.
		/// </summary>
		private void attach_PurchaseOrderLine(PPurchaseOrderFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_PurchaseOrderLine(PPurchaseOrderFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}

		/// <summary>
		/// Non-financial inventory event lines follow their membership in
		/// NonFinancialInventoryEventLine.
		/// </summary>
		private void attach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_PurchaseOrderLineTemplate(PPurchaseOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_PurchaseOrderLineTemplate(PPurchaseOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_PurchaseQuoteLine(PPurchaseQuoteFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_PurchaseQuoteLine(PPurchaseQuoteFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_PurchaseQuoteLineTemplate(PPurchaseQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_PurchaseQuoteLineTemplate(PPurchaseQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Sale order lines follow their membership in SaleOrderLine.
		/// </summary>
		private void attach_SaleOrderLine(PSaleOrderFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_SaleOrderLine(PSaleOrderFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_SaleOrderLineTemplate(PSaleOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_SaleOrderLineTemplate(PSaleOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Sale quote lines follow their membership in SaleQuoteLine.
		/// </summary>
		private void attach_SaleQuoteLine(PSaleQuoteFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_SaleQuoteLine(PSaleQuoteFinancialLine entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		private void attach_SaleQuoteLineTemplate(PSaleQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		private void detach_SaleQuoteLineTemplate(PSaleQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
		
		/// <summary>
		/// Timesheet entries follow their membership in TimesheetEntry, the same way as every other
		/// child collection.
		/// </summary>
		private void attach_TimesheetEntry(PTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.Job = this;
		}
		
		/// <summary>
		/// Removing an entry from the set clears its Job; the entry itself is kept.
		/// </summary>
		private void detach_TimesheetEntry(PTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.Job = null;
		}
	}
}
