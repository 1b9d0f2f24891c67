/*
 * Maps a row of the Card table to an object that LINQ to SQL can track, load and save, and adds
 * two helpers that build a display name and pick a phone number. Every column setter runs the same
 * steps: it skips equal values, calls a partial Changing hook, raises PropertyChanging, stores the
 * value, raises PropertyChanged and calls a partial Changed hook. Three date setters first reject
 * values outside the SQL datetime range. Two parent references and many child collections link the
 * card to other rows. Their setters and their add and remove callbacks update both sides, so a
 * link made from either end stays consistent.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="Card")]
	[global::System.Serializable()]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.StyleCop.CSharp.MaintainabilityRules", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is generated data layer, which contains entities to do the data-sql transitions")]
	public partial class PCard : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Single args object reused by every PropertyChanging raise, so no allocation happens per
		/// change. Its property name is empty, so listeners learn that this card is about to change
		/// but not which member. PropertyChanged, by contrast, gets a fresh args object that names
		/// the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing store for the identity primary key. It stays 0 on a new card until an insert is
		/// submitted and the database value is copied back. Every child collection below joins on
		/// this value, so children added before the insert cannot carry the real key yet.
		/// </summary>
		private int _RecordID;
		
		private short _CardType;
		
		/// <summary>
		/// Row version read from the database. Binary is a reference type, so this is null on a
		/// card that has never been loaded or inserted.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private string _Name;
		
		private string _Name2;
		
		private string _CardIdentifier;
		
		private bool _IsVisible;
		
		private bool _IsIndividual;
		
		private System.Nullable<System.DateTime> _HistoryAssociatedSince;
		
		/// <summary>
		/// Raw id of the linked currency. The Currency setter writes this field directly to keep it
		/// in step with _Currency. The ForeignCurrencyId setter refuses changes once that reference
		/// is loaded or assigned.
		/// </summary>
		private System.Nullable<int> _ForeignCurrencyId;
		
		private string _Notes;
		
		/// <summary>
		/// Raw id of the linked payment details, kept in step with _PaymentDetails under the same
		/// rules as _ForeignCurrencyId.
		/// </summary>
		private System.Nullable<int> _PaymentDetailsId;
		
		private System.Nullable<int> _EmployeePaymentMethod;
		
		private string _CompanyName;
		
		private bool _DisplayInLocalCurrency;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _Created;
		
		private System.DateTime _LastModified;
		
		/// <summary>
		/// Reference to the parent currency row that LINQ to SQL can load on demand. While it holds
		/// no loaded or assigned value, HasLoadedOrAssignedValue is false, and only then does the
		/// id setter accept a new raw key.
		/// </summary>
		private EntityRef<PCurrency> _Currency;
		
		private EntityRef<PPaymentDetails> _PaymentDetails;
		
		/// <summary>
		/// Each EntitySet field holds one kind of child row whose key column points at this card's
		/// RecordID. The add and remove callbacks wired in the constructor keep each child's back
		/// reference in step with set membership.
		/// </summary>
		private EntitySet<PActivitySlip> _ActivitySlip;
		
		/// <summary>
		/// A second set of activity slips. This one joins on the slip's CustomerId, while
		/// _ActivitySlip joins on ProviderCardId, so one card can appear on slips in both roles at
		/// once.
		/// </summary>
		private EntitySet<PActivitySlip> _Record;
		
		private EntitySet<PActivitySlipTransaction> _ActivitySlipTransaction;
		
		private EntitySet<PBankFeedRule> _BankFeedRule;
		
		private EntitySet<PBaseTransferEvent> _BaseTransferEvent;
		
		/// <summary>
		/// Sale events that name this card through SalesPersonId, kept apart from the CardId-based
		/// events in _BaseTransferEvent.
		/// </summary>
		private EntitySet<PSaleEvent> _BusinessEventSalesperson_Card;
		
		private EntitySet<PBaseTransferEventTemplate> _BusinessEventTemplate;
		
		private EntitySet<PSaleEventTemplate> _BusinessEventTemplateSalesperson_Card;
		
		private EntitySet<PCardAddress> _CardAddress;
		
		private EntitySet<PCardBalanceAndHistory> _CardBalanceAndHistory;
		
		private EntitySet<PCardCustomFieldValue> _CardCustomFieldValue;
		
		private EntitySet<PCardCustomListValue> _CardCustomListValue;
		
		private EntitySet<PCardImage> _CardImage;
		
		private EntitySet<PCardRegister> _CardRegister;
		
		private EntitySet<PCardTagMapping> _CardTagMapping;
		
		private EntitySet<PCompanySettings> _CompanySettings;
		
		private EntitySet<PContactLog> _ContactLog;
		
		private EntitySet<PCustomerSellingDetails> _CustomerSellingDetails;
		
		/// <summary>
		/// Selling details where this card is matched on SalesPersonId, as opposed to
		/// _CustomerSellingDetails, which matches on CustomerId.
		/// </summary>
		private EntitySet<PCustomerSellingDetails> _CustomerSellingDetails_Employee;
		
		private EntitySet<PEmployeePayAllocation> _EmployeePayAllocation;
		
		private EntitySet<PEmployeePaymentTemplate> _EmployeePaymentTemplate;
		
		private EntitySet<PEmployeePayrollDetails> _EmployeePayrollDetails;
		
		private EntitySet<PJob> _Job;
		
		private EntitySet<PLiveCardRegistration> _LiveCardRegistration;
		
		private EntitySet<PPayrollHistory> _PayrollHistory;
		
		private EntitySet<PPayRun> _PayRun;
		
		private EntitySet<PPayRunTimesheetSelection> _PayRunTimesheetSelection;
		
		private EntitySet<PPurchasedItem> _PurchasedItem;
		
		private EntitySet<PPurchaseOrder> _PurchaseOrder;
		
		private EntitySet<PPurchaseOrderTemplate> _PurchaseOrderTemplate;
		
		private EntitySet<PPurchaseQuote> _PurchaseQuote;
		
		private EntitySet<PPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		
		private EntitySet<PSaleOrder> _SaleOrder;
		
		/// <summary>
		/// Sale orders where this card is matched on SalesPersonId; _SaleOrder holds the ones
		/// matched on CardId. The template and quote pairs that follow are split the same way.
		/// </summary>
		private EntitySet<PSaleOrder> _SaleOrder_Card1;
		
		private EntitySet<PSaleOrderTemplate> _SaleOrderTemplate;
		
		private EntitySet<PSaleOrderTemplate> _SaleOrderTemplate_SalesPerson;
		
		private EntitySet<PSaleQuote> _SaleQuote;
		
		private EntitySet<PSaleQuote> _SaleQuote_Card1;
		
		private EntitySet<PSaleQuoteTemplate> _SaleQuoteTemplate;
		
		private EntitySet<PSaleQuoteTemplate> _SaleQuoteTemplate_SalesPerson;
		
		private EntitySet<PSupplierBuyingDetails> _SupplierBuyingDetails;
		
		private EntitySet<PSupplierPaymentDetails> _SupplierPaymentDetails;
		
		private EntitySet<PTaxCode> _TaxCode;
		
		private EntitySet<PTimesheet> _Timesheet;
		
		/// <summary>
		/// Timesheets joined on EmpCardRecordId, while _Timesheet joins on CustCardRecordId. The
		/// two sets use different attach callbacks because each sets a different property on the
		/// timesheet.
		/// </summary>
		private EntitySet<PTimesheet> _Timesheet_EmpCard;
		
		private EntitySet<PTimesheetEntry> _TimesheetEntry;
		
		/// <summary>
		/// Timesheet entries joined on EmployeeId; _TimesheetEntry holds the entries joined on
		/// CustomerId.
		/// </summary>
		private EntitySet<PTimesheetEntry> _TimesheetEntry_Employee;
		
		private EntitySet<PCardBalanceForeign> _CardBalanceForeign;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks. When no part of the class supplies a body, the language removes the calls
    /// entirely, so they cost nothing. A body added in another part runs from the constructor
    /// (OnCreated) or around each column change.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the proposed value before anything is stored or announced. A
    /// hook that throws therefore leaves the field and all listeners untouched. Each Changed hook
    /// runs only after PropertyChanged has been raised.
    /// </summary>
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnCardTypeChanging(short value);
    partial void OnCardTypeChanged();
    partial void OnChangeCtrChanging(System.Data.Linq.Binary value);
    partial void OnChangeCtrChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    partial void OnName2Changing(string value);
    partial void OnName2Changed();
    partial void OnCardIdentifierChanging(string value);
    partial void OnCardIdentifierChanged();
    partial void OnIsVisibleChanging(bool value);
    partial void OnIsVisibleChanged();
    partial void OnIsIndividualChanging(bool value);
    partial void OnIsIndividualChanged();
    partial void OnHistoryAssociatedSinceChanging(System.Nullable<System.DateTime> value);
    partial void OnHistoryAssociatedSinceChanged();
    partial void OnForeignCurrencyIdChanging(System.Nullable<int> value);
    partial void OnForeignCurrencyIdChanged();
    partial void OnNotesChanging(string value);
    partial void OnNotesChanged();
    partial void OnPaymentDetailsIdChanging(System.Nullable<int> value);
    partial void OnPaymentDetailsIdChanged();
    partial void OnEmployeePaymentMethodChanging(System.Nullable<int> value);
    partial void OnEmployeePaymentMethodChanged();
    partial void OnCompanyNameChanging(string value);
    partial void OnCompanyNameChanged();
    partial void OnDisplayInLocalCurrencyChanging(bool value);
    partial void OnDisplayInLocalCurrencyChanged();
    partial void OnUIDChanging(System.Nullable<System.Guid> value);
    partial void OnUIDChanged();
    partial void OnCreatedChanging(System.DateTime value);
    partial void OnCreatedChanged();
    partial void OnLastModifiedChanging(System.DateTime value);
    partial void OnLastModifiedChanged();
    #endregion
		/// <summary>
		/// This method returns the customer name, based on contact type.
		/// </summary>
		/// <returns>The Name of the customer.</returns>
		public string GetCustomerName()
		{
		    // IsIndividual chooses the name source. When it is false, CompanyName is returned
		    // exactly as stored, even if null or empty, and Name and Name2 are ignored.
		    if (!this.IsIndividual)
		    {
			return this.CompanyName;
		    }

		    // Individuals get Name and Name2 joined by one space. string.Format writes null as
		    // empty, so Name "A" with Name2 null yields "A " with a trailing space, and both null
		    // yield a single space.
		    return string.Format("{0} {1}", this.Name, this.Name2);
		}
		// End of: GetCustomerName()

		/// <summary>
		/// Gets the phone number from the first address
		/// </summary>
		/// <returns>First available phone number</returns>
		public string GetFirstAddressPhoneNumber()
		{
		    // Takes whatever address the set yields first; no ordering is applied. On a card
		    // attached to a data context, this enumeration can trigger a deferred load of the
		    // addresses from the database.
		    PCardAddress address = this.CardAddress.FirstOrDefault();
		    if (address != null)
		    {
			// Returns the first phone field of that address's Address entity, which can itself be
			// null or empty. No other phone field and no later address is tried.
			return address.Address.Phone01;
		    }

		    // A card with no addresses gives an empty string rather than null.
		    return string.Empty;
		}
		// End of: GetFirstAddressPhoneNumber()
		
		public PCard()
		{
			// An unassigned EntityRef reports no loaded or assigned value. Until Currency is set
			// or loaded, the ForeignCurrencyId setter therefore may change the raw id freely.
			this._Currency = default(EntityRef<PCurrency>);
			this._PaymentDetails = default(EntityRef<PPaymentDetails>);
			// Each set is given this card's attach and detach methods. LINQ to SQL calls them as
			// entities are added to or removed from the set, including inside Assign. This is how
			// the child's back reference is updated whenever set membership changes.
			this._ActivitySlip = new EntitySet<PActivitySlip>(new Action<PActivitySlip>(this.attach_ActivitySlip), new Action<PActivitySlip>(this.detach_ActivitySlip));
			// Every second set of the same child type gets its own callback pair, because each
			// pair sets a different property on the child.
			this._Record = new EntitySet<PActivitySlip>(new Action<PActivitySlip>(this.attach_Record), new Action<PActivitySlip>(this.detach_Record));
			this._ActivitySlipTransaction = new EntitySet<PActivitySlipTransaction>(new Action<PActivitySlipTransaction>(this.attach_ActivitySlipTransaction), new Action<PActivitySlipTransaction>(this.detach_ActivitySlipTransaction));
			this._BankFeedRule = new EntitySet<PBankFeedRule>(new Action<PBankFeedRule>(this.attach_BankFeedRule), new Action<PBankFeedRule>(this.detach_BankFeedRule));
			this._BaseTransferEvent = new EntitySet<PBaseTransferEvent>(new Action<PBaseTransferEvent>(this.attach_BaseTransferEvent), new Action<PBaseTransferEvent>(this.detach_BaseTransferEvent));
			this._BusinessEventSalesperson_Card = new EntitySet<PSaleEvent>(new Action<PSaleEvent>(this.attach_BusinessEventSalesperson_Card), new Action<PSaleEvent>(this.detach_BusinessEventSalesperson_Card));
			this._BusinessEventTemplate = new EntitySet<PBaseTransferEventTemplate>(new Action<PBaseTransferEventTemplate>(this.attach_BusinessEventTemplate), new Action<PBaseTransferEventTemplate>(this.detach_BusinessEventTemplate));
			this._BusinessEventTemplateSalesperson_Card = new EntitySet<PSaleEventTemplate>(new Action<PSaleEventTemplate>(this.attach_BusinessEventTemplateSalesperson_Card), new Action<PSaleEventTemplate>(this.detach_BusinessEventTemplateSalesperson_Card));
			this._CardAddress = new EntitySet<PCardAddress>(new Action<PCardAddress>(this.attach_CardAddress), new Action<PCardAddress>(this.detach_CardAddress));
			this._CardBalanceAndHistory = new EntitySet<PCardBalanceAndHistory>(new Action<PCardBalanceAndHistory>(this.attach_CardBalanceAndHistory), new Action<PCardBalanceAndHistory>(this.detach_CardBalanceAndHistory));
			this._CardCustomFieldValue = new EntitySet<PCardCustomFieldValue>(new Action<PCardCustomFieldValue>(this.attach_CardCustomFieldValue), new Action<PCardCustomFieldValue>(this.detach_CardCustomFieldValue));
			this._CardCustomListValue = new EntitySet<PCardCustomListValue>(new Action<PCardCustomListValue>(this.attach_CardCustomListValue), new Action<PCardCustomListValue>(this.detach_CardCustomListValue));
			this._CardImage = new EntitySet<PCardImage>(new Action<PCardImage>(this.attach_CardImage), new Action<PCardImage>(this.detach_CardImage));
			this._CardRegister = new EntitySet<PCardRegister>(new Action<PCardRegister>(this.attach_CardRegister), new Action<PCardRegister>(this.detach_CardRegister));
			this._CardTagMapping = new EntitySet<PCardTagMapping>(new Action<PCardTagMapping>(this.attach_CardTagMapping), new Action<PCardTagMapping>(this.detach_CardTagMapping));
			this._CompanySettings = new EntitySet<PCompanySettings>(new Action<PCompanySettings>(this.attach_CompanySettings), new Action<PCompanySettings>(this.detach_CompanySettings));
			this._ContactLog = new EntitySet<PContactLog>(new Action<PContactLog>(this.attach_ContactLog), new Action<PContactLog>(this.detach_ContactLog));
			this._CustomerSellingDetails = new EntitySet<PCustomerSellingDetails>(new Action<PCustomerSellingDetails>(this.attach_CustomerSellingDetails), new Action<PCustomerSellingDetails>(this.detach_CustomerSellingDetails));
			this._CustomerSellingDetails_Employee = new EntitySet<PCustomerSellingDetails>(new Action<PCustomerSellingDetails>(this.attach_CustomerSellingDetails_Employee), new Action<PCustomerSellingDetails>(this.detach_CustomerSellingDetails_Employee));
			this._EmployeePayAllocation = new EntitySet<PEmployeePayAllocation>(new Action<PEmployeePayAllocation>(this.attach_EmployeePayAllocation), new Action<PEmployeePayAllocation>(this.detach_EmployeePayAllocation));
			this._EmployeePaymentTemplate = new EntitySet<PEmployeePaymentTemplate>(new Action<PEmployeePaymentTemplate>(this.attach_EmployeePaymentTemplate), new Action<PEmployeePaymentTemplate>(this.detach_EmployeePaymentTemplate));
			this._EmployeePayrollDetails = new EntitySet<PEmployeePayrollDetails>(new Action<PEmployeePayrollDetails>(this.attach_EmployeePayrollDetails), new Action<PEmployeePayrollDetails>(this.detach_EmployeePayrollDetails));
			this._Job = new EntitySet<PJob>(new Action<PJob>(this.attach_Job), new Action<PJob>(this.detach_Job));
			this._LiveCardRegistration = new EntitySet<PLiveCardRegistration>(new Action<PLiveCardRegistration>(this.attach_LiveCardRegistration), new Action<PLiveCardRegistration>(this.detach_LiveCardRegistration));
			this._PayrollHistory = new EntitySet<PPayrollHistory>(new Action<PPayrollHistory>(this.attach_PayrollHistory), new Action<PPayrollHistory>(this.detach_PayrollHistory));
			this._PayRun = new EntitySet<PPayRun>(new Action<PPayRun>(this.attach_PayRun), new Action<PPayRun>(this.detach_PayRun));
			this._PayRunTimesheetSelection = new EntitySet<PPayRunTimesheetSelection>(new Action<PPayRunTimesheetSelection>(this.attach_PayRunTimesheetSelection), new Action<PPayRunTimesheetSelection>(this.detach_PayRunTimesheetSelection));
			this._PurchasedItem = new EntitySet<PPurchasedItem>(new Action<PPurchasedItem>(this.attach_PurchasedItem), new Action<PPurchasedItem>(this.detach_PurchasedItem));
			this._PurchaseOrder = new EntitySet<PPurchaseOrder>(new Action<PPurchaseOrder>(this.attach_PurchaseOrder), new Action<PPurchaseOrder>(this.detach_PurchaseOrder));
			this._PurchaseOrderTemplate = new EntitySet<PPurchaseOrderTemplate>(new Action<PPurchaseOrderTemplate>(this.attach_PurchaseOrderTemplate), new Action<PPurchaseOrderTemplate>(this.detach_PurchaseOrderTemplate));
			this._PurchaseQuote = new EntitySet<PPurchaseQuote>(new Action<PPurchaseQuote>(this.attach_PurchaseQuote), new Action<PPurchaseQuote>(this.detach_PurchaseQuote));
			this._PurchaseQuoteTemplate = new EntitySet<PPurchaseQuoteTemplate>(new Action<PPurchaseQuoteTemplate>(this.attach_PurchaseQuoteTemplate), new Action<PPurchaseQuoteTemplate>(this.detach_PurchaseQuoteTemplate));
			this._SaleOrder = new EntitySet<PSaleOrder>(new Action<PSaleOrder>(this.attach_SaleOrder), new Action<PSaleOrder>(this.detach_SaleOrder));
			this._SaleOrder_Card1 = new EntitySet<PSaleOrder>(new Action<PSaleOrder>(this.attach_SaleOrder_Card1), new Action<PSaleOrder>(this.detach_SaleOrder_Card1));
			this._SaleOrderTemplate = new EntitySet<PSaleOrderTemplate>(new Action<PSaleOrderTemplate>(this.attach_SaleOrderTemplate), new Action<PSaleOrderTemplate>(this.detach_SaleOrderTemplate));
			this._SaleOrderTemplate_SalesPerson = new EntitySet<PSaleOrderTemplate>(new Action<PSaleOrderTemplate>(this.attach_SaleOrderTemplate_SalesPerson), new Action<PSaleOrderTemplate>(this.detach_SaleOrderTemplate_SalesPerson));
			this._SaleQuote = new EntitySet<PSaleQuote>(new Action<PSaleQuote>(this.attach_SaleQuote), new Action<PSaleQuote>(this.detach_SaleQuote));
			this._SaleQuote_Card1 = new EntitySet<PSaleQuote>(new Action<PSaleQuote>(this.attach_SaleQuote_Card1), new Action<PSaleQuote>(this.detach_SaleQuote_Card1));
			this._SaleQuoteTemplate = new EntitySet<PSaleQuoteTemplate>(new Action<PSaleQuoteTemplate>(this.attach_SaleQuoteTemplate), new Action<PSaleQuoteTemplate>(this.detach_SaleQuoteTemplate));
			this._SaleQuoteTemplate_SalesPerson = new EntitySet<PSaleQuoteTemplate>(new Action<PSaleQuoteTemplate>(this.attach_SaleQuoteTemplate_SalesPerson), new Action<PSaleQuoteTemplate>(this.detach_SaleQuoteTemplate_SalesPerson));
			this._SupplierBuyingDetails = new EntitySet<PSupplierBuyingDetails>(new Action<PSupplierBuyingDetails>(this.attach_SupplierBuyingDetails), new Action<PSupplierBuyingDetails>(this.detach_SupplierBuyingDetails));
			this._SupplierPaymentDetails = new EntitySet<PSupplierPaymentDetails>(new Action<PSupplierPaymentDetails>(this.attach_SupplierPaymentDetails), new Action<PSupplierPaymentDetails>(this.detach_SupplierPaymentDetails));
			this._TaxCode = new EntitySet<PTaxCode>(new Action<PTaxCode>(this.attach_TaxCode), new Action<PTaxCode>(this.detach_TaxCode));
			this._Timesheet = new EntitySet<PTimesheet>(new Action<PTimesheet>(this.attach_Timesheet), new Action<PTimesheet>(this.detach_Timesheet));
			this._Timesheet_EmpCard = new EntitySet<PTimesheet>(new Action<PTimesheet>(this.attach_Timesheet_EmpCard), new Action<PTimesheet>(this.detach_Timesheet_EmpCard));
			this._TimesheetEntry = new EntitySet<PTimesheetEntry>(new Action<PTimesheetEntry>(this.attach_TimesheetEntry), new Action<PTimesheetEntry>(this.detach_TimesheetEntry));
			this._TimesheetEntry_Employee = new EntitySet<PTimesheetEntry>(new Action<PTimesheetEntry>(this.attach_TimesheetEntry_Employee), new Action<PTimesheetEntry>(this.detach_TimesheetEntry_Employee));
			this._CardBalanceForeign = new EntitySet<PCardBalanceForeign>(new Action<PCardBalanceForeign>(this.attach_CardBalanceForeign), new Action<PCardBalanceForeign>(this.detach_CardBalanceForeign));
			// OnCreated runs last, so an implementation sees every collection already built and
			// any entity it adds goes through the attach callbacks.
			OnCreated();
		}
		
		/// <summary>
		/// Identity primary key filled by the database. IsDbGenerated keeps it out of inserts, and
		/// AutoSync.OnInsert copies the new value back after the insert. UpdateCheck.Never keeps it
		/// out of the concurrency comparison, which rests on ChangeCtr.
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
				// Setting the value already held does nothing: no hooks run and no events fire.
				// Every column setter below starts with this same test.
				if ((this._RecordID != value))
				{
					// The order of the steps matters. The Changing hook sees the new value first.
					// PropertyChanging then fires while the old value is still stored, so a change
					// tracker can capture the original. Only then is the field written and
					// PropertyChanged raised with the property's name.
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Matches a SmallInt NOT NULL column. A new card stores 0 until this is set, and the
		/// setter accepts any short without further checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardType", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short CardType
		{
			get
			{
				return this._CardType;
			}
			set
			{
				if ((this._CardType != value))
				{
					this.OnCardTypeChanging(value);
					this.SendPropertyChanging();
					this._CardType = value;
					this.SendPropertyChanged("CardType");
					this.OnCardTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Row version column. IsVersion makes LINQ to SQL compare it when updating or deleting, so
		/// a row changed by another writer since loading makes the submit fail with a conflict.
		/// AutoSync.Always refreshes the value after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Binary overloads != to compare contents, so a refreshed version holding the same
				// bytes counts as unchanged and raises no events.
				if ((this._ChangeCtr != value))
				{
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		/// <summary>
		/// Up to 255 characters per the column type, but the setter does not check the length.
		/// GetCustomerName uses this as the first part of an individual's name.
		/// </summary>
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
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Second part of an individual's name in GetCustomerName. It has the same column type as
		/// Name and no length check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name2", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Name2
		{
			get
			{
				return this._Name2;
			}
			set
			{
				if ((this._Name2 != value))
				{
					this.OnName2Changing(value);
					this.SendPropertyChanging();
					this._Name2 = value;
					this.SendPropertyChanged("Name2");
					this.OnName2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardIdentifier", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string CardIdentifier
		{
			get
			{
				return this._CardIdentifier;
			}
			set
			{
				if ((this._CardIdentifier != value))
				{
					this.OnCardIdentifierChanging(value);
					this.SendPropertyChanging();
					this._CardIdentifier = value;
					this.SendPropertyChanged("CardIdentifier");
					this.OnCardIdentifierChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL, so a new card holds false until this is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsVisible", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsVisible
		{
			get
			{
				return this._IsVisible;
			}
			set
			{
				if ((this._IsVisible != value))
				{
					this.OnIsVisibleChanging(value);
					this.SendPropertyChanging();
					this._IsVisible = value;
					this.SendPropertyChanged("IsVisible");
					this.OnIsVisibleChanged();
				}
			}
		}
		
		/// <summary>
		/// Decides which fields GetCustomerName reads: true uses Name and Name2, and false uses
		/// CompanyName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsIndividual", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsIndividual
		{
			get
			{
				return this._IsIndividual;
			}
			set
			{
				if ((this._IsIndividual != value))
				{
					this.OnIsIndividualChanging(value);
					this.SendPropertyChanging();
					this._IsIndividual = value;
					this.SendPropertyChanged("IsIndividual");
					this.OnIsIndividualChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable date. Null is allowed and skips the range test below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HistoryAssociatedSince", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> HistoryAssociatedSince
		{
			get
			{
				return this._HistoryAssociatedSince;
			}
			set
			{
				// The range test runs only after the value differs from the stored one, so setting
				// the same value again never throws.
				if ((this._HistoryAssociatedSince != value))
				{
					// SQL datetime covers a narrower span than DateTime. For example,
					// default(DateTime) lies below SqlDateTime.MinValue and is rejected here.
					if (value.HasValue && (value.Value < (System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						// The exception carries the rejected value. It is raised before the hooks,
						// events and field write, so the card keeps its old value.
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
					}
					this.OnHistoryAssociatedSinceChanging(value);
					this.SendPropertyChanging();
					this._HistoryAssociatedSince = value;
					this.SendPropertyChanged("HistoryAssociatedSince");
					this.OnHistoryAssociatedSinceChanged();
				}
			}
		}
		
		/// <summary>
		/// Raw foreign key to the currency row. A null id means no currency is linked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
					// Once the Currency reference has been loaded or assigned, the id may change
					// only through the Currency property. Otherwise the id and the referenced
					// object would disagree, so LINQ to SQL's exception is thrown before anything
					// is changed.
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnForeignCurrencyIdChanging(value);
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
					this.OnForeignCurrencyIdChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(4000) column. As with the other text columns, the setter makes no length check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				if ((this._Notes != value))
				{
					this.OnNotesChanging(value);
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
					this.OnNotesChanged();
				}
			}
		}
		
		/// <summary>
		/// Raw foreign key to the payment details row, guarded by the PaymentDetails reference in
		/// the same way that ForeignCurrencyId is guarded by Currency.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentDetailsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> PaymentDetailsId
		{
			get
			{
				return this._PaymentDetailsId;
			}
			set
			{
				if ((this._PaymentDetailsId != value))
				{
					// After PaymentDetails has been loaded or assigned, changing this id throws.
					// The link can then be changed only through the reference property.
					if (this._PaymentDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPaymentDetailsIdChanging(value);
					this.SendPropertyChanging();
					this._PaymentDetailsId = value;
					this.SendPropertyChanged("PaymentDetailsId");
					this.OnPaymentDetailsIdChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable int with no association and no check, unlike the two id columns above, so any
		/// value can be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentMethod", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> EmployeePaymentMethod
		{
			get
			{
				return this._EmployeePaymentMethod;
			}
			set
			{
				if ((this._EmployeePaymentMethod != value))
				{
					this.OnEmployeePaymentMethodChanging(value);
					this.SendPropertyChanging();
					this._EmployeePaymentMethod = value;
					this.SendPropertyChanged("EmployeePaymentMethod");
					this.OnEmployeePaymentMethodChanged();
				}
			}
		}
		
		/// <summary>
		/// Returned by GetCustomerName when IsIndividual is false, with no fallback to Name when it
		/// is null or empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string CompanyName
		{
			get
			{
				return this._CompanyName;
			}
			set
			{
				if ((this._CompanyName != value))
				{
					this.OnCompanyNameChanging(value);
					this.SendPropertyChanging();
					this._CompanyName = value;
					this.SendPropertyChanged("CompanyName");
					this.OnCompanyNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain Bit NOT NULL flag; nothing else in this class reads it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayInLocalCurrency", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DisplayInLocalCurrency
		{
			get
			{
				return this._DisplayInLocalCurrency;
			}
			set
			{
				if ((this._DisplayInLocalCurrency != value))
				{
					this.OnDisplayInLocalCurrencyChanging(value);
					this.SendPropertyChanging();
					this._DisplayInLocalCurrency = value;
					this.SendPropertyChanged("DisplayInLocalCurrency");
					this.OnDisplayInLocalCurrencyChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable GUID column, separate from the integer RecordID key. This class never assigns
		/// it itself.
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
					this.OnUIDChanging(value);
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
					this.OnUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable, so unlike HistoryAssociatedSince every new value is range-checked. A new
		/// card holds default(DateTime), which is out of range. Assigning that same default again
		/// is skipped by the equality test, not rejected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Created", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime Created
		{
			get
			{
				return this._Created;
			}
			set
			{
				if ((this._Created != value))
				{
					if (value < (System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
					}
					this.OnCreatedChanging(value);
					this.SendPropertyChanging();
					this._Created = value;
					this.SendPropertyChanged("Created");
					this.OnCreatedChanged();
				}
			}
		}
		
		/// <summary>
		/// Same range rule as Created. This class never sets LastModified itself.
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
					if (value < (System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
					}
					this.OnLastModifiedChanging(value);
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
					this.OnLastModifiedChanged();
				}
			}
		}
		
		/// <summary>
		/// Reference to the parent currency. ThisKey ForeignCurrencyId and OtherKey RecordID map
		/// this card's id column to the currency's key. The setter keeps the object, the currency's
		/// Card collection and the raw id in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Card_Currency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PCurrency Currency
		{
			get
			{
				// Reading Entity on an attached card can load the currency from the database.
				// After that, the ForeignCurrencyId setter refuses changes.
				return this._Currency.Entity;
			}
			set
			{
				PCurrency previousValue = this._Currency.Entity;
				// Proceeds on a new value, or on any value while the reference is still unloaded.
				// Assigning null to an unloaded reference therefore still marks it assigned and
				// clears the id.
				if (((previousValue != value) 
							|| (this._Currency.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the card is removed from the old
						// currency's collection. If that removal calls back into this setter with
						// null, previousValue is already null and the reference counts as
						// assigned, so the guard stops the loop.
						this._Currency.Entity = null;
						previousValue.Card.Remove(this);
					}
					this._Currency.Entity = value;
					if ((value != null))
					{
						// The card is added only after the new reference is stored, so a callback
						// from the collection that sets Currency to the same value finds nothing
						// to do.
						value.Card.Add(this);
						// The id field is written directly, not through ForeignCurrencyId, because
						// that setter would throw now that the reference is assigned. No
						// ForeignCurrencyId hooks or change event run. If the currency has not
						// been inserted yet, its RecordID is still 0 here.
						this._ForeignCurrencyId = value.RecordID;
					}
					else
					{
						// Assigning null unlinks the card and sets the raw id to null.
						this._ForeignCurrencyId = default(Nullable<int>);
					}
					// Only Currency is announced, not ForeignCurrencyId, even though both changed.
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as Currency, for the payment details row: the object, its Card collection
		/// and PaymentDetailsId are updated together.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Card_PaymentDetails", Storage="_PaymentDetails", ThisKey="PaymentDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PPaymentDetails PaymentDetails
		{
			get
			{
				return this._PaymentDetails.Entity;
			}
			set
			{
				// previousValue is captured before any change, so the old parent can still be
				// found after the reference is cleared.
				PPaymentDetails previousValue = this._PaymentDetails.Entity;
				if (((previousValue != value) 
							|| (this._PaymentDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaymentDetails.Entity = null;
						// The reference is cleared first and the card then removed from the old
						// parent, for the same reason as in Currency.
						previousValue.Card.Remove(this);
					}
					this._PaymentDetails.Entity = value;
					if ((value != null))
					{
						value.Card.Add(this);
						// Written directly to avoid the PaymentDetailsId guard. A payment details
						// object that has not been inserted yet gives 0 here.
						this._PaymentDetailsId = value.RecordID;
					}
					else
					{
						this._PaymentDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentDetails");
				}
			}
		}
		
		/// <summary>
		/// Child collection joined on the slip's ProviderCardId. Reading it on an attached card can
		/// load the slips. The setter does not replace the set object but calls Assign, which
		/// replaces the set's contents and runs detach for removed items and attach for added ones.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Card", Storage="_ActivitySlip", ThisKey="RecordID", OtherKey="ProviderCardId", DeleteRule="NO ACTION")]
		public EntitySet<PActivitySlip> ActivitySlip
		{
			get
			{
				return this._ActivitySlip;
			}
			set
			{
				// Assign keeps the same EntitySet instance, so references to the set held
				// elsewhere stay valid after the property is set.
				this._ActivitySlip.Assign(value);
			}
		}
		
		/// <summary>
		/// Named Record but holding activity slips that point at this card through CustomerId. Its
		/// attach callback sets the slip's Customer, not its Card.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Card1", Storage="_Record", ThisKey="RecordID", OtherKey="CustomerId", DeleteRule="NO ACTION")]
		public EntitySet<PActivitySlip> Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				this._Record.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteRule NO ACTION, used on every association here, declares no cascade in this
		/// mapping, so child rows are not deleted along with the card by it.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlipTransaction_Card", Storage="_ActivitySlipTransaction", ThisKey="RecordID", OtherKey="CustomerId", DeleteRule="NO ACTION")]
		public EntitySet<PActivitySlipTransaction> ActivitySlipTransaction
		{
			get
			{
				return this._ActivitySlipTransaction;
			}
			set
			{
				this._ActivitySlipTransaction.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRule_Card", Storage="_BankFeedRule", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PBankFeedRule> BankFeedRule
		{
			get
			{
				return this._BankFeedRule;
			}
			set
			{
				this._BankFeedRule.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_Card", Storage="_BaseTransferEvent", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PBaseTransferEvent> BaseTransferEvent
		{
			get
			{
				return this._BaseTransferEvent;
			}
			set
			{
				this._BaseTransferEvent.Assign(value);
			}
		}
		
		/// <summary>
		/// Sale events where SalesPersonId equals this card's RecordID. Attach sets the event's
		/// SalesPerson.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventSalesperson_Card", Storage="_BusinessEventSalesperson_Card", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleEvent> BusinessEventSalesperson_Card
		{
			get
			{
				return this._BusinessEventSalesperson_Card;
			}
			set
			{
				this._BusinessEventSalesperson_Card.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Card", Storage="_BusinessEventTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PBaseTransferEventTemplate> BusinessEventTemplate
		{
			get
			{
				return this._BusinessEventTemplate;
			}
			set
			{
				this._BusinessEventTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplateSalesperson_Card", Storage="_BusinessEventTemplateSalesperson_Card", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleEventTemplate> BusinessEventTemplateSalesperson_Card
		{
			get
			{
				return this._BusinessEventTemplateSalesperson_Card;
			}
			set
			{
				this._BusinessEventTemplateSalesperson_Card.Assign(value);
			}
		}
		
		/// <summary>
		/// Addresses joined on CardRecordId. GetFirstAddressPhoneNumber reads its first element
		/// from this set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardAddress_Card", Storage="_CardAddress", ThisKey="RecordID", OtherKey="CardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PCardAddress> CardAddress
		{
			get
			{
				return this._CardAddress;
			}
			set
			{
				this._CardAddress.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardBalanceAndHistory_Card", Storage="_CardBalanceAndHistory", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PCardBalanceAndHistory> CardBalanceAndHistory
		{
			get
			{
				return this._CardBalanceAndHistory;
			}
			set
			{
				this._CardBalanceAndHistory.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardCustomFieldValue_Card", Storage="_CardCustomFieldValue", ThisKey="RecordID", OtherKey="CardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PCardCustomFieldValue> CardCustomFieldValue
		{
			get
			{
				return this._CardCustomFieldValue;
			}
			set
			{
				this._CardCustomFieldValue.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardCustomListValue_Card", Storage="_CardCustomListValue", ThisKey="RecordID", OtherKey="CardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PCardCustomListValue> CardCustomListValue
		{
			get
			{
				return this._CardCustomListValue;
			}
			set
			{
				this._CardCustomListValue.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardImage_Card", Storage="_CardImage", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PCardImage> CardImage
		{
			get
			{
				return this._CardImage;
			}
			set
			{
				this._CardImage.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardRegister_Card", Storage="_CardRegister", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PCardRegister> CardRegister
		{
			get
			{
				return this._CardRegister;
			}
			set
			{
				this._CardRegister.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardTagMapping_Card", Storage="_CardTagMapping", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PCardTagMapping> CardTagMapping
		{
			get
			{
				return this._CardTagMapping;
			}
			set
			{
				this._CardTagMapping.Assign(value);
			}
		}
		
		/// <summary>
		/// Company settings rows whose DefaultSalespersonRecordId points at this card. Despite the
		/// key's name, the attach callback sets the settings object's Card property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefSalesperson", Storage="_CompanySettings", ThisKey="RecordID", OtherKey="DefaultSalespersonRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PCompanySettings> CompanySettings
		{
			get
			{
				return this._CompanySettings;
			}
			set
			{
				this._CompanySettings.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ContactLog_Card", Storage="_ContactLog", ThisKey="RecordID", OtherKey="CardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PContactLog> ContactLog
		{
			get
			{
				return this._ContactLog;
			}
			set
			{
				this._ContactLog.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Card", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="CustomerId", DeleteRule="NO ACTION")]
		public EntitySet<PCustomerSellingDetails> CustomerSellingDetails
		{
			get
			{
				return this._CustomerSellingDetails;
			}
			set
			{
				this._CustomerSellingDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Selling details joined on SalesPersonId. Its callbacks set SalesPerson, while the
		/// CustomerId set sets Card.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_Employee", Storage="_CustomerSellingDetails_Employee", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PCustomerSellingDetails> CustomerSellingDetails_Employee
		{
			get
			{
				return this._CustomerSellingDetails_Employee;
			}
			set
			{
				this._CustomerSellingDetails_Employee.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayAllocation_Card", Storage="_EmployeePayAllocation", ThisKey="RecordID", OtherKey="EmployeeId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayAllocation> EmployeePayAllocation
		{
			get
			{
				return this._EmployeePayAllocation;
			}
			set
			{
				this._EmployeePayAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplate_Card", Storage="_EmployeePaymentTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplate> EmployeePaymentTemplate
		{
			get
			{
				return this._EmployeePaymentTemplate;
			}
			set
			{
				this._EmployeePaymentTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Card", Storage="_EmployeePayrollDetails", ThisKey="RecordID", OtherKey="EmployeeId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails;
			}
			set
			{
				this._EmployeePayrollDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Job_Card", Storage="_Job", ThisKey="RecordID", OtherKey="CustomerCardId", DeleteRule="NO ACTION")]
		public EntitySet<PJob> Job
		{
			get
			{
				return this._Job;
			}
			set
			{
				this._Job.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_LiveCardRegistration_Card", Storage="_LiveCardRegistration", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PLiveCardRegistration> LiveCardRegistration
		{
			get
			{
				return this._LiveCardRegistration;
			}
			set
			{
				this._LiveCardRegistration.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollHistory_EmpCard", Storage="_PayrollHistory", ThisKey="RecordID", OtherKey="EmpCardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PPayrollHistory> PayrollHistory
		{
			get
			{
				return this._PayrollHistory;
			}
			set
			{
				this._PayrollHistory.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRun_Card", Storage="_PayRun", ThisKey="RecordID", OtherKey="EmployeeId", DeleteRule="NO ACTION")]
		public EntitySet<PPayRun> PayRun
		{
			get
			{
				return this._PayRun;
			}
			set
			{
				this._PayRun.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayRunTimesheetSelection_Card", Storage="_PayRunTimesheetSelection", ThisKey="RecordID", OtherKey="EmployeeId", DeleteRule="NO ACTION")]
		public EntitySet<PPayRunTimesheetSelection> PayRunTimesheetSelection
		{
			get
			{
				return this._PayRunTimesheetSelection;
			}
			set
			{
				this._PayRunTimesheetSelection.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchasedItem_Card", Storage="_PurchasedItem", ThisKey="RecordID", OtherKey="SupplierId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchasedItem> PurchasedItem
		{
			get
			{
				return this._PurchasedItem;
			}
			set
			{
				this._PurchasedItem.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrder_Card", Storage="_PurchaseOrder", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrder> PurchaseOrder
		{
			get
			{
				return this._PurchaseOrder;
			}
			set
			{
				this._PurchaseOrder.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderTemplate_Card", Storage="_PurchaseOrderTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrderTemplate> PurchaseOrderTemplate
		{
			get
			{
				return this._PurchaseOrderTemplate;
			}
			set
			{
				this._PurchaseOrderTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_Card", Storage="_PurchaseQuote", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuote> PurchaseQuote
		{
			get
			{
				return this._PurchaseQuote;
			}
			set
			{
				this._PurchaseQuote.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteTemplate_Card", Storage="_PurchaseQuoteTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteTemplate> PurchaseQuoteTemplate
		{
			get
			{
				return this._PurchaseQuoteTemplate;
			}
			set
			{
				this._PurchaseQuoteTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_Card", Storage="_SaleOrder", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrder> SaleOrder
		{
			get
			{
				return this._SaleOrder;
			}
			set
			{
				this._SaleOrder.Assign(value);
			}
		}
		
		/// <summary>
		/// Sale orders joined on SalesPersonId. The quote set with the same suffix and the two
		/// SalesPerson template sets follow the same pattern, each setting SalesPerson on attach.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_Card1", Storage="_SaleOrder_Card1", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrder> SaleOrder_Card1
		{
			get
			{
				return this._SaleOrder_Card1;
			}
			set
			{
				this._SaleOrder_Card1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_Card", Storage="_SaleOrderTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderTemplate> SaleOrderTemplate
		{
			get
			{
				return this._SaleOrderTemplate;
			}
			set
			{
				this._SaleOrderTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_SalesPerson", Storage="_SaleOrderTemplate_SalesPerson", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderTemplate> SaleOrderTemplate_SalesPerson
		{
			get
			{
				return this._SaleOrderTemplate_SalesPerson;
			}
			set
			{
				this._SaleOrderTemplate_SalesPerson.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuote_Card", Storage="_SaleQuote", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuote> SaleQuote
		{
			get
			{
				return this._SaleQuote;
			}
			set
			{
				this._SaleQuote.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuote_Card1", Storage="_SaleQuote_Card1", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuote> SaleQuote_Card1
		{
			get
			{
				return this._SaleQuote_Card1;
			}
			set
			{
				this._SaleQuote_Card1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteTemplate_Card", Storage="_SaleQuoteTemplate", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteTemplate> SaleQuoteTemplate
		{
			get
			{
				return this._SaleQuoteTemplate;
			}
			set
			{
				this._SaleQuoteTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteTemplate_SalesPerson", Storage="_SaleQuoteTemplate_SalesPerson", ThisKey="RecordID", OtherKey="SalesPersonId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteTemplate> SaleQuoteTemplate_SalesPerson
		{
			get
			{
				return this._SaleQuoteTemplate_SalesPerson;
			}
			set
			{
				this._SaleQuoteTemplate_SalesPerson.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_Card", Storage="_SupplierBuyingDetails", ThisKey="RecordID", OtherKey="SupplierId", DeleteRule="NO ACTION")]
		public EntitySet<PSupplierBuyingDetails> SupplierBuyingDetails
		{
			get
			{
				return this._SupplierBuyingDetails;
			}
			set
			{
				this._SupplierBuyingDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierPaymentDetails_Card", Storage="_SupplierPaymentDetails", ThisKey="RecordID", OtherKey="SupplierId", DeleteRule="NO ACTION")]
		public EntitySet<PSupplierPaymentDetails> SupplierPaymentDetails
		{
			get
			{
				return this._SupplierPaymentDetails;
			}
			set
			{
				this._SupplierPaymentDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCode_Card", Storage="_TaxCode", ThisKey="RecordID", OtherKey="CardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PTaxCode> TaxCode
		{
			get
			{
				return this._TaxCode;
			}
			set
			{
				this._TaxCode.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Timesheet_CustCard", Storage="_Timesheet", ThisKey="RecordID", OtherKey="CustCardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PTimesheet> Timesheet
		{
			get
			{
				return this._Timesheet;
			}
			set
			{
				this._Timesheet.Assign(value);
			}
		}
		
		/// <summary>
		/// Timesheets joined on EmpCardRecordId. Attach sets EmpCardRecord instead of Card.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Timesheet_EmpCard", Storage="_Timesheet_EmpCard", ThisKey="RecordID", OtherKey="EmpCardRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PTimesheet> Timesheet_EmpCard
		{
			get
			{
				return this._Timesheet_EmpCard;
			}
			set
			{
				this._Timesheet_EmpCard.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Customer", Storage="_TimesheetEntry", ThisKey="RecordID", OtherKey="CustomerId", DeleteRule="NO ACTION")]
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
		/// Entries joined on EmployeeId. Attach sets Employee instead of Card.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_Employee", Storage="_TimesheetEntry_Employee", ThisKey="RecordID", OtherKey="EmployeeId", DeleteRule="NO ACTION")]
		public EntitySet<PTimesheetEntry> TimesheetEntry_Employee
		{
			get
			{
				return this._TimesheetEntry_Employee;
			}
			set
			{
				this._TimesheetEntry_Employee.Assign(value);
			}
		}
		
		/// <summary>
		/// Foreign-currency balances joined on CardId, handled like the other CardId-based sets.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardBalanceForeign_Card", Storage="_CardBalanceForeign", ThisKey="RecordID", OtherKey="CardId", DeleteRule="NO ACTION")]
		public EntitySet<PCardBalanceForeign> CardBalanceForeign
		{
			get
			{
				return this._CardBalanceForeign;
			}
			set
			{
				this._CardBalanceForeign.Assign(value);
			}
		}
		
		/// <summary>
		/// The class is Serializable. Marking the event's backing field NonSerialized keeps
		/// subscribers out of the serialized graph, so a deserialized card starts with no
		/// listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Same treatment for PropertyChanged: handlers are not carried through serialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every column write, every reference change and every collection add or
		/// remove, always with the shared empty-name args. It is virtual so a subclass can add
		/// behaviour around the raise.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
            // The null test skips the raise when nobody is subscribed, as on a card that no data
            // context is tracking.
            if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after each column write and after the reference setters, with the property's
		/// name. Unlike PropertyChanging, it allocates new args each time.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
            if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the ActivitySlip set when a slip is added. It raises PropertyChanging on this
		/// card first, so a tracker sees the card as changing, and then points the slip's Card
		/// reference here, which sets the slip's side of the link.
		/// </summary>
		private void attach_ActivitySlip(PActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		/// <summary>
		/// Called when a slip leaves the set. It only clears the slip's Card reference; the slip
		/// itself is not deleted.
		/// </summary>
		private void detach_ActivitySlip(PActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// The Record set's callbacks use the slip's Customer property, matching its CustomerId
		/// join.
		/// </summary>
		private void attach_Record(PActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Customer = this;
		}
		
		private void detach_Record(PActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Customer = null;
		}
		
		private void attach_ActivitySlipTransaction(PActivitySlipTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_ActivitySlipTransaction(PActivitySlipTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_BankFeedRule(PBankFeedRule entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_BankFeedRule(PBankFeedRule entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_BaseTransferEvent(PBaseTransferEvent entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_BaseTransferEvent(PBaseTransferEvent entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// Salesperson sets route to SalesPerson on the child. Each set's callbacks must match the
		/// property its join key belongs to, or the card would be linked in the wrong role.
		/// </summary>
		private void attach_BusinessEventSalesperson_Card(PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_BusinessEventSalesperson_Card(PSaleEvent entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_BusinessEventTemplate(PBaseTransferEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_BusinessEventTemplate(PBaseTransferEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_BusinessEventTemplateSalesperson_Card(PSaleEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_BusinessEventTemplateSalesperson_Card(PSaleEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_CardAddress(PCardAddress entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardAddress(PCardAddress entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardBalanceAndHistory(PCardBalanceAndHistory entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardBalanceAndHistory(PCardBalanceAndHistory entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardCustomFieldValue(PCardCustomFieldValue entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardCustomFieldValue(PCardCustomFieldValue entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardCustomListValue(PCardCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardCustomListValue(PCardCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardImage(PCardImage entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardImage(PCardImage entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardRegister(PCardRegister entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardRegister(PCardRegister entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CardTagMapping(PCardTagMapping entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CardTagMapping(PCardTagMapping entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// CompanySettings attach sets Card, the property paired with the
		/// DefaultSalespersonRecordId association.
		/// </summary>
		private void attach_CompanySettings(PCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CompanySettings(PCompanySettings entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_ContactLog(PContactLog entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_ContactLog(PContactLog entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_CustomerSellingDetails_Employee(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_CustomerSellingDetails_Employee(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_EmployeePayAllocation(PEmployeePayAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_EmployeePayAllocation(PEmployeePayAllocation entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_Job(PJob entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_Job(PJob entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_LiveCardRegistration(PLiveCardRegistration entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_LiveCardRegistration(PLiveCardRegistration entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PayrollHistory(PPayrollHistory entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PayrollHistory(PPayrollHistory entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PayRun(PPayRun entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PayRun(PPayRun entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PayRunTimesheetSelection(PPayRunTimesheetSelection entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PayRunTimesheetSelection(PPayRunTimesheetSelection entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PurchasedItem(PPurchasedItem entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PurchasedItem(PPurchasedItem entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PurchaseOrder(PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PurchaseOrder(PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PurchaseQuote(PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PurchaseQuote(PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_SaleOrder_Card1(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_SaleOrder_Card1(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_SaleOrderTemplate_SalesPerson(PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_SaleOrderTemplate_SalesPerson(PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_SaleQuote(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SaleQuote(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_SaleQuote_Card1(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_SaleQuote_Card1(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_SaleQuoteTemplate_SalesPerson(PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = this;
		}
		
		private void detach_SaleQuoteTemplate_SalesPerson(PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.SalesPerson = null;
		}
		
		private void attach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_SupplierPaymentDetails(PSupplierPaymentDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_SupplierPaymentDetails(PSupplierPaymentDetails entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_TaxCode(PTaxCode entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_TaxCode(PTaxCode entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		private void attach_Timesheet(PTimesheet entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_Timesheet(PTimesheet entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// EmpCardRecord is the timesheet property that pairs with the EmpCardRecordId join.
		/// </summary>
		private void attach_Timesheet_EmpCard(PTimesheet entity)
		{
			this.SendPropertyChanging();
			entity.EmpCardRecord = this;
		}
		
		private void detach_Timesheet_EmpCard(PTimesheet entity)
		{
			this.SendPropertyChanging();
			entity.EmpCardRecord = null;
		}
		
		private void attach_TimesheetEntry(PTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		private void detach_TimesheetEntry(PTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
		
		/// <summary>
		/// Employee is the entry property that pairs with the EmployeeId join.
		/// </summary>
		private void attach_TimesheetEntry_Employee(PTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.Employee = this;
		}
		
		private void detach_TimesheetEntry_Employee(PTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.Employee = null;
		}
		
		private void attach_CardBalanceForeign(PCardBalanceForeign entity)
		{
			this.SendPropertyChanging();
			entity.Card = this;
		}
		
		/// <summary>
		/// Like every detach here, this only clears the child's reference; the child object stays
		/// and is not deleted by this call.
		/// </summary>
		private void detach_CardBalanceForeign(PCardBalanceForeign entity)
		{
			this.SendPropertyChanging();
			entity.Card = null;
		}
	}
}
#pragma warning restore 1591
