/*
 * Maps one row of the CompanyPreferences table to an object that LINQ to SQL can load, track and
 * save. Each column has a private backing field and a public property. Its setter does nothing
 * when the value is unchanged. Otherwise it raises PropertyChanging, stores the value and raises
 * PropertyChanged, so a DataContext can see which entities were modified. Date and decimal setters
 * check that the value fits the SQL column before changing anything. Integer foreign-key columns
 * are paired with EntityRef associations to tax codes, a price level and an email profile. A key
 * setter refuses to run once its reference has been loaded or assigned. An association setter
 * rewrites the key field itself and, for most associations, updates the related entity's
 * collection as well.
 */
using System;
using System.Collections.Generic;
using Huxley.Core.Validator.Fluent.ValidationFramework;
using Huxley.Core.Validator.Fluent;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;
using System.Data;
using System.ComponentModel;
using System.Data.Linq;
namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Serializable allows runtime serialization of the field values. The event backing fields
	/// further down are excluded from it, so subscribers are not carried along. The Table attribute
	/// binds instances to the CompanyPreferences table by that exact name.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.Table(Name="CompanyPreferences")]
	public class PCompanyPreferences : INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// event, so no allocation happens per change. Listeners therefore cannot learn from
		/// PropertyChanging which property is about to change; only PropertyChanged carries the
		/// name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Holds the database-generated identity of the row. It stays 0 on a new instance until an
		/// insert is submitted and the value is synchronised back.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Holds the row's rowversion value, which the database produces and replaces on each
		/// write. It is null on a new instance that has not yet been inserted.
		/// </summary>
		private Binary _ChangeCtr;
		/// <summary>
		/// The bool fields from here on mirror Bit NOT NULL columns one to one. They are written
		/// only through their property setters, so each change raises both notification events.
		/// </summary>
		private bool _AutoLogForCheques;
		private bool _AutoLogForDeposits;
		private bool _AutoLogForSales;
		private bool _AutoLogForPurchases;
		private bool _UseMultiCurrency;
		private bool _ChangeableTransactions;
		private bool _DisplayPayee;
		private bool _RemindSession;
		private bool _WarnDuplicateCheque;
		private bool _WarnDuplicateInvoice;
		private bool _WarnDuplicatePO;
		private bool _LockPeriods;
		private bool _LinkBackorderToPO;
		private bool _LinkBackorderToInvoice;
		private bool _VerifyDataOnBackup;
		private bool _PrintAllYTDOnStub;
		private bool _WarnVendorHasNoABN;
		private bool _LinkQuoteToPO;
		private bool _LinkQuoteToInvoice;
		private bool _GroupUndepositedFunds;
		private bool _DeletePOQuote;
		private bool _DeleteInvoiceQuote;
		private bool _UseRetailManager;
		private bool _UseAccountantLinkCode;
		private bool _UseSmallBusinessEntityConcessions;
		private bool _TrackCategories;
		/// <summary>
		/// Unlike the bool flags around it, this column is an Int. Any integer value can be stored,
		/// and no range is checked anywhere in this class.
		/// </summary>
		private int _RequireCategory;
		private bool _WarnTransactionNoJobAssigned;
		private bool _ConfirmOnline;
		private bool _UseAuditTracking;
		private bool _UseCreditLimitWarning;
		/// <summary>
		/// Kept as an Int column like RequireCategory. The setter stores whatever integer it
		/// receives.
		/// </summary>
		private int _LimitCreditType;
		private bool _UseTimesheets;
		private bool _AllowNegativeInventory;
		private bool _UseInventoryPrice;
		private bool _AutoCheckSpelling;
		private int _UseTimesheetsAction;
		private int _UseTimesheetsWeekStarts;
		private bool _UseDailyAging;
		private int _DaysInFirstAgePeriod;
		private int _DaysInSecondAgePeriod;
		private int _DaysInThirdAgePeriod;
		private int _IdentifyAgeByMonthNumber;
		/// <summary>
		/// Nullable because the column is a plain DateTime that allows NULL. When a value is
		/// present, the property setter checks it against the SQL date range.
		/// </summary>
		private Nullable<System.DateTime> _SmallBusinessEntityConcessionDate;
		private int _DuplicateSaleWarningType;
		private int _DuplicatePurchaseWarningType;
		private Nullable<System.DateTime> _LockDate;
		private bool _IncludeInvoiceNumberInEmail;
		private string _DefaultSaleInvoiceEmailSubject;
		private string _DefaultSaleInvoiceEmailBody;
		private bool _IncludeInvoiceOrderNumberInEmail;
		private string _DefaultSaleOrderEmailSubject;
		private string _DefaultSaleOrderEmailBody;
		private bool _IncludeInvoiceQuoteNumberInEmail;
		private string _DefaultSaleQuoteEmailSubject;
		private string _DefaultSaleQuoteEmailBody;
		private bool _IncludePurchaseNumberInEmail;
		private string _DefaultPurchaseInvoiceEmailSubject;
		private string _DefaultPurchaseInvoiceEmailBody;
		private bool _IncludePurchaseQuoteNumberInEmail;
		private string _DefaultPurchaseQuoteEmailSubject;
		private string _DefaultPurchaseQuoteEmailBody;
		private bool _IncludePurchaseOrderNumberInEmail;
		private string _DefaultPurchaseOrderEmailSubject;
		private string _DefaultPurchaseOrderEmailBody;
		private string _DefaultStatementEmailSubject;
		private string _DefaultStatementEmailBody;
		private string _DefaultRemitEmailSubject;
		private string _DefaultRemitEmailBody;
		private string _DefaultPaySlipEmailSubject;
		private string _DefaultPaySlipEmailBody;
		private string _DefaultNewPaySummaryEmailSubject;
		private string _DefaultNewPaySummaryEmailBody;
		private string _DefaultAmendmentPaySummaryEmailSubject;
		private string _DefaultAmendmentPaySummaryEmailBody;
		/// <summary>
		/// The only nullable key fields are this one and the email profile id. When the PriceLevel
		/// association is cleared, this field becomes null, whereas the tax-code keys fall back to
		/// 0.
		/// </summary>
		private Nullable<int> _DefaultCustomerPriceLevelId;
		private bool _CustomerUseCardTaxCode;
		private bool _VendorUseCardTaxCode;
		/// <summary>
		/// The four tax-code keys are non-nullable ints. Clearing their associations writes 0 here,
		/// and that 0 is what a later save would persist.
		/// </summary>
		private int _DefaultCustomerTaxStatusTaxCodeId;
		private int _DefaultSupplierTaxStatusTaxCodeId;
		private int _DefaultCustomerFreightTaxCodeId;
		private int _DefaultSupplierFreightTaxCodeId;
		/// <summary>
		/// Both credit-limit fields map to Decimal(19,6). Their setters reject values that cannot
		/// be converted to that precision and scale.
		/// </summary>
		private decimal _DefaultCreditLimitCustomer;
		private decimal _DefaultCreditLimitSupplier;
		private int _CustomerPaymentType;
		private int _CustomerNumberOfDaysForDiscount;
		private int _CustomerNumberOfDaysForBalanceDue;
		/// <summary>
		/// Float columns map to double. The setters compare with !=, and NaN is never equal to
		/// itself, so assigning NaN raises both events again on every call.
		/// </summary>
		private double _CustomerDiscountForEarlyPayment;
		private double _CustomerChargeForLatePayment;
		private int _SupplierPaymentType;
		private int _SupplierNumberOfDaysForDiscount;
		private int _SupplierNumberOfDaysForBalanceDue;
		private double _SupplierDiscountForEarlyPayment;
		private double _SupplierChargeForLatePayment;
		/// <summary>
		/// A nullable Bit column with three states: true, false and null. A null is stored and
		/// compared as null, not as false.
		/// </summary>
		private Nullable<bool> _TaxablePaymentsReporting;
		private bool _IsOnlineEmail;
		/// <summary>
		/// A nullable key to the email profile. The DefaultSendEmailProfile setter writes it
		/// directly, bypassing the guarded property setter.
		/// </summary>
		private Nullable<int> _DefaultSendEmailProfileId;

		/// <summary>
		/// Each EntityRef holds one associated entity together with a flag for whether it has been
		/// loaded or assigned. That flag decides whether the matching key setter is still allowed
		/// to run.
		/// </summary>
		private EntityRef<PCompanySendEmailProfile> _DefaultSendEmailProfile;
		/// <summary>
		/// Despite its name, this reference is bound to DefaultCustomerFreightTaxCodeId by its
		/// Association attribute. The other tax-code references are paired with key properties of
		/// matching names.
		/// </summary>
		private EntityRef<PTaxCode> _TaxCode;
		private EntityRef<PTaxCode> _DefaultCustomerTaxStatusTaxCode;
		private EntityRef<PPriceLevel> _PriceLevel;
		private EntityRef<PTaxCode> _DefaultSupplierFreightTaxCode;
		private EntityRef<PTaxCode> _DefaultSupplierTaxStatusTaxCode;

		/// <summary>
		/// Each reference is reset to an empty EntityRef with nothing loaded or assigned. On a
		/// fresh instance this allows the key properties to be set directly by id before any
		/// association is touched.
		/// </summary>
		public PCompanyPreferences()
		{
			this._DefaultSendEmailProfile = default(EntityRef<PCompanySendEmailProfile>);
			this._TaxCode = default(EntityRef<PTaxCode>);
			this._DefaultCustomerTaxStatusTaxCode = default(EntityRef<PTaxCode>);
			this._PriceLevel = default(EntityRef<PPriceLevel>);
			this._DefaultSupplierFreightTaxCode = default(EntityRef<PTaxCode>);
			this._DefaultSupplierTaxStatusTaxCode = default(EntityRef<PTaxCode>);
		}

		/// <summary>
		/// IsDbGenerated together with the IDENTITY DbType means the database supplies the value.
		/// AutoSync.OnInsert makes LINQ to SQL read it back into _RecordID after the insert, and
		/// IsPrimaryKey makes it the identity used for updates and deletes.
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
				// This guard means that assigning the current value again raises no events, so the
				// DataContext does not record a change. For example, setting RecordID to 5 twice
				// notifies only once.
				if ((this._RecordID != value))
				{
					// PropertyChanging must come before the field is written. A tracking
					// DataContext uses it to capture the original value before it is lost.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// IsVersion marks this column as the row version. Because such a column exists, LINQ to
		/// SQL checks only this value for conflicts when updating. AutoSync.Always refreshes it
		/// after both inserts and updates, so the next save compares against the database's newest
		/// value.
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
				// Binary overloads != to compare contents, so a different instance holding the
				// same bytes is treated as unchanged and raises no events.
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never, used on every column here, keeps this column's original value out of
		/// the WHERE clause of updates. Concurrency detection therefore rests on ChangeCtr alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoLogForCheques", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool AutoLogForCheques
		{
			get
			{
				return this._AutoLogForCheques;
			}
			set
			{
				if ((this._AutoLogForCheques != value))
				{
					this.SendPropertyChanging();
					this._AutoLogForCheques = value;
					this.SendPropertyChanged("AutoLogForCheques");
				}
			}
		}

		/// <summary>
		/// The same guarded pattern applies: if the flag is already true, setting true again skips
		/// both notifications and leaves the DataContext's change set as it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoLogForDeposits", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool AutoLogForDeposits
		{
			get
			{
				return this._AutoLogForDeposits;
			}
			set
			{
				if ((this._AutoLogForDeposits != value))
				{
					this.SendPropertyChanging();
					this._AutoLogForDeposits = value;
					this.SendPropertyChanged("AutoLogForDeposits");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoLogForSales", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool AutoLogForSales
		{
			get
			{
				return this._AutoLogForSales;
			}
			set
			{
				if ((this._AutoLogForSales != value))
				{
					this.SendPropertyChanging();
					this._AutoLogForSales = value;
					this.SendPropertyChanged("AutoLogForSales");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoLogForPurchases", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool AutoLogForPurchases
		{
			get
			{
				return this._AutoLogForPurchases;
			}
			set
			{
				if ((this._AutoLogForPurchases != value))
				{
					this.SendPropertyChanging();
					this._AutoLogForPurchases = value;
					this.SendPropertyChanged("AutoLogForPurchases");
				}
			}
		}

		/// <summary>
		/// A plain flag. This class does not reject any combination of values between this flag and
		/// the other preference properties.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseMultiCurrency", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseMultiCurrency
		{
			get
			{
				return this._UseMultiCurrency;
			}
			set
			{
				if ((this._UseMultiCurrency != value))
				{
					this.SendPropertyChanging();
					this._UseMultiCurrency = value;
					this.SendPropertyChanged("UseMultiCurrency");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeableTransactions", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ChangeableTransactions
		{
			get
			{
				return this._ChangeableTransactions;
			}
			set
			{
				if ((this._ChangeableTransactions != value))
				{
					this.SendPropertyChanging();
					this._ChangeableTransactions = value;
					this.SendPropertyChanged("ChangeableTransactions");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayPayee", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DisplayPayee
		{
			get
			{
				return this._DisplayPayee;
			}
			set
			{
				if ((this._DisplayPayee != value))
				{
					this.SendPropertyChanging();
					this._DisplayPayee = value;
					this.SendPropertyChanged("DisplayPayee");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemindSession", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool RemindSession
		{
			get
			{
				return this._RemindSession;
			}
			set
			{
				if ((this._RemindSession != value))
				{
					this.SendPropertyChanging();
					this._RemindSession = value;
					this.SendPropertyChanged("RemindSession");
				}
			}
		}

		/// <summary>
		/// WarnDuplicateCheque, WarnDuplicateInvoice and WarnDuplicatePO are separate bool columns.
		/// The sale and purchase warnings further down are Int columns instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarnDuplicateCheque", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool WarnDuplicateCheque
		{
			get
			{
				return this._WarnDuplicateCheque;
			}
			set
			{
				if ((this._WarnDuplicateCheque != value))
				{
					this.SendPropertyChanging();
					this._WarnDuplicateCheque = value;
					this.SendPropertyChanged("WarnDuplicateCheque");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarnDuplicateInvoice", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool WarnDuplicateInvoice
		{
			get
			{
				return this._WarnDuplicateInvoice;
			}
			set
			{
				if ((this._WarnDuplicateInvoice != value))
				{
					this.SendPropertyChanging();
					this._WarnDuplicateInvoice = value;
					this.SendPropertyChanged("WarnDuplicateInvoice");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarnDuplicatePO", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool WarnDuplicatePO
		{
			get
			{
				return this._WarnDuplicatePO;
			}
			set
			{
				if ((this._WarnDuplicatePO != value))
				{
					this.SendPropertyChanging();
					this._WarnDuplicatePO = value;
					this.SendPropertyChanged("WarnDuplicatePO");
				}
			}
		}

		/// <summary>
		/// LockPeriods and LockDate are separate columns. The class does not require LockDate to
		/// have a value when this flag is true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LockPeriods", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool LockPeriods
		{
			get
			{
				return this._LockPeriods;
			}
			set
			{
				if ((this._LockPeriods != value))
				{
					this.SendPropertyChanging();
					this._LockPeriods = value;
					this.SendPropertyChanged("LockPeriods");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkBackorderToPO", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool LinkBackorderToPO
		{
			get
			{
				return this._LinkBackorderToPO;
			}
			set
			{
				if ((this._LinkBackorderToPO != value))
				{
					this.SendPropertyChanging();
					this._LinkBackorderToPO = value;
					this.SendPropertyChanged("LinkBackorderToPO");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkBackorderToInvoice", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool LinkBackorderToInvoice
		{
			get
			{
				return this._LinkBackorderToInvoice;
			}
			set
			{
				if ((this._LinkBackorderToInvoice != value))
				{
					this.SendPropertyChanging();
					this._LinkBackorderToInvoice = value;
					this.SendPropertyChanged("LinkBackorderToInvoice");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VerifyDataOnBackup", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool VerifyDataOnBackup
		{
			get
			{
				return this._VerifyDataOnBackup;
			}
			set
			{
				if ((this._VerifyDataOnBackup != value))
				{
					this.SendPropertyChanging();
					this._VerifyDataOnBackup = value;
					this.SendPropertyChanged("VerifyDataOnBackup");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintAllYTDOnStub", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PrintAllYTDOnStub
		{
			get
			{
				return this._PrintAllYTDOnStub;
			}
			set
			{
				if ((this._PrintAllYTDOnStub != value))
				{
					this.SendPropertyChanging();
					this._PrintAllYTDOnStub = value;
					this.SendPropertyChanged("PrintAllYTDOnStub");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarnVendorHasNoABN", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool WarnVendorHasNoABN
		{
			get
			{
				return this._WarnVendorHasNoABN;
			}
			set
			{
				if ((this._WarnVendorHasNoABN != value))
				{
					this.SendPropertyChanging();
					this._WarnVendorHasNoABN = value;
					this.SendPropertyChanged("WarnVendorHasNoABN");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkQuoteToPO", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool LinkQuoteToPO
		{
			get
			{
				return this._LinkQuoteToPO;
			}
			set
			{
				if ((this._LinkQuoteToPO != value))
				{
					this.SendPropertyChanging();
					this._LinkQuoteToPO = value;
					this.SendPropertyChanged("LinkQuoteToPO");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkQuoteToInvoice", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool LinkQuoteToInvoice
		{
			get
			{
				return this._LinkQuoteToInvoice;
			}
			set
			{
				if ((this._LinkQuoteToInvoice != value))
				{
					this.SendPropertyChanging();
					this._LinkQuoteToInvoice = value;
					this.SendPropertyChanged("LinkQuoteToInvoice");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupUndepositedFunds", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool GroupUndepositedFunds
		{
			get
			{
				return this._GroupUndepositedFunds;
			}
			set
			{
				if ((this._GroupUndepositedFunds != value))
				{
					this.SendPropertyChanging();
					this._GroupUndepositedFunds = value;
					this.SendPropertyChanged("GroupUndepositedFunds");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeletePOQuote", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DeletePOQuote
		{
			get
			{
				return this._DeletePOQuote;
			}
			set
			{
				if ((this._DeletePOQuote != value))
				{
					this.SendPropertyChanging();
					this._DeletePOQuote = value;
					this.SendPropertyChanged("DeletePOQuote");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeleteInvoiceQuote", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DeleteInvoiceQuote
		{
			get
			{
				return this._DeleteInvoiceQuote;
			}
			set
			{
				if ((this._DeleteInvoiceQuote != value))
				{
					this.SendPropertyChanging();
					this._DeleteInvoiceQuote = value;
					this.SendPropertyChanged("DeleteInvoiceQuote");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseRetailManager", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseRetailManager
		{
			get
			{
				return this._UseRetailManager;
			}
			set
			{
				if ((this._UseRetailManager != value))
				{
					this.SendPropertyChanging();
					this._UseRetailManager = value;
					this.SendPropertyChanged("UseRetailManager");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseAccountantLinkCode", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseAccountantLinkCode
		{
			get
			{
				return this._UseAccountantLinkCode;
			}
			set
			{
				if ((this._UseAccountantLinkCode != value))
				{
					this.SendPropertyChanging();
					this._UseAccountantLinkCode = value;
					this.SendPropertyChanged("UseAccountantLinkCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseSmallBusinessEntityConcessions", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseSmallBusinessEntityConcessions
		{
			get
			{
				return this._UseSmallBusinessEntityConcessions;
			}
			set
			{
				if ((this._UseSmallBusinessEntityConcessions != value))
				{
					this.SendPropertyChanging();
					this._UseSmallBusinessEntityConcessions = value;
					this.SendPropertyChanged("UseSmallBusinessEntityConcessions");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrackCategories", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool TrackCategories
		{
			get
			{
				return this._TrackCategories;
			}
			set
			{
				if ((this._TrackCategories != value))
				{
					this.SendPropertyChanging();
					this._TrackCategories = value;
					this.SendPropertyChanged("TrackCategories");
				}
			}
		}

		/// <summary>
		/// Stored as an int in an Int NOT NULL column. The setter applies only the equality guard
		/// before the standard notification sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequireCategory", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int RequireCategory
		{
			get
			{
				return this._RequireCategory;
			}
			set
			{
				if ((this._RequireCategory != value))
				{
					this.SendPropertyChanging();
					this._RequireCategory = value;
					this.SendPropertyChanged("RequireCategory");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarnTransactionNoJobAssigned", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool WarnTransactionNoJobAssigned
		{
			get
			{
				return this._WarnTransactionNoJobAssigned;
			}
			set
			{
				if ((this._WarnTransactionNoJobAssigned != value))
				{
					this.SendPropertyChanging();
					this._WarnTransactionNoJobAssigned = value;
					this.SendPropertyChanged("WarnTransactionNoJobAssigned");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmOnline", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ConfirmOnline
		{
			get
			{
				return this._ConfirmOnline;
			}
			set
			{
				if ((this._ConfirmOnline != value))
				{
					this.SendPropertyChanging();
					this._ConfirmOnline = value;
					this.SendPropertyChanged("ConfirmOnline");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseAuditTracking", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseAuditTracking
		{
			get
			{
				return this._UseAuditTracking;
			}
			set
			{
				if ((this._UseAuditTracking != value))
				{
					this.SendPropertyChanging();
					this._UseAuditTracking = value;
					this.SendPropertyChanged("UseAuditTracking");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseCreditLimitWarning", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseCreditLimitWarning
		{
			get
			{
				return this._UseCreditLimitWarning;
			}
			set
			{
				if ((this._UseCreditLimitWarning != value))
				{
					this.SendPropertyChanging();
					this._UseCreditLimitWarning = value;
					this.SendPropertyChanged("UseCreditLimitWarning");
				}
			}
		}

		/// <summary>
		/// Any int is accepted and persisted as-is, with no range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitCreditType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LimitCreditType
		{
			get
			{
				return this._LimitCreditType;
			}
			set
			{
				if ((this._LimitCreditType != value))
				{
					this.SendPropertyChanging();
					this._LimitCreditType = value;
					this.SendPropertyChanged("LimitCreditType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseTimesheets", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseTimesheets
		{
			get
			{
				return this._UseTimesheets;
			}
			set
			{
				if ((this._UseTimesheets != value))
				{
					this.SendPropertyChanging();
					this._UseTimesheets = value;
					this.SendPropertyChanged("UseTimesheets");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowNegativeInventory", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool AllowNegativeInventory
		{
			get
			{
				return this._AllowNegativeInventory;
			}
			set
			{
				if ((this._AllowNegativeInventory != value))
				{
					this.SendPropertyChanging();
					this._AllowNegativeInventory = value;
					this.SendPropertyChanged("AllowNegativeInventory");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseInventoryPrice", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseInventoryPrice
		{
			get
			{
				return this._UseInventoryPrice;
			}
			set
			{
				if ((this._UseInventoryPrice != value))
				{
					this.SendPropertyChanging();
					this._UseInventoryPrice = value;
					this.SendPropertyChanged("UseInventoryPrice");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoCheckSpelling", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool AutoCheckSpelling
		{
			get
			{
				return this._AutoCheckSpelling;
			}
			set
			{
				if ((this._AutoCheckSpelling != value))
				{
					this.SendPropertyChanging();
					this._AutoCheckSpelling = value;
					this.SendPropertyChanged("AutoCheckSpelling");
				}
			}
		}

		/// <summary>
		/// UseTimesheetsAction and UseTimesheetsWeekStarts are Int columns with no range or
		/// enumeration check in their setters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseTimesheetsAction", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int UseTimesheetsAction
		{
			get
			{
				return this._UseTimesheetsAction;
			}
			set
			{
				if ((this._UseTimesheetsAction != value))
				{
					this.SendPropertyChanging();
					this._UseTimesheetsAction = value;
					this.SendPropertyChanged("UseTimesheetsAction");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseTimesheetsWeekStarts", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int UseTimesheetsWeekStarts
		{
			get
			{
				return this._UseTimesheetsWeekStarts;
			}
			set
			{
				if ((this._UseTimesheetsWeekStarts != value))
				{
					this.SendPropertyChanging();
					this._UseTimesheetsWeekStarts = value;
					this.SendPropertyChanged("UseTimesheetsWeekStarts");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseDailyAging", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseDailyAging
		{
			get
			{
				return this._UseDailyAging;
			}
			set
			{
				if ((this._UseDailyAging != value))
				{
					this.SendPropertyChanging();
					this._UseDailyAging = value;
					this.SendPropertyChanged("UseDailyAging");
				}
			}
		}

		/// <summary>
		/// The three age-period day counts are independent ints. Nothing here enforces that they
		/// are positive or that the periods increase in order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DaysInFirstAgePeriod", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DaysInFirstAgePeriod
		{
			get
			{
				return this._DaysInFirstAgePeriod;
			}
			set
			{
				if ((this._DaysInFirstAgePeriod != value))
				{
					this.SendPropertyChanging();
					this._DaysInFirstAgePeriod = value;
					this.SendPropertyChanged("DaysInFirstAgePeriod");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DaysInSecondAgePeriod", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DaysInSecondAgePeriod
		{
			get
			{
				return this._DaysInSecondAgePeriod;
			}
			set
			{
				if ((this._DaysInSecondAgePeriod != value))
				{
					this.SendPropertyChanging();
					this._DaysInSecondAgePeriod = value;
					this.SendPropertyChanged("DaysInSecondAgePeriod");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DaysInThirdAgePeriod", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DaysInThirdAgePeriod
		{
			get
			{
				return this._DaysInThirdAgePeriod;
			}
			set
			{
				if ((this._DaysInThirdAgePeriod != value))
				{
					this.SendPropertyChanging();
					this._DaysInThirdAgePeriod = value;
					this.SendPropertyChanged("DaysInThirdAgePeriod");
				}
			}
		}

		/// <summary>
		/// An Int column stored without interpretation. Only the equality guard sits in front of
		/// the notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifyAgeByMonthNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int IdentifyAgeByMonthNumber
		{
			get
			{
				return this._IdentifyAgeByMonthNumber;
			}
			set
			{
				if ((this._IdentifyAgeByMonthNumber != value))
				{
					this.SendPropertyChanging();
					this._IdentifyAgeByMonthNumber = value;
					this.SendPropertyChanged("IdentifyAgeByMonthNumber");
				}
			}
		}

		/// <summary>
		/// Maps to a nullable DateTime column. The setter adds a range check before notifying.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmallBusinessEntityConcessionDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public Nullable<System.DateTime> SmallBusinessEntityConcessionDate
		{
			get
			{
				return this._SmallBusinessEntityConcessionDate;
			}
			set
			{
				// For Nullable<DateTime>, != is the lifted comparison: null compared with null
				// counts as equal, and null compared with any date counts as different.
				if ((this._SmallBusinessEntityConcessionDate != value))
				{
					// A null value skips the range check and is stored, which clears the column.
					if (value.HasValue) {
						// DateTime covers a wider range than SQL Server's datetime type, whose
						// limits are SqlDateTime.MinValue and MaxValue. For example,
						// default(DateTime) lies below SqlDateTime.MinValue and is rejected here
						// rather than failing later during SubmitChanges.
						if (value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) {
							// The exception is thrown before SendPropertyChanging is called. A
							// rejected date therefore leaves the field unchanged and raises no
							// events.
							throw new HuxleyDataException(ExceptionCodes.HUXLEY_DATA_UNSUPPORTED_VALUE, "Invalid Date", value);
						}
					}
					this.SendPropertyChanging();
					this._SmallBusinessEntityConcessionDate = value;
					this.SendPropertyChanged("SmallBusinessEntityConcessionDate");
				}
			}
		}

		/// <summary>
		/// The warning type for duplicate sales is an int column, unlike the bool duplicate
		/// warnings earlier. It is stored without validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DuplicateSaleWarningType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DuplicateSaleWarningType
		{
			get
			{
				return this._DuplicateSaleWarningType;
			}
			set
			{
				if ((this._DuplicateSaleWarningType != value))
				{
					this.SendPropertyChanging();
					this._DuplicateSaleWarningType = value;
					this.SendPropertyChanged("DuplicateSaleWarningType");
				}
			}
		}

		/// <summary>
		/// The purchase counterpart of DuplicateSaleWarningType, with the same unvalidated int
		/// handling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DuplicatePurchaseWarningType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DuplicatePurchaseWarningType
		{
			get
			{
				return this._DuplicatePurchaseWarningType;
			}
			set
			{
				if ((this._DuplicatePurchaseWarningType != value))
				{
					this.SendPropertyChanging();
					this._DuplicatePurchaseWarningType = value;
					this.SendPropertyChanged("DuplicatePurchaseWarningType");
				}
			}
		}

		/// <summary>
		/// Uses the same date-range check as SmallBusinessEntityConcessionDate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LockDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public Nullable<System.DateTime> LockDate
		{
			get
			{
				return this._LockDate;
			}
			set
			{
				if ((this._LockDate != value))
				{
					// Null clears the lock date without any check. Only a concrete date is
					// compared against the SQL datetime bounds.
					if (value.HasValue) {
						if (value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) {
							// Thrown before any notification, so LockDate keeps its previous value
							// when an out-of-range date is given.
							throw new HuxleyDataException(ExceptionCodes.HUXLEY_DATA_UNSUPPORTED_VALUE, "Invalid Date", value);
						}
					}
					this.SendPropertyChanging();
					this._LockDate = value;
					this.SendPropertyChanged("LockDate");
				}
			}
		}

		/// <summary>
		/// The email-related columns come in groups: a bool deciding whether a number is included,
		/// followed by a subject and a body string for that document type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncludeInvoiceNumberInEmail", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IncludeInvoiceNumberInEmail
		{
			get
			{
				return this._IncludeInvoiceNumberInEmail;
			}
			set
			{
				if ((this._IncludeInvoiceNumberInEmail != value))
				{
					this.SendPropertyChanging();
					this._IncludeInvoiceNumberInEmail = value;
					this.SendPropertyChanged("IncludeInvoiceNumberInEmail");
				}
			}
		}

		/// <summary>
		/// A nullable NVarChar(256) column, so null is a valid stored value. The setter checks only
		/// string equality, which in C# compares contents.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSaleInvoiceEmailSubject", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultSaleInvoiceEmailSubject
		{
			get
			{
				return this._DefaultSaleInvoiceEmailSubject;
			}
			set
			{
				if ((this._DefaultSaleInvoiceEmailSubject != value))
				{
					this.SendPropertyChanging();
					this._DefaultSaleInvoiceEmailSubject = value;
					this.SendPropertyChanged("DefaultSaleInvoiceEmailSubject");
				}
			}
		}

		/// <summary>
		/// Body columns are NVarChar(4000), while subjects are NVarChar(256). Length is not
		/// measured in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSaleInvoiceEmailBody", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultSaleInvoiceEmailBody
		{
			get
			{
				return this._DefaultSaleInvoiceEmailBody;
			}
			set
			{
				if ((this._DefaultSaleInvoiceEmailBody != value))
				{
					this.SendPropertyChanging();
					this._DefaultSaleInvoiceEmailBody = value;
					this.SendPropertyChanged("DefaultSaleInvoiceEmailBody");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncludeInvoiceOrderNumberInEmail", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IncludeInvoiceOrderNumberInEmail
		{
			get
			{
				return this._IncludeInvoiceOrderNumberInEmail;
			}
			set
			{
				if ((this._IncludeInvoiceOrderNumberInEmail != value))
				{
					this.SendPropertyChanging();
					this._IncludeInvoiceOrderNumberInEmail = value;
					this.SendPropertyChanged("IncludeInvoiceOrderNumberInEmail");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSaleOrderEmailSubject", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultSaleOrderEmailSubject
		{
			get
			{
				return this._DefaultSaleOrderEmailSubject;
			}
			set
			{
				if ((this._DefaultSaleOrderEmailSubject != value))
				{
					this.SendPropertyChanging();
					this._DefaultSaleOrderEmailSubject = value;
					this.SendPropertyChanged("DefaultSaleOrderEmailSubject");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSaleOrderEmailBody", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultSaleOrderEmailBody
		{
			get
			{
				return this._DefaultSaleOrderEmailBody;
			}
			set
			{
				if ((this._DefaultSaleOrderEmailBody != value))
				{
					this.SendPropertyChanging();
					this._DefaultSaleOrderEmailBody = value;
					this.SendPropertyChanged("DefaultSaleOrderEmailBody");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncludeInvoiceQuoteNumberInEmail", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IncludeInvoiceQuoteNumberInEmail
		{
			get
			{
				return this._IncludeInvoiceQuoteNumberInEmail;
			}
			set
			{
				if ((this._IncludeInvoiceQuoteNumberInEmail != value))
				{
					this.SendPropertyChanging();
					this._IncludeInvoiceQuoteNumberInEmail = value;
					this.SendPropertyChanged("IncludeInvoiceQuoteNumberInEmail");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSaleQuoteEmailSubject", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultSaleQuoteEmailSubject
		{
			get
			{
				return this._DefaultSaleQuoteEmailSubject;
			}
			set
			{
				if ((this._DefaultSaleQuoteEmailSubject != value))
				{
					this.SendPropertyChanging();
					this._DefaultSaleQuoteEmailSubject = value;
					this.SendPropertyChanged("DefaultSaleQuoteEmailSubject");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSaleQuoteEmailBody", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultSaleQuoteEmailBody
		{
			get
			{
				return this._DefaultSaleQuoteEmailBody;
			}
			set
			{
				if ((this._DefaultSaleQuoteEmailBody != value))
				{
					this.SendPropertyChanging();
					this._DefaultSaleQuoteEmailBody = value;
					this.SendPropertyChanged("DefaultSaleQuoteEmailBody");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncludePurchaseNumberInEmail", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IncludePurchaseNumberInEmail
		{
			get
			{
				return this._IncludePurchaseNumberInEmail;
			}
			set
			{
				if ((this._IncludePurchaseNumberInEmail != value))
				{
					this.SendPropertyChanging();
					this._IncludePurchaseNumberInEmail = value;
					this.SendPropertyChanged("IncludePurchaseNumberInEmail");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultPurchaseInvoiceEmailSubject", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultPurchaseInvoiceEmailSubject
		{
			get
			{
				return this._DefaultPurchaseInvoiceEmailSubject;
			}
			set
			{
				if ((this._DefaultPurchaseInvoiceEmailSubject != value))
				{
					this.SendPropertyChanging();
					this._DefaultPurchaseInvoiceEmailSubject = value;
					this.SendPropertyChanged("DefaultPurchaseInvoiceEmailSubject");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultPurchaseInvoiceEmailBody", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultPurchaseInvoiceEmailBody
		{
			get
			{
				return this._DefaultPurchaseInvoiceEmailBody;
			}
			set
			{
				if ((this._DefaultPurchaseInvoiceEmailBody != value))
				{
					this.SendPropertyChanging();
					this._DefaultPurchaseInvoiceEmailBody = value;
					this.SendPropertyChanged("DefaultPurchaseInvoiceEmailBody");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncludePurchaseQuoteNumberInEmail", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IncludePurchaseQuoteNumberInEmail
		{
			get
			{
				return this._IncludePurchaseQuoteNumberInEmail;
			}
			set
			{
				if ((this._IncludePurchaseQuoteNumberInEmail != value))
				{
					this.SendPropertyChanging();
					this._IncludePurchaseQuoteNumberInEmail = value;
					this.SendPropertyChanged("IncludePurchaseQuoteNumberInEmail");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultPurchaseQuoteEmailSubject", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultPurchaseQuoteEmailSubject
		{
			get
			{
				return this._DefaultPurchaseQuoteEmailSubject;
			}
			set
			{
				if ((this._DefaultPurchaseQuoteEmailSubject != value))
				{
					this.SendPropertyChanging();
					this._DefaultPurchaseQuoteEmailSubject = value;
					this.SendPropertyChanged("DefaultPurchaseQuoteEmailSubject");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultPurchaseQuoteEmailBody", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultPurchaseQuoteEmailBody
		{
			get
			{
				return this._DefaultPurchaseQuoteEmailBody;
			}
			set
			{
				if ((this._DefaultPurchaseQuoteEmailBody != value))
				{
					this.SendPropertyChanging();
					this._DefaultPurchaseQuoteEmailBody = value;
					this.SendPropertyChanged("DefaultPurchaseQuoteEmailBody");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncludePurchaseOrderNumberInEmail", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IncludePurchaseOrderNumberInEmail
		{
			get
			{
				return this._IncludePurchaseOrderNumberInEmail;
			}
			set
			{
				if ((this._IncludePurchaseOrderNumberInEmail != value))
				{
					this.SendPropertyChanging();
					this._IncludePurchaseOrderNumberInEmail = value;
					this.SendPropertyChanged("IncludePurchaseOrderNumberInEmail");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultPurchaseOrderEmailSubject", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultPurchaseOrderEmailSubject
		{
			get
			{
				return this._DefaultPurchaseOrderEmailSubject;
			}
			set
			{
				if ((this._DefaultPurchaseOrderEmailSubject != value))
				{
					this.SendPropertyChanging();
					this._DefaultPurchaseOrderEmailSubject = value;
					this.SendPropertyChanged("DefaultPurchaseOrderEmailSubject");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultPurchaseOrderEmailBody", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultPurchaseOrderEmailBody
		{
			get
			{
				return this._DefaultPurchaseOrderEmailBody;
			}
			set
			{
				if ((this._DefaultPurchaseOrderEmailBody != value))
				{
					this.SendPropertyChanging();
					this._DefaultPurchaseOrderEmailBody = value;
					this.SendPropertyChanged("DefaultPurchaseOrderEmailBody");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultStatementEmailSubject", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultStatementEmailSubject
		{
			get
			{
				return this._DefaultStatementEmailSubject;
			}
			set
			{
				if ((this._DefaultStatementEmailSubject != value))
				{
					this.SendPropertyChanging();
					this._DefaultStatementEmailSubject = value;
					this.SendPropertyChanged("DefaultStatementEmailSubject");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultStatementEmailBody", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultStatementEmailBody
		{
			get
			{
				return this._DefaultStatementEmailBody;
			}
			set
			{
				if ((this._DefaultStatementEmailBody != value))
				{
					this.SendPropertyChanging();
					this._DefaultStatementEmailBody = value;
					this.SendPropertyChanged("DefaultStatementEmailBody");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultRemitEmailSubject", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultRemitEmailSubject
		{
			get
			{
				return this._DefaultRemitEmailSubject;
			}
			set
			{
				if ((this._DefaultRemitEmailSubject != value))
				{
					this.SendPropertyChanging();
					this._DefaultRemitEmailSubject = value;
					this.SendPropertyChanged("DefaultRemitEmailSubject");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultRemitEmailBody", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultRemitEmailBody
		{
			get
			{
				return this._DefaultRemitEmailBody;
			}
			set
			{
				if ((this._DefaultRemitEmailBody != value))
				{
					this.SendPropertyChanging();
					this._DefaultRemitEmailBody = value;
					this.SendPropertyChanged("DefaultRemitEmailBody");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultPaySlipEmailSubject", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultPaySlipEmailSubject
		{
			get
			{
				return this._DefaultPaySlipEmailSubject;
			}
			set
			{
				if ((this._DefaultPaySlipEmailSubject != value))
				{
					this.SendPropertyChanging();
					this._DefaultPaySlipEmailSubject = value;
					this.SendPropertyChanged("DefaultPaySlipEmailSubject");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultPaySlipEmailBody", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string DefaultPaySlipEmailBody
		{
			get
			{
				return this._DefaultPaySlipEmailBody;
			}
			set
			{
				if ((this._DefaultPaySlipEmailBody != value))
				{
					this.SendPropertyChanging();
					this._DefaultPaySlipEmailBody = value;
					this.SendPropertyChanged("DefaultPaySlipEmailBody");
				}
			}
		}

		/// <summary>
		/// The pay-summary subject and body columns are declared NOT NULL with CanBeNull=false.
		/// They are the only email text columns here that must hold a non-null string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultNewPaySummaryEmailSubject", DbType="NVarChar(256) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string DefaultNewPaySummaryEmailSubject
		{
			get
			{
				return this._DefaultNewPaySummaryEmailSubject;
			}
			set
			{
				if ((this._DefaultNewPaySummaryEmailSubject != value))
				{
					this.SendPropertyChanging();
					this._DefaultNewPaySummaryEmailSubject = value;
					this.SendPropertyChanged("DefaultNewPaySummaryEmailSubject");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultNewPaySummaryEmailBody", DbType="NVarChar(4000) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string DefaultNewPaySummaryEmailBody
		{
			get
			{
				return this._DefaultNewPaySummaryEmailBody;
			}
			set
			{
				if ((this._DefaultNewPaySummaryEmailBody != value))
				{
					this.SendPropertyChanging();
					this._DefaultNewPaySummaryEmailBody = value;
					this.SendPropertyChanged("DefaultNewPaySummaryEmailBody");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultAmendmentPaySummaryEmailSubject", DbType="NVarChar(256) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string DefaultAmendmentPaySummaryEmailSubject
		{
			get
			{
				return this._DefaultAmendmentPaySummaryEmailSubject;
			}
			set
			{
				if ((this._DefaultAmendmentPaySummaryEmailSubject != value))
				{
					this.SendPropertyChanging();
					this._DefaultAmendmentPaySummaryEmailSubject = value;
					this.SendPropertyChanged("DefaultAmendmentPaySummaryEmailSubject");
				}
			}
		}

		/// <summary>
		/// Like the other pay-summary text columns, this one must not be null when the row is
		/// saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultAmendmentPaySummaryEmailBody", DbType="NVarChar(4000) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string DefaultAmendmentPaySummaryEmailBody
		{
			get
			{
				return this._DefaultAmendmentPaySummaryEmailBody;
			}
			set
			{
				if ((this._DefaultAmendmentPaySummaryEmailBody != value))
				{
					this.SendPropertyChanging();
					this._DefaultAmendmentPaySummaryEmailBody = value;
					this.SendPropertyChanged("DefaultAmendmentPaySummaryEmailBody");
				}
			}
		}

		/// <summary>
		/// The foreign key behind the PriceLevel association. It can be set directly only while
		/// that association is untouched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCustomerPriceLevelId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> DefaultCustomerPriceLevelId
		{
			get
			{
				return this._DefaultCustomerPriceLevelId;
			}
			set
			{
				if ((this._DefaultCustomerPriceLevelId != value))
				{
					// Once PriceLevel has been read through a loaded reference or assigned, the
					// key is owned by the association. Changing it by id would leave the two out
					// of step, so LINQ to SQL's standard exception is thrown instead. To change it
					// at that point, assign PriceLevel.
					if (this._PriceLevel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DefaultCustomerPriceLevelId = value;
					this.SendPropertyChanged("DefaultCustomerPriceLevelId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerUseCardTaxCode", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool CustomerUseCardTaxCode
		{
			get
			{
				return this._CustomerUseCardTaxCode;
			}
			set
			{
				if ((this._CustomerUseCardTaxCode != value))
				{
					this.SendPropertyChanging();
					this._CustomerUseCardTaxCode = value;
					this.SendPropertyChanged("CustomerUseCardTaxCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VendorUseCardTaxCode", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool VendorUseCardTaxCode
		{
			get
			{
				return this._VendorUseCardTaxCode;
			}
			set
			{
				if ((this._VendorUseCardTaxCode != value))
				{
					this.SendPropertyChanging();
					this._VendorUseCardTaxCode = value;
					this.SendPropertyChanged("VendorUseCardTaxCode");
				}
			}
		}

		/// <summary>
		/// The key for the DefaultCustomerTaxStatusTaxCode association. Setting it by id is only
		/// possible before that reference is loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCustomerTaxStatusTaxCodeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultCustomerTaxStatusTaxCodeId
		{
			get
			{
				return this._DefaultCustomerTaxStatusTaxCodeId;
			}
			set
			{
				if ((this._DefaultCustomerTaxStatusTaxCodeId != value))
				{
					// The check happens before SendPropertyChanging, so a refused change raises no
					// events and keeps the old id.
					if (this._DefaultCustomerTaxStatusTaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DefaultCustomerTaxStatusTaxCodeId = value;
					this.SendPropertyChanged("DefaultCustomerTaxStatusTaxCodeId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSupplierTaxStatusTaxCodeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultSupplierTaxStatusTaxCodeId
		{
			get
			{
				return this._DefaultSupplierTaxStatusTaxCodeId;
			}
			set
			{
				if ((this._DefaultSupplierTaxStatusTaxCodeId != value))
				{
					if (this._DefaultSupplierTaxStatusTaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DefaultSupplierTaxStatusTaxCodeId = value;
					this.SendPropertyChanged("DefaultSupplierTaxStatusTaxCodeId");
				}
			}
		}

		/// <summary>
		/// The key for the TaxCode association, which is named differently from this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCustomerFreightTaxCodeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultCustomerFreightTaxCodeId
		{
			get
			{
				return this._DefaultCustomerFreightTaxCodeId;
			}
			set
			{
				if ((this._DefaultCustomerFreightTaxCodeId != value))
				{
					// The guard tests _TaxCode because that is the reference whose Association
					// attribute names this property as ThisKey.
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DefaultCustomerFreightTaxCodeId = value;
					this.SendPropertyChanged("DefaultCustomerFreightTaxCodeId");
				}
			}
		}

		/// <summary>
		/// The supplier freight key has the same rule: it can be changed by id only while
		/// DefaultSupplierFreightTaxCode is neither loaded nor assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSupplierFreightTaxCodeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultSupplierFreightTaxCodeId
		{
			get
			{
				return this._DefaultSupplierFreightTaxCodeId;
			}
			set
			{
				if ((this._DefaultSupplierFreightTaxCodeId != value))
				{
					if (this._DefaultSupplierFreightTaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DefaultSupplierFreightTaxCodeId = value;
					this.SendPropertyChanged("DefaultSupplierFreightTaxCodeId");
				}
			}
		}

		/// <summary>
		/// Decimal(19,6) leaves 13 digits before the decimal point. The setter checks this before
		/// accepting a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCreditLimitCustomer", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DefaultCreditLimitCustomer
		{
			get
			{
				return this._DefaultCreditLimitCustomer;
			}
			set
			{
				if ((this._DefaultCreditLimitCustomer != value))
				{
					try
					{
						// The converted result is discarded. The call exists only to throw when
						// the value does not fit. For example, 9999999999999.5 passes, but
						// 10000000000000 needs 14 integer digits and fails. Whatever passes is
						// stored at its original scale.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						// Any failure of the conversion is wrapped with the unsupported-value code
						// and the original exception. Nothing has been notified or changed at this
						// point.
						throw new HuxleyDataException(ExceptionCodes.HUXLEY_DATA_UNSUPPORTED_VALUE, e);
					}
					this.SendPropertyChanging();
					this._DefaultCreditLimitCustomer = value;
					this.SendPropertyChanged("DefaultCreditLimitCustomer");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCreditLimitSupplier", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DefaultCreditLimitSupplier
		{
			get
			{
				return this._DefaultCreditLimitSupplier;
			}
			set
			{
				if ((this._DefaultCreditLimitSupplier != value))
				{
					try
					{
						// Uses the same precision and scale test as DefaultCreditLimitCustomer, so
						// the same 13-integer-digit limit applies to supplier credit limits.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception e)
					{
						throw new HuxleyDataException(ExceptionCodes.HUXLEY_DATA_UNSUPPORTED_VALUE, e);
					}
					this.SendPropertyChanging();
					this._DefaultCreditLimitSupplier = value;
					this.SendPropertyChanged("DefaultCreditLimitSupplier");
				}
			}
		}

		/// <summary>
		/// The customer payment-term columns are plain ints and doubles. No check is made here,
		/// such as comparing the discount days with the balance-due days.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerPaymentType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CustomerPaymentType
		{
			get
			{
				return this._CustomerPaymentType;
			}
			set
			{
				if ((this._CustomerPaymentType != value))
				{
					this.SendPropertyChanging();
					this._CustomerPaymentType = value;
					this.SendPropertyChanged("CustomerPaymentType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumberOfDaysForDiscount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CustomerNumberOfDaysForDiscount
		{
			get
			{
				return this._CustomerNumberOfDaysForDiscount;
			}
			set
			{
				if ((this._CustomerNumberOfDaysForDiscount != value))
				{
					this.SendPropertyChanging();
					this._CustomerNumberOfDaysForDiscount = value;
					this.SendPropertyChanged("CustomerNumberOfDaysForDiscount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumberOfDaysForBalanceDue", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CustomerNumberOfDaysForBalanceDue
		{
			get
			{
				return this._CustomerNumberOfDaysForBalanceDue;
			}
			set
			{
				if ((this._CustomerNumberOfDaysForBalanceDue != value))
				{
					this.SendPropertyChanging();
					this._CustomerNumberOfDaysForBalanceDue = value;
					this.SendPropertyChanged("CustomerNumberOfDaysForBalanceDue");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerDiscountForEarlyPayment", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double CustomerDiscountForEarlyPayment
		{
			get
			{
				return this._CustomerDiscountForEarlyPayment;
			}
			set
			{
				// Comparing doubles with != treats 0.0 and -0.0 as equal, so switching between
				// them raises no events and the stored sign stays as it was.
				if ((this._CustomerDiscountForEarlyPayment != value))
				{
					this.SendPropertyChanging();
					this._CustomerDiscountForEarlyPayment = value;
					this.SendPropertyChanged("CustomerDiscountForEarlyPayment");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerChargeForLatePayment", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double CustomerChargeForLatePayment
		{
			get
			{
				return this._CustomerChargeForLatePayment;
			}
			set
			{
				if ((this._CustomerChargeForLatePayment != value))
				{
					this.SendPropertyChanging();
					this._CustomerChargeForLatePayment = value;
					this.SendPropertyChanged("CustomerChargeForLatePayment");
				}
			}
		}

		/// <summary>
		/// The supplier payment-term properties repeat the customer set field for field, with the
		/// same lack of validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierPaymentType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SupplierPaymentType
		{
			get
			{
				return this._SupplierPaymentType;
			}
			set
			{
				if ((this._SupplierPaymentType != value))
				{
					this.SendPropertyChanging();
					this._SupplierPaymentType = value;
					this.SendPropertyChanged("SupplierPaymentType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumberOfDaysForDiscount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SupplierNumberOfDaysForDiscount
		{
			get
			{
				return this._SupplierNumberOfDaysForDiscount;
			}
			set
			{
				if ((this._SupplierNumberOfDaysForDiscount != value))
				{
					this.SendPropertyChanging();
					this._SupplierNumberOfDaysForDiscount = value;
					this.SendPropertyChanged("SupplierNumberOfDaysForDiscount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumberOfDaysForBalanceDue", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SupplierNumberOfDaysForBalanceDue
		{
			get
			{
				return this._SupplierNumberOfDaysForBalanceDue;
			}
			set
			{
				if ((this._SupplierNumberOfDaysForBalanceDue != value))
				{
					this.SendPropertyChanging();
					this._SupplierNumberOfDaysForBalanceDue = value;
					this.SendPropertyChanged("SupplierNumberOfDaysForBalanceDue");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierDiscountForEarlyPayment", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double SupplierDiscountForEarlyPayment
		{
			get
			{
				return this._SupplierDiscountForEarlyPayment;
			}
			set
			{
				if ((this._SupplierDiscountForEarlyPayment != value))
				{
					this.SendPropertyChanging();
					this._SupplierDiscountForEarlyPayment = value;
					this.SendPropertyChanged("SupplierDiscountForEarlyPayment");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierChargeForLatePayment", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double SupplierChargeForLatePayment
		{
			get
			{
				return this._SupplierChargeForLatePayment;
			}
			set
			{
				if ((this._SupplierChargeForLatePayment != value))
				{
					this.SendPropertyChanging();
					this._SupplierChargeForLatePayment = value;
					this.SendPropertyChanged("SupplierChargeForLatePayment");
				}
			}
		}

		/// <summary>
		/// Nullable&lt;bool&gt; keeps the database NULL distinct from false. Setting null over
		/// false counts as a change and notifies.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxablePaymentsReporting", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public Nullable<bool> TaxablePaymentsReporting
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
				}
			}
		}

		/// <summary>
		/// A plain Bit NOT NULL flag using the standard guarded setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOnlineEmail", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsOnlineEmail
		{
			get
			{
				return this._IsOnlineEmail;
			}
			set
			{
				if ((this._IsOnlineEmail != value))
				{
					this.SendPropertyChanging();
					this._IsOnlineEmail = value;
					this.SendPropertyChanged("IsOnlineEmail");
				}
			}
		}

		/// <summary>
		/// The nullable key for the DefaultSendEmailProfile association.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSendEmailProfileId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public Nullable<int> DefaultSendEmailProfileId
		{
			get
			{
				return this._DefaultSendEmailProfileId;
			}
			set
			{
				if ((this._DefaultSendEmailProfileId != value))
				{
					// As with the other keys, once the profile reference has been loaded or
					// assigned, only assigning DefaultSendEmailProfile can change this id.
					if (this._DefaultSendEmailProfile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DefaultSendEmailProfileId = value;
					this.SendPropertyChanged("DefaultSendEmailProfileId");
				}
			}
		}

		/// <summary>
		/// The association uses DefaultSendEmailProfileId as its key and the profile's RecordID as
		/// the other key. Assigning the reference also copies the profile's RecordID into the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_DefaultSendEmailProfile", Storage="_DefaultSendEmailProfile", ThisKey="DefaultSendEmailProfileId", OtherKey="RecordID", IsForeignKey=true)]
		public PCompanySendEmailProfile DefaultSendEmailProfile
		{
			get
			{
				return this._DefaultSendEmailProfile.Entity;
			}
			set
			{
				// The entity reference and the DefaultSendEmailProfileId backing field are written
				// here. No collection on the profile is touched by this setter, unlike the tax-code
				// and price-level associations.
				if ((this._DefaultSendEmailProfile.Entity != value))
				{
					// PropertyChanging is raised under the association's own member before the
					// reference and its key are written.
					this.SendPropertyChanging();
					this._DefaultSendEmailProfile.Entity = value;
					if ((value != null))
					{
						// The key is copied from the profile at assignment time. If that RecordID
						// changes afterwards, this field is not updated by this class.
						this._DefaultSendEmailProfileId = value.RecordID;
					}
					else
					{
						// Clearing the profile sets the nullable key to null, so the column is
						// saved as NULL.
						this._DefaultSendEmailProfileId = default(Nullable<int>);
					}
					// Only the association's name is announced. No PropertyChanged is raised for
					// DefaultSendEmailProfileId, even though its value may have changed.
					this.SendPropertyChanged("DefaultSendEmailProfile");
				}
			}
		}

		/// <summary>
		/// The Association attribute binds this reference to DefaultCustomerFreightTaxCodeId by the
		/// association name given, regardless of the property's own name.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_CustomerFreightTaxCode", Storage="_TaxCode", ThisKey="DefaultCustomerFreightTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				// The previous entity is saved first so it can be removed from its own collection
				// after the reference has been cleared.
				PTaxCode previousValue = this._TaxCode.Entity;
				// The second condition lets the setter run even when value equals the current
				// entity, as long as nothing has been loaded or assigned. For example, assigning
				// null on a fresh instance still marks the reference as assigned and writes 0 into
				// the key.
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove is called on the old tax code.
						// During that collection change, this side already reports no entity.
						this._TaxCode.Entity = null;
						// The old tax code's CompanyPreferences collection is updated so both ends
						// of the relationship agree in memory before anything is saved.
						previousValue.CompanyPreferences.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						// Adding to the new tax code's collection keeps both ends consistent. The
						// key is then copied from that tax code's RecordID.
						value.CompanyPreferences.Add(this);
						// The field is written directly instead of through
						// DefaultCustomerFreightTaxCodeId, because that setter would now throw
						// since the reference has been assigned.
						this._DefaultCustomerFreightTaxCodeId = value.RecordID;
					}
					else
					{
						// Clearing the association leaves the non-nullable key at 0, not null.
						// Unless a tax code row with RecordID 0 exists, that 0 would be saved
						// as-is.
						this._DefaultCustomerFreightTaxCodeId = default(int);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}

		/// <summary>
		/// Uses the same setter pattern as TaxCode, but the related collection on PTaxCode is the
		/// one named Record.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_CustomerTaxStatusTaxCode", Storage="_DefaultCustomerTaxStatusTaxCode", ThisKey="DefaultCustomerTaxStatusTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode DefaultCustomerTaxStatusTaxCode
		{
			get
			{
				return this._DefaultCustomerTaxStatusTaxCode.Entity;
			}
			set
			{
				PTaxCode previousValue = this._DefaultCustomerTaxStatusTaxCode.Entity;
				if (((previousValue != value) 
							|| (this._DefaultCustomerTaxStatusTaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefaultCustomerTaxStatusTaxCode.Entity = null;
						// The old tax code's Record collection loses this entity only after the
						// reference has been set to null.
						previousValue.Record.Remove(this);
					}
					this._DefaultCustomerTaxStatusTaxCode.Entity = value;
					if ((value != null))
					{
						value.Record.Add(this);
						// The key is written through its field to avoid the guard in
						// DefaultCustomerTaxStatusTaxCodeId, which would throw once the reference
						// is assigned.
						this._DefaultCustomerTaxStatusTaxCodeId = value.RecordID;
					}
					else
					{
						this._DefaultCustomerTaxStatusTaxCodeId = default(int);
					}
					this.SendPropertyChanged("DefaultCustomerTaxStatusTaxCode");
				}
			}
		}

		/// <summary>
		/// Links to PPriceLevel through the nullable DefaultCustomerPriceLevelId key. Clearing it
		/// therefore stores null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_PriceLevel", Storage="_PriceLevel", ThisKey="DefaultCustomerPriceLevelId", OtherKey="RecordID", IsForeignKey=true)]
		public PPriceLevel PriceLevel
		{
			get
			{
				return this._PriceLevel.Entity;
			}
			set
			{
				PPriceLevel previousValue = this._PriceLevel.Entity;
				if (((previousValue != value) 
							|| (this._PriceLevel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PriceLevel.Entity = null;
						// The previous price level's CompanyPreferences collection is updated so
						// it no longer lists this entity.
						previousValue.CompanyPreferences.Remove(this);
					}
					this._PriceLevel.Entity = value;
					if ((value != null))
					{
						value.CompanyPreferences.Add(this);
						this._DefaultCustomerPriceLevelId = value.RecordID;
					}
					else
					{
						// default(Nullable<int>) is null. Removing the price level therefore
						// clears the column, unlike the tax-code associations, which fall back to
						// 0.
						this._DefaultCustomerPriceLevelId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PriceLevel");
				}
			}
		}

		/// <summary>
		/// Follows the tax-code pattern, using the collection PTaxCode exposes for supplier freight
		/// references.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_SupplierFreightTaxCode", Storage="_DefaultSupplierFreightTaxCode", ThisKey="DefaultSupplierFreightTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode DefaultSupplierFreightTaxCode
		{
			get
			{
				return this._DefaultSupplierFreightTaxCode.Entity;
			}
			set
			{
				PTaxCode previousValue = this._DefaultSupplierFreightTaxCode.Entity;
				if (((previousValue != value) 
							|| (this._DefaultSupplierFreightTaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefaultSupplierFreightTaxCode.Entity = null;
						// This entity is removed from the old tax code's
						// CompanyPreferences_SupplierFreightTaxCode collection. That collection is
						// separate from the one used by the customer freight association on the
						// same tax code.
						previousValue.CompanyPreferences_SupplierFreightTaxCode.Remove(this);
					}
					this._DefaultSupplierFreightTaxCode.Entity = value;
					if ((value != null))
					{
						value.CompanyPreferences_SupplierFreightTaxCode.Add(this);
						this._DefaultSupplierFreightTaxCodeId = value.RecordID;
					}
					else
					{
						// The key drops to 0 when no tax code is assigned.
						this._DefaultSupplierFreightTaxCodeId = default(int);
					}
					this.SendPropertyChanged("DefaultSupplierFreightTaxCode");
				}
			}
		}

		/// <summary>
		/// Follows the same pattern again, with PTaxCode's
		/// CompanyPreferences_SupplierTaxStatusTaxCode collection as the other end.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_SupplierTaxStatusTaxCode", Storage="_DefaultSupplierTaxStatusTaxCode", ThisKey="DefaultSupplierTaxStatusTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode DefaultSupplierTaxStatusTaxCode
		{
			get
			{
				return this._DefaultSupplierTaxStatusTaxCode.Entity;
			}
			set
			{
				PTaxCode previousValue = this._DefaultSupplierTaxStatusTaxCode.Entity;
				if (((previousValue != value) 
							|| (this._DefaultSupplierTaxStatusTaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefaultSupplierTaxStatusTaxCode.Entity = null;
						previousValue.CompanyPreferences_SupplierTaxStatusTaxCode.Remove(this);
					}
					this._DefaultSupplierTaxStatusTaxCode.Entity = value;
					if ((value != null))
					{
						value.CompanyPreferences_SupplierTaxStatusTaxCode.Add(this);
						// The new tax code's RecordID becomes the key, written through the field
						// for the same reason as in the other associations.
						this._DefaultSupplierTaxStatusTaxCodeId = value.RecordID;
					}
					else
					{
						this._DefaultSupplierTaxStatusTaxCodeId = default(int);
					}
					this.SendPropertyChanged("DefaultSupplierTaxStatusTaxCode");
				}
			}
		}

		/// <summary>
		/// The field target puts NonSerialized on the compiler-generated delegate field, so
		/// handlers attached to this event are not serialized with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Excluded from serialization for the same reason: subscribers such as a DataContext or UI
		/// bindings should not travel with the data.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called by setters before a field changes. Subclasses may override it, for instance to
		/// suppress or extend notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The shared empty-name arguments are passed here, so handlers receive no property
				// name on this event.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called after a field has been written, with the name of the property that was set. For
		/// association setters this is the association's name, not the key's.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs is created for each call because the property
				// name differs from one setter to the next.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
