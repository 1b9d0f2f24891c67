/*
 * Maps one row of the Card table to an object that LINQ to SQL can query, track and save: scalar
 * columns sit in private fields, two foreign keys are paired with single-entity references to
 * PFCurrency and PFPaymentDetails, and many EntitySet collections hold child rows whose key
 * columns store this card's RecordID. Every setter first compares against the stored value, then
 * raises PropertyChanging, writes the field and raises PropertyChanged, so the DataContext sees
 * each real change before it happens. The three DateTime setters refuse values outside the SQL
 * Server datetime range, and the two foreign-key id setters refuse changes once their reference is
 * loaded or assigned. Each collection is built in the constructor with an attach and a detach
 * callback, and those callbacks set or clear the child's back-reference.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Data.SqlTypes;
	
	
	/// <summary>
	/// The Table mapping binds instances to the Card table. Serializable lets the object graph be
	/// written out, and the event fields further down are kept out of that output.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Card")]
	[global::System.Serializable()]
	public class PFCard : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One shared, immutable argument object, reused for every PropertyChanging raised by every
		/// instance. Its property name is String.Empty, so listeners learn that something on the
		/// card is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds the identity key. The database assigns it on insert, and the mapping copies it
		/// back here afterwards, so a new card reads 0 until it has been submitted.
		/// </summary>
		private int _RecordID;
		
		private short _CardType;
		
		/// <summary>
		/// Holds the database rowversion value. It is filled in by the database and refreshed after
		/// every insert and update, not written by the application.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private string _Name;
		
		private string _Name2;
		
		private string _CardIdentifier;
		
		private bool _IsVisible;
		
		private bool _IsIndividual;
		
		/// <summary>
		/// A null here means the column is NULL. When it holds a value, the setter has already
		/// checked that value against the SQL datetime range.
		/// </summary>
		private System.Nullable<System.DateTime> _HistoryAssociatedSince;
		
		private string _Notes;
		
		/// <summary>
		/// Plain nullable int column with no association or range check in this class. Any int or
		/// null is accepted.
		/// </summary>
		private System.Nullable<int> _EmployeePaymentMethod;
		
		private string _CompanyName;
		
		private bool _DisplayInLocalCurrency;
		
		/// <summary>
		/// Nullable Guid column. The setter compares with the lifted != operator, so null to null
		/// counts as no change and raises no events.
		/// </summary>
		private System.Nullable<System.Guid> _UID;
		
		/// <summary>
		/// Not nullable. A fresh instance holds default(DateTime) here until something assigns a
		/// real value, and the setter's range check does not run for that starting value.
		/// </summary>
		private System.DateTime _Created;
		
		private System.DateTime _LastModified;
		
		/// <summary>
		/// Raw foreign-key value for the Currency association. It is kept in step with _Currency by
		/// the Currency setter, which writes this field directly.
		/// </summary>
		private System.Nullable<int> _ForeignCurrencyId;
		
		/// <summary>
		/// Raw foreign-key value for the PaymentDetails association. The PaymentDetails setter
		/// writes this field directly, in the same way Currency writes _ForeignCurrencyId.
		/// </summary>
		private System.Nullable<int> _PaymentDetailsId;
		
		/// <summary>
		/// Lazy single-entity holder for the Currency association. HasLoadedOrAssignedValue turns
		/// true once the related row has been fetched or any value, null included, has been
		/// assigned. The ForeignCurrencyId setter relies on that flag.
		/// </summary>
		private EntityRef<PFCurrency> _Currency;
		
		/// <summary>
		/// Same role as _Currency, for the PaymentDetails association keyed by _PaymentDetailsId.
		/// </summary>
		private EntityRef<PFPaymentDetails> _PaymentDetails;
		
		/// <summary>
		/// Child ActivitySlip rows whose ProviderCardId holds this card's RecordID. The attach and
		/// detach callbacks wired in the constructor keep each child's Card reference in step with
		/// membership here.
		/// </summary>
		private EntitySet<PFActivitySlip> _ActivitySlip;
		
		/// <summary>
		/// A second set of PFActivitySlip, joined on CustomerId rather than ProviderCardId. An
		/// activity slip can therefore appear in both _ActivitySlip and this set for different
		/// cards, or even for the same card.
		/// </summary>
		private EntitySet<PFActivitySlip> _Record;
		
		private EntitySet<PFActivitySlipTransaction> _ActivitySlipTransaction;
		
		private EntitySet<PFBankFeedRule> _BankFeedRule;
		
		private EntitySet<PFBusinessEvent> _BusinessEvent;
		
		/// <summary>
		/// PFBusinessEvent rows joined on SalesPersonId. It is separate from _BusinessEvent, which
		/// joins on CardId, and its callbacks set SalesPerson instead of Card.
		/// </summary>
		private EntitySet<PFBusinessEvent> _BusinessEventSalesperson_Card;
		
		private EntitySet<PFBusinessEventTemplate> _BusinessEventTemplate;
		
		private EntitySet<PFBusinessEventTemplate> _BusinessEventTemplateSalesperson_Card;
		
		private EntitySet<PFCardAddress> _CardAddress;
		
		private EntitySet<PFCardBalanceAndHistory> _CardBalanceAndHistory;
		
		private EntitySet<PFCardCustomFieldValue> _CardCustomFieldValue;
		
		private EntitySet<PFCardCustomListValue> _CardCustomListValue;
		
		private EntitySet<PFCardImage> _CardImage;
		
		private EntitySet<PFCardRegister> _CardRegister;
		
		private EntitySet<PFCardTagMapping> _CardTagMapping;
		
		private EntitySet<PFCompanySettings> _CompanySettings;
		
		private EntitySet<PFContactLog> _ContactLog;
		
		private EntitySet<PFCustomerSellingDetails> _CustomerSellingDetails;
		
		/// <summary>
		/// PFCustomerSellingDetails rows joined on SalesPersonId. _CustomerSellingDetails above
		/// holds the rows joined on CustomerId.
		/// </summary>
		private EntitySet<PFCustomerSellingDetails> _CustomerSellingDetails_Employee;
		
		private EntitySet<PFEmployeePayAllocation> _EmployeePayAllocation;
		
		private EntitySet<PFEmployeePaymentTemplate> _EmployeePaymentTemplate;
		
		private EntitySet<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		
		private EntitySet<PFJob> _Job;
		
		private EntitySet<PFLiveCardRegistration> _LiveCardRegistration;
		
		private EntitySet<PFPayrollHistory> _PayrollHistory;
		
		private EntitySet<PFPayRun> _PayRun;
		
		private EntitySet<PFPayRunTimesheetSelection> _PayRunTimesheetSelection;
		
		private EntitySet<PFPurchasedItem> _PurchasedItem;
		
		private EntitySet<PFPurchaseOrder> _PurchaseOrder;
		
		private EntitySet<PFPurchaseOrderTemplate> _PurchaseOrderTemplate;
		
		private EntitySet<PFPurchaseQuote> _PurchaseQuote;
		
		private EntitySet<PFPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		
		private EntitySet<PFSaleOrder> _SaleOrder;
		
		/// <summary>
		/// PFSaleOrder rows joined on SalesPersonId. _SaleOrder holds the orders joined on CardId,
		/// and the two sets can overlap if one card fills both roles.
		/// </summary>
		private EntitySet<PFSaleOrder> _SaleOrder_Card1;
		
		private EntitySet<PFSaleOrderTemplate> _SaleOrderTemplate;
		
		private EntitySet<PFSaleOrderTemplate> _SaleOrderTemplate_SalesPerson;
		
		private EntitySet<PFSaleQuote> _SaleQuote;
		
		private EntitySet<PFSaleQuote> _SaleQuote_Card1;
		
		private EntitySet<PFSaleQuoteTemplate> _SaleQuoteTemplate;
		
		private EntitySet<PFSaleQuoteTemplate> _SaleQuoteTemplate_SalesPerson;
		
		private EntitySet<PFSupplierBuyingDetails> _SupplierBuyingDetails;
		
		private EntitySet<PFSupplierPaymentDetails> _SupplierPaymentDetails;
		
		private EntitySet<PFTaxCode> _TaxCode;
		
		private EntitySet<PFTimesheet> _Timesheet;
		
		/// <summary>
		/// PFTimesheet rows joined on EmpCardRecordId. _Timesheet holds the rows joined on
		/// CustCardRecordId, and the callbacks for this set write EmpCardRecord rather than Card.
		/// </summary>
		private EntitySet<PFTimesheet> _Timesheet_EmpCard;
		
		private EntitySet<PFTimesheetEntry> _TimesheetEntry;
		
		/// <summary>
		/// PFTimesheetEntry rows joined on EmployeeId. _TimesheetEntry holds the rows joined on
		/// CustomerId, and the callbacks here set the child's Employee property.
		/// </summary>
		private EntitySet<PFTimesheetEntry> _TimesheetEntry_Employee;
		
		private EntitySet<PFCardBalanceForeign> _CardBalanceForeign;
		
		/// <summary>
		/// Builds an empty, untracked card. Scalar fields keep their CLR defaults, and no
		/// validation runs here.
		/// </summary>
		public PFCard() {
			// Both references start as default EntityRef values, which count as neither loaded nor
			// assigned. Until one of them is set or loaded, its matching id property may be
			// changed freely.
			this._Currency = default(EntityRef<PFCurrency>);
			this._PaymentDetails = default(EntityRef<PFPaymentDetails>);
			// Each EntitySet receives an attach callback, run when an entity is added, and a
			// detach callback, run when one is removed. This is how adding a slip to the
			// collection also points that slip's Card at this card.
			this._ActivitySlip = new EntitySet<PFActivitySlip>(new Action<PFActivitySlip>(this.attach_ActivitySlip), new Action<PFActivitySlip>(this.detach_ActivitySlip));
			// Reuses the PFActivitySlip element type but binds separate callbacks. Adding an
			// entity here sets its Customer property, while adding it to _ActivitySlip sets its
			// Card property.
			this._Record = new EntitySet<PFActivitySlip>(new Action<PFActivitySlip>(this.attach_Record), new Action<PFActivitySlip>(this.detach_Record));
			this._ActivitySlipTransaction = new EntitySet<PFActivitySlipTransaction>(new Action<PFActivitySlipTransaction>(this.attach_ActivitySlipTransaction), new Action<PFActivitySlipTransaction>(this.detach_ActivitySlipTransaction));
			this._BankFeedRule = new EntitySet<PFBankFeedRule>(new Action<PFBankFeedRule>(this.attach_BankFeedRule), new Action<PFBankFeedRule>(this.detach_BankFeedRule));
			this._BusinessEvent = new EntitySet<PFBusinessEvent>(new Action<PFBusinessEvent>(this.attach_BusinessEvent), new Action<PFBusinessEvent>(this.detach_BusinessEvent));
			this._BusinessEventSalesperson_Card = new EntitySet<PFBusinessEvent>(new Action<PFBusinessEvent>(this.attach_BusinessEventSalesperson_Card), new Action<PFBusinessEvent>(this.detach_BusinessEventSalesperson_Card));
			this._BusinessEventTemplate = new EntitySet<PFBusinessEventTemplate>(new Action<PFBusinessEventTemplate>(this.attach_BusinessEventTemplate), new Action<PFBusinessEventTemplate>(this.detach_BusinessEventTemplate));
			this._BusinessEventTemplateSalesperson_Card = new EntitySet<PFBusinessEventTemplate>(new Action<PFBusinessEventTemplate>(this.attach_BusinessEventTemplateSalesperson_Card), new Action<PFBusinessEventTemplate>(this.detach_BusinessEventTemplateSalesperson_Card));
			this._CardAddress = new EntitySet<PFCardAddress>(new Action<PFCardAddress>(this.attach_CardAddress), new Action<PFCardAddress>(this.detach_CardAddress));
			this._CardBalanceAndHistory = new EntitySet<PFCardBalanceAndHistory>(new Action<PFCardBalanceAndHistory>(this.attach_CardBalanceAndHistory), new Action<PFCardBalanceAndHistory>(this.detach_CardBalanceAndHistory));
			this._CardCustomFieldValue = new EntitySet<PFCardCustomFieldValue>(new Action<PFCardCustomFieldValue>(this.attach_CardCustomFieldValue), new Action<PFCardCustomFieldValue>(this.detach_CardCustomFieldValue));
			this._CardCustomListValue = new EntitySet<PFCardCustomListValue>(new Action<PFCardCustomListValue>(this.attach_CardCustomListValue), new Action<PFCardCustomListValue>(this.detach_CardCustomListValue));
			this._CardImage = new EntitySet<PFCardImage>(new Action<PFCardImage>(this.attach_CardImage), new Action<PFCardImage>(this.detach_CardImage));
			this._CardRegister = new EntitySet<PFCardRegister>(new Action<PFCardRegister>(this.attach_CardRegister), new Action<PFCardRegister>(this.detach_CardRegister));
			this._CardTagMapping = new EntitySet<PFCardTagMapping>(new Action<PFCardTagMapping>(this.attach_CardTagMapping), new Action<PFCardTagMapping>(this.detach_CardTagMapping));
			this._CompanySettings = new EntitySet<PFCompanySettings>(new Action<PFCompanySettings>(this.attach_CompanySettings), new Action<PFCompanySettings>(this.detach_CompanySettings));
			this._ContactLog = new EntitySet<PFContactLog>(new Action<PFContactLog>(this.attach_ContactLog), new Action<PFContactLog>(this.detach_ContactLog));
			this._CustomerSellingDetails = new EntitySet<PFCustomerSellingDetails>(new Action<PFCustomerSellingDetails>(this.attach_CustomerSellingDetails), new Action<PFCustomerSellingDetails>(this.detach_CustomerSellingDetails));
			this._CustomerSellingDetails_Employee = new EntitySet<PFCustomerSellingDetails>(new Action<PFCustomerSellingDetails>(this.attach_CustomerSellingDetails_Employee), new Action<PFCustomerSellingDetails>(this.detach_CustomerSellingDetails_Employee));
			this._EmployeePayAllocation = new EntitySet<PFEmployeePayAllocation>(new Action<PFEmployeePayAllocation>(this.attach_EmployeePayAllocation), new Action<PFEmployeePayAllocation>(this.detach_EmployeePayAllocation));
			this._EmployeePaymentTemplate = new EntitySet<PFEmployeePaymentTemplate>(new Action<PFEmployeePaymentTemplate>(this.attach_EmployeePaymentTemplate), new Action<PFEmployeePaymentTemplate>(this.detach_EmployeePaymentTemplate));
			this._EmployeePayrollDetails = new EntitySet<PFEmployeePayrollDetails>(new Action<PFEmployeePayrollDetails>(this.attach_EmployeePayrollDetails), new Action<PFEmployeePayrollDetails>(this.detach_EmployeePayrollDetails));
			this._Job = new EntitySet<PFJob>(new Action<PFJob>(this.attach_Job), new Action<PFJob>(this.detach_Job));
			this._LiveCardRegistration = new EntitySet<PFLiveCardRegistration>(new Action<PFLiveCardRegistration>(this.attach_LiveCardRegistration), new Action<PFLiveCardRegistration>(this.detach_LiveCardRegistration));
			this._PayrollHistory = new EntitySet<PFPayrollHistory>(new Action<PFPayrollHistory>(this.attach_PayrollHistory), new Action<PFPayrollHistory>(this.detach_PayrollHistory));
			this._PayRun = new EntitySet<PFPayRun>(new Action<PFPayRun>(this.attach_PayRun), new Action<PFPayRun>(this.detach_PayRun));
			this._PayRunTimesheetSelection = new EntitySet<PFPayRunTimesheetSelection>(new Action<PFPayRunTimesheetSelection>(this.attach_PayRunTimesheetSelection), new Action<PFPayRunTimesheetSelection>(this.detach_PayRunTimesheetSelection));
			this._PurchasedItem = new EntitySet<PFPurchasedItem>(new Action<PFPurchasedItem>(this.attach_PurchasedItem), new Action<PFPurchasedItem>(this.detach_PurchasedItem));
			this._PurchaseOrder = new EntitySet<PFPurchaseOrder>(new Action<PFPurchaseOrder>(this.attach_PurchaseOrder), new Action<PFPurchaseOrder>(this.detach_PurchaseOrder));
			this._PurchaseOrderTemplate = new EntitySet<PFPurchaseOrderTemplate>(new Action<PFPurchaseOrderTemplate>(this.attach_PurchaseOrderTemplate), new Action<PFPurchaseOrderTemplate>(this.detach_PurchaseOrderTemplate));
			this._PurchaseQuote = new EntitySet<PFPurchaseQuote>(new Action<PFPurchaseQuote>(this.attach_PurchaseQuote), new Action<PFPurchaseQuote>(this.detach_PurchaseQuote));
			this._PurchaseQuoteTemplate = new EntitySet<PFPurchaseQuoteTemplate>(new Action<PFPurchaseQuoteTemplate>(this.attach_PurchaseQuoteTemplate), new Action<PFPurchaseQuoteTemplate>(this.detach_PurchaseQuoteTemplate));
			this._SaleOrder = new EntitySet<PFSaleOrder>(new Action<PFSaleOrder>(this.attach_SaleOrder), new Action<PFSaleOrder>(this.detach_SaleOrder));
			this._SaleOrder_Card1 = new EntitySet<PFSaleOrder>(new Action<PFSaleOrder>(this.attach_SaleOrder_Card1), new Action<PFSaleOrder>(this.detach_SaleOrder_Card1));
			this._SaleOrderTemplate = new EntitySet<PFSaleOrderTemplate>(new Action<PFSaleOrderTemplate>(this.attach_SaleOrderTemplate), new Action<PFSaleOrderTemplate>(this.detach_SaleOrderTemplate));
			this._SaleOrderTemplate_SalesPerson = new EntitySet<PFSaleOrderTemplate>(new Action<PFSaleOrderTemplate>(this.attach_SaleOrderTemplate_SalesPerson), new Action<PFSaleOrderTemplate>(this.detach_SaleOrderTemplate_SalesPerson));
			this._SaleQuote = new EntitySet<PFSaleQuote>(new Action<PFSaleQuote>(this.attach_SaleQuote), new Action<PFSaleQuote>(this.detach_SaleQuote));
			this._SaleQuote_Card1 = new EntitySet<PFSaleQuote>(new Action<PFSaleQuote>(this.attach_SaleQuote_Card1), new Action<PFSaleQuote>(this.detach_SaleQuote_Card1));
			this._SaleQuoteTemplate = new EntitySet<PFSaleQuoteTemplate>(new Action<PFSaleQuoteTemplate>(this.attach_SaleQuoteTemplate), new Action<PFSaleQuoteTemplate>(this.detach_SaleQuoteTemplate));
			this._SaleQuoteTemplate_SalesPerson = new EntitySet<PFSaleQuoteTemplate>(new Action<PFSaleQuoteTemplate>(this.attach_SaleQuoteTemplate_SalesPerson), new Action<PFSaleQuoteTemplate>(this.detach_SaleQuoteTemplate_SalesPerson));
			this._SupplierBuyingDetails = new EntitySet<PFSupplierBuyingDetails>(new Action<PFSupplierBuyingDetails>(this.attach_SupplierBuyingDetails), new Action<PFSupplierBuyingDetails>(this.detach_SupplierBuyingDetails));
			this._SupplierPaymentDetails = new EntitySet<PFSupplierPaymentDetails>(new Action<PFSupplierPaymentDetails>(this.attach_SupplierPaymentDetails), new Action<PFSupplierPaymentDetails>(this.detach_SupplierPaymentDetails));
			this._TaxCode = new EntitySet<PFTaxCode>(new Action<PFTaxCode>(this.attach_TaxCode), new Action<PFTaxCode>(this.detach_TaxCode));
			this._Timesheet = new EntitySet<PFTimesheet>(new Action<PFTimesheet>(this.attach_Timesheet), new Action<PFTimesheet>(this.detach_Timesheet));
			this._Timesheet_EmpCard = new EntitySet<PFTimesheet>(new Action<PFTimesheet>(this.attach_Timesheet_EmpCard), new Action<PFTimesheet>(this.detach_Timesheet_EmpCard));
			this._TimesheetEntry = new EntitySet<PFTimesheetEntry>(new Action<PFTimesheetEntry>(this.attach_TimesheetEntry), new Action<PFTimesheetEntry>(this.detach_TimesheetEntry));
			this._TimesheetEntry_Employee = new EntitySet<PFTimesheetEntry>(new Action<PFTimesheetEntry>(this.attach_TimesheetEntry_Employee), new Action<PFTimesheetEntry>(this.detach_TimesheetEntry_Employee));
			// The last collection to be wired up. Every collection property below returns one of
			// these instances, so they must all exist before any caller reads a collection.
			this._CardBalanceForeign = new EntitySet<PFCardBalanceForeign>(new Action<PFCardBalanceForeign>(this.attach_CardBalanceForeign), new Action<PFCardBalanceForeign>(this.detach_CardBalanceForeign));
		}
		
		/// <summary>
		/// The key is database-generated and never checked on update. Its value is synchronised
		/// back from the database on insert only.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				// Every setter in this class follows the same pattern. An unchanged value returns
				// without raising either event, so assigning the current value does not mark the
				// entity as modified.
				if ((this._RecordID != value)) {
					// PropertyChanging is raised before the field is written. A DataContext
					// tracking this object can then snapshot the original values first; changing a
					// field without this call risks the tracker missing the change.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// A non-null smallint. The class maps it straight through without checking which values
		/// are allowed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardType", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short CardType {
			get {
				return this._CardType;
			}
			set {
				if ((this._CardType != value)) {
					this.SendPropertyChanging();
					this._CardType = value;
					this.SendPropertyChanged("CardType");
				}
			}
		}
		
		/// <summary>
		/// The version column. Because it is marked IsVersion, submitting an update compares this
		/// value with the database row to detect concurrent edits. That is why every other column
		/// is mapped with UpdateCheck.Never: no other column takes part in conflict detection.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr {
			get {
				return this._ChangeCtr;
			}
			set {
				// The comparison uses the Binary type's own inequality operator. The field is
				// normally replaced with the refreshed value after each submit rather than set by
				// callers.
				if ((this._ChangeCtr != value)) {
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// Declared as NVarChar(255), but the setter does not check length, so any limit is applied
		/// only when the database receives the value.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name2", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Name2 {
			get {
				return this._Name2;
			}
			set {
				if ((this._Name2 != value)) {
					this.SendPropertyChanging();
					this._Name2 = value;
					this.SendPropertyChanged("Name2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardIdentifier", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string CardIdentifier {
			get {
				return this._CardIdentifier;
			}
			set {
				if ((this._CardIdentifier != value)) {
					this.SendPropertyChanging();
					this._CardIdentifier = value;
					this.SendPropertyChanged("CardIdentifier");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsVisible", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsVisible {
			get {
				return this._IsVisible;
			}
			set {
				if ((this._IsVisible != value)) {
					this.SendPropertyChanging();
					this._IsVisible = value;
					this.SendPropertyChanged("IsVisible");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsIndividual", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsIndividual {
			get {
				return this._IsIndividual;
			}
			set {
				if ((this._IsIndividual != value)) {
					this.SendPropertyChanging();
					this._IsIndividual = value;
					this.SendPropertyChanged("IsIndividual");
				}
			}
		}
		
		/// <summary>
		/// Nullable datetime column guarded by the same range check as Created and LastModified,
		/// with null passed through.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryAssociatedSince", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> HistoryAssociatedSince {
			get {
				return this._HistoryAssociatedSince;
			}
			set {
				if ((this._HistoryAssociatedSince != value)) {
					// Null has no date to check and goes straight to storage, where it is written
					// as NULL.
					if (value.HasValue) {
						// SqlDateTime spans from 1753-01-01 to 9999-12-31 23:59:59.997. For
						// example, DateTime.MinValue (0001-01-01) is below the lower bound and is
						// rejected here.
						if ((value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
									|| (value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
						{
							// Throwing before SendPropertyChanging leaves both the field and any
							// change tracking untouched, so the entity keeps its previous value.
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataRaneExceeded, "Invalid Date", value);
						}
					}
					// This point is reached only for null or an in-range date, so the stored value
					// can always be sent to a datetime column.
					this.SendPropertyChanging();
					this._HistoryAssociatedSince = value;
					this.SendPropertyChanged("HistoryAssociatedSince");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string Notes {
			get {
				return this._Notes;
			}
			set {
				if ((this._Notes != value)) {
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentMethod", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> EmployeePaymentMethod {
			get {
				return this._EmployeePaymentMethod;
			}
			set {
				if ((this._EmployeePaymentMethod != value)) {
					this.SendPropertyChanging();
					this._EmployeePaymentMethod = value;
					this.SendPropertyChanged("EmployeePaymentMethod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string CompanyName {
			get {
				return this._CompanyName;
			}
			set {
				if ((this._CompanyName != value)) {
					this.SendPropertyChanging();
					this._CompanyName = value;
					this.SendPropertyChanged("CompanyName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayInLocalCurrency", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DisplayInLocalCurrency {
			get {
				return this._DisplayInLocalCurrency;
			}
			set {
				if ((this._DisplayInLocalCurrency != value)) {
					this.SendPropertyChanging();
					this._DisplayInLocalCurrency = value;
					this.SendPropertyChanged("DisplayInLocalCurrency");
				}
			}
		}
		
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
		/// Non-null datetime column. Unlike HistoryAssociatedSince, every assigned value is
		/// range-checked because null cannot occur.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Created", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime Created {
			get {
				return this._Created;
			}
			set {
				// The range check sits inside this inequality test. If a new instance is assigned
				// default(DateTime), which equals the starting field value, the setter returns
				// early and no exception is raised, even though that date is outside the SQL
				// range.
				if ((this._Created != value)) {
					// For example, new DateTime(1700, 1, 1) falls below 1753-01-01 and throws,
					// while new DateTime(2020, 5, 1) passes and is stored.
					if ((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataRaneExceeded, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._Created = value;
					this.SendPropertyChanged("Created");
				}
			}
		}
		
		/// <summary>
		/// The same rules as Created apply: the value must not be null, and a changed value must
		/// lie within the SqlDateTime range or the setter throws before any event fires.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified {
			get {
				return this._LastModified;
			}
			set {
				if ((this._LastModified != value)) {
					// Only the range is checked. Nothing here compares LastModified with Created,
					// so a LastModified earlier than Created is accepted.
					if ((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataRaneExceeded, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// Raw key behind the Currency association, which joins this column to PFCurrency.RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ForeignCurrencyId {
			get {
				return this._ForeignCurrencyId;
			}
			set {
				if ((this._ForeignCurrencyId != value)) {
					// Once the Currency reference has been loaded or assigned, the id can no
					// longer be set directly. The id and the entity could otherwise disagree, so
					// the caller must assign Currency instead, and that path updates this field
					// itself.
					if (this._Currency.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
		
		/// <summary>
		/// Raw key behind the PaymentDetails association, which joins this column to
		/// PFPaymentDetails.RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentDetailsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> PaymentDetailsId {
			get {
				return this._PaymentDetailsId;
			}
			set {
				if ((this._PaymentDetailsId != value)) {
					// Mirrors the ForeignCurrencyId guard. After PaymentDetails has been loaded or
					// assigned, the id can change only through the PaymentDetails property.
					if (this._PaymentDetails.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PaymentDetailsId = value;
					this.SendPropertyChanged("PaymentDetailsId");
				}
			}
		}
		
		/// <summary>
		/// The foreign-key side of FK_Card_Currency: ForeignCurrencyId on this card matches
		/// RecordID on the currency.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Card_Currency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCurrency Currency {
			get {
				return this._Currency.Entity;
			}
			set {
				// The current entity is read through the EntityRef, which may load it from the
				// database at this point if it has not been fetched yet.
				PFCurrency previousValue = this._Currency.Entity;
				// The second test makes the first assignment do its work even when it matches the
				// current value. Setting null on a fresh card still marks the reference as
				// assigned and clears the id.
				if (((previousValue != value) 
							|| (this._Currency.HasLoadedOrAssignedValue == false))) {
					// Only one PropertyChanging is raised for the whole swap, covering both the
					// reference and the id field written below.
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before the old currency's collection is told to
						// drop this card. If that removal calls back into this setter, the inner
						// call finds null against null on an already-assigned reference and
						// returns without doing anything.
						this._Currency.Entity = null;
						// Removes this card from the old currency's inverse collection so both
						// sides stop pointing at each other.
						previousValue.Card.Remove(this);
					}
					// The new entity is stored before it is added to its collection. A re-entrant
					// set from that collection then sees an unchanged value and returns.
					this._Currency.Entity = value;
					if ((value != null)) {
						// Adds this card to the new currency's inverse collection, keeping the
						// other side of the link in step.
						value.Card.Add(this);
						// The id is copied from the entity straight into the field, bypassing the
						// ForeignCurrencyId setter, whose guard would throw now that the reference
						// is assigned. For example, assigning a currency whose RecordID is 7
						// leaves ForeignCurrencyId at 7.
						this._ForeignCurrencyId = value.RecordID;
					}
					else {
						// Clearing the reference also clears the key, so the column is saved as
						// NULL.
						this._ForeignCurrencyId = default(Nullable<int>);
					}
					// Only "Currency" is announced. Listeners bound to ForeignCurrencyId get no
					// PropertyChanged even though its field changed.
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		/// <summary>
		/// The foreign-key side of FK_Card_PaymentDetails, joining PaymentDetailsId on this card to
		/// RecordID on PFPaymentDetails.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Card_PaymentDetails", Storage="_PaymentDetails", ThisKey="PaymentDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPaymentDetails PaymentDetails {
			get {
				return this._PaymentDetails.Entity;
			}
			set {
				// Works step for step like the Currency setter: clear the old link, remove from
				// the old inverse set, store the new entity, add to its inverse set, then copy or
				// clear the key.
				PFPaymentDetails previousValue = this._PaymentDetails.Entity;
				// As with Currency, a fresh reference is always processed, so even assigning null
				// marks it as assigned and sets the key to null.
				if (((previousValue != value) 
							|| (this._PaymentDetails.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// Cleared before removal so that any callback into this setter sees no
						// change and stops.
						this._PaymentDetails.Entity = null;
						previousValue.Card.Remove(this);
					}
					this._PaymentDetails.Entity = value;
					if ((value != null)) {
						value.Card.Add(this);
						// Written directly to the field because the PaymentDetailsId setter would
						// throw once the reference is assigned. A payment-details entity with
						// RecordID 12 leaves PaymentDetailsId at 12.
						this._PaymentDetailsId = value.RecordID;
					}
					else {
						// Assigning null also clears the key, so the column is saved as NULL.
						this._PaymentDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentDetails");
				}
			}
		}
		
		/// <summary>
		/// Inverse side of FK_ActivitySlip_Card: slips whose ProviderCardId equals this card's
		/// RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Card", Storage="_ActivitySlip", ThisKey="RecordID", OtherKey="ProviderCardId", DeleteRule="NO ACTION")]
		public EntitySet<PFActivitySlip> ActivitySlip {
			get {
				return this._ActivitySlip;
			}
			set {
				// Assign copies the given entities into the existing set instead of replacing the
				// set object. The detach and attach callbacks therefore run for the removed and
				// added children, and their Card references follow.
				this._ActivitySlip.Assign(value);
			}
		}
		
		/// <summary>
		/// Despite its name, this property holds activity slips, joined on CustomerId through
		/// FK_ActivitySlip_Card1. Membership drives each slip's Customer property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Card1", Storage="_Record", ThisKey="RecordID", OtherKey="CustomerId", DeleteRule="NO ACTION")]
		public EntitySet<PFActivitySlip> Record {
			get {
				return this._Record;
			}
			set {
				// Assign runs the detach callback for each slip leaving and the attach callback
				// for each slip arriving, so each slip's Customer is updated.
				this._Record.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransaction_Card", Storage="_ActivitySlipTransaction", ThisKey="RecordID", OtherKey="CustomerId", DeleteRule="NO ACTION")]
		public EntitySet<PFActivitySlipTransaction> ActivitySlipTransaction {
			get {
				return this._ActivitySlipTransaction;
			}
			set {
				this._ActivitySlipTransaction.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRule_Card", Storage="_BankFeedRule", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFBankFeedRule> BankFeedRule {
			get {
				return this._BankFeedRule;
			}
			set {
				this._BankFeedRule.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_Card", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEvent> BusinessEvent {
			get {
				return this._BusinessEvent;
			}
			set {
				this._BusinessEvent.Assign(value);
			}
		}
		
		/// <summary>
		/// Business events that name this card through SalesPersonId. Adding one sets its
		/// SalesPerson, not its Card.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventSalesperson_Card", Storage="_BusinessEventSalesperson_Card", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEvent> BusinessEventSalesperson_Card {
			get {
				return this._BusinessEventSalesperson_Card;
			}
			set {
				this._BusinessEventSalesperson_Card.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Card", Storage="_BusinessEventTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventTemplate> BusinessEventTemplate {
			get {
				return this._BusinessEventTemplate;
			}
			set {
				this._BusinessEventTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplateSalesperson_Card", Storage="_BusinessEventTemplateSalesperson_Card", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventTemplate> BusinessEventTemplateSalesperson_Card {
			get {
				return this._BusinessEventTemplateSalesperson_Card;
			}
			set {
				this._BusinessEventTemplateSalesperson_Card.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardAddress_Card", Storage="_CardAddress", ThisKey="RecordID", OtherKey="CardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFCardAddress> CardAddress {
			get {
				return this._CardAddress;
			}
			set {
				this._CardAddress.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardBalanceAndHistory_Card", Storage="_CardBalanceAndHistory", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFCardBalanceAndHistory> CardBalanceAndHistory {
			get {
				return this._CardBalanceAndHistory;
			}
			set {
				this._CardBalanceAndHistory.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardCustomFieldValue_Card", Storage="_CardCustomFieldValue", ThisKey="RecordID", OtherKey="CardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFCardCustomFieldValue> CardCustomFieldValue {
			get {
				return this._CardCustomFieldValue;
			}
			set {
				this._CardCustomFieldValue.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardCustomListValue_Card", Storage="_CardCustomListValue", ThisKey="RecordID", OtherKey="CardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFCardCustomListValue> CardCustomListValue {
			get {
				return this._CardCustomListValue;
			}
			set {
				this._CardCustomListValue.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardImage_Card", Storage="_CardImage", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFCardImage> CardImage {
			get {
				return this._CardImage;
			}
			set {
				this._CardImage.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardRegister_Card", Storage="_CardRegister", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFCardRegister> CardRegister {
			get {
				return this._CardRegister;
			}
			set {
				this._CardRegister.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardTagMapping_Card", Storage="_CardTagMapping", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFCardTagMapping> CardTagMapping {
			get {
				return this._CardTagMapping;
			}
			set {
				this._CardTagMapping.Assign(value);
			}
		}
		
		/// <summary>
		/// Company settings rows whose DefaultSalespersonRecordId points here. The attach callback
		/// still sets the child's property called Card.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefSalesperson", Storage="_CompanySettings", ThisKey="RecordID", OtherKey="DefaultSalespersonRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFCompanySettings> CompanySettings {
			get {
				return this._CompanySettings;
			}
			set {
				this._CompanySettings.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ContactLog_Card", Storage="_ContactLog", ThisKey="RecordID", OtherKey="CardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFContactLog> ContactLog {
			get {
				return this._ContactLog;
			}
			set {
				this._ContactLog.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Card", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="CustomerId", DeleteRule="NO ACTION")]
		public EntitySet<PFCustomerSellingDetails> CustomerSellingDetails {
			get {
				return this._CustomerSellingDetails;
			}
			set {
				this._CustomerSellingDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Selling-details rows that name this card through SalesPersonId, the counterpart of
		/// CustomerSellingDetails, which joins on CustomerId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Employee", Storage="_CustomerSellingDetails_Employee", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PFCustomerSellingDetails> CustomerSellingDetails_Employee {
			get {
				return this._CustomerSellingDetails_Employee;
			}
			set {
				this._CustomerSellingDetails_Employee.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayAllocation_Card", Storage="_EmployeePayAllocation", ThisKey="RecordID", OtherKey="EmployeeId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayAllocation> EmployeePayAllocation {
			get {
				return this._EmployeePayAllocation;
			}
			set {
				this._EmployeePayAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplate_Card", Storage="_EmployeePaymentTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplate> EmployeePaymentTemplate {
			get {
				return this._EmployeePaymentTemplate;
			}
			set {
				this._EmployeePaymentTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Card", Storage="_EmployeePayrollDetails", ThisKey="RecordID", OtherKey="EmployeeId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollDetails> EmployeePayrollDetails {
			get {
				return this._EmployeePayrollDetails;
			}
			set {
				this._EmployeePayrollDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Job_Card", Storage="_Job", ThisKey="RecordID", OtherKey="CustomerCardId", DeleteRule="NO ACTION")]
		public EntitySet<PFJob> Job {
			get {
				return this._Job;
			}
			set {
				this._Job.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_LiveCardRegistration_Card", Storage="_LiveCardRegistration", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFLiveCardRegistration> LiveCardRegistration {
			get {
				return this._LiveCardRegistration;
			}
			set {
				this._LiveCardRegistration.Assign(value);
			}
		}
		
		/// <summary>
		/// Payroll history rows joined through EmpCardRecordId, with the child's Card property kept
		/// in step by the callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollHistory_EmpCard", Storage="_PayrollHistory", ThisKey="RecordID", OtherKey="EmpCardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayrollHistory> PayrollHistory {
			get {
				return this._PayrollHistory;
			}
			set {
				this._PayrollHistory.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRun_Card", Storage="_PayRun", ThisKey="RecordID", OtherKey="EmployeeId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayRun> PayRun {
			get {
				return this._PayRun;
			}
			set {
				this._PayRun.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRunTimesheetSelection_Card", Storage="_PayRunTimesheetSelection", ThisKey="RecordID", OtherKey="EmployeeId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayRunTimesheetSelection> PayRunTimesheetSelection {
			get {
				return this._PayRunTimesheetSelection;
			}
			set {
				this._PayRunTimesheetSelection.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchasedItem_Card", Storage="_PurchasedItem", ThisKey="RecordID", OtherKey="SupplierId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchasedItem> PurchasedItem {
			get {
				return this._PurchasedItem;
			}
			set {
				this._PurchasedItem.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrder_Card", Storage="_PurchaseOrder", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrder> PurchaseOrder {
			get {
				return this._PurchaseOrder;
			}
			set {
				this._PurchaseOrder.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderTemplate_Card", Storage="_PurchaseOrderTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrderTemplate> PurchaseOrderTemplate {
			get {
				return this._PurchaseOrderTemplate;
			}
			set {
				this._PurchaseOrderTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_Card", Storage="_PurchaseQuote", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuote> PurchaseQuote {
			get {
				return this._PurchaseQuote;
			}
			set {
				this._PurchaseQuote.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteTemplate_Card", Storage="_PurchaseQuoteTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuoteTemplate> PurchaseQuoteTemplate {
			get {
				return this._PurchaseQuoteTemplate;
			}
			set {
				this._PurchaseQuoteTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_Card", Storage="_SaleOrder", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrder> SaleOrder {
			get {
				return this._SaleOrder;
			}
			set {
				this._SaleOrder.Assign(value);
			}
		}
		
		/// <summary>
		/// Sale orders that name this card through SalesPersonId. The attach callback for this set
		/// writes SalesPerson.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_Card1", Storage="_SaleOrder_Card1", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrder> SaleOrder_Card1 {
			get {
				return this._SaleOrder_Card1;
			}
			set {
				this._SaleOrder_Card1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_Card", Storage="_SaleOrderTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrderTemplate> SaleOrderTemplate {
			get {
				return this._SaleOrderTemplate;
			}
			set {
				this._SaleOrderTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_SalesPerson", Storage="_SaleOrderTemplate_SalesPerson", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrderTemplate> SaleOrderTemplate_SalesPerson {
			get {
				return this._SaleOrderTemplate_SalesPerson;
			}
			set {
				this._SaleOrderTemplate_SalesPerson.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuote_Card", Storage="_SaleQuote", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuote> SaleQuote {
			get {
				return this._SaleQuote;
			}
			set {
				this._SaleQuote.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuote_Card1", Storage="_SaleQuote_Card1", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuote> SaleQuote_Card1 {
			get {
				return this._SaleQuote_Card1;
			}
			set {
				this._SaleQuote_Card1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteTemplate_Card", Storage="_SaleQuoteTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuoteTemplate> SaleQuoteTemplate {
			get {
				return this._SaleQuoteTemplate;
			}
			set {
				this._SaleQuoteTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteTemplate_SalesPerson", Storage="_SaleQuoteTemplate_SalesPerson", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuoteTemplate> SaleQuoteTemplate_SalesPerson {
			get {
				return this._SaleQuoteTemplate_SalesPerson;
			}
			set {
				this._SaleQuoteTemplate_SalesPerson.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_Card", Storage="_SupplierBuyingDetails", ThisKey="RecordID", OtherKey="SupplierId", DeleteRule="NO ACTION")]
		public EntitySet<PFSupplierBuyingDetails> SupplierBuyingDetails {
			get {
				return this._SupplierBuyingDetails;
			}
			set {
				this._SupplierBuyingDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierPaymentDetails_Card", Storage="_SupplierPaymentDetails", ThisKey="RecordID", OtherKey="SupplierId", DeleteRule="NO ACTION")]
		public EntitySet<PFSupplierPaymentDetails> SupplierPaymentDetails {
			get {
				return this._SupplierPaymentDetails;
			}
			set {
				this._SupplierPaymentDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCode_Card", Storage="_TaxCode", ThisKey="RecordID", OtherKey="CardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFTaxCode> TaxCode {
			get {
				return this._TaxCode;
			}
			set {
				this._TaxCode.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Timesheet_CustCard", Storage="_Timesheet", ThisKey="RecordID", OtherKey="CustCardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFTimesheet> Timesheet {
			get {
				return this._Timesheet;
			}
			set {
				this._Timesheet.Assign(value);
			}
		}
		
		/// <summary>
		/// Timesheets that name this card through EmpCardRecordId. Membership drives the child's
		/// EmpCardRecord property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Timesheet_EmpCard", Storage="_Timesheet_EmpCard", ThisKey="RecordID", OtherKey="EmpCardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFTimesheet> Timesheet_EmpCard {
			get {
				return this._Timesheet_EmpCard;
			}
			set {
				this._Timesheet_EmpCard.Assign(value);
			}
		}
		
		/// <summary>
		/// Timesheet entries joined on CustomerId. They are distinct from TimesheetEntry_Employee,
		/// which joins on EmployeeId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Customer", Storage="_TimesheetEntry", ThisKey="RecordID", OtherKey="CustomerId", DeleteRule="NO ACTION")]
		public EntitySet<PFTimesheetEntry> TimesheetEntry {
			get {
				return this._TimesheetEntry;
			}
			set {
				this._TimesheetEntry.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Employee", Storage="_TimesheetEntry_Employee", ThisKey="RecordID", OtherKey="EmployeeId", DeleteRule="NO ACTION")]
		public EntitySet<PFTimesheetEntry> TimesheetEntry_Employee {
			get {
				return this._TimesheetEntry_Employee;
			}
			set {
				this._TimesheetEntry_Employee.Assign(value);
			}
		}
		
		/// <summary>
		/// Foreign-currency balance rows joined on CardId. They are wired like the other
		/// CardId-based sets.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardBalanceForeign_Card", Storage="_CardBalanceForeign", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PFCardBalanceForeign> CardBalanceForeign {
			get {
				return this._CardBalanceForeign;
			}
			set {
				this._CardBalanceForeign.Assign(value);
			}
		}

		/// <summary>
		/// The field behind the event is not serialized, so subscribers are not dragged into the
		/// serialized graph. A deserialized card starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Same treatment as PropertyChanging: the handler list is dropped on serialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raised before every field write and before every child attach or detach. Always passes
		/// the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			// With no subscriber, for example a card not attached to a DataContext and not bound
			// to a view, nothing is raised.
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field has changed, carrying the property's name. Collection callbacks
		/// never call it, so membership changes raise only PropertyChanging.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				// A new argument object is made per call because the name differs per property,
				// unlike the shared one used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a slip is added to ActivitySlip. It marks this card as changing and then
		/// points the slip's Card at this card, which is assumed to update the slip's key as well.
		/// </summary>
		private void attach_ActivitySlip(PFActivitySlip entity) {
			this.SendPropertyChanging();
			// Setting the child's reference keeps both sides in step. Without this step the slip
			// would sit in the collection while still pointing elsewhere, or nowhere.
			entity.Card = this;
		}
		
		/// <summary>
		/// Runs when a slip is removed from ActivitySlip. It clears the slip's Card rather than
		/// deleting the slip, so the child stays and only loses its link.
		/// </summary>
		private void detach_ActivitySlip(PFActivitySlip entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// Attach callback for the Record set, which writes Customer on the slip. Adding to Record
		/// therefore never touches the slip's Card.
		/// </summary>
		private void attach_Record(PFActivitySlip entity) {
			this.SendPropertyChanging();
			entity.Customer = this;
		}
		
		private void detach_Record(PFActivitySlip entity) {
			this.SendPropertyChanging();
			entity.Customer = null;
		}
		
		private void attach_ActivitySlipTransaction(PFActivitySlipTransaction entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_ActivitySlipTransaction(PFActivitySlipTransaction entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_BankFeedRule(PFBankFeedRule entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_BankFeedRule(PFBankFeedRule entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_BusinessEvent(PFBusinessEvent entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_BusinessEvent(PFBusinessEvent entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// Attach callback for BusinessEventSalesperson_Card: the card becomes the event's
		/// SalesPerson.
		/// </summary>
		private void attach_BusinessEventSalesperson_Card(PFBusinessEvent entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		/// <summary>
		/// Detach callback for BusinessEventSalesperson_Card: clears the event's SalesPerson and
		/// leaves its Card alone.
		/// </summary>
		private void detach_BusinessEventSalesperson_Card(PFBusinessEvent entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_BusinessEventTemplateSalesperson_Card(PFBusinessEventTemplate entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_BusinessEventTemplateSalesperson_Card(PFBusinessEventTemplate entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_CardAddress(PFCardAddress entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardAddress(PFCardAddress entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardBalanceAndHistory(PFCardBalanceAndHistory entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardBalanceAndHistory(PFCardBalanceAndHistory entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardCustomFieldValue(PFCardCustomFieldValue entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardCustomFieldValue(PFCardCustomFieldValue entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardCustomListValue(PFCardCustomListValue entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardCustomListValue(PFCardCustomListValue entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardImage(PFCardImage entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardImage(PFCardImage entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardRegister(PFCardRegister entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardRegister(PFCardRegister entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardTagMapping(PFCardTagMapping entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardTagMapping(PFCardTagMapping entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CompanySettings(PFCompanySettings entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CompanySettings(PFCompanySettings entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_ContactLog(PFContactLog entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_ContactLog(PFContactLog entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// Attach callback for CustomerSellingDetails_Employee. It writes SalesPerson, whereas the
		/// plain CustomerSellingDetails callback writes Card.
		/// </summary>
		private void attach_CustomerSellingDetails_Employee(PFCustomerSellingDetails entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_CustomerSellingDetails_Employee(PFCustomerSellingDetails entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_EmployeePayAllocation(PFEmployeePayAllocation entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_EmployeePayAllocation(PFEmployeePayAllocation entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_Job(PFJob entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_Job(PFJob entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_LiveCardRegistration(PFLiveCardRegistration entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_LiveCardRegistration(PFLiveCardRegistration entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PayrollHistory(PFPayrollHistory entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PayrollHistory(PFPayrollHistory entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PayRun(PFPayRun entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PayRun(PFPayRun entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PayRunTimesheetSelection(PFPayRunTimesheetSelection entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PayRunTimesheetSelection(PFPayRunTimesheetSelection entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PurchasedItem(PFPurchasedItem entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PurchasedItem(PFPurchasedItem entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PurchaseOrder(PFPurchaseOrder entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PurchaseOrder(PFPurchaseOrder entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PurchaseQuote(PFPurchaseQuote entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PurchaseQuote(PFPurchaseQuote entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_SaleOrder(PFSaleOrder entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SaleOrder(PFSaleOrder entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// Attach callback for SaleOrder_Card1: the card becomes the order's SalesPerson.
		/// </summary>
		private void attach_SaleOrder_Card1(PFSaleOrder entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_SaleOrder_Card1(PFSaleOrder entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_SaleOrderTemplate(PFSaleOrderTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SaleOrderTemplate(PFSaleOrderTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_SaleOrderTemplate_SalesPerson(PFSaleOrderTemplate entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_SaleOrderTemplate_SalesPerson(PFSaleOrderTemplate entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_SaleQuote(PFSaleQuote entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SaleQuote(PFSaleQuote entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_SaleQuote_Card1(PFSaleQuote entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_SaleQuote_Card1(PFSaleQuote entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_SaleQuoteTemplate(PFSaleQuoteTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SaleQuoteTemplate(PFSaleQuoteTemplate entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_SaleQuoteTemplate_SalesPerson(PFSaleQuoteTemplate entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_SaleQuoteTemplate_SalesPerson(PFSaleQuoteTemplate entity) {
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_SupplierBuyingDetails(PFSupplierBuyingDetails entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SupplierBuyingDetails(PFSupplierBuyingDetails entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_SupplierPaymentDetails(PFSupplierPaymentDetails entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SupplierPaymentDetails(PFSupplierPaymentDetails entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_TaxCode(PFTaxCode entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_TaxCode(PFTaxCode entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_Timesheet(PFTimesheet entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_Timesheet(PFTimesheet entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// Attach callback for Timesheet_EmpCard. It sets EmpCardRecord, the reference matching the
		/// EmpCardRecordId join.
		/// </summary>
		private void attach_Timesheet_EmpCard(PFTimesheet entity) {
			this.SendPropertyChanging();
			entity.EmpCardRecord = this;
		}
		
		/// <summary>
		/// Detach callback for Timesheet_EmpCard: clears EmpCardRecord and leaves the timesheet's
		/// Card link as it was.
		/// </summary>
		private void detach_Timesheet_EmpCard(PFTimesheet entity) {
			this.SendPropertyChanging();
			entity.EmpCardRecord = null;
		}
		
		private void attach_TimesheetEntry(PFTimesheetEntry entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_TimesheetEntry(PFTimesheetEntry entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// Attach callback for TimesheetEntry_Employee: the entry's Employee becomes this card. The
		/// Customer-joined TimesheetEntry set writes Card instead.
		/// </summary>
		private void attach_TimesheetEntry_Employee(PFTimesheetEntry entity) {
			this.SendPropertyChanging();
			entity.Employee = this;
		}
		
		private void detach_TimesheetEntry_Employee(PFTimesheetEntry entity) {
			this.SendPropertyChanging();
			entity.Employee = null;
		}
		
		/// <summary>
		/// Attach callback for CardBalanceForeign, the last collection wired in the constructor. It
		/// follows the same two steps as every other attach: raise PropertyChanging, then set the
		/// child's Card.
		/// </summary>
		private void attach_CardBalanceForeign(PFCardBalanceForeign entity) {
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		/// <summary>
		/// Clears the balance row's Card when it leaves the collection. Whether that row is later
		/// deleted or kept depends on code outside this class.
		/// </summary>
		private void detach_CardBalanceForeign(PFCardBalanceForeign entity) {
			this.SendPropertyChanging();
			entity.Card = null;
		}
	}
}
