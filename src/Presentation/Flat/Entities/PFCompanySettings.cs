/*
 * Maps one row of the CompanySettings table to a LINQ to SQL entity holding company-wide flags,
 * running document numbers, purge and backup dates, currency display settings, business-day
 * switches and default links to cards, accounts and payment methods. Each column setter follows
 * one pattern: skip if the value is unchanged, validate where the type needs it, raise
 * PropertyChanging, store, then raise PropertyChanged with the property name, which is how a
 * tracking DataContext or a bound UI learns of edits. Nullable DateTime and decimal setters first
 * check that the value fits its SQL Server column and throw HuxleyDataException otherwise. Seven
 * nullable key ids are paired with EntityRef associations. Once an association has a loaded or
 * assigned entity, its id can only change through the association setter, which also keeps the
 * other entity's back-collection and the stored id in step.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Serializable allows binary serialization of the object; the two events at the end are kept
	/// out of it. Table binds the class to CompanySettings. Each property's ColumnAttribute names
	/// its Storage field, so LINQ to SQL fills those fields directly when it materializes a row,
	/// without running the setters or their checks.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.Table(Name="CompanySettings")]
	public class PFCompanySettings : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every property. PropertyChanging is always raised with an
		/// empty property name, so a listener learns that something on this object is about to
		/// change but not which property. Reusing one instance avoids an allocation on every setter
		/// call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key, generated by the database and copied back after insert; it holds 0 on a
		/// new object until then.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row version, refreshed from the database after every insert and update; LINQ to SQL
		/// compares it to detect that another writer changed the row since it was read.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		/// <summary>
		/// The Bit NOT NULL flags are plain bools. They default to false on a new object, and no
		/// setter relates one flag to another.
		/// </summary>
		private bool _CoInfo;
		
		private bool _GLLinks;
		
		private bool _GLBalances;
		
		private bool _ARLinks;
		
		private bool _ARBalances;
		
		private bool _APLinks;
		
		private bool _APBalances;
		
		private bool _IBoxPacking;
		
		private bool _IBoxUnpacked;
		
		private bool _Purge13;
		
		private bool _UsedTransAssist;
		
		private bool _PurgeInvoice13;
		
		private bool _PurgePurchase13;
		
		private bool _PurgeInvDetail13;
		
		private bool _PurgePurchDetail13;
		
		/// <summary>
		/// No NOT NULL on these two columns, so null is a valid stored value for both.
		/// </summary>
		private string _OscId;
		
		private string _BackupDirName;
		
		/// <summary>
		/// The Last...Number counters are plain ints. Nothing in this class advances them; they
		/// hold whatever callers store.
		/// </summary>
		private int _LastGeneralJournalNumber;
		
		private int _LastSalesJournalNumber;
		
		private int _LastPurchJournalNumber;
		
		private int _LastCashDispNumber;
		
		private int _LastCashReceiptNumber;
		
		private int _LastInventoryJournalNumber;
		
		private int _LastSaleInvoiceNumber;
		
		private int _LastPurchInvoiceNumber;
		
		/// <summary>
		/// Nullable dates. Null is allowed and skips validation, while a set value must lie inside
		/// SqlDateTime's range.
		/// </summary>
		private global::System.Nullable<global::System.DateTime> _PurgeDate;
		
		private global::System.Nullable<global::System.DateTime> _LastBackupDate;
		
		private bool _NeedTALExport;
		
		/// <summary>
		/// One-byte binary column, stored and compared as given without interpreting its contents.
		/// </summary>
		private global::System.Data.Linq.Binary _BusinessWeek;
		
		private int _LastSlipNumber;
		
		private global::System.Nullable<global::System.DateTime> _LastVerificationDate;
		
		private int _LastReceiptNumber;
		
		/// <summary>
		/// Stored as Decimal(19,6), which leaves 13 digits before the point and 6 after; the
		/// setters check this before storing.
		/// </summary>
		private decimal _DefaultCustomerBillingRate;
		
		private decimal _DefaultSupplierBillingRate;
		
		private decimal _DefaultSupplierCostPerHour;
		
		private short _DefaultSaleLayout;
		
		private short _DefaultPurchaseLayout;
		
		private int _AOEntityId;
		
		/// <summary>
		/// Nullable int with no EntityRef paired to it, unlike the ...RecordId fields further down.
		/// </summary>
		private global::System.Nullable<int> _AOAccountantId;
		
		private int _LastPaymentNumber;
		
		private global::System.Nullable<global::System.DateTime> _PurgeSalesDate;
		
		private global::System.Nullable<global::System.DateTime> _PurgePurchasesDate;
		
		private global::System.Nullable<global::System.DateTime> _PurgeSaleDetailsDate;
		
		private global::System.Nullable<global::System.DateTime> _PurgePurchaseDetailsDate;
		
		private int _OSCConnectionId;
		
		private short _NumberCurrentIBoxConnections;
		
		/// <summary>
		/// Currency display strings. Their column limits are 3, 30 and 4 characters, and NOT NULL;
		/// the setters check neither.
		/// </summary>
		private string _CurrencyFormatCode;
		
		private string _CurrencyFormatName;
		
		private string _CurrencyFormatSymbol;
		
		/// <summary>
		/// Stored as plain ints; nothing here limits them to particular values.
		/// </summary>
		private int _CurrencyFormatPositionOfCurrencySymbolInternal;
		
		private int _CurrencyFormatNegativeNumberFormatInternal;
		
		private string _CurrencyFormatDecimalSymbol;
		
		private bool _CurrencyFormatDisplayLeadingZeros;
		
		private int _CurrencyFormatNumberOfDigitsAfterDecimal;
		
		private string _CurrencyFormatDigitGroupingSymbol;
		
		private int _CurrencyFormatNumberOfDigitsInGroup;
		
		private bool _BackupTemplate;
		
		private bool _DisplayFormFilter;
		
		private bool _DisableProcessPayrollWarning;
		
		/// <summary>
		/// Two-character prefix columns that allow null.
		/// </summary>
		private string _GeneralAccountingPrefix;
		
		private string _CashReceiptPrefix;
		
		private string _InventoryPrefix;
		
		private bool _Lock13;
		
		/// <summary>
		/// One independent flag per weekday, separate from _BusinessWeek.
		/// </summary>
		private bool _IsSundayBusinessDay;
		
		private bool _IsMondayBusinessDay;
		
		private bool _IsTuesdayBusinessDay;
		
		private bool _IsWednesdayBusinessDay;
		
		private bool _IsThursdayBusinessDay;
		
		private bool _IsFridayBusinessDay;
		
		private bool _IsSaturdayBusinessDay;
		
		private string _BankFeedTranslatorId;
		
		private global::System.Nullable<long> _BankFeedLastBalanceId;
		
		private global::System.Nullable<global::System.DateTime> _BankFeedLastRequest;
		
		private bool _RegisteredForSuper;
		
		private int _SuperStatus;
		
		private int _SuperServiceStatus;
		
		private global::System.Nullable<global::System.DateTime> _SmartBillsLastRequest;
		
		/// <summary>
		/// Nullable key ids. Each is the ThisKey of one association below and is guarded by that
		/// association's EntityRef.
		/// </summary>
		private global::System.Nullable<int> _DefaultSalespersonRecordId;
		
		private global::System.Nullable<int> _DefaultCustomerAccountRecordId;
		
		private global::System.Nullable<int> _DefaultSupplierAccountRecordId;
		
		private global::System.Nullable<int> _DefaultCustomerPaymentMethodRecordId;
		
		private global::System.Nullable<int> _DefaultSupplierPaymentMethodRecordId;
		
		private global::System.Nullable<int> _SuperPaymentAccountRecordId;
		
		private global::System.Nullable<int> _ACHPaymentAccountRecordId;
		
		/// <summary>
		/// Holds the related entity for each key id. Its HasLoadedOrAssignedValue decides whether
		/// the id property may still be set directly. The pairs are _Card with
		/// DefaultSalespersonRecordId, _PaymentMethod with DefaultCustomerPaymentMethodRecordId,
		/// and _Account with ACHPaymentAccountRecordId; the others match by name.
		/// </summary>
		private EntityRef<PFCard> _Card;
		
		private EntityRef<PFAccount> _DefaultCustomerAccountRecord;

		private EntityRef<PFAccount> _DefaultSupplierAccountRecord;
		
		private EntityRef<PFPaymentMethod> _PaymentMethod;

		private EntityRef<PFPaymentMethod> _DefaultSupplierPaymentMethodRecord;
		
		private EntityRef<PFAccount> _SuperPaymentAccountRecord;
		
		private EntityRef<PFAccount> _Account;
		
		/// <summary>
		/// Leaves every EntityRef empty, with nothing loaded or assigned, so on a new object each
		/// key id can be set directly until its association is assigned. Column fields keep their
		/// CLR defaults: false, 0 or null.
		/// </summary>
		public PFCompanySettings()
		{
			this._Card = default(EntityRef<PFCard>);
			this._DefaultCustomerAccountRecord = default(EntityRef<PFAccount>);
			this._DefaultSupplierAccountRecord = default(EntityRef<PFAccount>);
			this._PaymentMethod = default(EntityRef<PFPaymentMethod>);
			this._DefaultSupplierPaymentMethodRecord = default(EntityRef<PFPaymentMethod>);
			this._SuperPaymentAccountRecord = default(EntityRef<PFAccount>);
			this._Account = default(EntityRef<PFAccount>);
		}

		/// <summary>
		/// Primary key. The database generates it on insert and AutoSync.OnInsert copies it back.
		/// UpdateCheck.Never keeps it, like every other column here, out of the conflict check.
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
				// An unchanged value returns without raising either event, so rewriting the same
				// number is invisible to change tracking.
				if ((this._RecordID != value))
				{
					// Raised before the store so a tracking DataContext can capture the old value
					// before it is overwritten.
					this.SendPropertyChanging();
					this._RecordID = value;
					// Unlike PropertyChanging, this event carries the specific property name.
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes this the concurrency token. With UpdateCheck.Never on every other
		/// column, a submit conflicts only when this value no longer matches the row.
		/// AutoSync.Always refreshes it after both inserts and updates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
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
		/// Plain flag with no validation: the setter only skips no-op writes and notifies.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CoInfo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool CoInfo
		{
			get
			{
				return this._CoInfo;
			}
			set
			{
				if ((this._CoInfo != value))
				{
					this.SendPropertyChanging();
					this._CoInfo = value;
					this.SendPropertyChanged("CoInfo");
				}
			}
		}
		
		/// <summary>
		/// GLLinks and GLBalances, ARLinks and ARBalances, and APLinks and APBalances are six
		/// independent flags. No setter keeps any pair consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLLinks", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool GLLinks
		{
			get
			{
				return this._GLLinks;
			}
			set
			{
				if ((this._GLLinks != value))
				{
					this.SendPropertyChanging();
					this._GLLinks = value;
					this.SendPropertyChanged("GLLinks");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLBalances", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool GLBalances
		{
			get
			{
				return this._GLBalances;
			}
			set
			{
				if ((this._GLBalances != value))
				{
					this.SendPropertyChanging();
					this._GLBalances = value;
					this.SendPropertyChanged("GLBalances");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ARLinks", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ARLinks
		{
			get
			{
				return this._ARLinks;
			}
			set
			{
				if ((this._ARLinks != value))
				{
					this.SendPropertyChanging();
					this._ARLinks = value;
					this.SendPropertyChanged("ARLinks");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ARBalances", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ARBalances
		{
			get
			{
				return this._ARBalances;
			}
			set
			{
				if ((this._ARBalances != value))
				{
					this.SendPropertyChanging();
					this._ARBalances = value;
					this.SendPropertyChanged("ARBalances");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APLinks", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool APLinks
		{
			get
			{
				return this._APLinks;
			}
			set
			{
				if ((this._APLinks != value))
				{
					this.SendPropertyChanging();
					this._APLinks = value;
					this.SendPropertyChanged("APLinks");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APBalances", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool APBalances
		{
			get
			{
				return this._APBalances;
			}
			set
			{
				if ((this._APBalances != value))
				{
					this.SendPropertyChanging();
					this._APBalances = value;
					this.SendPropertyChanged("APBalances");
				}
			}
		}
		
		/// <summary>
		/// IBoxPacking and IBoxUnpacked are stored independently; setting one does not clear the
		/// other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBoxPacking", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IBoxPacking
		{
			get
			{
				return this._IBoxPacking;
			}
			set
			{
				if ((this._IBoxPacking != value))
				{
					this.SendPropertyChanging();
					this._IBoxPacking = value;
					this.SendPropertyChanged("IBoxPacking");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBoxUnpacked", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IBoxUnpacked
		{
			get
			{
				return this._IBoxUnpacked;
			}
			set
			{
				if ((this._IBoxUnpacked != value))
				{
					this.SendPropertyChanging();
					this._IBoxUnpacked = value;
					this.SendPropertyChanged("IBoxUnpacked");
				}
			}
		}
		
		/// <summary>
		/// Purge13 and the four Purge...13 flags below are independent of the Purge...Date columns;
		/// no setter updates one from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Purge13", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Purge13
		{
			get
			{
				return this._Purge13;
			}
			set
			{
				if ((this._Purge13 != value))
				{
					this.SendPropertyChanging();
					this._Purge13 = value;
					this.SendPropertyChanged("Purge13");
				}
			}
		}
		
		/// <summary>
		/// Plain flag with no validation or side effects.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsedTransAssist", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UsedTransAssist
		{
			get
			{
				return this._UsedTransAssist;
			}
			set
			{
				if ((this._UsedTransAssist != value))
				{
					this.SendPropertyChanging();
					this._UsedTransAssist = value;
					this.SendPropertyChanged("UsedTransAssist");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgeInvoice13", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PurgeInvoice13
		{
			get
			{
				return this._PurgeInvoice13;
			}
			set
			{
				if ((this._PurgeInvoice13 != value))
				{
					this.SendPropertyChanging();
					this._PurgeInvoice13 = value;
					this.SendPropertyChanged("PurgeInvoice13");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgePurchase13", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PurgePurchase13
		{
			get
			{
				return this._PurgePurchase13;
			}
			set
			{
				if ((this._PurgePurchase13 != value))
				{
					this.SendPropertyChanging();
					this._PurgePurchase13 = value;
					this.SendPropertyChanged("PurgePurchase13");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgeInvDetail13", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PurgeInvDetail13
		{
			get
			{
				return this._PurgeInvDetail13;
			}
			set
			{
				if ((this._PurgeInvDetail13 != value))
				{
					this.SendPropertyChanging();
					this._PurgeInvDetail13 = value;
					this.SendPropertyChanged("PurgeInvDetail13");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgePurchDetail13", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PurgePurchDetail13
		{
			get
			{
				return this._PurgePurchDetail13;
			}
			set
			{
				if ((this._PurgePurchDetail13 != value))
				{
					this.SendPropertyChanging();
					this._PurgePurchDetail13 = value;
					this.SendPropertyChanged("PurgePurchDetail13");
				}
			}
		}
		
		/// <summary>
		/// Strings are compared by value, so assigning an equal string raises no events. Changing
		/// null to an empty string, or the reverse, counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OscId", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string OscId
		{
			get
			{
				return this._OscId;
			}
			set
			{
				if ((this._OscId != value))
				{
					this.SendPropertyChanging();
					this._OscId = value;
					this.SendPropertyChanged("OscId");
				}
			}
		}
		
		/// <summary>
		/// The 256-character limit from DbType is not checked in this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackupDirName", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string BackupDirName
		{
			get
			{
				return this._BackupDirName;
			}
			set
			{
				if ((this._BackupDirName != value))
				{
					this.SendPropertyChanging();
					this._BackupDirName = value;
					this.SendPropertyChanged("BackupDirName");
				}
			}
		}
		
		/// <summary>
		/// Accepts any int, including negatives or a number lower than the current one; only an
		/// actual change raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastGeneralJournalNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastGeneralJournalNumber
		{
			get
			{
				return this._LastGeneralJournalNumber;
			}
			set
			{
				if ((this._LastGeneralJournalNumber != value))
				{
					this.SendPropertyChanging();
					this._LastGeneralJournalNumber = value;
					this.SendPropertyChanged("LastGeneralJournalNumber");
				}
			}
		}
		
		/// <summary>
		/// Independent counter, unrelated to the sales invoice counter below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastSalesJournalNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastSalesJournalNumber
		{
			get
			{
				return this._LastSalesJournalNumber;
			}
			set
			{
				if ((this._LastSalesJournalNumber != value))
				{
					this.SendPropertyChanging();
					this._LastSalesJournalNumber = value;
					this.SendPropertyChanged("LastSalesJournalNumber");
				}
			}
		}
		
		/// <summary>
		/// Independent counter for purchase journals; no setter here touches another counter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastPurchJournalNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastPurchJournalNumber
		{
			get
			{
				return this._LastPurchJournalNumber;
			}
			set
			{
				if ((this._LastPurchJournalNumber != value))
				{
					this.SendPropertyChanging();
					this._LastPurchJournalNumber = value;
					this.SendPropertyChanged("LastPurchJournalNumber");
				}
			}
		}
		
		/// <summary>
		/// Plain int with the same set-and-notify pattern and no range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastCashDispNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastCashDispNumber
		{
			get
			{
				return this._LastCashDispNumber;
			}
			set
			{
				if ((this._LastCashDispNumber != value))
				{
					this.SendPropertyChanging();
					this._LastCashDispNumber = value;
					this.SendPropertyChanged("LastCashDispNumber");
				}
			}
		}
		
		/// <summary>
		/// Independent of LastReceiptNumber further down; each counter has its own column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastCashReceiptNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastCashReceiptNumber
		{
			get
			{
				return this._LastCashReceiptNumber;
			}
			set
			{
				if ((this._LastCashReceiptNumber != value))
				{
					this.SendPropertyChanging();
					this._LastCashReceiptNumber = value;
					this.SendPropertyChanged("LastCashReceiptNumber");
				}
			}
		}
		
		/// <summary>
		/// Plain counter; the setter does no range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastInventoryJournalNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastInventoryJournalNumber
		{
			get
			{
				return this._LastInventoryJournalNumber;
			}
			set
			{
				if ((this._LastInventoryJournalNumber != value))
				{
					this.SendPropertyChanging();
					this._LastInventoryJournalNumber = value;
					this.SendPropertyChanged("LastInventoryJournalNumber");
				}
			}
		}
		
		/// <summary>
		/// Independent of LastSalesJournalNumber.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastSaleInvoiceNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastSaleInvoiceNumber
		{
			get
			{
				return this._LastSaleInvoiceNumber;
			}
			set
			{
				if ((this._LastSaleInvoiceNumber != value))
				{
					this.SendPropertyChanging();
					this._LastSaleInvoiceNumber = value;
					this.SendPropertyChanged("LastSaleInvoiceNumber");
				}
			}
		}
		
		/// <summary>
		/// Independent of LastPurchJournalNumber.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastPurchInvoiceNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastPurchInvoiceNumber
		{
			get
			{
				return this._LastPurchInvoiceNumber;
			}
			set
			{
				if ((this._LastPurchInvoiceNumber != value))
				{
					this.SendPropertyChanging();
					this._LastPurchInvoiceNumber = value;
					this.SendPropertyChanged("LastPurchInvoiceNumber");
				}
			}
		}
		
		/// <summary>
		/// Nullable date with a range check. A value outside SqlDateTime's range is rejected before
		/// any event or store, so the field keeps its old value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgeDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<System.DateTime> PurgeDate
		{
			get
			{
				return this._PurgeDate;
			}
			set
			{
				if ((this._PurgeDate != value))
				{
					// Null skips the range test entirely and clears the date.
					if ((value.HasValue == true))
					{
						// SqlDateTime covers a narrower range than DateTime. DateTime.MinValue
						// lies below SqlDateTime.MinValue and DateTime.MaxValue lies above
						// SqlDateTime.MaxValue, so both throw, while ordinary calendar dates pass.
						// Both comparisons are strict, so a value equal to either bound is
						// accepted.
						if (((SqlDateTime.MinValue.Value > value.Value)	|| (SqlDateTime.MaxValue.Value < value.Value)))
						{
							// The rejected value travels in the exception's argument array.
							// Because the throw comes before SendPropertyChanging, listeners see
							// nothing.
							throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, "Invalid Date", new object[] {value});
						}
					}
					this.SendPropertyChanging();
					this._PurgeDate = value;
					this.SendPropertyChanged("PurgeDate");
				}
			}
		}
		
		/// <summary>
		/// Same SqlDateTime range rule as PurgeDate; null clears it without a check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastBackupDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<System.DateTime> LastBackupDate
		{
			get
			{
				return this._LastBackupDate;
			}
			set
			{
				if ((this._LastBackupDate != value))
				{
					if ((value.HasValue == true))
					{
						if (((SqlDateTime.MinValue.Value > value.Value)	|| (SqlDateTime.MaxValue.Value < value.Value)))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, "Invalid Date", new object[] {value});
						}
					}
					this.SendPropertyChanging();
					this._LastBackupDate = value;
					this.SendPropertyChanged("LastBackupDate");
				}
			}
		}
		
		/// <summary>
		/// Plain flag; setting it triggers nothing else in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NeedTALExport", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool NeedTALExport
		{
			get
			{
				return this._NeedTALExport;
			}
			set
			{
				if ((this._NeedTALExport != value))
				{
					this.SendPropertyChanging();
					this._NeedTALExport = value;
					this.SendPropertyChanged("NeedTALExport");
				}
			}
		}
		
		/// <summary>
		/// The setter compares and stores the Binary as given, without reading or validating its
		/// bytes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessWeek", DbType="VarBinary(1) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary BusinessWeek
		{
			get
			{
				return this._BusinessWeek;
			}
			set
			{
				if ((this._BusinessWeek != value))
				{
					this.SendPropertyChanging();
					this._BusinessWeek = value;
					this.SendPropertyChanged("BusinessWeek");
				}
			}
		}
		
		/// <summary>
		/// Plain counter, independent of the receipt and payment counters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastSlipNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastSlipNumber
		{
			get
			{
				return this._LastSlipNumber;
			}
			set
			{
				if ((this._LastSlipNumber != value))
				{
					this.SendPropertyChanging();
					this._LastSlipNumber = value;
					this.SendPropertyChanged("LastSlipNumber");
				}
			}
		}

		/// <summary>
		/// Same range rule as the other nullable dates. A failed set throws HuxleyDataException and
		/// leaves the old value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastVerificationDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<System.DateTime> LastVerificationDate
		{
			get
			{
				return this._LastVerificationDate;
			}
			set
			{
				if ((this._LastVerificationDate != value))
				{
					if ((value.HasValue == true))
					{
						if (((SqlDateTime.MinValue.Value > value.Value)	|| (SqlDateTime.MaxValue.Value < value.Value)))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, "Invalid Date", new object[] {value});
						}
					}
					this.SendPropertyChanging();
					this._LastVerificationDate = value;
					this.SendPropertyChanged("LastVerificationDate");
				}
			}
		}
		
		/// <summary>
		/// Independent of LastCashReceiptNumber; each has its own column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastReceiptNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastReceiptNumber
		{
			get
			{
				return this._LastReceiptNumber;
			}
			set
			{
				if ((this._LastReceiptNumber != value))
				{
					this.SendPropertyChanging();
					this._LastReceiptNumber = value;
					this.SendPropertyChanged("LastReceiptNumber");
				}
			}
		}
		
		/// <summary>
		/// Decimal setter with a precision check, so a value that cannot fit Decimal(19,6) is
		/// refused before it reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCustomerBillingRate", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DefaultCustomerBillingRate
		{
			get
			{
				return this._DefaultCustomerBillingRate;
			}
			set
			{
				if ((this._DefaultCustomerBillingRate != value))
				{
					// ConvertToPrecScale's result is discarded; only whether it throws matters.
					// The stored value is the original decimal, not a rescaled copy.
					try
					{
						// Precision 19 with scale 6 leaves 13 integer digits. 9999999999999.999999
						// fits, while 10000000000000 needs 14 and makes the conversion throw.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure from the conversion is rethrown as HuxleyDataException with
						// the caught exception inside. No event has fired yet and the field keeps
						// its old value.
						throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, ex);
					}

					this.SendPropertyChanging();
					this._DefaultCustomerBillingRate = value;
					this.SendPropertyChanged("DefaultCustomerBillingRate");
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(19,6) check as DefaultCustomerBillingRate. Values of 10^13 or more in
		/// magnitude are refused with HuxleyDataException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSupplierBillingRate", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DefaultSupplierBillingRate
		{
			get
			{
				return this._DefaultSupplierBillingRate;
			}
			set
			{
				if ((this._DefaultSupplierBillingRate != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, ex);
					}

					this.SendPropertyChanging();
					this._DefaultSupplierBillingRate = value;
					this.SendPropertyChanged("DefaultSupplierBillingRate");
				}
			}
		}
		
		/// <summary>
		/// Same precision check. The original decimal is stored unchanged when it passes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSupplierCostPerHour", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DefaultSupplierCostPerHour
		{
			get
			{
				return this._DefaultSupplierCostPerHour;
			}
			set
			{
				if ((this._DefaultSupplierCostPerHour != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, ex);
					}

					this.SendPropertyChanging();
					this._DefaultSupplierCostPerHour = value;
					this.SendPropertyChanged("DefaultSupplierCostPerHour");
				}
			}
		}
		
		/// <summary>
		/// Any short is accepted, including negatives; no range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSaleLayout", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short DefaultSaleLayout
		{
			get
			{
				return this._DefaultSaleLayout;
			}
			set
			{
				if ((this._DefaultSaleLayout != value))
				{
					this.SendPropertyChanging();
					this._DefaultSaleLayout = value;
					this.SendPropertyChanged("DefaultSaleLayout");
				}
			}
		}
		
		/// <summary>
		/// Same as DefaultSaleLayout: any short, no validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultPurchaseLayout", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short DefaultPurchaseLayout
		{
			get
			{
				return this._DefaultPurchaseLayout;
			}
			set
			{
				if ((this._DefaultPurchaseLayout != value))
				{
					this.SendPropertyChanging();
					this._DefaultPurchaseLayout = value;
					this.SendPropertyChanged("DefaultPurchaseLayout");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL int; 0 on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AOEntityId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AOEntityId
		{
			get
			{
				return this._AOEntityId;
			}
			set
			{
				if ((this._AOEntityId != value))
				{
					this.SendPropertyChanging();
					this._AOEntityId = value;
					this.SendPropertyChanged("AOEntityId");
				}
			}
		}
		
		/// <summary>
		/// Nullable, but not a key guarded by an EntityRef, so it can always be set directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AOAccountantId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> AOAccountantId
		{
			get
			{
				return this._AOAccountantId;
			}
			set
			{
				// Lifted comparison: null to null is equal and skipped, while null to a number, or
				// back, counts as a change.
				if ((this._AOAccountantId != value))
				{
					this.SendPropertyChanging();
					this._AOAccountantId = value;
					this.SendPropertyChanged("AOAccountantId");
				}
			}
		}
		
		/// <summary>
		/// Independent counter; the setter accepts any int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastPaymentNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastPaymentNumber
		{
			get
			{
				return this._LastPaymentNumber;
			}
			set
			{
				if ((this._LastPaymentNumber != value))
				{
					this.SendPropertyChanging();
					this._LastPaymentNumber = value;
					this.SendPropertyChanged("LastPaymentNumber");
				}
			}
		}
		
		/// <summary>
		/// Nullable date with the same SqlDateTime range check; it is independent of
		/// PurgeInvoice13.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgeSalesDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<System.DateTime> PurgeSalesDate
		{
			get
			{
				return this._PurgeSalesDate;
			}
			set
			{
				if ((this._PurgeSalesDate != value))
				{
					if ((value.HasValue == true))
					{
						if (((SqlDateTime.MinValue.Value > value.Value)	|| (SqlDateTime.MaxValue.Value < value.Value)))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, "Invalid Date", new object[] {value});
						}
					}
					this.SendPropertyChanging();
					this._PurgeSalesDate = value;
					this.SendPropertyChanged("PurgeSalesDate");
				}
			}
		}
		
		/// <summary>
		/// Same range rule. Null clears it without validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgePurchasesDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<System.DateTime> PurgePurchasesDate
		{
			get
			{
				return this._PurgePurchasesDate;
			}
			set
			{
				if ((this._PurgePurchasesDate != value))
				{
					if ((value.HasValue == true))
					{
						if (((SqlDateTime.MinValue.Value > value.Value)	|| (SqlDateTime.MaxValue.Value < value.Value)))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, "Invalid Date", new object[] {value});
						}
					}
					this.SendPropertyChanging();
					this._PurgePurchasesDate = value;
					this.SendPropertyChanged("PurgePurchasesDate");
				}
			}
		}
		
		/// <summary>
		/// Same range rule as the other purge dates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgeSaleDetailsDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<System.DateTime> PurgeSaleDetailsDate
		{
			get
			{
				return this._PurgeSaleDetailsDate;
			}
			set
			{
				if ((this._PurgeSaleDetailsDate != value))
				{
					if ((value.HasValue == true))
					{
						if (((SqlDateTime.MinValue.Value > value.Value)	|| (SqlDateTime.MaxValue.Value < value.Value)))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, "Invalid Date", new object[] {value});
						}
					}
					this.SendPropertyChanging();
					this._PurgeSaleDetailsDate = value;
					this.SendPropertyChanged("PurgeSaleDetailsDate");
				}
			}
		}
		
		/// <summary>
		/// Same range rule. The throw precedes the events, so a rejected set changes nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgePurchaseDetailsDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<System.DateTime> PurgePurchaseDetailsDate
		{
			get
			{
				return this._PurgePurchaseDetailsDate;
			}
			set
			{
				if ((this._PurgePurchaseDetailsDate != value))
				{
					if ((value.HasValue == true))
					{
						if (((SqlDateTime.MinValue.Value > value.Value)	|| (SqlDateTime.MaxValue.Value < value.Value)))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, "Invalid Date", new object[] {value});
						}
					}
					this.SendPropertyChanging();
					this._PurgePurchaseDetailsDate = value;
					this.SendPropertyChanged("PurgePurchaseDetailsDate");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL int, so there is no null state here; 0 on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OSCConnectionId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int OSCConnectionId
		{
			get
			{
				return this._OSCConnectionId;
			}
			set
			{
				if ((this._OSCConnectionId != value))
				{
					this.SendPropertyChanging();
					this._OSCConnectionId = value;
					this.SendPropertyChanged("OSCConnectionId");
				}
			}
		}
		
		/// <summary>
		/// SmallInt column. The setter accepts any short, negatives included, and nothing in this
		/// class counts connections.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberCurrentIBoxConnections", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short NumberCurrentIBoxConnections
		{
			get
			{
				return this._NumberCurrentIBoxConnections;
			}
			set
			{
				if ((this._NumberCurrentIBoxConnections != value))
				{
					this.SendPropertyChanging();
					this._NumberCurrentIBoxConnections = value;
					this.SendPropertyChanged("NumberCurrentIBoxConnections");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL and up to 3 characters in the database. The setter checks neither and will
		/// store null on the object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyFormatCode", DbType="NVarChar(3) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string CurrencyFormatCode
		{
			get
			{
				return this._CurrencyFormatCode;
			}
			set
			{
				if ((this._CurrencyFormatCode != value))
				{
					this.SendPropertyChanging();
					this._CurrencyFormatCode = value;
					this.SendPropertyChanged("CurrencyFormatCode");
				}
			}
		}
		
		/// <summary>
		/// Up to 30 characters; not checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyFormatName", DbType="NVarChar(30) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string CurrencyFormatName
		{
			get
			{
				return this._CurrencyFormatName;
			}
			set
			{
				if ((this._CurrencyFormatName != value))
				{
					this.SendPropertyChanging();
					this._CurrencyFormatName = value;
					this.SendPropertyChanged("CurrencyFormatName");
				}
			}
		}
		
		/// <summary>
		/// Up to 4 characters; not checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyFormatSymbol", DbType="NVarChar(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string CurrencyFormatSymbol
		{
			get
			{
				return this._CurrencyFormatSymbol;
			}
			set
			{
				if ((this._CurrencyFormatSymbol != value))
				{
					this.SendPropertyChanging();
					this._CurrencyFormatSymbol = value;
					this.SendPropertyChanged("CurrencyFormatSymbol");
				}
			}
		}
		
		/// <summary>
		/// Any int is stored; this class gives the value no meaning.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyFormatPositionOfCurrencySymbolInternal", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CurrencyFormatPositionOfCurrencySymbolInternal
		{
			get
			{
				return this._CurrencyFormatPositionOfCurrencySymbolInternal;
			}
			set
			{
				if ((this._CurrencyFormatPositionOfCurrencySymbolInternal != value))
				{
					this.SendPropertyChanging();
					this._CurrencyFormatPositionOfCurrencySymbolInternal = value;
					this.SendPropertyChanged("CurrencyFormatPositionOfCurrencySymbolInternal");
				}
			}
		}
		
		/// <summary>
		/// Any int is stored without a range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyFormatNegativeNumberFormatInternal", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CurrencyFormatNegativeNumberFormatInternal
		{
			get
			{
				return this._CurrencyFormatNegativeNumberFormatInternal;
			}
			set
			{
				if ((this._CurrencyFormatNegativeNumberFormatInternal != value))
				{
					this.SendPropertyChanging();
					this._CurrencyFormatNegativeNumberFormatInternal = value;
					this.SendPropertyChanged("CurrencyFormatNegativeNumberFormatInternal");
				}
			}
		}
		
		/// <summary>
		/// One-character column. Longer strings are stored on the object as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyFormatDecimalSymbol", DbType="NVarChar(1) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string CurrencyFormatDecimalSymbol
		{
			get
			{
				return this._CurrencyFormatDecimalSymbol;
			}
			set
			{
				if ((this._CurrencyFormatDecimalSymbol != value))
				{
					this.SendPropertyChanging();
					this._CurrencyFormatDecimalSymbol = value;
					this.SendPropertyChanged("CurrencyFormatDecimalSymbol");
				}
			}
		}
		
		/// <summary>
		/// Plain flag, part of the currency display settings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyFormatDisplayLeadingZeros", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool CurrencyFormatDisplayLeadingZeros
		{
			get
			{
				return this._CurrencyFormatDisplayLeadingZeros;
			}
			set
			{
				if ((this._CurrencyFormatDisplayLeadingZeros != value))
				{
					this.SendPropertyChanging();
					this._CurrencyFormatDisplayLeadingZeros = value;
					this.SendPropertyChanged("CurrencyFormatDisplayLeadingZeros");
				}
			}
		}
		
		/// <summary>
		/// Any int accepted, negative included; nothing here limits it to the decimal column's
		/// scale.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyFormatNumberOfDigitsAfterDecimal", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CurrencyFormatNumberOfDigitsAfterDecimal
		{
			get
			{
				return this._CurrencyFormatNumberOfDigitsAfterDecimal;
			}
			set
			{
				if ((this._CurrencyFormatNumberOfDigitsAfterDecimal != value))
				{
					this.SendPropertyChanging();
					this._CurrencyFormatNumberOfDigitsAfterDecimal = value;
					this.SendPropertyChanged("CurrencyFormatNumberOfDigitsAfterDecimal");
				}
			}
		}
		
		/// <summary>
		/// One-character column; the setter does not check the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyFormatDigitGroupingSymbol", DbType="NVarChar(1) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string CurrencyFormatDigitGroupingSymbol
		{
			get
			{
				return this._CurrencyFormatDigitGroupingSymbol;
			}
			set
			{
				if ((this._CurrencyFormatDigitGroupingSymbol != value))
				{
					this.SendPropertyChanging();
					this._CurrencyFormatDigitGroupingSymbol = value;
					this.SendPropertyChanged("CurrencyFormatDigitGroupingSymbol");
				}
			}
		}
		
		/// <summary>
		/// Any int accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyFormatNumberOfDigitsInGroup", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CurrencyFormatNumberOfDigitsInGroup
		{
			get
			{
				return this._CurrencyFormatNumberOfDigitsInGroup;
			}
			set
			{
				if ((this._CurrencyFormatNumberOfDigitsInGroup != value))
				{
					this.SendPropertyChanging();
					this._CurrencyFormatNumberOfDigitsInGroup = value;
					this.SendPropertyChanged("CurrencyFormatNumberOfDigitsInGroup");
				}
			}
		}
		
		/// <summary>
		/// Plain flag with no validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackupTemplate", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool BackupTemplate
		{
			get
			{
				return this._BackupTemplate;
			}
			set
			{
				if ((this._BackupTemplate != value))
				{
					this.SendPropertyChanging();
					this._BackupTemplate = value;
					this.SendPropertyChanged("BackupTemplate");
				}
			}
		}
		
		/// <summary>
		/// Plain flag with no validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayFormFilter", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DisplayFormFilter
		{
			get
			{
				return this._DisplayFormFilter;
			}
			set
			{
				if ((this._DisplayFormFilter != value))
				{
					this.SendPropertyChanging();
					this._DisplayFormFilter = value;
					this.SendPropertyChanged("DisplayFormFilter");
				}
			}
		}
		
		/// <summary>
		/// Plain flag with no validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisableProcessPayrollWarning", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DisableProcessPayrollWarning
		{
			get
			{
				return this._DisableProcessPayrollWarning;
			}
			set
			{
				if ((this._DisableProcessPayrollWarning != value))
				{
					this.SendPropertyChanging();
					this._DisableProcessPayrollWarning = value;
					this.SendPropertyChanged("DisableProcessPayrollWarning");
				}
			}
		}
		
		/// <summary>
		/// Two-character column that allows null; the setter checks neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GeneralAccountingPrefix", DbType="NVarChar(2)", UpdateCheck=UpdateCheck.Never)]
		public string GeneralAccountingPrefix
		{
			get
			{
				return this._GeneralAccountingPrefix;
			}
			set
			{
				if ((this._GeneralAccountingPrefix != value))
				{
					this.SendPropertyChanging();
					this._GeneralAccountingPrefix = value;
					this.SendPropertyChanged("GeneralAccountingPrefix");
				}
			}
		}
		
		/// <summary>
		/// Same shape as GeneralAccountingPrefix: nullable, up to two characters, no check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashReceiptPrefix", DbType="NVarChar(2)", UpdateCheck=UpdateCheck.Never)]
		public string CashReceiptPrefix
		{
			get
			{
				return this._CashReceiptPrefix;
			}
			set
			{
				if ((this._CashReceiptPrefix != value))
				{
					this.SendPropertyChanging();
					this._CashReceiptPrefix = value;
					this.SendPropertyChanged("CashReceiptPrefix");
				}
			}
		}
		
		/// <summary>
		/// Same as the other two prefixes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryPrefix", DbType="NVarChar(2)", UpdateCheck=UpdateCheck.Never)]
		public string InventoryPrefix
		{
			get
			{
				return this._InventoryPrefix;
			}
			set
			{
				if ((this._InventoryPrefix != value))
				{
					this.SendPropertyChanging();
					this._InventoryPrefix = value;
					this.SendPropertyChanged("InventoryPrefix");
				}
			}
		}
		
		/// <summary>
		/// Independent of the Purge...13 flags; setting it changes nothing else.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Lock13", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Lock13
		{
			get
			{
				return this._Lock13;
			}
			set
			{
				if ((this._Lock13 != value))
				{
					this.SendPropertyChanging();
					this._Lock13 = value;
					this.SendPropertyChanged("Lock13");
				}
			}
		}

		/// <summary>
		/// Name maps this property to the column isSundayBusinessDay, whose spelling differs from
		/// the property's.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="isSundayBusinessDay", Storage="_IsSundayBusinessDay", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsSundayBusinessDay
		{
			get
			{
				return this._IsSundayBusinessDay;
			}
			set
			{
				if ((this._IsSundayBusinessDay != value))
				{
					this.SendPropertyChanging();
					this._IsSundayBusinessDay = value;
					this.SendPropertyChanged("IsSundayBusinessDay");
				}
			}
		}
		
		/// <summary>
		/// Each weekday flag is separate from BusinessWeek. Setting a flag does not update
		/// BusinessWeek, nor the reverse.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="isMondayBusinessDay", Storage="_IsMondayBusinessDay", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsMondayBusinessDay
		{
			get
			{
				return this._IsMondayBusinessDay;
			}
			set
			{
				if ((this._IsMondayBusinessDay != value))
				{
					this.SendPropertyChanging();
					this._IsMondayBusinessDay = value;
					this.SendPropertyChanged("IsMondayBusinessDay");
				}
			}
		}

		/// <summary>
		/// Same column-name mapping as the other weekday flags.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="isTuesdayBusinessDay", Storage="_IsTuesdayBusinessDay", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsTuesdayBusinessDay
		{
			get
			{
				return this._IsTuesdayBusinessDay;
			}
			set
			{
				if ((this._IsTuesdayBusinessDay != value))
				{
					this.SendPropertyChanging();
					this._IsTuesdayBusinessDay = value;
					this.SendPropertyChanged("IsTuesdayBusinessDay");
				}
			}
		}
		
		/// <summary>
		/// Independent weekday flag; no setter enforces any number of business days.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="isWednesdayBusinessDay", Storage="_IsWednesdayBusinessDay", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsWednesdayBusinessDay
		{
			get
			{
				return this._IsWednesdayBusinessDay;
			}
			set
			{
				if ((this._IsWednesdayBusinessDay != value))
				{
					this.SendPropertyChanging();
					this._IsWednesdayBusinessDay = value;
					this.SendPropertyChanged("IsWednesdayBusinessDay");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as the other weekday flags.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="isThursdayBusinessDay", Storage="_IsThursdayBusinessDay", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsThursdayBusinessDay
		{
			get
			{
				return this._IsThursdayBusinessDay;
			}
			set
			{
				if ((this._IsThursdayBusinessDay != value))
				{
					this.SendPropertyChanging();
					this._IsThursdayBusinessDay = value;
					this.SendPropertyChanged("IsThursdayBusinessDay");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as the other weekday flags.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="isFridayBusinessDay", Storage="_IsFridayBusinessDay", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsFridayBusinessDay
		{
			get
			{
				return this._IsFridayBusinessDay;
			}
			set
			{
				if ((this._IsFridayBusinessDay != value))
				{
					this.SendPropertyChanging();
					this._IsFridayBusinessDay = value;
					this.SendPropertyChanged("IsFridayBusinessDay");
				}
			}
		}
		
		/// <summary>
		/// Last of the seven independent weekday flags.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="isSaturdayBusinessDay", Storage="_IsSaturdayBusinessDay", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsSaturdayBusinessDay
		{
			get
			{
				return this._IsSaturdayBusinessDay;
			}
			set
			{
				if ((this._IsSaturdayBusinessDay != value))
				{
					this.SendPropertyChanging();
					this._IsSaturdayBusinessDay = value;
					this.SendPropertyChanged("IsSaturdayBusinessDay");
				}
			}
		}
		
		/// <summary>
		/// Nullable, up to 50 characters in the database; no length check here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankFeedTranslatorId", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string BankFeedTranslatorId
		{
			get
			{
				return this._BankFeedTranslatorId;
			}
			set
			{
				if ((this._BankFeedTranslatorId != value))
				{
					this.SendPropertyChanging();
					this._BankFeedTranslatorId = value;
					this.SendPropertyChanged("BankFeedTranslatorId");
				}
			}
		}
		
		/// <summary>
		/// Nullable long for a BigInt column; no other validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankFeedLastBalanceId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<long> BankFeedLastBalanceId
		{
			get
			{
				return this._BankFeedLastBalanceId;
			}
			set
			{
				if ((this._BankFeedLastBalanceId != value))
				{
					this.SendPropertyChanging();
					this._BankFeedLastBalanceId = value;
					this.SendPropertyChanged("BankFeedLastBalanceId");
				}
			}
		}
		
		/// <summary>
		/// Same SqlDateTime range check as the other nullable dates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankFeedLastRequest", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<System.DateTime> BankFeedLastRequest
		{
			get
			{
				return this._BankFeedLastRequest;
			}
			set
			{
				if ((this._BankFeedLastRequest != value))
				{
					if ((value.HasValue == true))
					{
						if (((SqlDateTime.MinValue.Value > value.Value)	|| (SqlDateTime.MaxValue.Value < value.Value)))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, "Invalid Date", new object[] {value});
						}
					}
					this.SendPropertyChanging();
					this._BankFeedLastRequest = value;
					this.SendPropertyChanged("BankFeedLastRequest");
				}
			}
		}
		
		/// <summary>
		/// Plain flag. SuperStatus and SuperServiceStatus are not updated when it changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredForSuper", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool RegisteredForSuper
		{
			get
			{
				return this._RegisteredForSuper;
			}
			set
			{
				if ((this._RegisteredForSuper != value))
				{
					this.SendPropertyChanging();
					this._RegisteredForSuper = value;
					this.SendPropertyChanged("RegisteredForSuper");
				}
			}
		}
		
		/// <summary>
		/// Any int stored without interpretation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SuperStatus
		{
			get
			{
				return this._SuperStatus;
			}
			set
			{
				if ((this._SuperStatus != value))
				{
					this.SendPropertyChanging();
					this._SuperStatus = value;
					this.SendPropertyChanged("SuperStatus");
				}
			}
		}
		
		/// <summary>
		/// Any int stored without interpretation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperServiceStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SuperServiceStatus
		{
			get
			{
				return this._SuperServiceStatus;
			}
			set
			{
				if ((this._SuperServiceStatus != value))
				{
					this.SendPropertyChanging();
					this._SuperServiceStatus = value;
					this.SendPropertyChanged("SuperServiceStatus");
				}
			}
		}
		
		/// <summary>
		/// Same SqlDateTime range check; null clears it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmartBillsLastRequest", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<System.DateTime> SmartBillsLastRequest
		{
			get
			{
				return this._SmartBillsLastRequest;
			}
			set
			{
				if ((this._SmartBillsLastRequest != value))
				{
					if ((value.HasValue == true))
					{
						if (((SqlDateTime.MinValue.Value > value.Value)	|| (SqlDateTime.MaxValue.Value < value.Value)))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDateTime, "Invalid Date", new object[] {value});
						}
					}
					this.SendPropertyChanging();
					this._SmartBillsLastRequest = value;
					this.SendPropertyChanged("SmartBillsLastRequest");
				}
			}
		}
		
		/// <summary>
		/// Key id for the Card association.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSalespersonRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> DefaultSalespersonRecordId
		{
			get
			{
				return this._DefaultSalespersonRecordId;
			}
			set
			{
				if ((this._DefaultSalespersonRecordId != value))
				{
					// Once Card is loaded or assigned, changing the raw id would leave it out of
					// step with the entity, so LINQ to SQL's
					// ForeignKeyReferenceAlreadyHasValueException is thrown; set Card instead. On
					// a new object with nothing assigned, the id can be set freely.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DefaultSalespersonRecordId = value;
					this.SendPropertyChanged("DefaultSalespersonRecordId");
				}
			}
		}
		
		/// <summary>
		/// Key id for DefaultCustomerAccountRecord.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCustomerAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> DefaultCustomerAccountRecordId
		{
			get
			{
				return this._DefaultCustomerAccountRecordId;
			}
			set
			{
				if ((this._DefaultCustomerAccountRecordId != value))
				{
					// The same guard applies: after that account is loaded or assigned, only the
					// association setter may change this id.
					if (this._DefaultCustomerAccountRecord.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DefaultCustomerAccountRecordId = value;
					this.SendPropertyChanged("DefaultCustomerAccountRecordId");
				}
			}
		}
		
		/// <summary>
		/// Key id for DefaultSupplierAccountRecord, guarded by its own EntityRef.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSupplierAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> DefaultSupplierAccountRecordId
		{
			get
			{
				return this._DefaultSupplierAccountRecordId;
			}
			set
			{
				if ((this._DefaultSupplierAccountRecordId != value))
				{
					if (this._DefaultSupplierAccountRecord.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DefaultSupplierAccountRecordId = value;
					this.SendPropertyChanged("DefaultSupplierAccountRecordId");
				}
			}
		}

		/// <summary>
		/// Key id for the PaymentMethod association.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCustomerPaymentMethodRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> DefaultCustomerPaymentMethodRecordId
		{
			get
			{
				return this._DefaultCustomerPaymentMethodRecordId;
			}
			set
			{
				if ((this._DefaultCustomerPaymentMethodRecordId != value))
				{
					// The guard is _PaymentMethod, the ref behind the PaymentMethod property.
					if (this._PaymentMethod.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DefaultCustomerPaymentMethodRecordId = value;
					this.SendPropertyChanged("DefaultCustomerPaymentMethodRecordId");
				}
			}
		}
		
		/// <summary>
		/// Key id for DefaultSupplierPaymentMethodRecord, guarded by that ref.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSupplierPaymentMethodRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> DefaultSupplierPaymentMethodRecordId
		{
			get
			{
				return this._DefaultSupplierPaymentMethodRecordId;
			}
			set
			{
				if ((this._DefaultSupplierPaymentMethodRecordId != value))
				{
					if (this._DefaultSupplierPaymentMethodRecord.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DefaultSupplierPaymentMethodRecordId = value;
					this.SendPropertyChanged("DefaultSupplierPaymentMethodRecordId");
				}
			}
		}

		/// <summary>
		/// Key id for SuperPaymentAccountRecord, guarded by that ref.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperPaymentAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> SuperPaymentAccountRecordId
		{
			get
			{
				return this._SuperPaymentAccountRecordId;
			}
			set
			{
				if ((this._SuperPaymentAccountRecordId != value))
				{
					if (this._SuperPaymentAccountRecord.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SuperPaymentAccountRecordId = value;
					this.SendPropertyChanged("SuperPaymentAccountRecordId");
				}
			}
		}
		
		/// <summary>
		/// Key id for the Account association.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACHPaymentAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> ACHPaymentAccountRecordId
		{
			get
			{
				return this._ACHPaymentAccountRecordId;
			}
			set
			{
				if ((this._ACHPaymentAccountRecordId != value))
				{
					// Guarded by _Account, which backs the Account property.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ACHPaymentAccountRecordId = value;
					this.SendPropertyChanged("ACHPaymentAccountRecordId");
				}
			}
		}

		/// <summary>
		/// Association to the card whose RecordID equals DefaultSalespersonRecordId. The setter
		/// updates both sides of the link and the key id in one step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefSalesperson", Storage="_Card", ThisKey="DefaultSalespersonRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				// Reading Entity on an EntityRef with a deferred source loads it. On a new object
				// there is no source, so this is null.
				PFCard previousValue = this._Card.Entity;
				// The setter runs even when the same entity is assigned again, provided the ref
				// was never loaded or assigned. So the first assignment, even of null, marks the
				// ref as assigned and rewrites the id. For example, a new object with
				// DefaultSalespersonRecordId 5 that has Card set to null ends with the id null.
				if (((previousValue != value)
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The ref is cleared before Remove. If removing from the card's collection
						// calls back into this setter with null, that call finds no change and
						// does nothing.
						this._Card.Entity = null;
						// Removes this object from the old card's back-collection so the card no
						// longer lists it.
						previousValue.CompanySettings.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						// Adds this object to the new card's back-collection before copying the
						// key.
						value.CompanySettings.Add(this);
						// Written to the field rather than the id property, so no guard runs and
						// no event names DefaultSalespersonRecordId; only "Card" is announced.
						this._DefaultSalespersonRecordId = value.RecordID;
					}
					else
					{
						// A null association stores a null key.
						this._DefaultSalespersonRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary>
		/// Customer default account. On PFAccount it uses the CompanySettings_DefCustomerAccount
		/// collection, separate from the collections the other PFAccount associations use, so one
		/// account can fill several roles at once.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefCustomerAccount", Storage="_DefaultCustomerAccountRecord", ThisKey="DefaultCustomerAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount DefaultCustomerAccountRecord
		{
			get
			{
				return this._DefaultCustomerAccountRecord.Entity;
			}
			set
			{
				PFAccount previousValue = this._DefaultCustomerAccountRecord.Entity;
				if (((previousValue != value)
							|| (this._DefaultCustomerAccountRecord.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove for the same reason as in Card: a callback with
						// null then sees no change.
						this._DefaultCustomerAccountRecord.Entity = null;
						previousValue.CompanySettings_DefCustomerAccount.Remove(this);
					}
					this._DefaultCustomerAccountRecord.Entity = value;
					if ((value != null))
					{
						value.CompanySettings_DefCustomerAccount.Add(this);
						// Copies the account's key into the field directly, without raising events
						// for DefaultCustomerAccountRecordId.
						this._DefaultCustomerAccountRecordId = value.RecordID;
					}
					else
					{
						this._DefaultCustomerAccountRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("DefaultCustomerAccountRecord");
				}
			}
		}
		
		/// <summary>
		/// Supplier default account, kept in PFAccount's CompanySettings_DefSupplierAccount
		/// collection; the flow matches DefaultCustomerAccountRecord.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefSupplierAccount", Storage="_DefaultSupplierAccountRecord", ThisKey="DefaultSupplierAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount DefaultSupplierAccountRecord
		{
			get
			{
				return this._DefaultSupplierAccountRecord.Entity;
			}
			set
			{
				PFAccount previousValue = this._DefaultSupplierAccountRecord.Entity;
				if (((previousValue != value)
							|| (this._DefaultSupplierAccountRecord.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefaultSupplierAccountRecord.Entity = null;
						previousValue.CompanySettings_DefSupplierAccount.Remove(this);
					}
					this._DefaultSupplierAccountRecord.Entity = value;
					if ((value != null))
					{
						value.CompanySettings_DefSupplierAccount.Add(this);
						// The key comes from the new account; the id property's guard is bypassed
						// because this is the path that keeps both in step.
						this._DefaultSupplierAccountRecordId = value.RecordID;
					}
					else
					{
						this._DefaultSupplierAccountRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("DefaultSupplierAccountRecord");
				}
			}
		}
		
		/// <summary>
		/// Customer default payment method, despite the generic name: ThisKey is
		/// DefaultCustomerPaymentMethodRecordId. On PFPaymentMethod it uses the CompanySettings
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefCustomerPaymentMethod", Storage="_PaymentMethod", ThisKey="DefaultCustomerPaymentMethodRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPaymentMethod PaymentMethod
		{
			get
			{
				return this._PaymentMethod.Entity;
			}
			set
			{
				PFPaymentMethod previousValue = this._PaymentMethod.Entity;
				if (((previousValue != value)
							|| (this._PaymentMethod.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaymentMethod.Entity = null;
						previousValue.CompanySettings.Remove(this);
					}
					this._PaymentMethod.Entity = value;
					if ((value != null))
					{
						value.CompanySettings.Add(this);
						// Copies the payment method's key into the customer payment method id
						// field.
						this._DefaultCustomerPaymentMethodRecordId = value.RecordID;
					}
					else
					{
						this._DefaultCustomerPaymentMethodRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentMethod");
				}
			}
		}
		
		/// <summary>
		/// Supplier default payment method. On PFPaymentMethod it uses the Record collection,
		/// distinct from the CompanySettings collection used by PaymentMethod.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefSupplierPaymentMethod", Storage="_DefaultSupplierPaymentMethodRecord", ThisKey="DefaultSupplierPaymentMethodRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPaymentMethod DefaultSupplierPaymentMethodRecord
		{
			get
			{
				return this._DefaultSupplierPaymentMethodRecord.Entity;
			}
			set
			{
				PFPaymentMethod previousValue = this._DefaultSupplierPaymentMethodRecord.Entity;
				if (((previousValue != value)
							|| (this._DefaultSupplierPaymentMethodRecord.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefaultSupplierPaymentMethodRecord.Entity = null;
						// Detaches this object from the old payment method's Record collection.
						previousValue.Record.Remove(this);
					}
					this._DefaultSupplierPaymentMethodRecord.Entity = value;
					if ((value != null))
					{
						value.Record.Add(this);
						this._DefaultSupplierPaymentMethodRecordId = value.RecordID;
					}
					else
					{
						this._DefaultSupplierPaymentMethodRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("DefaultSupplierPaymentMethodRecord");
				}
			}
		}
		
		/// <summary>
		/// Account for super payments, kept in PFAccount's CompanySettings_SuperPayAccount
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_SuperPayAccount", Storage="_SuperPaymentAccountRecord", ThisKey="SuperPaymentAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount SuperPaymentAccountRecord
		{
			get
			{
				return this._SuperPaymentAccountRecord.Entity;
			}
			set
			{
				PFAccount previousValue = this._SuperPaymentAccountRecord.Entity;
				if (((previousValue != value)
							|| (this._SuperPaymentAccountRecord.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SuperPaymentAccountRecord.Entity = null;
						previousValue.CompanySettings_SuperPayAccount.Remove(this);
					}
					this._SuperPaymentAccountRecord.Entity = value;
					if ((value != null))
					{
						value.CompanySettings_SuperPayAccount.Add(this);
						// Copies the account key into the field behind
						// SuperPaymentAccountRecordId.
						this._SuperPaymentAccountRecordId = value.RecordID;
					}
					else
					{
						this._SuperPaymentAccountRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("SuperPaymentAccountRecord");
				}
			}
		}
		
		/// <summary>
		/// Account used for ACH payments, keyed by ACHPaymentAccountRecordId. On PFAccount it uses
		/// the CompanySettings collection, separate from the three named collections used by the
		/// other PFAccount associations.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_ACHPayAccount", Storage="_Account", ThisKey="ACHPaymentAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				if (((previousValue != value)
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.CompanySettings.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.CompanySettings.Add(this);
						// Copies the account key into the ACH id field, which writes it without
						// raising events for that id.
						this._ACHPaymentAccountRecordId = value.RecordID;
					}
					else
					{
						// A null association stores a null ACH key.
						this._ACHPaymentAccountRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// NonSerialized on the event's backing delegate field keeps subscribers out of
		/// serialization. After deserialization both events start with no handlers, which the null
		/// checks below allow for.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Copies the delegate to a local before the null test, so a handler removed on another
		/// thread between the test and the call cannot cause a null invocation. Virtual, so a
		/// subclass may add behaviour; an override that skips the base call stops the event.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new PropertyChangedEventArgs on each call, carrying the name the setter passes.
		/// Those names are literal strings, so renaming a property means updating its string too.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
