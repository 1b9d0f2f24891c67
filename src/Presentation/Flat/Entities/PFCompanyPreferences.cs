namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using VALNEVIK.Huxley.API;
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;

	/// <summary>
	/// Binds the class to the CompanyPreferences table. Serializable lets a loaded instance be
	/// copied, and the two event fields below are excluded from serialization so subscribers are
	/// never carried along with the data.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CompanyPreferences")]
	[Serializable]
	public class PFCompanyPreferences : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing store for the identity primary key. The database generates it and writes it back
		/// after insert, so for a new, unsaved instance it stays 0.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Holds the rowversion bytes the server returns for this row. It is the only column used
		/// to detect whether another writer changed the row since it was read.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		/// <summary>
		/// The boolean fields from here on map to Bit NOT NULL columns, so each holds plain true or
		/// false with no null state. They default to false until a row is loaded.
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
		/// Stored as a plain Int NOT NULL code rather than a bool. Neither this field nor its
		/// setter limits the range of values it can hold.
		/// </summary>
		private int _RequireCategory;
		
		private bool _WarnTransactionNoJobAssigned;
		
		private bool _ConfirmOnline;
		
		private bool _UseAuditTracking;
		
		private bool _UseCreditLimitWarning;
		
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
		/// Nullable because the DateTime column accepts NULL. A null value bypasses the date range
		/// check in the setter.
		/// </summary>
		private System.Nullable<System.DateTime> _SmallBusinessEntityConcessionDate;
		
		private int _DuplicateSaleWarningType;
		
		private int _DuplicatePurchaseWarningType;
		
		private System.Nullable<System.DateTime> _LockDate;
		
		private bool _IncludeInvoiceNumberInEmail;
		
		/// <summary>
		/// The subject fields map to NVarChar(256) and the body fields to NVarChar(4000). The
		/// setters check neither length, so an over-long string is passed to the database as is.
		/// </summary>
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
		
		/// <summary>
		/// The four pay summary subject and body columns are declared NOT NULL in the mapping,
		/// unlike the other email text columns.
		/// </summary>
		private string _DefaultNewPaySummaryEmailSubject;
		
		private string _DefaultNewPaySummaryEmailBody;
		
		private string _DefaultAmendmentPaySummaryEmailSubject;
		
		private string _DefaultAmendmentPaySummaryEmailBody;
		
		private bool _CustomerUseCardTaxCode;
		
		private bool _VendorUseCardTaxCode;
		
		/// <summary>
		/// Credit limits use decimal to match the Decimal(19,6) columns. That column type allows at
		/// most 13 digits before the point and 6 after it.
		/// </summary>
		private decimal _DefaultCreditLimitCustomer;
		
		private decimal _DefaultCreditLimitSupplier;
		
		private int _CustomerPaymentType;
		
		private int _CustomerNumberOfDaysForDiscount;
		
		private int _CustomerNumberOfDaysForBalanceDue;
		
		/// <summary>
		/// Early payment discount and late payment charge are stored as double to match Float
		/// columns, so the values are binary floating point and not exact decimals.
		/// </summary>
		private double _CustomerDiscountForEarlyPayment;
		
		private double _CustomerChargeForLatePayment;
		
		private int _SupplierPaymentType;
		
		private int _SupplierNumberOfDaysForDiscount;
		
		private int _SupplierNumberOfDaysForBalanceDue;
		
		private double _SupplierDiscountForEarlyPayment;
		
		private double _SupplierChargeForLatePayment;
		
		/// <summary>
		/// A three-state flag. Its Bit column allows NULL, so null, false and true are all distinct
		/// stored values.
		/// </summary>
		private System.Nullable<bool> _TaxablePaymentsReporting;
		
		private bool _IsOnlineEmail;
		
		/// <summary>
		/// Nullable key to a price level row. A null value means no default price level is linked.
		/// </summary>
		private System.Nullable<int> _DefaultCustomerPriceLevelId;
		
		/// <summary>
		/// Non-nullable keys to tax code rows. Clearing the matching association property sets them
		/// to 0, not to null.
		/// </summary>
		private int _DefaultCustomerTaxStatusTaxCodeId;
		
		private int _DefaultSupplierTaxStatusTaxCodeId;
		
		private int _DefaultCustomerFreightTaxCodeId;
		
		private int _DefaultSupplierFreightTaxCodeId;
		
		private System.Nullable<int> _DefaultSendEmailProfileId;
		
		/// <summary>
		/// Lazy or assigned holders for the related rows. Once one of them has a loaded or assigned
		/// value, the matching id setter refuses direct key changes.
		/// </summary>
		private EntityRef<PFPriceLevel> _PriceLevel;
		
		private EntityRef<PFTaxCode> _DefaultCustomerTaxStatusTaxCode;
		
		private EntityRef<PFTaxCode> _DefaultSupplierTaxStatusTaxCode;
		
		/// <summary>
		/// This reference is the one behind the DefaultCustomerFreightTaxCodeId key, exposed
		/// through the TaxCode property, even though its name does not say so.
		/// </summary>
		private EntityRef<PFTaxCode> _TaxCode;
		
		private EntityRef<PFTaxCode> _DefaultSupplierFreightTaxCode;
		
		private EntityRef<PFCompanySendEmailProfile> _DefaultSendEmailProfile;

        /// <summary>
        /// Resets each association holder to its empty default, so none reports a loaded or
        /// assigned value. Because of this, the key id properties can be set directly on a fresh
        /// instance until an association is assigned.
        /// </summary>
        public PFCompanyPreferences()
        {
            this._PriceLevel = default(EntityRef<PFPriceLevel>);
            this._DefaultCustomerTaxStatusTaxCode = default(EntityRef<PFTaxCode>);
            this._DefaultSupplierTaxStatusTaxCode = default(EntityRef<PFTaxCode>);
            this._TaxCode = default(EntityRef<PFTaxCode>);
            this._DefaultSupplierFreightTaxCode = default(EntityRef<PFTaxCode>);
            this._DefaultSendEmailProfile = default(EntityRef<PFCompanySendEmailProfile>);
        }
        
		/// <summary>
		/// AutoSync.OnInsert makes LINQ to SQL read the generated identity back into RecordID after
		/// an insert. UpdateCheck.Never keeps the key itself out of the concurrency WHERE clause.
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
				// Guard shared by every column setter. Assigning an equal value raises no events
				// and leaves the tracker untouched, so reloading unchanged values does not mark
				// the entity as dirty.
				if ((this._RecordID != value))
				{
                    // PropertyChanging must fire before the field is overwritten so the change
                    // tracker can capture the original values. Reversing the order would make the
                    // tracker record the new value as the original.
                    this.SendPropertyChanging();
					this._RecordID = value;
                    // The name passed here must match the property name exactly, or bindings
                    // listening for this property will miss the update.
                    this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion marks this column as the row's version stamp, and AutoSync.Always refreshes it
		/// from the database after both insert and update. An update or delete whose stored version
		/// no longer matches the database row fails with a change conflict.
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
				// A refreshed ChangeCtr from the server goes through this setter too, so it raises
				// the same change events as a user edit.
				if ((this._ChangeCtr != value))
				{
                    this.SendPropertyChanging();
					this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// The first of many Bit NOT NULL flag columns. Each has the same equality-guarded setter
		/// with no validation, and UpdateCheck.Never keeps it out of conflict detection.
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
		/// Changing this flag only stores the new value and notifies listeners. Any effect on
		/// currency handling happens in code that reads the flag.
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
		/// This flag is stored separately from LockDate. The setters do not tie the two together,
		/// so either can be set without the other.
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
		/// Despite its name this is an Int code, not a bool. Any int is accepted, so the meaning of
		/// each value lives in the code that reads it.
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
		/// Another integer code column, stored without a range check, like the other Int NOT NULL
		/// settings.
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
		/// Integer code stored unchecked. Its setter does not depend on the UseTimesheets flag, so
		/// the two can disagree.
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
		
		/// <summary>
		/// Stored as an unchecked int. The setter does not limit it to any week-day range.
		/// </summary>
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
		
		/// <summary>
		/// Aging flag stored on its own. The setter does not check the day-count and month-number
		/// columns that follow.
		/// </summary>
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
		/// The three day counts for the age periods are independent ints. Nothing here stops them
		/// from being zero, negative, or out of order.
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
		/// Integer code stored unchecked, like the other aging settings.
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
		/// Nullable DateTime column. The setter rejects dates the SQL Server datetime type cannot
		/// store before any event is raised.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmallBusinessEntityConcessionDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> SmallBusinessEntityConcessionDate
		{
			get
			{
				return this._SmallBusinessEntityConcessionDate;
			}
			set
			{
				// Uses lifted comparison on Nullable<DateTime>, so a change between null and a
				// date counts as a change, while null to null does not.
				if ((this._SmallBusinessEntityConcessionDate != value))
				{
					// Null skips validation and is stored as is, which clears the date.
					if ((value != null))
					{
						// SqlDateTime.MinValue is 1 January 1753, so DateTime.MinValue (year 1),
						// the default of an uninitialised DateTime, fails this check.
						if ((((System.DateTime)(value)) < System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (((System.DateTime)(value)) > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						{
							// Throws before SendPropertyChanging runs, so a rejected date leaves
							// both the field and the change tracker untouched.
							throw new HuxleyDataException((ExceptionCodes.FC10012), "Invalid Date", new object[] {
										value});
						}
					}
                    // Reached only for null or an in-range date.
                    this.SendPropertyChanging();
					this._SmallBusinessEntityConcessionDate = value;
                    this.SendPropertyChanged("SmallBusinessEntityConcessionDate");
				}
			}
		}
		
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
		/// Same validation as SmallBusinessEntityConcessionDate: null clears the lock date, and a
		/// date outside the SqlDateTime range throws before anything changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LockDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> LockDate
		{
			get
			{
				return this._LockDate;
			}
			set
			{
				// Lifted comparison: setting the same date twice raises no events.
				if ((this._LockDate != value))
				{
					if ((value != null))
					{
						// For example, a value of 1 January 1700 is earlier than
						// SqlDateTime.MinValue and throws, while 1 January 2000 passes.
						if ((((System.DateTime)(value)) < System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (((System.DateTime)(value)) > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						{
							throw new HuxleyDataException((ExceptionCodes.FC10012), "Invalid Date", new object[] {
										value});
						}
					}
                    this.SendPropertyChanging();
					this._LockDate = value;
                    this.SendPropertyChanged("LockDate");
				}
			}
		}
		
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
		/// Subject text mapped to NVarChar(256). String inequality here compares contents, so
		/// assigning an equal but separate string instance raises no events.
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
		/// Body text mapped to NVarChar(4000). Null is accepted and stored as NULL, since this
		/// column allows it.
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
		
		/// <summary>
		/// Flag stored on its own. It does not affect the subject or body text stored next to it.
		/// </summary>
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
		/// CanBeNull=false declares the column non-nullable to LINQ to SQL, but the setter itself
		/// accepts null, so a null value reaches the database on submit.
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
				// The equality guard is the only check here. There is no null or length validation
				// for this NOT NULL column.
				if ((this._DefaultNewPaySummaryEmailSubject != value))
				{
                    this.SendPropertyChanging();
					this._DefaultNewPaySummaryEmailSubject = value;
                    this.SendPropertyChanged("DefaultNewPaySummaryEmailSubject");
				}
			}
		}
		
		/// <summary>
		/// Same rules as the subject above: declared NOT NULL, with up to 4000 characters in the
		/// column.
		/// </summary>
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
		/// The only numeric setter with a range check, and it is mirrored by
		/// DefaultCreditLimitSupplier below.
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
					// Converting to Decimal(19,6) is used only as a test that the value fits. The
					// converted result is thrown away, and the original decimal is what gets
					// stored.
					try
					{
						// Decimal(19,6) leaves 13 digits for the integer part. A limit of 5,000.25
						// passes, while 12,345,678,901,234 (14 integer digits) cannot be
						// represented and the conversion throws.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure from the conversion is wrapped in HuxleyDataException with
						// the inner exception kept, so callers catch one exception type for a bad
						// date or a bad amount.
						throw new HuxleyDataException((ExceptionCodes.FC10012), ex);
					}
                    // Only reached when the conversion succeeded, so an invalid amount never fires
                    // change events.
                    this.SendPropertyChanging();
					this._DefaultCreditLimitCustomer = value;
                    this.SendPropertyChanged("DefaultCreditLimitCustomer");
				}
			}
		}
		
		/// <summary>
		/// Same precision test as DefaultCreditLimitCustomer: more than 13 integer digits is
		/// rejected before any state changes.
		/// </summary>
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
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException((ExceptionCodes.FC10012), ex);
					}
                    this.SendPropertyChanging();
					this._DefaultCreditLimitSupplier = value;
                    this.SendPropertyChanged("DefaultCreditLimitSupplier");
				}
			}
		}
		
		/// <summary>
		/// Payment type is stored as an unchecked int code. The setter does not compare it with the
		/// day counts or percentages that follow.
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
		
		/// <summary>
		/// The day counts are unchecked ints. The setter does not require the discount days to be
		/// fewer than the balance-due days.
		/// </summary>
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
		
		/// <summary>
		/// Stored as a double with no range check, so negative values or values above 100 are
		/// accepted here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerDiscountForEarlyPayment", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double CustomerDiscountForEarlyPayment
		{
			get
			{
				return this._CustomerDiscountForEarlyPayment;
			}
			set
			{
				// With double comparison, NaN is never equal to itself, so assigning NaN raises
				// change events every time, even when the field already holds NaN.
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
		
		/// <summary>
		/// Same unchecked double storage as the customer early payment discount.
		/// </summary>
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
		/// Nullable Bit column, so the property distinguishes an unset value (null) from an
		/// explicit false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxablePaymentsReporting", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> TaxablePaymentsReporting
		{
			get
			{
				return this._TaxablePaymentsReporting;
			}
			set
			{
				// Lifted comparison: null to false, or false to null, counts as a change and
				// raises events.
				if ((this._TaxablePaymentsReporting != value))
				{
                    this.SendPropertyChanging();
					this._TaxablePaymentsReporting = value;
                    this.SendPropertyChanged("TaxablePaymentsReporting");
				}
			}
		}
		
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
		/// Direct key for the PriceLevel association. Setting it is allowed only while that
		/// association has not been loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCustomerPriceLevelId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DefaultCustomerPriceLevelId
		{
			get
			{
				return this._DefaultCustomerPriceLevelId;
			}
			set
			{
				if ((this._DefaultCustomerPriceLevelId != value))
				{
					// Once PriceLevel has been read or assigned, the key must be changed through
					// the PriceLevel property. Otherwise the reference and the key would point to
					// different rows.
					if (this._PriceLevel.HasLoadedOrAssignedValue)
					{
						// Thrown before any event fires, so the entity is left unchanged when a
						// key edit is refused.
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
					this._DefaultCustomerPriceLevelId = value;
                    this.SendPropertyChanged("DefaultCustomerPriceLevelId");
				}
			}
		}
		
		/// <summary>
		/// Direct key for DefaultCustomerTaxStatusTaxCode, guarded the same way: it can be changed
		/// only before that reference is loaded or assigned.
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
					if (this._DefaultCustomerTaxStatusTaxCode.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
					this._DefaultCustomerTaxStatusTaxCodeId = value;
                    this.SendPropertyChanged("DefaultCustomerTaxStatusTaxCodeId");
				}
			}
		}
		
		/// <summary>
		/// Key behind DefaultSupplierTaxStatusTaxCode. It has the same refusal rule once that
		/// reference is set.
		/// </summary>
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
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
					this._DefaultSupplierTaxStatusTaxCodeId = value;
                    this.SendPropertyChanged("DefaultSupplierTaxStatusTaxCodeId");
				}
			}
		}
		
		/// <summary>
		/// Key behind the TaxCode association property. That property, and not one named after this
		/// column, must be used once it is loaded.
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
					// Checks the _TaxCode holder, because that is the reference mapped to this
					// key.
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
					this._DefaultCustomerFreightTaxCodeId = value;
                    this.SendPropertyChanged("DefaultCustomerFreightTaxCodeId");
				}
			}
		}
		
		/// <summary>
		/// Key behind DefaultSupplierFreightTaxCode, guarded like the other tax code keys.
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
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
					this._DefaultSupplierFreightTaxCodeId = value;
                    this.SendPropertyChanged("DefaultSupplierFreightTaxCodeId");
				}
			}
		}
		
		/// <summary>
		/// Nullable key for the default email profile. It can be set directly only until
		/// DefaultSendEmailProfile has been loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSendEmailProfileId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DefaultSendEmailProfileId
		{
			get
			{
				return this._DefaultSendEmailProfileId;
			}
			set
			{
				if ((this._DefaultSendEmailProfileId != value))
				{
					// After a profile has been assigned through DefaultSendEmailProfile, direct
					// edits of this id throw, even when the new id is null.
					if (this._DefaultSendEmailProfile.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
					this._DefaultSendEmailProfileId = value;
                    this.SendPropertyChanged("DefaultSendEmailProfileId");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key association: ThisKey DefaultCustomerPriceLevelId matches
		/// PFPriceLevel.RecordID. LINQ to SQL loads it lazily through the EntityRef the first time
		/// it is read.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_PriceLevel", Storage="_PriceLevel", ThisKey="DefaultCustomerPriceLevelId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPriceLevel PriceLevel
		{
			get
			{
				return this._PriceLevel.Entity;
			}
			set
			{
				// Reading Entity may load the related row, so the previous value reflects the
				// database state and not just what was assigned in memory.
				PFPriceLevel previousValue = this._PriceLevel.Entity;
				// The second condition lets even an assignment equal to the current value go
				// through when nothing was loaded yet. For example, assigning null on a fresh
				// instance still marks the reference as assigned and raises events.
				if (((previousValue != value) 
							|| (this._PriceLevel.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					// Detach from the old price level before attaching the new one, so this entity
					// never sits in two price levels' collections at once.
					if ((previousValue != null))
					{
						// Clears the reference before removing from the old collection. If that
						// removal calls back into this setter, it then finds no current value left
						// to detach.
						this._PriceLevel.Entity = null;
						// Keeps the other side of the relationship in step. The old price level's
						// CompanyPreferences collection no longer lists this row.
						previousValue.CompanyPreferences.Remove(this);
					}
					// Stores the new reference, which also marks it as assigned, so later direct
					// edits of DefaultCustomerPriceLevelId throw.
					this._PriceLevel.Entity = value;
					if ((value != null))
					{
						// Adds this row to the new price level's collection, so both sides of the
						// relationship agree in memory.
						value.CompanyPreferences.Add(this);
						// Writes the key field directly and not through the property, which would
						// throw now that the reference is assigned. For example, a price level
						// with RecordID 4 makes DefaultCustomerPriceLevelId 4.
						this._DefaultCustomerPriceLevelId = value.RecordID;
					}
					else
					{
						// Clearing the reference sets the nullable key to null, so the row is
						// saved with no price level.
						this._DefaultCustomerPriceLevelId = default(Nullable<int>);
					}
                    // Raised under the association name only. No separate PropertyChanged event is
                    // raised for DefaultCustomerPriceLevelId, even though its value changed.
                    this.SendPropertyChanged("PriceLevel");
				}
			}
		}
		
		/// <summary>
		/// Links DefaultCustomerTaxStatusTaxCodeId to PFTaxCode.RecordID. The back-collection on
		/// the tax code side is the one named Record.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_CustomerTaxStatusTaxCode", Storage="_DefaultCustomerTaxStatusTaxCode", ThisKey="DefaultCustomerTaxStatusTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode DefaultCustomerTaxStatusTaxCode
		{
			get
			{
				return this._DefaultCustomerTaxStatusTaxCode.Entity;
			}
			set
			{
				// Loaded or assigned current tax code, captured before anything is detached.
				PFTaxCode previousValue = this._DefaultCustomerTaxStatusTaxCode.Entity;
				if (((previousValue != value) 
							|| (this._DefaultCustomerTaxStatusTaxCode.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefaultCustomerTaxStatusTaxCode.Entity = null;
						// Removes this row from the old tax code's Record collection so the two
						// sides agree in memory.
						previousValue.Record.Remove(this);
					}
					this._DefaultCustomerTaxStatusTaxCode.Entity = value;
					if ((value != null))
					{
						// Attaches to the new tax code's Record collection, then copies its
						// RecordID into the key below.
						value.Record.Add(this);
						this._DefaultCustomerTaxStatusTaxCodeId = value.RecordID;
					}
					else
					{
						// The key is a non-nullable int, so clearing the reference sets it to 0,
						// not to null. A save then tries to store 0 in a NOT NULL foreign key
						// column.
						this._DefaultCustomerTaxStatusTaxCodeId = default(int);
					}
                    this.SendPropertyChanged("DefaultCustomerTaxStatusTaxCode");
				}
			}
		}
		
		/// <summary>
		/// Links DefaultSupplierTaxStatusTaxCodeId to a PFTaxCode row. It uses the
		/// CompanyPreferences_SupplierTaxStatusTaxCode collection on the tax code side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_SupplierTaxStatusTaxCode", Storage="_DefaultSupplierTaxStatusTaxCode", ThisKey="DefaultSupplierTaxStatusTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode DefaultSupplierTaxStatusTaxCode
		{
			get
			{
				return this._DefaultSupplierTaxStatusTaxCode.Entity;
			}
			set
			{
				PFTaxCode previousValue = this._DefaultSupplierTaxStatusTaxCode.Entity;
				if (((previousValue != value) 
							|| (this._DefaultSupplierTaxStatusTaxCode.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefaultSupplierTaxStatusTaxCode.Entity = null;
						// Detaches from the old tax code's supplier tax status collection before
						// the new reference is stored.
						previousValue.CompanyPreferences_SupplierTaxStatusTaxCode.Remove(this);
					}
					this._DefaultSupplierTaxStatusTaxCode.Entity = value;
					if ((value != null))
					{
						value.CompanyPreferences_SupplierTaxStatusTaxCode.Add(this);
						// Keeps the key in step. A tax code with RecordID 12 makes
						// DefaultSupplierTaxStatusTaxCodeId 12.
						this._DefaultSupplierTaxStatusTaxCodeId = value.RecordID;
					}
					else
					{
						// Clearing the reference resets this int key to 0.
						this._DefaultSupplierTaxStatusTaxCodeId = default(int);
					}
                    this.SendPropertyChanged("DefaultSupplierTaxStatusTaxCode");
				}
			}
		}
		
		/// <summary>
		/// Association for the customer freight tax code. It maps DefaultCustomerFreightTaxCodeId
		/// through the field _TaxCode, and its back-collection on PFTaxCode is CompanyPreferences.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_CustomerFreightTaxCode", Storage="_TaxCode", ThisKey="DefaultCustomerFreightTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				// Current freight tax code reference, read before any detach.
				PFTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						// Removes this row from the old tax code's CompanyPreferences collection.
						previousValue.CompanyPreferences.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.CompanyPreferences.Add(this);
						// Copies the new tax code's RecordID into DefaultCustomerFreightTaxCodeId,
						// bypassing that property's guard and its change event.
						this._DefaultCustomerFreightTaxCodeId = value.RecordID;
					}
					else
					{
						// A null reference leaves the customer freight tax code key at 0.
						this._DefaultCustomerFreightTaxCodeId = default(int);
					}
                    this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		/// <summary>
		/// Links DefaultSupplierFreightTaxCodeId to a PFTaxCode row through the
		/// CompanyPreferences_SupplierFreightTaxCode collection, using the same detach, attach and
		/// copy-key steps as the other tax code associations.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_SupplierFreightTaxCode", Storage="_DefaultSupplierFreightTaxCode", ThisKey="DefaultSupplierFreightTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode DefaultSupplierFreightTaxCode
		{
			get
			{
				return this._DefaultSupplierFreightTaxCode.Entity;
			}
			set
			{
				PFTaxCode previousValue = this._DefaultSupplierFreightTaxCode.Entity;
				if (((previousValue != value) 
							|| (this._DefaultSupplierFreightTaxCode.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefaultSupplierFreightTaxCode.Entity = null;
						// Removes this row from the previous tax code's supplier freight
						// collection.
						previousValue.CompanyPreferences_SupplierFreightTaxCode.Remove(this);
					}
					this._DefaultSupplierFreightTaxCode.Entity = value;
					if ((value != null))
					{
						value.CompanyPreferences_SupplierFreightTaxCode.Add(this);
						// Copies the new RecordID into the supplier freight key so the key and the
						// reference match.
						this._DefaultSupplierFreightTaxCodeId = value.RecordID;
					}
					else
					{
						// Clearing the reference stores 0 in the supplier freight key.
						this._DefaultSupplierFreightTaxCodeId = default(int);
					}
                    this.SendPropertyChanged("DefaultSupplierFreightTaxCode");
				}
			}
		}
		
		/// <summary>
		/// Association to the email profile, linking DefaultSendEmailProfileId to
		/// PFCompanySendEmailProfile.RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_DefaultSendEmailProfile", Storage="_DefaultSendEmailProfile", ThisKey="DefaultSendEmailProfileId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCompanySendEmailProfile DefaultSendEmailProfile
		{
			get
			{
				return this._DefaultSendEmailProfile.Entity;
			}
			set
			{
				// Unlike the other association setters, this one compares only the referenced
				// entity. Assigning the same profile, including null on a fresh instance, raises
				// no events.
				if ((this._DefaultSendEmailProfile.Entity != value))
				{
                    this.SendPropertyChanging();
					// Only the reference is stored here. No collection on the profile is updated
					// and no key value is copied in this setter, but the reference now counts as
					// assigned for the DefaultSendEmailProfileId guard.
					this._DefaultSendEmailProfile.Entity = value;
                    this.SendPropertyChanged("DefaultSendEmailProfile");
				}
			}
		}
		/// <summary>
		/// Excluded from serialization, so handlers such as the DataContext's tracker or UI
		/// bindings are not serialized with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Same as PropertyChanging: subscribers are not serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter just before it modifies a field. LINQ to SQL listens to this
		/// event to snapshot the entity's original values before the first change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, for example an instance not attached to a DataContext, the call
			// does nothing.
			if ((this.PropertyChanging != null))
			{
				// Reuses one shared args instance with an empty property name, so listeners learn
				// that something is about to change but not which property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field has been updated, with the property's own name, so bindings can
		/// refresh just that property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Creates new args on each call because each carries a different property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        /// <summary>
        /// Shared by all instances. Its empty name means the changing event never identifies a
        /// specific property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
