#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// TableAttribute binds the class to the CompanySettings table. Serializable lets an instance
	/// be serialized with its field values, but the two change events further down are excluded
	/// from that through their NonSerialized fields.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CompanySettings")]
	[global::System.Serializable()]
	public class PCompanySettings : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One PropertyChanging argument with an empty property name, shared by all instances and
		/// reused for every notification, so a change allocates nothing here. Listeners learn that
		/// the object is about to change but not which property; SendPropertyChanged, by contrast,
		/// builds a fresh argument carrying the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity key; a new instance holds 0 until the database assigns
		/// the key on insert.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Backing field for the row version; a new instance holds null until the database supplies
		/// a value on insert.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		/// <summary>
		/// The Bit NOT NULL flags from here down to _PurgePurchDetail13 start as false on a new
		/// instance and have no validation in their setters.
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
		/// Optional NVarChar(256) text; null is stored as database NULL.
		/// </summary>
		private string _OscId;
		
		private string _BackupDirName;
		
		/// <summary>
		/// Last-number counters, all Int NOT NULL and 0 on a new instance. This class never
		/// increments them; a caller reads one, works out the next number and assigns it back, and
		/// the new value is saved with the row.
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
		/// Nullable dates. Their setters accept null and reject non-null values outside the
		/// SqlDateTime range.
		/// </summary>
		private System.Nullable<System.DateTime> _PurgeDate;
		
		private System.Nullable<System.DateTime> _LastBackupDate;
		
		private bool _NeedTALExport;
		
		/// <summary>
		/// One-byte binary column, kept apart from the seven IsXBusinessDay flags. It is null on a
		/// new instance while the column is NOT NULL, so it needs a value before the row is
		/// inserted.
		/// </summary>
		private System.Data.Linq.Binary _BusinessWeek;
		
		private int _LastSlipNumber;
		
		private System.Nullable<System.DateTime> _LastVerificationDate;
		
		private int _LastReceiptNumber;
		
		/// <summary>
		/// Nullable foreign-key ids; null means no linked row. Each one is written through its own
		/// property or, directly, by the setter of the association that shares it.
		/// </summary>
		private System.Nullable<int> _DefaultSalespersonRecordId;
		
		private System.Nullable<int> _DefaultCustomerAccountRecordId;
		
		private System.Nullable<int> _DefaultSupplierAccountRecordId;
		
		/// <summary>
		/// Money-like amounts stored as Decimal(19,6). Their setters refuse values with more than
		/// 13 digits before the decimal point.
		/// </summary>
		private decimal _DefaultCustomerBillingRate;
		
		private decimal _DefaultSupplierBillingRate;
		
		private decimal _DefaultSupplierCostPerHour;
		
		/// <summary>
		/// Layout codes held as short to match the SmallInt columns. The class does not interpret
		/// their values.
		/// </summary>
		private short _DefaultSaleLayout;
		
		private short _DefaultPurchaseLayout;
		
		/// <summary>
		/// Required int with no association. _AOAccountantId next to it is a nullable int that also
		/// has no EntityRef, so it has no foreign-key guard.
		/// </summary>
		private int _AOEntityId;
		
		private System.Nullable<int> _AOAccountantId;
		
		private System.Nullable<int> _DefaultCustomerPaymentMethodRecordId;
		
		/// <summary>
		/// Paired with _DefaultSupplierPaymentMethodRecord. The customer-side id above is paired
		/// with _PaymentMethod.
		/// </summary>
		private System.Nullable<int> _DefaultSupplierPaymentMethodRecordId;
		
		private int _LastPaymentNumber;
		
		private System.Nullable<System.DateTime> _PurgeSalesDate;
		
		private System.Nullable<System.DateTime> _PurgePurchasesDate;
		
		private System.Nullable<System.DateTime> _PurgeSaleDetailsDate;
		
		private System.Nullable<System.DateTime> _PurgePurchaseDetailsDate;
		
		/// <summary>
		/// Paired with _SuperPaymentAccountRecord.
		/// </summary>
		private System.Nullable<int> _SuperPaymentAccountRecordId;
		
		/// <summary>
		/// Required int with no association in this class.
		/// </summary>
		private int _OSCConnectionId;
		
		/// <summary>
		/// Paired with the EntityRef field named _Account, whose association key is this id.
		/// </summary>
		private System.Nullable<int> _ACHPaymentAccountRecordId;
		
		/// <summary>
		/// SmallInt count, stored as short, so values range from -32768 to 32767.
		/// </summary>
		private short _NumberCurrentIBoxConnections;
		
		/// <summary>
		/// Currency format settings. The string columns are NOT NULL with lengths of 3, 30, 4, 1
		/// and 1 characters. The int fields ending in Internal hold raw numbers that this class
		/// passes through without interpreting.
		/// </summary>
		private string _CurrencyFormatCode;
		
		private string _CurrencyFormatName;
		
		private string _CurrencyFormatSymbol;
		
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
		/// Optional NVarChar(2) prefixes; null is allowed.
		/// </summary>
		private string _GeneralAccountingPrefix;
		
		private string _CashReceiptPrefix;
		
		private string _InventoryPrefix;
		
		private bool _Lock13;
		
		/// <summary>
		/// One Bit NOT NULL flag per weekday, mapped to columns whose names start with a lowercase
		/// "is".
		/// </summary>
		private bool _IsSundayBusinessDay;
		
		private bool _IsMondayBusinessDay;
		
		private bool _IsTuesdayBusinessDay;
		
		private bool _IsWednesdayBusinessDay;
		
		private bool _IsThursdayBusinessDay;
		
		private bool _IsFridayBusinessDay;
		
		private bool _IsSaturdayBusinessDay;
		
		/// <summary>
		/// Bank feed state: a translator id of up to 50 characters, a nullable BigInt balance id
		/// and a nullable date of the last request.
		/// </summary>
		private string _BankFeedTranslatorId;
		
		private System.Nullable<long> _BankFeedLastBalanceId;
		
		private System.Nullable<System.DateTime> _BankFeedLastRequest;
		
		/// <summary>
		/// Flag plus two required int status columns; the class attaches no meaning to the status
		/// numbers.
		/// </summary>
		private bool _RegisteredForSuper;
		
		private int _SuperStatus;
		
		private int _SuperServiceStatus;
		
		private System.Nullable<System.DateTime> _SmartBillsLastRequest;
		
		/// <summary>
		/// The seven association references. Each holds at most one entity, and
		/// HasLoadedOrAssignedValue becomes true once the entity has been loaded or assigned; from
		/// then on the matching id setter throws. _Account pairs with ACHPaymentAccountRecordId,
		/// _PaymentMethod with DefaultCustomerPaymentMethodRecordId and _Card with
		/// DefaultSalespersonRecordId. The other references pair with the id that shares their base
		/// name.
		/// </summary>
		private EntityRef<PAccount> _Account;
		
		private EntityRef<PAccount> _DefaultCustomerAccountRecord;
		
		private EntityRef<PPaymentMethod> _PaymentMethod;
		
		private EntityRef<PCard> _Card;
		
		private EntityRef<PAccount> _DefaultSupplierAccountRecord;
		
		private EntityRef<PPaymentMethod> _DefaultSupplierPaymentMethodRecord;
		
		private EntityRef<PAccount> _SuperPaymentAccountRecord;
		
		/// <summary>
		/// Only the association references are set here; every column field keeps its type default
		/// of false, 0 or null.
		/// </summary>
		public PCompanySettings()
		{
			// default(EntityRef<T>) holds no entity and reports HasLoadedOrAssignedValue as false,
			// so the id setters accept changes until an association is loaded or assigned.
			this._Account = default(EntityRef<PAccount>);
			this._DefaultCustomerAccountRecord = default(EntityRef<PAccount>);
			this._PaymentMethod = default(EntityRef<PPaymentMethod>);
			this._Card = default(EntityRef<PCard>);
			this._DefaultSupplierAccountRecord = default(EntityRef<PAccount>);
			this._DefaultSupplierPaymentMethodRecord = default(EntityRef<PPaymentMethod>);
			this._SuperPaymentAccountRecord = default(EntityRef<PAccount>);
		}
		
		/// <summary>
		/// Primary key produced by the database identity. IsDbGenerated keeps it out of the INSERT,
		/// and AutoSync.OnInsert copies the new key back into this property after insert.
		/// UpdateCheck.Never, here and on every column, keeps columns out of the update's
		/// concurrency test and leaves conflict detection to ChangeCtr.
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
				// Equality guard shared by every setter: assigning the value already held raises
				// neither event, so listeners see nothing.
				if ((this._RecordID != value))
				{
					// PropertyChanging fires while the old value is still in the field. The LINQ
					// to SQL change tracker takes its copy of the original values on this event,
					// so storing first would lose the original. PropertyChanged follows the store.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// Row version column. IsVersion makes LINQ to SQL compare it when updating or deleting the
		/// row, so a row changed by someone else since it was read raises a conflict.
		/// AutoSync.Always reads the new version back after both inserts and updates.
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
				// Binary's equality operator compares byte contents, so assigning an equal copy of
				// the current version counts as no change.
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// Plain flag with no validation; the setter runs only the guard, the two notifications and
		/// the store.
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
		
		/// <summary>
		/// The AP flags below mirror the GL and AR pairs above: a Links flag and a Balances flag,
		/// each a plain Bit column.
		/// </summary>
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
		/// The two IBox flags are independent Bit columns; nothing here stops both being true
		/// together.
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
		/// Names ending in 13 are used as they stand. They are plain flags with nothing behind them
		/// in this class.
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
		/// String inequality compares text, and null differs from the empty string, so switching
		/// between null and "" raises both events. The 256-character column length is not checked
		/// here.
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
		/// Same handling as OscId: nullable text, compared by value, no length check in the setter.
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
		/// The setter accepts any int, including negatives and smaller values. For example, setting
		/// it from 42 back to 41 is stored and reported like any other change.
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
				// Only a different number passes the guard, so assigning the counter its current
				// value (42 to 42) produces no notification and leaves the row unmodified.
				if ((this._LastGeneralJournalNumber != value))
				{
					this.SendPropertyChanging();
					this._LastGeneralJournalNumber = value;
					this.SendPropertyChanged("LastGeneralJournalNumber");
				}
			}
		}
		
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
		/// Counter for cash disbursements. Like the other counters, it only stores what the caller
		/// computed.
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
		/// Invoice counters are kept apart from the journal counters above; each advances only when
		/// a caller assigns it.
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
		/// Nullable DateTime column. The setter checks the range before any notification.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgeDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> PurgeDate
		{
			get
			{
				return this._PurgeDate;
			}
			set
			{
				// Lifted nullable comparison: null to a date, a date to null, and two different
				// dates all count as changes; null to null does not.
				if ((this._PurgeDate != value))
				{
					// Null passes. A non-null value must fall between SqlDateTime.MinValue and
					// MaxValue, that is 1 January 1753 to 31 December 9999. DateTime.MinValue,
					// year 1, which an unset DateTime holds, fails this test.
					if ((value.HasValue
								&& ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
								|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))))
					{
						// Throwing before SendPropertyChanging leaves the field unchanged and
						// fires no events. The rejected value is passed in the argument array for
						// the message.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._PurgeDate = value;
					this.SendPropertyChanged("PurgeDate");
				}
			}
		}
		
		/// <summary>
		/// Same range rule as PurgeDate. Only the date and time value is compared; DateTimeKind
		/// plays no part.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastBackupDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> LastBackupDate
		{
			get
			{
				return this._LastBackupDate;
			}
			set
			{
				if ((this._LastBackupDate != value))
				{
					// Null clears the stored backup date without any check; only an actual date is
					// tested against the SQL range.
					if ((value.HasValue
								&& ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
								|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._LastBackupDate = value;
					this.SendPropertyChanged("LastBackupDate");
				}
			}
		}
		
		/// <summary>
		/// Plain flag with no validation.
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
		/// VarBinary(1) NOT NULL: one byte held as Binary. The setter neither checks length nor
		/// rejects null; the column limits apply only when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessWeek", DbType="VarBinary(1) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary BusinessWeek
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
		/// Slip counter, handled like the other last-number counters.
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
		/// Date setter with the SqlDateTime range check; for example, a value in the year 1700
		/// throws the DataTypeOverflow exception.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastVerificationDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> LastVerificationDate
		{
			get
			{
				return this._LastVerificationDate;
			}
			set
			{
				if ((this._LastVerificationDate != value))
				{
					if ((value.HasValue
								&& ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
								|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._LastVerificationDate = value;
					this.SendPropertyChanged("LastVerificationDate");
				}
			}
		}
		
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
		/// Foreign key tied to the Card association, not to a property named after salespeople.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSalespersonRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DefaultSalespersonRecordId
		{
			get
			{
				return this._DefaultSalespersonRecordId;
			}
			set
			{
				if ((this._DefaultSalespersonRecordId != value))
				{
					// When Card has already been loaded or assigned, changing the raw id would
					// leave it disagreeing with the referenced PCard, so LINQ to SQL's
					// ForeignKeyReferenceAlreadyHasValueException is thrown instead. Change the
					// link through Card, or set this id before Card is loaded or assigned.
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
		/// Foreign key backing DefaultCustomerAccountRecord.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCustomerAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DefaultCustomerAccountRecordId
		{
			get
			{
				return this._DefaultCustomerAccountRecordId;
			}
			set
			{
				if ((this._DefaultCustomerAccountRecordId != value))
				{
					// Same guard, against _DefaultCustomerAccountRecord. Once that account is
					// loaded or assigned, only the association setter may move this id; it writes
					// the field directly and so bypasses this check.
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
		/// Foreign key backing DefaultSupplierAccountRecord.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSupplierAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DefaultSupplierAccountRecordId
		{
			get
			{
				return this._DefaultSupplierAccountRecordId;
			}
			set
			{
				if ((this._DefaultSupplierAccountRecordId != value))
				{
					// Rejects a direct id change once _DefaultSupplierAccountRecord holds an
					// entity. A unit of work that swaps suppliers must assign
					// DefaultSupplierAccountRecord instead.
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
		/// Decimal(19,6) allows 19 digits in all, 6 of them after the point, which leaves 13 before
		/// it.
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
				// Same value, no work: the range test below runs only for a real change.
				if ((this._DefaultCustomerBillingRate != value))
				{
					try
					{
						// ConvertToPrecScale serves only as a range test. Its result is discarded
						// and the unconverted value is stored. 1234567890123.5 has 13 integer
						// digits and passes; 12345678901234 has 14 and makes the call throw.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure of the test is rethrown as the DataTypeOverflow data
						// exception, with the original as the inner exception. Nothing has been
						// stored and no event has fired at this point.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, ex);
					}
					this.SendPropertyChanging();
					this._DefaultCustomerBillingRate = value;
					this.SendPropertyChanged("DefaultCustomerBillingRate");
				}
			}
		}
		
		/// <summary>
		/// Same 13-integer-digit limit and discard-the-result check as DefaultCustomerBillingRate.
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
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, ex);
					}
					this.SendPropertyChanging();
					this._DefaultSupplierBillingRate = value;
					this.SendPropertyChanged("DefaultSupplierBillingRate");
				}
			}
		}
		
		/// <summary>
		/// Third Decimal(19,6) column with the identical check; a negative value such as -99.5
		/// passes, because only the digit counts matter.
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
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, ex);
					}
					this.SendPropertyChanging();
					this._DefaultSupplierCostPerHour = value;
					this.SendPropertyChanged("DefaultSupplierCostPerHour");
				}
			}
		}
		
		/// <summary>
		/// SmallInt column. The short type already bounds the value to -32768..32767, so the setter
		/// adds no range check.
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
		/// Required int with no association or validation.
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
		/// Nullable id with no EntityRef behind it, so unlike the other nullable ids it can change
		/// at any time without a foreign-key exception.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AOAccountantId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> AOAccountantId
		{
			get
			{
				return this._AOAccountantId;
			}
			set
			{
				if ((this._AOAccountantId != value))
				{
					this.SendPropertyChanging();
					this._AOAccountantId = value;
					this.SendPropertyChanged("AOAccountantId");
				}
			}
		}
		
		/// <summary>
		/// Foreign key for the PaymentMethod association, the customer-side default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCustomerPaymentMethodRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DefaultCustomerPaymentMethodRecordId
		{
			get
			{
				return this._DefaultCustomerPaymentMethodRecordId;
			}
			set
			{
				if ((this._DefaultCustomerPaymentMethodRecordId != value))
				{
					// Guarded by _PaymentMethod. Once PaymentMethod holds an entity, a direct
					// change here throws; assign PaymentMethod instead.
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
		/// Foreign key for DefaultSupplierPaymentMethodRecord.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSupplierPaymentMethodRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DefaultSupplierPaymentMethodRecordId
		{
			get
			{
				return this._DefaultSupplierPaymentMethodRecordId;
			}
			set
			{
				if ((this._DefaultSupplierPaymentMethodRecordId != value))
				{
					// Throws once _DefaultSupplierPaymentMethodRecord is loaded or assigned,
					// keeping the id and the referenced PPaymentMethod in step.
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
		/// Payment counter, stored as given like the other Last counters.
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
		/// This date and the three after it share the same SqlDateTime range check and the same
		/// exception.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgeSalesDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> PurgeSalesDate
		{
			get
			{
				return this._PurgeSalesDate;
			}
			set
			{
				if ((this._PurgeSalesDate != value))
				{
					if ((value.HasValue
								&& ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
								|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._PurgeSalesDate = value;
					this.SendPropertyChanged("PurgeSalesDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgePurchasesDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> PurgePurchasesDate
		{
			get
			{
				return this._PurgePurchasesDate;
			}
			set
			{
				if ((this._PurgePurchasesDate != value))
				{
					if ((value.HasValue
								&& ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
								|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._PurgePurchasesDate = value;
					this.SendPropertyChanged("PurgePurchasesDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgeSaleDetailsDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> PurgeSaleDetailsDate
		{
			get
			{
				return this._PurgeSaleDetailsDate;
			}
			set
			{
				if ((this._PurgeSaleDetailsDate != value))
				{
					if ((value.HasValue
								&& ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
								|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._PurgeSaleDetailsDate = value;
					this.SendPropertyChanged("PurgeSaleDetailsDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurgePurchaseDetailsDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> PurgePurchaseDetailsDate
		{
			get
			{
				return this._PurgePurchaseDetailsDate;
			}
			set
			{
				if ((this._PurgePurchaseDetailsDate != value))
				{
					if ((value.HasValue
								&& ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
								|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._PurgePurchaseDetailsDate = value;
					this.SendPropertyChanged("PurgePurchaseDetailsDate");
				}
			}
		}
		
		/// <summary>
		/// Foreign key for SuperPaymentAccountRecord.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperPaymentAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SuperPaymentAccountRecordId
		{
			get
			{
				return this._SuperPaymentAccountRecordId;
			}
			set
			{
				if ((this._SuperPaymentAccountRecordId != value))
				{
					// Rejected once _SuperPaymentAccountRecord holds an account; setting
					// SuperPaymentAccountRecord updates this id instead.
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
		/// Required int with no association.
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
		/// Foreign key whose association property is Account.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACHPaymentAccountRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ACHPaymentAccountRecordId
		{
			get
			{
				return this._ACHPaymentAccountRecordId;
			}
			set
			{
				if ((this._ACHPaymentAccountRecordId != value))
				{
					// Guarded by _Account. If Account has been read with deferred loading or
					// assigned, setting this id throws, even when the new id would match.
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
		/// SmallInt count stored as short; the setter does not stop negative values.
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
		/// CanBeNull=false and NOT NULL with room for 3 characters. The setter itself still accepts
		/// null or longer text, so such a value only fails when the row is written.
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
		/// NOT NULL text of up to 30 characters, with the same pass-through setter.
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
		/// NOT NULL text of up to 4 characters.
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
		/// Raw int kept as stored. The Internal suffix is part of the name; no conversion happens
		/// here.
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
		/// NOT NULL, one character long.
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
		/// Plain flag among the currency settings.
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
		/// Any int is accepted, including 0 or negative values; the class does not limit the digit
		/// count.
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
		/// One-character NOT NULL column, handled like CurrencyFormatDecimalSymbol.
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
		/// Int column with no range check, stored as given.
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
		/// Plain flags follow from here to Lock13, each with the standard guard-notify-store
		/// setter.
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
		/// Nullable NVarChar(2): null is allowed, and the setter does not enforce the 2-character
		/// limit.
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
		/// Plain flag; the name is used as it stands.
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
		/// Name gives the column spelling with a lowercase first letter, while the property and the
		/// name sent in PropertyChanged keep the capital letter. Queries translate between the two
		/// through this mapping.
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
		/// Each weekday flag is independent, so any mix of days, including none, can be stored.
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
		/// Optional text up to 50 characters, compared by value like the other strings.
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
		/// BigInt maps to a nullable long, so values beyond the int range are allowed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankFeedLastBalanceId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> BankFeedLastBalanceId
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
		/// Range-checked nullable date, like PurgeDate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankFeedLastRequest", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> BankFeedLastRequest
		{
			get
			{
				return this._BankFeedLastRequest;
			}
			set
			{
				if ((this._BankFeedLastRequest != value))
				{
					if ((value.HasValue
								&& ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
								|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._BankFeedLastRequest = value;
					this.SendPropertyChanged("BankFeedLastRequest");
				}
			}
		}
		
		/// <summary>
		/// Plain flag, stored independently of SuperStatus and SuperServiceStatus; the class keeps
		/// no rule between them.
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
		/// Required int status, stored as given.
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
		/// Last date in the class with the SqlDateTime range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmartBillsLastRequest", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> SmartBillsLastRequest
		{
			get
			{
				return this._SmartBillsLastRequest;
			}
			set
			{
				if ((this._SmartBillsLastRequest != value))
				{
					if ((value.HasValue
								&& ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
								|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeOverflow, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._SmartBillsLastRequest = value;
					this.SendPropertyChanged("SmartBillsLastRequest");
				}
			}
		}
		
		/// <summary>
		/// Association to PAccount keyed by ACHPaymentAccountRecordId; the property name Account
		/// does not reflect that key. The PAccount side lists this object in its CompanySettings
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_ACHPayAccount", Storage="_Account", ThisKey="ACHPaymentAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				// The old entity is read before anything changes, so it can be detached below.
				PAccount previousValue = this._Account.Entity;
				// The second test lets an assignment through on a reference that was never loaded,
				// even when old and new are both null. In that case the reference is marked
				// assigned and the id is cleared to null.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					// Raised once for the whole swap, before either the reference or the id
					// changes.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means that if the collection calls
						// back into this setter with null, the reentrant call finds no previous
						// entity and an already assigned reference, and exits at the test above.
						this._Account.Entity = null;
						previousValue.CompanySettings.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						// Adding this object to the new account's collection keeps both sides of
						// the relationship in agreement.
						value.CompanySettings.Add(this);
						// Writes the backing field, not the id property: the property would throw
						// now that the reference is assigned, and this setter's own notifications
						// cover the change. For example, assigning an account whose RecordID is 17
						// sets ACHPaymentAccountRecordId to 17.
						this._ACHPaymentAccountRecordId = value.RecordID;
					}
					else
					{
						// Unlinking also clears the id, so the column is saved as NULL.
						this._ACHPaymentAccountRecordId = default(Nullable<int>);
					}
					// Only "Account" is announced; no separate PropertyChanged is raised for
					// ACHPaymentAccountRecordId.
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Association to PAccount through DefaultCustomerAccountRecordId. The PAccount side keeps
		/// the reverse list in CompanySettings_DefCustomerAccount, a different collection from the
		/// one Account uses.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefCustomerAccount", Storage="_DefaultCustomerAccountRecord", ThisKey="DefaultCustomerAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount DefaultCustomerAccountRecord
		{
			get
			{
				return this._DefaultCustomerAccountRecord.Entity;
			}
			set
			{
				PAccount previousValue = this._DefaultCustomerAccountRecord.Entity;
				// Reassigning the same loaded account fails this test and changes nothing.
				if (((previousValue != value) 
							|| (this._DefaultCustomerAccountRecord.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Reference cleared before removal, for the same reentry reason as in
						// Account.
						this._DefaultCustomerAccountRecord.Entity = null;
						previousValue.CompanySettings_DefCustomerAccount.Remove(this);
					}
					this._DefaultCustomerAccountRecord.Entity = value;
					if ((value != null))
					{
						value.CompanySettings_DefCustomerAccount.Add(this);
						// The id follows the new account's RecordID at the moment of assignment.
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
		/// Association to PPaymentMethod through DefaultCustomerPaymentMethodRecordId; the
		/// PPaymentMethod side collects these objects in CompanySettings.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefCustomerPaymentMethod", Storage="_PaymentMethod", ThisKey="DefaultCustomerPaymentMethodRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PPaymentMethod PaymentMethod
		{
			get
			{
				return this._PaymentMethod.Entity;
			}
			set
			{
				PPaymentMethod previousValue = this._PaymentMethod.Entity;
				if (((previousValue != value) 
							|| (this._PaymentMethod.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaymentMethod.Entity = null;
						previousValue.CompanySettings.Remove(this);
					}
					// New reference stored before the reverse Add, so any handler run by Add
					// already sees this object linked to the new method.
					this._PaymentMethod.Entity = value;
					if ((value != null))
					{
						value.CompanySettings.Add(this);
						// The raw id field is updated without passing through its guarded
						// property.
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
		/// Association to PCard through DefaultSalespersonRecordId, with the reverse list in
		/// PCard.CompanySettings.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefSalesperson", Storage="_Card", ThisKey="DefaultSalespersonRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.CompanySettings.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.CompanySettings.Add(this);
						// Assigning a card whose RecordID is 5 sets DefaultSalespersonRecordId to
						// 5; assigning null clears it.
						this._DefaultSalespersonRecordId = value.RecordID;
					}
					else
					{
						this._DefaultSalespersonRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		/// <summary>
		/// Association to PAccount through DefaultSupplierAccountRecordId, listed on the account
		/// side in CompanySettings_DefSupplierAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefSupplierAccount", Storage="_DefaultSupplierAccountRecord", ThisKey="DefaultSupplierAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount DefaultSupplierAccountRecord
		{
			get
			{
				return this._DefaultSupplierAccountRecord.Entity;
			}
			set
			{
				PAccount previousValue = this._DefaultSupplierAccountRecord.Entity;
				if (((previousValue != value) 
							|| (this._DefaultSupplierAccountRecord.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefaultSupplierAccountRecord.Entity = null;
						// Removal from the previous supplier account's collection happens before
						// the new one is linked, so the object never sits in two supplier lists.
						previousValue.CompanySettings_DefSupplierAccount.Remove(this);
					}
					this._DefaultSupplierAccountRecord.Entity = value;
					if ((value != null))
					{
						value.CompanySettings_DefSupplierAccount.Add(this);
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
		/// Association to PPaymentMethod through DefaultSupplierPaymentMethodRecordId; the reverse
		/// collection on PPaymentMethod is named Record.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefSupplierPaymentMethod", Storage="_DefaultSupplierPaymentMethodRecord", ThisKey="DefaultSupplierPaymentMethodRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PPaymentMethod DefaultSupplierPaymentMethodRecord
		{
			get
			{
				return this._DefaultSupplierPaymentMethodRecord.Entity;
			}
			set
			{
				PPaymentMethod previousValue = this._DefaultSupplierPaymentMethodRecord.Entity;
				if (((previousValue != value) 
							|| (this._DefaultSupplierPaymentMethodRecord.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefaultSupplierPaymentMethodRecord.Entity = null;
						// Detaches from the old method's Record collection, after the reference
						// has been cleared.
						previousValue.Record.Remove(this);
					}
					this._DefaultSupplierPaymentMethodRecord.Entity = value;
					if ((value != null))
					{
						value.Record.Add(this);
						// Copies the new method's key into the supplier-side id field.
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
		/// Association to PAccount through SuperPaymentAccountRecordId, with the reverse list in
		/// CompanySettings_SuperPayAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_SuperPayAccount", Storage="_SuperPaymentAccountRecord", ThisKey="SuperPaymentAccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount SuperPaymentAccountRecord
		{
			get
			{
				return this._SuperPaymentAccountRecord.Entity;
			}
			set
			{
				PAccount previousValue = this._SuperPaymentAccountRecord.Entity;
				if (((previousValue != value) 
							|| (this._SuperPaymentAccountRecord.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SuperPaymentAccountRecord.Entity = null;
						// An account may appear in up to four of this class's associations. Each
						// association updates only its own collection, so moving this one leaves
						// the others as they were.
						previousValue.CompanySettings_SuperPayAccount.Remove(this);
					}
					this._SuperPaymentAccountRecord.Entity = value;
					if ((value != null))
					{
						value.CompanySettings_SuperPayAccount.Add(this);
						this._SuperPaymentAccountRecordId = value.RecordID;
					}
					else
					{
						// Setting null leaves SuperPaymentAccountRecordId null, which saves as
						// NULL.
						this._SuperPaymentAccountRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("SuperPaymentAccountRecord");
				}
			}
		}
		
		/// <summary>
		/// NonSerialized on the compiler-made backing field keeps subscribers out of the serialized
		/// data. After deserialization both events have no subscribers, and the Send methods do
		/// nothing until someone subscribes again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every accepted change, always with the shared empty-name argument. It is
		/// virtual so a subclass can extend it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber, nothing is raised and the change still goes ahead.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is stored. It names the column property, or for an association
		/// the association property, and allocates a new argument only when someone is listening.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
