/*
 * Maps one row of the CustomerSellingDetails table for LINQ to SQL and keeps its scalar columns,
 * foreign-key ids and related entity references consistent while raising change notifications.
 * Most setters follow one path: return early if the value is unchanged, validate, raise
 * PropertyChanging, write the backing field, then raise PropertyChanged with the property name.
 * The foreign-key id setters refuse to change once the matching EntityRef has been loaded or
 * assigned. The association setters move this object from the old parent's collection to the new
 * parent's and copy the new parent's RecordID into the key field. Decimal money columns are tested
 * against Decimal(19,6) before they are stored.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;
    using System.Threading;
    using VALNEVIK.Huxley.API;

    /// <summary>
    /// The Table attribute binds the class to the CustomerSellingDetails table, and every mapped
    /// property below names its backing field through Storage, so LINQ to SQL reads and writes
    /// those fields directly when it loads a row, bypassing the setters and their checks.
    /// </summary>
    [Serializable, Table(Name="CustomerSellingDetails")]
    public class PCustomerSellingDetails : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Identity key generated by the database; it stays 0 on a new object until an insert reads
        /// the generated value back.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row version used for optimistic concurrency; null on a new object until the first insert
        /// reads it back.
        /// </summary>
        private Binary _ChangeCtr;
        /// <summary>
        /// Key into PCard.RecordID, kept in step with _Card by the Card setter and locked against
        /// direct edits once _Card holds a value.
        /// </summary>
        private int _CustomerId;
        private int _InvoiceLayoutType;
        private int _InvoiceDeliveryType;
        private string _Memo;
        /// <summary>
        /// BillingRate, CreditLimit and CreditLimitForeign share the same Decimal(19,6) fit test in
        /// their setters before being stored.
        /// </summary>
        private decimal _BillingRate;
        private string _ABNNumber;
        private string _ABNBranch;
        private string _TaxIdNumber;
        private bool _UseCustomerTaxCode;
        private decimal _CreditLimit;
        private decimal _CreditLimitForeign;
        private bool _IsOnHold;
        /// <summary>
        /// Mapped to a SQL Float, so unlike the decimal fields it gets no precision or range test
        /// in its setter.
        /// </summary>
        private double _VolumeDiscount;
        /// <summary>
        /// TermsId, TaxCodeId and FreightTaxCodeId are NOT NULL keys; clearing their associations
        /// writes 0 into them rather than null.
        /// </summary>
        private int _TermsId;
        /// <summary>
        /// The nullable keys below are reset to null when their association is set to null.
        /// </summary>
        private int? _PriceLevelId;
        private int? _IncomeAccountId;
        private int? _SalesPersonId;
        private int? _CommentId;
        private int? _ShippingMethodId;
        private int _TaxCodeId;
        private int _FreightTaxCodeId;
        private string _PrintedForm;
        /// <summary>
        /// Each EntityRef holds the related row for one key field above; once it has loaded or been
        /// assigned, that key's setter throws instead of changing the id.
        /// </summary>
        private EntityRef<PAccount> _Account;
        private EntityRef<PCard> _Card;
        private EntityRef<PComment> _Comment;
        /// <summary>
        /// Second reference to PCard, keyed by SalesPersonId and listed on the card's
        /// CustomerSellingDetails_Employee collection, so the same card type can appear in both
        /// roles without the two lists mixing.
        /// </summary>
        private EntityRef<PCard> _SalesPerson;
        private EntityRef<PPriceLevel> _PriceLevel;
        private EntityRef<PShippingMethod> _ShippingMethod;
        private EntityRef<PTaxCode> _TaxCode;
        /// <summary>
        /// Second reference to PTaxCode, keyed by FreightTaxCodeId and listed on the tax code's
        /// CustomerSellingDetails_TaxCode1 collection rather than CustomerSellingDetails.
        /// </summary>
        private EntityRef<PTaxCode> _FreightTaxCode;
        private EntityRef<PTerm> _Term;

        /// <summary>
        /// Starts every association empty: a default EntityRef holds no entity and reports
        /// HasLoadedOrAssignedValue as false, so the key setters may change ids freely until a
        /// related entity is loaded or assigned through an association property.
        /// </summary>
        public PCustomerSellingDetails()
        {
            _Account = default(EntityRef<PAccount>);
            _Card = default(EntityRef<PCard>);
            _Comment = default(EntityRef<PComment>);
            _SalesPerson = default(EntityRef<PCard>);
            _PriceLevel = default(EntityRef<PPriceLevel>);
            _ShippingMethod = default(EntityRef<PShippingMethod>);
            _TaxCode = default(EntityRef<PTaxCode>);
            _FreightTaxCode = default(EntityRef<PTaxCode>);
            _Term = default(EntityRef<PTerm>);
        }

        /// <summary>
        /// The database assigns this identity value; AutoSync.OnInsert makes LINQ to SQL copy it
        /// into _RecordID after an insert, and UpdateCheck.Never keeps it out of any per-column
        /// conflict comparison.
        /// </summary>
        [Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Assigning the current value returns here, so it raises no events and the change
                // tracker sees nothing modified; the same early return appears in every setter.
                if (this._RecordID != value)
                {
                    // PropertyChanging is raised before the write so a listening change tracker
                    // can capture the original state; raising it after the assignment would let it
                    // see only the new value.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// IsVersion makes this rowversion the concurrency token, so LINQ to SQL puts it into the
        /// WHERE clause of updates and deletes instead of comparing each column, which is why every
        /// other column carries UpdateCheck.Never. AutoSync.Always refreshes it after every insert
        /// and update, so a second SubmitChanges compares against the latest version.
        /// </summary>
        [Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public Binary ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Binary compares by content, so assigning a different instance holding the same
                // bytes is not treated as a change.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }
        
        /// <summary>
        /// Key into PCard.RecordID through the Card association; it can be set directly only while
        /// Card has never been loaded or assigned.
        /// </summary>
        [Column(Storage="_CustomerId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int CustomerId
        {
            get
            {
                return this._CustomerId;
            }
            set
            {
                if (this._CustomerId != value)
                {
                    // Once Card holds a value, the id must be changed by assigning Card; writing
                    // only the raw id would leave the key and the referenced card disagreeing, so
                    // ForeignKeyReferenceAlreadyHasValueException is thrown and nothing is changed
                    // or announced.
                    if (this._Card.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CustomerId = value;
                    this.SendPropertyChanged("CustomerId");
                }
            }
        }
        
        [Column(Storage="_InvoiceLayoutType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int InvoiceLayoutType
        {
            get
            {
                return this._InvoiceLayoutType;
            }
            set
            {
                if (this._InvoiceLayoutType != value)
                {
                    this.SendPropertyChanging();
                    this._InvoiceLayoutType = value;
                    this.SendPropertyChanged("InvoiceLayoutType");
                }
            }
        }
        
        [Column(Storage="_InvoiceDeliveryType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int InvoiceDeliveryType
        {
            get
            {
                return this._InvoiceDeliveryType;
            }
            set
            {
                if (this._InvoiceDeliveryType != value)
                {
                    this.SendPropertyChanging();
                    this._InvoiceDeliveryType = value;
                    this.SendPropertyChanged("InvoiceDeliveryType");
                }
            }
        }
        
        /// <summary>
        /// The setter applies no length check; the column accepts null and up to 4000 characters,
        /// and string inequality here compares contents.
        /// </summary>
        [Column(Storage="_Memo", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
        public string Memo
        {
            get
            {
                return this._Memo;
            }
            set
            {
                if (this._Memo != value)
                {
                    this.SendPropertyChanging();
                    this._Memo = value;
                    this.SendPropertyChanged("Memo");
                }
            }
        }
        
        /// <summary>
        /// Money-style column stored as Decimal(19,6); the setter rejects values that would not fit
        /// before any event fires.
        /// </summary>
        [Column(Storage="_BillingRate", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal BillingRate
        {
            get
            {
                return this._BillingRate;
            }
            set
            {
                if (this._BillingRate != value)
                {
                    // ConvertToPrecScale serves only as a fit test for 19 digits with 6 after the
                    // point, leaving 13 before it; its result is discarded and the original
                    // decimal is stored. For example 9999999999999.5 fits, while 10000000000000
                    // needs 14 integer digits and throws.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 0x13, 6);
                    }
                    catch (Exception exception)
                    {
                        // Whatever the check throws is rethrown as HuxleyDataException with
                        // OverFlowError, keeping the original as inner exception; no events have
                        // fired yet, so the field and subscribers see no change.
                        throw new HuxleyDataException(ExceptionCodes.OverFlowError, exception);
                    }
                    this.SendPropertyChanging();
                    this._BillingRate = value;
                    this.SendPropertyChanged("BillingRate");
                }
            }
        }
        
        [Column(Storage="_ABNNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string ABNNumber
        {
            get
            {
                return this._ABNNumber;
            }
            set
            {
                if (this._ABNNumber != value)
                {
                    this.SendPropertyChanging();
                    this._ABNNumber = value;
                    this.SendPropertyChanged("ABNNumber");
                }
            }
        }
        
        [Column(Storage="_ABNBranch", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string ABNBranch
        {
            get
            {
                return this._ABNBranch;
            }
            set
            {
                if (this._ABNBranch != value)
                {
                    this.SendPropertyChanging();
                    this._ABNBranch = value;
                    this.SendPropertyChanged("ABNBranch");
                }
            }
        }
        
        [Column(Storage="_TaxIdNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string TaxIdNumber
        {
            get
            {
                return this._TaxIdNumber;
            }
            set
            {
                if (this._TaxIdNumber != value)
                {
                    this.SendPropertyChanging();
                    this._TaxIdNumber = value;
                    this.SendPropertyChanged("TaxIdNumber");
                }
            }
        }
        
        [Column(Storage="_UseCustomerTaxCode", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool UseCustomerTaxCode
        {
            get
            {
                return this._UseCustomerTaxCode;
            }
            set
            {
                if (this._UseCustomerTaxCode != value)
                {
                    this.SendPropertyChanging();
                    this._UseCustomerTaxCode = value;
                    this.SendPropertyChanged("UseCustomerTaxCode");
                }
            }
        }
        
        [Column(Storage="_CreditLimit", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal CreditLimit
        {
            get
            {
                return this._CreditLimit;
            }
            set
            {
                if (this._CreditLimit != value)
                {
                    // Same Decimal(19,6) fit test as BillingRate, run before PropertyChanging so a
                    // rejected credit limit leaves the object untouched.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 0x13, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new HuxleyDataException(ExceptionCodes.OverFlowError, exception);
                    }
                    this.SendPropertyChanging();
                    this._CreditLimit = value;
                    this.SendPropertyChanged("CreditLimit");
                }
            }
        }
        
        [Column(Storage="_CreditLimitForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal CreditLimitForeign
        {
            get
            {
                return this._CreditLimitForeign;
            }
            set
            {
                if (this._CreditLimitForeign != value)
                {
                    // Same Decimal(19,6) fit test again; the foreign-currency limit is validated
                    // independently of CreditLimit and no relation between the two is enforced
                    // here.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 0x13, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new HuxleyDataException(ExceptionCodes.OverFlowError, exception);
                    }
                    this.SendPropertyChanging();
                    this._CreditLimitForeign = value;
                    this.SendPropertyChanged("CreditLimitForeign");
                }
            }
        }
        
        [Column(Storage="_IsOnHold", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool IsOnHold
        {
            get
            {
                return this._IsOnHold;
            }
            set
            {
                if (this._IsOnHold != value)
                {
                    this.SendPropertyChanging();
                    this._IsOnHold = value;
                    this.SendPropertyChanged("IsOnHold");
                }
            }
        }
        
        /// <summary>
        /// Float maps to double, so the value is stored as given with no range or precision check.
        /// </summary>
        [Column(Storage="_VolumeDiscount", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public double VolumeDiscount
        {
            get
            {
                return this._VolumeDiscount;
            }
            set
            {
                if (this._VolumeDiscount != value)
                {
                    this.SendPropertyChanging();
                    this._VolumeDiscount = value;
                    this.SendPropertyChanged("VolumeDiscount");
                }
            }
        }
        
        /// <summary>
        /// Key into PTerm.RecordID, guarded by _Term in the same way CustomerId is guarded by
        /// _Card.
        /// </summary>
        [Column(Storage="_TermsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int TermsId
        {
            get
            {
                return this._TermsId;
            }
            set
            {
                if (this._TermsId != value)
                {
                    // Once Term has been loaded or assigned, TermsId can only move by assigning
                    // Term, which writes _TermsId itself.
                    if (this._Term.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TermsId = value;
                    this.SendPropertyChanged("TermsId");
                }
            }
        }
        
        /// <summary>
        /// Nullable key into PPriceLevel.RecordID; when it is null the PriceLevel association has
        /// nothing to point to.
        /// </summary>
        [Column(Storage="_PriceLevelId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public int? PriceLevelId
        {
            get
            {
                return this._PriceLevelId;
            }
            set
            {
                int? nullable = this._PriceLevelId;
                int? nullable2 = value;
                // A nullable change is detected when the underlying values differ or exactly one
                // side is null. For example old null and new 0 give equal GetValueOrDefault
                // results but different HasValue, so it counts as a change; old 5 and new 5 pass
                // neither test and return early.
                if (((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue)))
                {
                    // After PriceLevel has been loaded or assigned, the id must be changed through
                    // PriceLevel instead, so this throws before any event fires.
                    if (this._PriceLevel.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PriceLevelId = value;
                    this.SendPropertyChanged("PriceLevelId");
                }
            }
        }
        
        /// <summary>
        /// Nullable key into PAccount.RecordID, exposed through the Account association.
        /// </summary>
        [Column(Storage="_IncomeAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public int? IncomeAccountId
        {
            get
            {
                return this._IncomeAccountId;
            }
            set
            {
                int? nullable = this._IncomeAccountId;
                int? nullable2 = value;
                if (((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue)))
                {
                    // Guarded by _Account, so after Account is loaded or assigned only the Account
                    // setter may change this key.
                    if (this._Account.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._IncomeAccountId = value;
                    this.SendPropertyChanged("IncomeAccountId");
                }
            }
        }
        
        /// <summary>
        /// Nullable key into a PCard row for the sales person role, distinct from CustomerId and
        /// guarded by _SalesPerson.
        /// </summary>
        [Column(Storage="_SalesPersonId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public int? SalesPersonId
        {
            get
            {
                return this._SalesPersonId;
            }
            set
            {
                int? nullable = this._SalesPersonId;
                int? nullable2 = value;
                if (((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue)))
                {
                    if (this._SalesPerson.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SalesPersonId = value;
                    this.SendPropertyChanged("SalesPersonId");
                }
            }
        }
        
        /// <summary>
        /// Nullable key into PComment.RecordID, guarded by _Comment.
        /// </summary>
        [Column(Storage="_CommentId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public int? CommentId
        {
            get
            {
                return this._CommentId;
            }
            set
            {
                int? nullable = this._CommentId;
                int? nullable2 = value;
                if (((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue)))
                {
                    if (this._Comment.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CommentId = value;
                    this.SendPropertyChanged("CommentId");
                }
            }
        }
        
        /// <summary>
        /// Nullable key into PShippingMethod.RecordID, guarded by _ShippingMethod.
        /// </summary>
        [Column(Storage="_ShippingMethodId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public int? ShippingMethodId
        {
            get
            {
                return this._ShippingMethodId;
            }
            set
            {
                int? nullable = this._ShippingMethodId;
                int? nullable2 = value;
                if (((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue)))
                {
                    if (this._ShippingMethod.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ShippingMethodId = value;
                    this.SendPropertyChanged("ShippingMethodId");
                }
            }
        }
        
        /// <summary>
        /// Non-nullable key into PTaxCode.RecordID for the main tax code, guarded by _TaxCode.
        /// </summary>
        [Column(Storage="_TaxCodeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int TaxCodeId
        {
            get
            {
                return this._TaxCodeId;
            }
            set
            {
                if (this._TaxCodeId != value)
                {
                    if (this._TaxCode.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TaxCodeId = value;
                    this.SendPropertyChanged("TaxCodeId");
                }
            }
        }
        
        /// <summary>
        /// Non-nullable key into PTaxCode.RecordID through the separate FreightTaxCode association,
        /// so it can reference a different tax code than TaxCodeId.
        /// </summary>
        [Column(Storage="_FreightTaxCodeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int FreightTaxCodeId
        {
            get
            {
                return this._FreightTaxCodeId;
            }
            set
            {
                if (this._FreightTaxCodeId != value)
                {
                    if (this._FreightTaxCode.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._FreightTaxCodeId = value;
                    this.SendPropertyChanged("FreightTaxCodeId");
                }
            }
        }
        
        [Column(Storage="_PrintedForm", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string PrintedForm
        {
            get
            {
                return this._PrintedForm;
            }
            set
            {
                if (this._PrintedForm != value)
                {
                    this.SendPropertyChanging();
                    this._PrintedForm = value;
                    this.SendPropertyChanged("PrintedForm");
                }
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as holding the key: ThisKey IncomeAccountId matches
        /// OtherKey PAccount.RecordID, and the setter writes that key itself.
        /// </summary>
        [Association(Name="FK_CustomerSellingDetails_Account", Storage="_Account", ThisKey="IncomeAccountId", OtherKey="RecordID", IsForeignKey=true)]
        public PAccount Account
        {
            get
            {
                return this._Account.Entity;
            }
            set
            {
                PAccount entity = this._Account.Entity;
                // Proceeds when the entity differs or when the reference has never been loaded or
                // assigned, so even assigning null to an untouched reference marks it assigned and
                // from then on blocks direct writes to IncomeAccountId.
                if (((entity != value) || !this._Account.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    // The reference is cleared before this object is removed from the old parent's
                    // collection, so anything that removal triggers already sees this side
                    // detached.
                    if ((entity != null))
                    {
                        this._Account.Entity = null;
                        entity.CustomerSellingDetails.Remove(this);
                    }
                    this._Account.Entity = value;
                    if ((value != null))
                    {
                        // Joining the new parent's collection and copying its RecordID keep both
                        // sides and the key in step; the key field is written directly, bypassing
                        // the IncomeAccountId setter and its guard, and only Account is announced.
                        value.CustomerSellingDetails.Add(this);
                        this._IncomeAccountId = new int?(value.RecordID);
                    }
                    else
                    {
                        // Clearing the association also clears the nullable key.
                        this._IncomeAccountId = null;
                    }
                    this.SendPropertyChanged("Account");
                }
            }
        }

        /// <summary>
        /// ThisKey CustomerId to PCard.RecordID; unlike the nullable keys, clearing this
        /// association writes 0 because CustomerId cannot hold null.
        /// </summary>
        [Association(Name="FK_CustomerSellingDetails_Card", Storage="_Card", ThisKey="CustomerId", OtherKey="RecordID", IsForeignKey=true)]
        public PCard Card
        {
            get
            {
                return this._Card.Entity;
            }
            set
            {
                PCard entity = this._Card.Entity;
                // Same entry test as Account: a different card, or a reference never loaded or
                // assigned, lets the assignment through.
                if (((entity != value) || !this._Card.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if ((entity != null))
                    {
                        this._Card.Entity = null;
                        entity.CustomerSellingDetails.Remove(this);
                    }
                    this._Card.Entity = value;
                    if ((value != null))
                    {
                        value.CustomerSellingDetails.Add(this);
                        // Copies the card's current RecordID into the key field directly, so no
                        // CustomerId notification is raised alongside the Card one.
                        this._CustomerId = value.RecordID;
                    }
                    else
                    {
                        // Setting Card to null writes 0 into the non-nullable key, since an int
                        // key has no null state.
                        this._CustomerId = 0;
                    }
                    this.SendPropertyChanged("Card");
                }
            }
        }

        /// <summary>
        /// ThisKey CommentId to PComment.RecordID; follows the same detach, attach and key copy
        /// order as Account.
        /// </summary>
        [Association(Name="FK_CustomerSellingDetails_Comment", Storage="_Comment", ThisKey="CommentId", OtherKey="RecordID", IsForeignKey=true)]
        public PComment Comment
        {
            get
            {
                return this._Comment.Entity;
            }
            set
            {
                PComment entity = this._Comment.Entity;
                if (((entity != value) || !this._Comment.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if ((entity != null))
                    {
                        this._Comment.Entity = null;
                        entity.CustomerSellingDetails.Remove(this);
                    }
                    this._Comment.Entity = value;
                    if ((value != null))
                    {
                        value.CustomerSellingDetails.Add(this);
                        this._CommentId = new int?(value.RecordID);
                    }
                    else
                    {
                        // Clearing Comment sets the nullable CommentId back to null.
                        this._CommentId = null;
                    }
                    this.SendPropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// Points at PCard like Card does but maintains the card's CustomerSellingDetails_Employee
        /// collection, so removing or adding here never touches the list that Card maintains.
        /// </summary>
        [Association(Name="FK_CustomerSellingDetails_Employee", Storage="_SalesPerson", ThisKey="SalesPersonId", OtherKey="RecordID", IsForeignKey=true)]
        public PCard SalesPerson
        {
            get
            {
                return this._SalesPerson.Entity;
            }
            set
            {
                PCard entity = this._SalesPerson.Entity;
                if (((entity != value) || !this._SalesPerson.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if ((entity != null))
                    {
                        this._SalesPerson.Entity = null;
                        entity.CustomerSellingDetails_Employee.Remove(this);
                    }
                    this._SalesPerson.Entity = value;
                    if ((value != null))
                    {
                        value.CustomerSellingDetails_Employee.Add(this);
                        this._SalesPersonId = new int?(value.RecordID);
                    }
                    else
                    {
                        this._SalesPersonId = null;
                    }
                    this.SendPropertyChanged("SalesPerson");
                }
            }
        }

        /// <summary>
        /// ThisKey PriceLevelId to PPriceLevel.RecordID; the old price level loses this object
        /// before the new one gains it.
        /// </summary>
        [Association(Name="FK_CustomerSellingDetails_PriceLevel", Storage="_PriceLevel", ThisKey="PriceLevelId", OtherKey="RecordID", IsForeignKey=true)]
        public PPriceLevel PriceLevel
        {
            get
            {
                return this._PriceLevel.Entity;
            }
            set
            {
                PPriceLevel entity = this._PriceLevel.Entity;
                if (((entity != value) || !this._PriceLevel.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if ((entity != null))
                    {
                        this._PriceLevel.Entity = null;
                        entity.CustomerSellingDetails.Remove(this);
                    }
                    this._PriceLevel.Entity = value;
                    if ((value != null))
                    {
                        value.CustomerSellingDetails.Add(this);
                        this._PriceLevelId = new int?(value.RecordID);
                    }
                    else
                    {
                        // Clearing PriceLevel sets the nullable PriceLevelId to null.
                        this._PriceLevelId = null;
                    }
                    this.SendPropertyChanged("PriceLevel");
                }
            }
        }

        /// <summary>
        /// ThisKey ShippingMethodId to PShippingMethod.RecordID, handled with the same detach,
        /// attach and key copy steps.
        /// </summary>
        [Association(Name="FK_CustomerSellingDetails_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
        public PShippingMethod ShippingMethod
        {
            get
            {
                return this._ShippingMethod.Entity;
            }
            set
            {
                PShippingMethod entity = this._ShippingMethod.Entity;
                if (((entity != value) || !this._ShippingMethod.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if ((entity != null))
                    {
                        this._ShippingMethod.Entity = null;
                        entity.CustomerSellingDetails.Remove(this);
                    }
                    this._ShippingMethod.Entity = value;
                    if ((value != null))
                    {
                        value.CustomerSellingDetails.Add(this);
                        this._ShippingMethodId = new int?(value.RecordID);
                    }
                    else
                    {
                        this._ShippingMethodId = null;
                    }
                    this.SendPropertyChanged("ShippingMethod");
                }
            }
        }

        /// <summary>
        /// ThisKey TaxCodeId to PTaxCode.RecordID, using the tax code's CustomerSellingDetails
        /// collection.
        /// </summary>
        [Association(Name="FK_CustomerSellingDetails_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
        public PTaxCode TaxCode
        {
            get
            {
                return this._TaxCode.Entity;
            }
            set
            {
                PTaxCode entity = this._TaxCode.Entity;
                if (((entity != value) || !this._TaxCode.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if ((entity != null))
                    {
                        this._TaxCode.Entity = null;
                        entity.CustomerSellingDetails.Remove(this);
                    }
                    this._TaxCode.Entity = value;
                    if ((value != null))
                    {
                        value.CustomerSellingDetails.Add(this);
                        this._TaxCodeId = value.RecordID;
                    }
                    else
                    {
                        // Clearing TaxCode writes 0 because TaxCodeId is not nullable.
                        this._TaxCodeId = 0;
                    }
                    this.SendPropertyChanged("TaxCode");
                }
            }
        }

        /// <summary>
        /// Second association to PTaxCode, keyed by FreightTaxCodeId and kept in the tax code's
        /// CustomerSellingDetails_TaxCode1 collection so the two tax code roles stay separate on
        /// the parent.
        /// </summary>
        [Association(Name="FK_CustomerSellingDetails_TaxCode1", Storage="_FreightTaxCode", ThisKey="FreightTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
        public PTaxCode FreightTaxCode
        {
            get
            {
                return this._FreightTaxCode.Entity;
            }
            set
            {
                PTaxCode entity = this._FreightTaxCode.Entity;
                if (((entity != value) || !this._FreightTaxCode.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if ((entity != null))
                    {
                        this._FreightTaxCode.Entity = null;
                        entity.CustomerSellingDetails_TaxCode1.Remove(this);
                    }
                    this._FreightTaxCode.Entity = value;
                    if ((value != null))
                    {
                        value.CustomerSellingDetails_TaxCode1.Add(this);
                        this._FreightTaxCodeId = value.RecordID;
                    }
                    else
                    {
                        // Clearing FreightTaxCode writes 0 into its non-nullable key.
                        this._FreightTaxCodeId = 0;
                    }
                    this.SendPropertyChanged("FreightTaxCode");
                }
            }
        }

        /// <summary>
        /// ThisKey TermsId to PTerm.RecordID; assigning a term is the only way to change TermsId
        /// once this reference holds a value.
        /// </summary>
        [Association(Name="FK_CustomerSellingDetails_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
        public PTerm Term
        {
            get
            {
                return this._Term.Entity;
            }
            set
            {
                PTerm entity = this._Term.Entity;
                if (((entity != value) || !this._Term.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if ((entity != null))
                    {
                        this._Term.Entity = null;
                        entity.CustomerSellingDetails.Remove(this);
                    }
                    this._Term.Entity = value;
                    if ((value != null))
                    {
                        value.CustomerSellingDetails.Add(this);
                        this._TermsId = value.RecordID;
                    }
                    else
                    {
                        // Clearing Term writes 0 into the non-nullable TermsId.
                        this._TermsId = 0;
                    }
                    this.SendPropertyChanged("Term");
                }
            }
        }
        /// <summary>
        /// Subscribers are excluded from serialization, so a deserialized object starts with no
        /// PropertyChanged or PropertyChanging listeners.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChangedHandler;
        [NonSerialized]
        private PropertyChangingEventHandler propertyChangingHandler;
       
        #region INotifyPropertyChanging Members
        /// <summary>
        /// Custom accessors update the handler list with a compare-and-swap retry loop instead of a
        /// lock.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                PropertyChangingEventHandler handler2;
                PropertyChangingEventHandler propertyChanging = this.propertyChangingHandler;
                do
                {
                    handler2 = propertyChanging;
                    PropertyChangingEventHandler handler3 = (PropertyChangingEventHandler)Delegate.Combine(handler2, value);
                    // CompareExchange stores handler3 only if the field still holds handler2, and
                    // returns what it held; if another thread replaced the list in between, the
                    // returned value differs from handler2 and the loop rebuilds the combination
                    // from that newer list, so neither subscription is lost.
                    propertyChanging = Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this.propertyChangingHandler, handler3, handler2);
                }
                while ((propertyChanging != handler2));
            }
            remove
            {
                PropertyChangingEventHandler handler2;
                PropertyChangingEventHandler propertyChanging = this.propertyChangingHandler;
                do
                {
                    handler2 = propertyChanging;
                    // Delegate.Remove returns the list unchanged when value is not in it, so
                    // removing an unknown handler still ends the loop after one pass.
                    PropertyChangingEventHandler handler3 = (PropertyChangingEventHandler)Delegate.Remove(handler2, value);
                    propertyChanging = Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this.propertyChangingHandler, handler3, handler2);
                }
                while ((propertyChanging != handler2));
            }
        }
        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Same compare-and-swap scheme as PropertyChanging, applied to the PropertyChanged handler
        /// list.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
                do
                {
                    handler2 = propertyChanged;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    // Retries until the exchange succeeds against an unchanged field, as in the
                    // PropertyChanging add accessor.
                    propertyChanged = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedHandler, handler3, handler2);
                }
                while ((propertyChanged != handler2));
            }
            remove
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
                do
                {
                    handler2 = propertyChanged;
                    // Removes one occurrence of value; if it was never added, the stored list
                    // stays as it was.
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    propertyChanged = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedHandler, handler3, handler2);
                }
                while ((propertyChanged != handler2));
            }
        }
        #endregion
        /// <summary>
        /// One static args instance is shared by every PropertyChanging notification from every
        /// object of this class, so raising it allocates nothing but it carries the same name
        /// whichever property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        /// <summary>
        /// Called by each setter before its write and only when the value actually changes; virtual
        /// so a derived class can add behaviour around the notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.propertyChangingHandler != null))
            {
                this.propertyChangingHandler(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates fresh args with the given name on each call; association setters pass the
        /// association name, such as Account, not the key field they also changed.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.propertyChangedHandler != null))
            {
                this.propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
