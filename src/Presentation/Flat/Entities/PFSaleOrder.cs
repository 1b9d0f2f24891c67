/*
 * Maps one row of the SaleOrder table to an object that LINQ to SQL can load, track and write
 * back, with a property per column and one per foreign-key or child relationship. Each column
 * setter does nothing when the new value equals the current one. Otherwise it raises
 * PropertyChanging, stores the value and raises PropertyChanged. The date and decimal setters
 * first reject values their SQL column types cannot hold. Each nullable key ID shares state with
 * its reference property: assigning a reference writes the ID field directly, and once a reference
 * is loaded or assigned the ID setter refuses changes. Child collections are EntitySets whose
 * attach and detach callbacks set each child's SaleOrder back-reference, and most reference
 * setters add or remove this order in the parent's collection.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
    /// <summary>
    /// The table mapping binds the class to SaleOrder. The two change interfaces let a DataContext
    /// hear of each edit as it happens: PropertyChanging before the field is written and
    /// PropertyChanged after.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="SaleOrder")]
    [Serializable]
    public class PFSaleOrder : INotifyPropertyChanging, INotifyPropertyChanged {
        /// <summary>
        /// Starts at zero on a new object and gets its real value from the database identity once
        /// the row is inserted.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Holds the row version; it stays null on a new object until the first write is synced
        /// back.
        /// </summary>
        private Binary _ChangeCtr;
        /// <summary>
        /// Starts as default(DateTime), which lies below the SQL datetime range, so a new order
        /// must be given a real date before it can be saved.
        /// </summary>
        private System.DateTime _DateOccurred;
        private string _Description;
        private string _Memo;
        private decimal _CachedAmount;
        private decimal _CachedAmountForeign;
        private string _Address;
        /// <summary>
        /// Nullable ints here and below compare with lifted equality, so null to null counts as no
        /// change while null to 0 counts as a change.
        /// </summary>
        private System.Nullable<int> _DeliveryIntention;
        private System.Nullable<int> _DeliveryAction;
        private string _ForeignCurrencyCode;
        private string _ReferenceForCard;
        private string _Comment;
        private System.Nullable<System.DateTime> _PromisedDate;
        private System.Nullable<decimal> _AllocatedAmount;
        private System.Nullable<decimal> _AllocatedAmountForeign;
        private int _Status;
        private decimal _CachedTaxAmount;
        private decimal _CachedTaxAmountForeign;
        private System.Nullable<decimal> _CurrencyExchangeRate;
        private System.Nullable<System.Guid> _UID;
        private System.DateTime _LastModified;
        private System.Nullable<int> _CategoryId;
        private System.Nullable<int> _CardId;
        private System.Nullable<int> _ForeignCurrencyId;
        private System.Nullable<int> _SalesPersonId;
        private System.Nullable<int> _ShippingMethodId;
        private System.Nullable<int> _ReferralSourceId;
        private System.Nullable<int> _TermsId;
        private System.Nullable<int> _OriginatingQuoteId;
        private System.Nullable<int> _SourceTemplateId;
        private System.Nullable<int> _BackOrderedSaleEventId;
        private System.Nullable<int> _ActivitySlipTransactionId;
        /// <summary>
        /// Every EntityRef starts as default, meaning nothing is loaded or assigned. Its
        /// HasLoadedOrAssignedValue flag decides whether the matching ID setter may still change
        /// the key.
        /// </summary>
        private EntityRef<PFCategory> _Category;
        private EntityRef<PFCard> _Card;
        private EntityRef<PFCurrency> _Currency;
        /// <summary>
        /// Holds a PFCard like _Card, but it is tied to SalesPersonId and to the card's
        /// SaleOrder_Card1 collection instead of its SaleOrder collection, so one card can fill
        /// both roles on the same order.
        /// </summary>
        private EntityRef<PFCard> _SalesPerson;
        private EntityRef<PFShippingMethod> _ShippingMethod;
        private EntityRef<PFReferralSource> _ReferralSource;
        private EntityRef<PFTerm> _Term;
        private EntityRef<PFSaleQuote> _SaleQuote;
        private EntityRef<PFSaleOrderTemplate> _SaleOrderTemplate;
        private EntityRef<PFBusinessEvent> _BackOrderedSaleEvent;
        private EntityRef<PFActivitySlipTransaction> _ActivitySlipTransaction;
        /// <summary>
        /// These four sets hold child rows whose key columns point back at RecordID. Only the
        /// constructor creates them; the collection setters Assign into them and never swap the
        /// instance.
        /// </summary>
        private EntitySet<PFBusinessEvent> _BusinessEvent;
        private EntitySet<PFBusinessEventLine> _BusinessEventLine;
        private EntitySet<PFSaleOrderLine> _SaleOrderLine;
        private EntitySet<PFSaleOrderProperty> _SaleOrderProperty;
        /// <summary>
        /// One static instance is shared by every order and every change notification, so raising
        /// PropertyChanging allocates nothing; unlike PropertyChanged, it carries no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// The references are left unloaded. Each set is built with an attach and a detach
        /// callback, so adding or removing a child through the set also fixes that child's
        /// SaleOrder back-reference.
        /// </summary>
        public PFSaleOrder() {
            this._Category = default(EntityRef<PFCategory>);
            this._Card = default(EntityRef<PFCard>);
            this._Currency = default(EntityRef<PFCurrency>);
            this._SalesPerson = default(EntityRef<PFCard>);
            this._ShippingMethod = default(EntityRef<PFShippingMethod>);
            this._ReferralSource = default(EntityRef<PFReferralSource>);
            this._Term = default(EntityRef<PFTerm>);
            this._SaleQuote = default(EntityRef<PFSaleQuote>);
            this._SaleOrderTemplate = default(EntityRef<PFSaleOrderTemplate>);
            this._BackOrderedSaleEvent = default(EntityRef<PFBusinessEvent>);
            this._ActivitySlipTransaction = default(EntityRef<PFActivitySlipTransaction>);
            this._BusinessEvent = new EntitySet<PFBusinessEvent>(new Action<PFBusinessEvent>(this.attach_BusinessEvent), new Action<PFBusinessEvent>(this.detach_BusinessEvent));
            this._BusinessEventLine = new EntitySet<PFBusinessEventLine>(new Action<PFBusinessEventLine>(this.attach_BusinessEventLine), new Action<PFBusinessEventLine>(this.detach_BusinessEventLine));
            this._SaleOrderLine = new EntitySet<PFSaleOrderLine>(new Action<PFSaleOrderLine>(this.attach_SaleOrderLine), new Action<PFSaleOrderLine>(this.detach_SaleOrderLine));
            this._SaleOrderProperty = new EntitySet<PFSaleOrderProperty>(new Action<PFSaleOrderProperty>(this.attach_SaleOrderProperty), new Action<PFSaleOrderProperty>(this.detach_SaleOrderProperty));
        }
        /// <summary>
        /// The identity key is generated by the database. AutoSync.OnInsert makes the DataContext
        /// copy the new value into this property after the insert, which is why a fresh object
        /// reads zero until then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public int RecordID {
            get {
                return this._RecordID;
            }
            set {
                // The equality guard means that assigning the current value raises no events and
                // marks nothing as changed.
                if ((this._RecordID != value)) {
                    // Raising PropertyChanging before the field is written lets a listening
                    // DataContext take the original values while they are still intact.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }        
        /// <summary>
        /// Maps a rowversion column as the version member. Since every other column is set to
        /// UpdateCheck.Never, this value alone decides whether an update or delete finds a
        /// conflicting change. AutoSync.Always refreshes it after each insert and update.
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
        /// UpdateCheck.Never keeps this column, like the rest, out of the concurrency check,
        /// leaving ChangeCtr to detect conflicts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOccurred", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime DateOccurred {
            get {
                return this._DateOccurred;
            }
            set {
                if ((this._DateOccurred != value)) {
                    // SQL datetime only spans 1753-01-01 to 9999-12-31 23:59:59.997. For example,
                    // DateTime.MinValue, or DateTime.MaxValue with its extra ticks, fails here.
                    // The check runs only when the value differs from the current one.
                    if ((value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)) {
                        // The exception carries the rejected value, and the field keeps its old
                        // value because nothing was written yet.
                        throw new Huxley.API.HuxleyDataException(ExceptionCodes.HuxDateException, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._DateOccurred = value;
                    this.SendPropertyChanged("DateOccurred");
                }
            }
        }        
        /// <summary>
        /// Strings compare by value here, so null and an empty string count as different and
        /// switching between them raises both events.
        /// </summary>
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Memo {
            get {
                return this._Memo;
            }
            set {
                if ((this._Memo != value)) {
                    this.SendPropertyChanging();
                    this._Memo = value;
                    this.SendPropertyChanged("Memo");
                }
            }
        }
        
        /// <summary>
        /// Decimal(19,6) leaves 13 digits before the point. The setter rejects a value such as
        /// 12,345,678,901,234 (14 integer digits) before storing it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal CachedAmount {
            get {
                return this._CachedAmount;
            }
            set {
                if ((this._CachedAmount != value)) {
                    try {
                            // The converted result is discarded; only whether the conversion
                            // throws matters, and the original decimal is what gets stored.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value),19,6);
                    }
                    catch(Exception ex) {
                            // Any conversion failure is rethrown as the project's data exception
                            // with the original attached as the inner exception, before any change
                            // event fires.
                            throw new Huxley.API.HuxleyDataException(ExceptionCodes.HuxDateException, ex);
                    }
                    this.SendPropertyChanging();
                    this._CachedAmount = value;
                    this.SendPropertyChanged("CachedAmount");
                }
            }
        }
        
        /// <summary>
        /// Uses the same Decimal(19,6) limit as CachedAmount and the same failure path.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedAmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal CachedAmountForeign {
            get {
                return this._CachedAmountForeign;
            }
            set {
                if ((this._CachedAmountForeign != value)) {
                    try {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value),19,6);
                    }
                    catch(Exception ex) {
                            throw new Huxley.API.HuxleyDataException(ExceptionCodes.HuxDateException, ex);
                    }
                    this.SendPropertyChanging();
                    this._CachedAmountForeign = value;
                    this.SendPropertyChanged("CachedAmountForeign");
                }
            }
        }
        
        /// <summary>
        /// The column allows up to 4000 characters. The setter itself checks no length and only
        /// compares and notifies.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
        public string Address {
            get {
                return this._Address;
            }
            set {
                if ((this._Address != value)) {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }
        
        /// <summary>
        /// Stored as a plain nullable int with no range check, so any integer or null is accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryIntention", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> DeliveryIntention {
            get {
                return this._DeliveryIntention;
            }
            set {
                if ((this._DeliveryIntention != value)) {
                    this.SendPropertyChanging();
                    this._DeliveryIntention = value;
                    this.SendPropertyChanged("DeliveryIntention");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryAction", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> DeliveryAction {
            get {
                return this._DeliveryAction;
            }
            set {
                if ((this._DeliveryAction != value)) {
                    this.SendPropertyChanging();
                    this._DeliveryAction = value;
                    this.SendPropertyChanged("DeliveryAction");
                }
            }
        }
        
        /// <summary>
        /// The column holds at most three characters, but the setter checks no length. This text is
        /// separate from ForeignCurrencyId, and neither the Currency setter nor ForeignCurrencyId
        /// updates it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyCode", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
        public string ForeignCurrencyCode {
            get {
                return this._ForeignCurrencyCode;
            }
            set {
                if ((this._ForeignCurrencyCode != value)) {
                    this.SendPropertyChanging();
                    this._ForeignCurrencyCode = value;
                    this.SendPropertyChanged("ForeignCurrencyCode");
                }
            }
        }
        
        /// <summary>
        /// Plain nullable text of up to 255 characters, handled like Description.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenceForCard", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string ReferenceForCard {
            get {
                return this._ReferenceForCard;
            }
            set {
                if ((this._ReferenceForCard != value)) {
                    this.SendPropertyChanging();
                    this._ReferenceForCard = value;
                    this.SendPropertyChanged("ReferenceForCard");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Comment {
            get {
                return this._Comment;
            }
            set {
                if ((this._Comment != value)) {
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                }
            }
        }
        
        /// <summary>
        /// Nullable date, unlike DateOccurred, so clearing it to null is allowed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromisedDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<System.DateTime> PromisedDate {
            get {
                return this._PromisedDate;
            }
            set {
                if ((this._PromisedDate != value)) {
                    // Null skips the range test. A value is held to the same SQL datetime limits
                    // as DateOccurred.
                    if ((value.HasValue && ((value.Value < (DateTime)SqlDateTime.MinValue) || (value.Value > (DateTime)SqlDateTime.MaxValue)))) {
                        throw new Huxley.API.HuxleyDataException(ExceptionCodes.HuxDateException, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._PromisedDate = value;
                    this.SendPropertyChanged("PromisedDate");
                }
            }
        }
        
        /// <summary>
        /// Nullable counterpart of the cached amounts, with the same 19,6 limit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocatedAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<decimal> AllocatedAmount {
            get {
                return this._AllocatedAmount;
            }
            set {
                if ((this._AllocatedAmount != value)) {
                    // Null skips the precision test entirely and is stored as is.
                    if (value.HasValue) {
                            try {
                                    SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value),19,6);
                            }
                            catch(Exception ex) {
                                    throw new Huxley.API.HuxleyDataException(ExceptionCodes.HuxDateException, ex);
                            }
                    }
                    this.SendPropertyChanging();
                    this._AllocatedAmount = value;
                    this.SendPropertyChanged("AllocatedAmount");
                }
            }
        }
        
        /// <summary>
        /// Same null handling and 19,6 limit as AllocatedAmount.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocatedAmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<decimal> AllocatedAmountForeign {
            get {
                return this._AllocatedAmountForeign;
            }
            set {
                if ((this._AllocatedAmountForeign != value)) {
                    if (value.HasValue) {
                            try {
                                    SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value),19,6);
                            }
                            catch(Exception ex) {
                                    throw new Huxley.API.HuxleyDataException(ExceptionCodes.HuxDateException, ex);
                            }
                    }
                    this.SendPropertyChanging();
                    this._AllocatedAmountForeign = value;
                    this.SendPropertyChanged("AllocatedAmountForeign");
                }
            }
        }
        
        /// <summary>
        /// Non-null int column. The setter accepts any integer and stores it unchecked.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int Status {
            get {
                return this._Status;
            }
            set {
                if ((this._Status != value)) {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }
        
        /// <summary>
        /// Non-null Decimal(19,6), checked like CachedAmount.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedTaxAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal CachedTaxAmount {
            get {
                return this._CachedTaxAmount;
            }
            set {
                if ((this._CachedTaxAmount != value)) {
                    try {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value),19,6);
                    }
                    catch(Exception ex) {
                            throw new Huxley.API.HuxleyDataException(ExceptionCodes.HuxDateException, ex);
                    }
                    this.SendPropertyChanging();
                    this._CachedTaxAmount = value;
                    this.SendPropertyChanged("CachedTaxAmount");
                }
            }
        }
        
        /// <summary>
        /// Non-null Decimal(19,6), checked like CachedAmount.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedTaxAmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal CachedTaxAmountForeign {
            get {
                return this._CachedTaxAmountForeign;
            }
            set {
                if ((this._CachedTaxAmountForeign != value)) {
                    try {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value),19,6);
                    }
                    catch(Exception ex) {
                            throw new Huxley.API.HuxleyDataException(ExceptionCodes.HuxDateException, ex);
                    }
                    this.SendPropertyChanging();
                    this._CachedTaxAmountForeign = value;
                    this.SendPropertyChanged("CachedTaxAmountForeign");
                }
            }
        }
        
        /// <summary>
        /// Scale 8 here instead of 6, so only 11 digits fit before the point. For example,
        /// 123,456,789,012 (12 digits) is rejected, while 1.23456789 fits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyExchangeRate", DbType="Decimal(19,8)", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<decimal> CurrencyExchangeRate {
            get {
                return this._CurrencyExchangeRate;
            }
            set {
                if ((this._CurrencyExchangeRate != value)) {
                    if (value.HasValue) {
                            try {
                                    // Converts to 19,8 to match this column; the other decimal
                                    // setters use 19,6.
                                    SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value),19,8);
                            }
                            catch(Exception ex) {
                                    throw new Huxley.API.HuxleyDataException(ExceptionCodes.HuxDateException, ex);
                            }
                    }
                    this.SendPropertyChanging();
                    this._CurrencyExchangeRate = value;
                    this.SendPropertyChanged("CurrencyExchangeRate");
                }
            }
        }
        
        /// <summary>
        /// Nullable Guid with lifted equality, so assigning null to an empty field is a no-op.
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
        /// Held to the same SQL datetime limits as DateOccurred. Nothing in this class sets it
        /// automatically, so callers must assign it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime LastModified {
            get {
                return this._LastModified;
            }
            set {
                if ((this._LastModified != value)) {
                    if ((value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)) {
                        throw new Huxley.API.HuxleyDataException(ExceptionCodes.HuxDateException, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                }
            }
        }
        
        /// <summary>
        /// Raw foreign key for Category. It can be changed here only while the Category reference
        /// has been neither loaded nor assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> CategoryId {
            get {
                return this._CategoryId;
            }
            set {
                if ((this._CategoryId != value)) {
                    // Once Category has a loaded or assigned value, the key must be changed
                    // through Category instead. Otherwise the key and the reference could point at
                    // different rows, so LINQ to SQL's own exception is thrown.
                    if (this._Category.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CategoryId = value;
                    this.SendPropertyChanged("CategoryId");
                }
            }
        }
        
        /// <summary>
        /// Key for Card, guarded by _Card in the same way as CategoryId.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> CardId {
            get {
                return this._CardId;
            }
            set {
                if ((this._CardId != value)) {
                    if (this._Card.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CardId = value;
                    this.SendPropertyChanged("CardId");
                }
            }
        }

        /// <summary>
        /// Key for the Currency reference, and its guard checks _Currency despite the different
        /// name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ForeignCurrencyId {
            get {
                return this._ForeignCurrencyId;
            }
            set {
                if ((this._ForeignCurrencyId != value)) {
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
        /// Key for SalesPerson. Its guard checks _SalesPerson, not _Card, even though both hold a
        /// PFCard.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesPersonId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> SalesPersonId {
            get {
                return this._SalesPersonId;
            }
            set {
                if ((this._SalesPersonId != value)) {
                    if (this._SalesPerson.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SalesPersonId = value;
                    this.SendPropertyChanged("SalesPersonId");
                }
            }
        }
        
        /// <summary>
        /// Key for ShippingMethod, guarded by _ShippingMethod.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingMethodId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ShippingMethodId {
            get {
                return this._ShippingMethodId;
            }
            set {
                if ((this._ShippingMethodId != value)) {
                    if (this._ShippingMethod.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ShippingMethodId = value;
                    this.SendPropertyChanged("ShippingMethodId");
                }
            }
        }
        
        /// <summary>
        /// Key for ReferralSource, guarded by _ReferralSource.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferralSourceId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ReferralSourceId {
            get {
                return this._ReferralSourceId;
            }
            set {
                if ((this._ReferralSourceId != value)) {
                    if (this._ReferralSource.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ReferralSourceId = value;
                    this.SendPropertyChanged("ReferralSourceId");
                }
            }
        }
        
        /// <summary>
        /// Key for the Term reference, guarded by _Term.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TermsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> TermsId {
            get {
                return this._TermsId;
            }
            set {
                if ((this._TermsId != value)) {
                    if (this._Term.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TermsId = value;
                    this.SendPropertyChanged("TermsId");
                }
            }
        }
        
        /// <summary>
        /// Key for the SaleQuote reference, guarded by _SaleQuote.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OriginatingQuoteId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> OriginatingQuoteId {
            get {
                return this._OriginatingQuoteId;
            }
            set {
                if ((this._OriginatingQuoteId != value)) {
                    if (this._SaleQuote.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._OriginatingQuoteId = value;
                    this.SendPropertyChanged("OriginatingQuoteId");
                }
            }
        }
        
        /// <summary>
        /// Key for the SaleOrderTemplate reference, guarded by _SaleOrderTemplate.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceTemplateId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> SourceTemplateId {
            get {
                return this._SourceTemplateId;
            }
            set {
                if ((this._SourceTemplateId != value)) {
                    if (this._SaleOrderTemplate.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SourceTemplateId = value;
                    this.SendPropertyChanged("SourceTemplateId");
                }
            }
        }
        
        /// <summary>
        /// Key for BackOrderedSaleEvent. This is a separate link to a business event from the
        /// BusinessEvent child set, which joins on the event's SourceSaleOrderId.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackOrderedSaleEventId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> BackOrderedSaleEventId {
            get {
                return this._BackOrderedSaleEventId;
            }
            set {
                if ((this._BackOrderedSaleEventId != value)) {
                    if (this._BackOrderedSaleEvent.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BackOrderedSaleEventId = value;
                    this.SendPropertyChanged("BackOrderedSaleEventId");
                }
            }
        }
        
        /// <summary>
        /// Key for ActivitySlipTransaction, guarded by _ActivitySlipTransaction.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivitySlipTransactionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ActivitySlipTransactionId {
            get {
                return this._ActivitySlipTransactionId;
            }
            set {
                if ((this._ActivitySlipTransactionId != value)) {
                    if (this._ActivitySlipTransaction.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ActivitySlipTransactionId = value;
                    this.SendPropertyChanged("ActivitySlipTransactionId");
                }
            }
        }
        
        /// <summary>
        /// Navigation to the category row joined by CategoryId. The setter keeps three things in
        /// step: the EntityRef, the category's SaleOrder collection and the CategoryId field.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCategory Category {
            get {
                return this._Category.Entity;
            }
            set {
                PFCategory previousValue = this._Category.Entity;
                // The setter also proceeds when the value is unchanged but nothing is loaded or
                // assigned yet. Assigning null to an unloaded reference therefore still marks it
                // as assigned, which then blocks the CategoryId setter.
                if (((previousValue != value) 
                            || (this._Category.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        // Entity is cleared before Remove. If Remove leads back into this setter
                        // with null, that re-entrant call finds the reference already null and
                        // assigned, and returns without doing anything.
                        this._Category.Entity = null;
                        previousValue.SaleOrder.Remove(this);
                    }
                    this._Category.Entity = value;
                    if ((value != null)) {
                        // By the time Add runs, Entity already equals value, so a call back into
                        // this setter with the same category is a no-op.
                        value.SaleOrder.Add(this);
                        // Writes the field directly, which skips the CategoryId setter's guard and
                        // its separate notification; only "Category" is announced. Example:
                        // assigning a category with RecordID 7 leaves CategoryId reading 7.
                        this._CategoryId = value.RecordID;
                    }
                    else {
                        // Clearing the reference also clears the key, so saving writes NULL to
                        // CategoryId.
                        this._CategoryId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Category");
                }
            }
        }

        /// <summary>
        /// Same three-way sync as Category, against CardId and the card's SaleOrder collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCard Card {
            get {
                return this._Card.Entity;
            }
            set {
                PFCard previousValue = this._Card.Entity;
                if (((previousValue != value) 
                            || (this._Card.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._Card.Entity = null;
                        previousValue.SaleOrder.Remove(this);
                    }
                    this._Card.Entity = value;
                    if ((value != null)) {
                        value.SaleOrder.Add(this);
                        this._CardId = value.RecordID;
                    }
                    else {
                        this._CardId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Card");
                }
            }
        }
        
        /// <summary>
        /// Joins ForeignCurrencyId to the currency's RecordID, and so has no column of its own.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCurrency Currency {
            get {
                return this._Currency.Entity;
            }
            set {
                PFCurrency previousValue = this._Currency.Entity;
                // Unlike the other references, this setter does not add to or remove from any
                // collection on the currency. It does keep ForeignCurrencyId in step.
                if (((previousValue != value) 
                            || (this._Currency.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    // No clearing step is needed before the assignment because there is no
                    // collection to remove this order from.
                    this._Currency.Entity = value;
                    if ((value != null)) {
                        this._ForeignCurrencyId = value.RecordID;
                    }
                    else {
                        this._ForeignCurrencyId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Currency");
                }
            }
        }
        
        /// <summary>
        /// Second link to a PFCard. It keeps SalesPersonId in step and uses the card's
        /// SaleOrder_Card1 collection, so changing it leaves the customer Card link untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_Card1", Storage="_SalesPerson", ThisKey="SalesPersonId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCard SalesPerson {
            get {
                return this._SalesPerson.Entity;
            }
            set {
                PFCard previousValue = this._SalesPerson.Entity;
                if (((previousValue != value) 
                            || (this._SalesPerson.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._SalesPerson.Entity = null;
                        // Removes this order from the old card's SaleOrder_Card1, not from
                        // SaleOrder, which belongs to the Card relationship.
                        previousValue.SaleOrder_Card1.Remove(this);
                    }
                    this._SalesPerson.Entity = value;
                    if ((value != null)) {
                        value.SaleOrder_Card1.Add(this);
                        this._SalesPersonId = value.RecordID;
                    }
                    else {
                        this._SalesPersonId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("SalesPerson");
                }
            }
        }
        
        /// <summary>
        /// Same sync pattern, against ShippingMethodId and the shipping method's SaleOrder
        /// collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
        public PFShippingMethod ShippingMethod {
            get {
                return this._ShippingMethod.Entity;
            }
            set {
                PFShippingMethod previousValue = this._ShippingMethod.Entity;
                if (((previousValue != value) 
                            || (this._ShippingMethod.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._ShippingMethod.Entity = null;
                        previousValue.SaleOrder.Remove(this);
                    }
                    this._ShippingMethod.Entity = value;
                    if ((value != null)) {
                        value.SaleOrder.Add(this);
                        this._ShippingMethodId = value.RecordID;
                    }
                    else {
                        this._ShippingMethodId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ShippingMethod");
                }
            }
        }
        
        /// <summary>
        /// Same sync pattern, against ReferralSourceId and the referral source's SaleOrder
        /// collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_ReferralSource", Storage="_ReferralSource", ThisKey="ReferralSourceId", OtherKey="RecordID", IsForeignKey=true)]
        public PFReferralSource ReferralSource {
            get {
                return this._ReferralSource.Entity;
            }
            set {
                PFReferralSource previousValue = this._ReferralSource.Entity;
                if (((previousValue != value) 
                            || (this._ReferralSource.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._ReferralSource.Entity = null;
                        previousValue.SaleOrder.Remove(this);
                    }
                    this._ReferralSource.Entity = value;
                    if ((value != null)) {
                        value.SaleOrder.Add(this);
                        this._ReferralSourceId = value.RecordID;
                    }
                    else {
                        this._ReferralSourceId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ReferralSource");
                }
            }
        }
        
        /// <summary>
        /// Same sync pattern, writing TermsId and using the term's SaleOrder collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
        public PFTerm Term {
            get {
                return this._Term.Entity;
            }
            set {
                PFTerm previousValue = this._Term.Entity;
                if (((previousValue != value) 
                            || (this._Term.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._Term.Entity = null;
                        previousValue.SaleOrder.Remove(this);
                    }
                    this._Term.Entity = value;
                    if ((value != null)) {
                        value.SaleOrder.Add(this);
                        this._TermsId = value.RecordID;
                    }
                    else {
                        this._TermsId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Term");
                }
            }
        }
        
        /// <summary>
        /// Same sync pattern, writing OriginatingQuoteId and using the quote's SaleOrder
        /// collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_SaleQuote", Storage="_SaleQuote", ThisKey="OriginatingQuoteId", OtherKey="RecordID", IsForeignKey=true)]
        public PFSaleQuote SaleQuote {
            get {
                return this._SaleQuote.Entity;
            }
            set {
                PFSaleQuote previousValue = this._SaleQuote.Entity;
                if (((previousValue != value) 
                            || (this._SaleQuote.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._SaleQuote.Entity = null;
                        previousValue.SaleOrder.Remove(this);
                    }
                    this._SaleQuote.Entity = value;
                    if ((value != null)) {
                        value.SaleOrder.Add(this);
                        this._OriginatingQuoteId = value.RecordID;
                    }
                    else {
                        this._OriginatingQuoteId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("SaleQuote");
                }
            }
        }
        
        /// <summary>
        /// Same sync pattern, writing SourceTemplateId and using the template's SaleOrder
        /// collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_SaleOrderTemplate", Storage="_SaleOrderTemplate", ThisKey="SourceTemplateId", OtherKey="RecordID", IsForeignKey=true)]
        public PFSaleOrderTemplate SaleOrderTemplate {
            get {
                return this._SaleOrderTemplate.Entity;
            }
            set {
                PFSaleOrderTemplate previousValue = this._SaleOrderTemplate.Entity;
                if (((previousValue != value) 
                            || (this._SaleOrderTemplate.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._SaleOrderTemplate.Entity = null;
                        previousValue.SaleOrder.Remove(this);
                    }
                    this._SaleOrderTemplate.Entity = value;
                    if ((value != null)) {
                        value.SaleOrder.Add(this);
                        this._SourceTemplateId = value.RecordID;
                    }
                    else {
                        this._SourceTemplateId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("SaleOrderTemplate");
                }
            }
        }
        
        /// <summary>
        /// Links to one business event through BackOrderedSaleEventId and registers this order in
        /// that event's SaleBackOrder_BusinessEvent collection. That event need not be one of the
        /// events in this order's BusinessEvent set.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleBackOrder_BusinessEvent", Storage="_BackOrderedSaleEvent", ThisKey="BackOrderedSaleEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PFBusinessEvent BackOrderedSaleEvent {
            get {
                return this._BackOrderedSaleEvent.Entity;
            }
            set {
                PFBusinessEvent previousValue = this._BackOrderedSaleEvent.Entity;
                if (((previousValue != value) 
                            || (this._BackOrderedSaleEvent.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._BackOrderedSaleEvent.Entity = null;
                        // Uses the event's SaleBackOrder_BusinessEvent collection, not a SaleOrder
                        // collection, for this relationship.
                        previousValue.SaleBackOrder_BusinessEvent.Remove(this);
                    }
                    this._BackOrderedSaleEvent.Entity = value;
                    if ((value != null)) {
                        value.SaleBackOrder_BusinessEvent.Add(this);
                        this._BackOrderedSaleEventId = value.RecordID;
                    }
                    else {
                        this._BackOrderedSaleEventId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("BackOrderedSaleEvent");
                }
            }
        }
        
        /// <summary>
        /// Same sync pattern, writing ActivitySlipTransactionId and using the transaction's
        /// SaleOrder collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_ActivitySlipTransaction", Storage="_ActivitySlipTransaction", ThisKey="ActivitySlipTransactionId", OtherKey="RecordID", IsForeignKey=true)]
        public PFActivitySlipTransaction ActivitySlipTransaction {
            get {
                return this._ActivitySlipTransaction.Entity;
            }
            set {
                PFActivitySlipTransaction previousValue = this._ActivitySlipTransaction.Entity;
                if (((previousValue != value) 
                            || (this._ActivitySlipTransaction.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._ActivitySlipTransaction.Entity = null;
                        previousValue.SaleOrder.Remove(this);
                    }
                    this._ActivitySlipTransaction.Entity = value;
                    if ((value != null)) {
                        value.SaleOrder.Add(this);
                        this._ActivitySlipTransactionId = value.RecordID;
                    }
                    else {
                        this._ActivitySlipTransactionId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ActivitySlipTransaction");
                }
            }
        }
        
        /// <summary>
        /// Business events whose SourceSaleOrderId equals this RecordID. DeleteRule NO ACTION means
        /// the database does not cascade a delete of this order to them.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_SaleOrder", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="SourceSaleOrderId", DeleteRule="NO ACTION")]
        public EntitySet<PFBusinessEvent> BusinessEvent {
            get {
                return this._BusinessEvent;
            }
            set {
                // Assign replaces the contents of the existing set, so each removed child goes
                // through detach_BusinessEvent and each added child through attach_BusinessEvent.
                this._BusinessEvent.Assign(value);
            }
        }
        
        /// <summary>
        /// Lines whose SaleOrderId equals this RecordID. Replacing the set runs the detach and
        /// attach callbacks for each line.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_SaleOrder", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="SaleOrderId", DeleteRule="NO ACTION")]
        public EntitySet<PFBusinessEventLine> BusinessEventLine {
            get {
                return this._BusinessEventLine;
            }
            set {
                this._BusinessEventLine.Assign(value);
            }
        }
        
        /// <summary>
        /// Order lines joined on ParentSaleOrderId rather than SaleOrderId, with no cascade on
        /// delete.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_SaleOrder", Storage="_SaleOrderLine", ThisKey="RecordID", OtherKey="ParentSaleOrderId", DeleteRule="NO ACTION")]
        public EntitySet<PFSaleOrderLine> SaleOrderLine {
            get {
                return this._SaleOrderLine;
            }
            set {
                this._SaleOrderLine.Assign(value);
            }
        }
        
        /// <summary>
        /// Properties joined on SaleOrderId, with no cascade on delete. Assigning a new sequence
        /// re-parents each item through the callbacks below.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderProperty_SaleOrder", Storage="_SaleOrderProperty", ThisKey="RecordID", OtherKey="SaleOrderId", DeleteRule="NO ACTION")]
        public EntitySet<PFSaleOrderProperty> SaleOrderProperty {
            get {
                return this._SaleOrderProperty;
            }
            set {
                this._SaleOrderProperty.Assign(value);
            }
        }
        
        /// <summary>
        /// Handlers are excluded from serialization, so a deserialized copy starts with no
        /// subscribers, including any DataContext that was tracking the original.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before any column, reference or child-set change, always with the shared
        /// name-less arguments. Subclasses may override it to hook every pending change.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after a column or reference setter stores its value, with that property's name.
        /// The child-set callbacks do not call it.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Called by the BusinessEvent set when an event is added. It notifies this order first and
        /// then points the event's SaleOrder reference here, so the child's side matches the set.
        /// </summary>
        private void attach_BusinessEvent(PFBusinessEvent entity) {
            this.SendPropertyChanging();
            entity.SaleOrder = this;
        }
        
        /// <summary>
        /// Called when an event leaves the set. It clears the event's SaleOrder reference so the
        /// event no longer points at this order.
        /// </summary>
        private void detach_BusinessEvent(PFBusinessEvent entity) {
            this.SendPropertyChanging();
            entity.SaleOrder = null;
        }
        
        /// <summary>
        /// Attach callback for BusinessEventLine; it sets the line's SaleOrder back to this order.
        /// </summary>
        private void attach_BusinessEventLine(PFBusinessEventLine entity) {
            this.SendPropertyChanging();
            entity.SaleOrder = this;
        }
        
        /// <summary>
        /// Detach callback for BusinessEventLine; it clears the line's SaleOrder reference.
        /// </summary>
        private void detach_BusinessEventLine(PFBusinessEventLine entity) {
            this.SendPropertyChanging();
            entity.SaleOrder = null;
        }
        
        /// <summary>
        /// Attach callback for SaleOrderLine. The child property is named SaleOrder even though the
        /// key column is ParentSaleOrderId.
        /// </summary>
        private void attach_SaleOrderLine(PFSaleOrderLine entity) {
            this.SendPropertyChanging();
            entity.SaleOrder = this;
        }
        
        /// <summary>
        /// Detach callback for SaleOrderLine; it clears the line's SaleOrder reference.
        /// </summary>
        private void detach_SaleOrderLine(PFSaleOrderLine entity) {
            this.SendPropertyChanging();
            entity.SaleOrder = null;
        }
        
        /// <summary>
        /// Attach callback for SaleOrderProperty; it sets the property row's SaleOrder to this
        /// order.
        /// </summary>
        private void attach_SaleOrderProperty(PFSaleOrderProperty entity) {
            this.SendPropertyChanging();
            entity.SaleOrder = this;
        }
        
        /// <summary>
        /// Detach callback for SaleOrderProperty; it clears the row's SaleOrder reference.
        /// </summary>
        private void detach_SaleOrderProperty(PFSaleOrderProperty entity) {
            this.SendPropertyChanging();
            entity.SaleOrder = null;
        }
    }
}
