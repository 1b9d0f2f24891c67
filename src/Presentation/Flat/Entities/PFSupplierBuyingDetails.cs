/*
 * Maps one row of the SupplierBuyingDetails table for LINQ to SQL and exposes each column as a
 * property. Each setter skips unchanged values, raises a changing notification, stores the field
 * and then raises a changed notification that names the property. Decimal columns check that a new
 * value fits the column's precision and scale before anything is notified or stored. Each foreign
 * key id is paired with an EntityRef-backed association property: setting the association writes
 * the id field and keeps the related entity's back collection in step, while setting the id
 * directly is refused once the association holds a value. Event subscriptions are swapped in with
 * a lock-free compare-and-exchange loop.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel;
    using VALNEVIK.Huxley.Utilities;
    using VALNEVIK.Huxley.Utilities.Comparers;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Entities;

    /// <summary>
    /// Every column mapping below uses UpdateCheck.Never, so LINQ to SQL builds its optimistic
    /// concurrency check from the rowversion column marked IsVersion rather than from the other
    /// column values. The class is serializable, but both handler fields are NonSerialized, so a
    /// deserialized copy starts with no subscribers.
    /// </summary>
    [Table(Name = "SupplierBuyingDetails")]
    [Serializable]
	public class PFSupplierBuyingDetails : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared argument instance with an empty property name is reused by every changing
        /// notification, so changing subscribers learn that something is about to change but not
        /// which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        // Private members
        [NonSerialized]
        private PropertyChangingEventHandler propertyChangingHandler;
        /// <summary>
        /// Backing delegate for PropertyChanged; it is replaced only through the
        /// compare-and-exchange loop in the event accessors and is read by SendPropertyChanged.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChangedHandler;
        private int _RecordID;
        private Binary _ChangeCtr;
        private int _PurchaseLayoutType;
        private int _DeliveryType;
        private string _Memo;
        private decimal _BillingRate;
        private string _ABNNumber;
        private string _ABNBranch;
        private string _TaxIdNumber;
        private bool _UseSupplierTaxCode;
        private decimal _CreditLimit;
        private decimal _CreditLimitForeign;
        private double? _VolumeDiscount;
        private decimal? _CostPerHour;
        private string _PrintedForm;
        private bool _IsReportable;
        private bool? _TaxablePaymentsReporting;
        private int _SupplierId;
        private int _TermsId;
        private int? _ExpenseAccountId;
        private int? _CommentId;
        private int? _ShippingMethodId;
        private int _TaxCodeId;
        private int _FreightTaxCodeId;
        /// <summary>
        /// Each EntityRef holds the loaded or assigned related entity for one association; its
        /// HasLoadedOrAssignedValue flag is what the matching id setter checks before it allows a
        /// direct id change.
        /// </summary>
        private EntityRef<PFCard> _Card;
        private EntityRef<PFTerm> _Term;
        private EntityRef<PFAccount> _Account;
        private EntityRef<PFComment> _Comment;
        private EntityRef<PFShippingMethod> _ShippingMethod;
        private EntityRef<PFTaxCode> _TaxCode;
        private EntityRef<PFTaxCode> _FreightTaxCode;

        /// <summary>
        /// Starts every association unloaded and unassigned, so HasLoadedOrAssignedValue is false
        /// and the id properties can be set directly until an association is loaded or assigned.
        /// </summary>
        public PFSupplierBuyingDetails()
        {
            this._Card = default(EntityRef<PFCard>);
            this._Term = default(EntityRef<PFTerm>);
            this._Account = default(EntityRef<PFAccount>);
            this._Comment = default(EntityRef<PFComment>);
            this._ShippingMethod = default(EntityRef<PFShippingMethod>);
            this._TaxCode = default(EntityRef<PFTaxCode>);
            this._FreightTaxCode = default(EntityRef<PFTaxCode>);
        }

        /// <summary>
        /// Identity primary key generated by the database; AutoSync.OnInsert copies the generated
        /// value back into this field after an insert, so a new object reads 0 until its insert has
        /// been submitted.
        /// </summary>
        [Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // The inequality test means that assigning the current value raises no
                // notifications and is not seen as a change; every setter below starts with the
                // same test.
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// Rowversion column that the database changes on every write; IsVersion makes LINQ to SQL
        /// compare it when updating or deleting, and AutoSync.Always reads the new value back after
        /// inserts and updates, so an update from a stale copy of the row fails instead of
        /// overwriting newer data.
        /// </summary>
        [Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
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
        /// Any int is accepted; no range or set of allowed values is enforced here, only the NOT
        /// NULL column type.
        /// </summary>
        [Column(Storage = "_PurchaseLayoutType", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int PurchaseLayoutType
        {
            get
            {
                return this._PurchaseLayoutType;
            }
            set
            {
                if ((this._PurchaseLayoutType != value))
                {
                    this.SendPropertyChanging();
                    this._PurchaseLayoutType = value;
                    this.SendPropertyChanged("PurchaseLayoutType");
                }
            }
        }

        [Column(Storage = "_DeliveryType", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int DeliveryType
        {
            get
            {
                return this._DeliveryType;
            }
            set
            {
                if ((this._DeliveryType != value))
                {
                    this.SendPropertyChanging();
                    this._DeliveryType = value;
                    this.SendPropertyChanged("DeliveryType");
                }
            }
        }

        /// <summary>
        /// Strings are compared by value, so assigning an equal string raises nothing; the setter
        /// does not check the value against the 4000 character column length.
        /// </summary>
        [Column(Storage = "_Memo", DbType = "NVarChar(4000)", UpdateCheck = UpdateCheck.Never)]
        public string Memo
        {
            get
            {
                return this._Memo;
            }
            set
            {
                if ((this._Memo != value))
                {
                    this.SendPropertyChanging();
                    this._Memo = value;
                    this.SendPropertyChanged("Memo");
                }
            }
        }

        /// <summary>
        /// Decimal(19,6) leaves 13 digits before the decimal point: 9999999999999 fits, while
        /// 10000000000000 needs 20 digits once it is padded to six decimals, so
        /// SqlDecimal.ConvertToPrecScale throws and the setter rethrows the error as a
        /// HuxleyDataException with the CantFitInPrescsion code.
        /// </summary>
        [Column(Storage = "_BillingRate", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal BillingRate
        {
            get
            {
                return this._BillingRate;
            }
            set
            {
                if ((this._BillingRate != value))
                {
                    try
                    {
                        // The converted value is discarded; the call serves only as a test, so the
                        // stored decimal keeps exactly the value that was passed in.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        // A failure of any exception type is wrapped with the original as the
                        // inner exception, and because this happens before SendPropertyChanging,
                        // the field keeps its old value and no subscriber is notified.
                        throw new HuxleyDataException(ExceptionCodes.CantFitInPrescsion, exc);
                    }
                    this.SendPropertyChanging();
                    this._BillingRate = value;
                    this.SendPropertyChanged("BillingRate");
                }
            }
        }

        /// <summary>
        /// As with Memo, the 255 character column length is not checked here.
        /// </summary>
        [Column(Storage = "_ABNNumber", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string ABNNumber
        {
            get
            {
                return this._ABNNumber;
            }
            set
            {
                if ((this._ABNNumber != value))
                {
                    this.SendPropertyChanging();
                    this._ABNNumber = value;
                    this.SendPropertyChanged("ABNNumber");
                }
            }
        }

        [Column(Storage = "_ABNBranch", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string ABNBranch
        {
            get
            {
                return this._ABNBranch;
            }
            set
            {
                if ((this._ABNBranch != value))
                {
                    this.SendPropertyChanging();
                    this._ABNBranch = value;
                    this.SendPropertyChanged("ABNBranch");
                }
            }
        }

        [Column(Storage = "_TaxIdNumber", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string TaxIdNumber
        {
            get
            {
                return this._TaxIdNumber;
            }
            set
            {
                if ((this._TaxIdNumber != value))
                {
                    this.SendPropertyChanging();
                    this._TaxIdNumber = value;
                    this.SendPropertyChanged("TaxIdNumber");
                }
            }
        }

        [Column(Storage = "_UseSupplierTaxCode", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public bool UseSupplierTaxCode
        {
            get
            {
                return this._UseSupplierTaxCode;
            }
            set
            {
                if ((this._UseSupplierTaxCode != value))
                {
                    this.SendPropertyChanging();
                    this._UseSupplierTaxCode = value;
                    this.SendPropertyChanged("UseSupplierTaxCode");
                }
            }
        }

        /// <summary>
        /// Checked in the same way as BillingRate, against 19 digits with 6 decimals.
        /// </summary>
        [Column(Storage = "_CreditLimit", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal CreditLimit
        {
            get
            {
                return this._CreditLimit;
            }
            set
            {
                if ((this._CreditLimit != value))
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.CantFitInPrescsion, exc);
                    }
                    this.SendPropertyChanging();
                    this._CreditLimit = value;
                    this.SendPropertyChanged("CreditLimit");
                }
            }
        }

        /// <summary>
        /// Gets the same fit check on its own; nothing here ties this amount to CreditLimit.
        /// </summary>
        [Column(Storage = "_CreditLimitForeign", DbType = "Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal CreditLimitForeign
        {
            get
            {
                return this._CreditLimitForeign;
            }
            set
            {
                if ((this._CreditLimitForeign != value))
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.CantFitInPrescsion, exc);
                    }
                    this.SendPropertyChanging();
                    this._CreditLimitForeign = value;
                    this.SendPropertyChanged("CreditLimitForeign");
                }
            }
        }

        /// <summary>
        /// Nullable float column with no range check; two nulls compare equal, so clearing an
        /// already cleared value raises nothing.
        /// </summary>
        [Column(Storage = "_VolumeDiscount", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double? VolumeDiscount
        {
            get
            {
                return this._VolumeDiscount;
            }
            set
            {
                if ((this._VolumeDiscount != value))
                {
                    this.SendPropertyChanging();
                    this._VolumeDiscount = value;
                    this.SendPropertyChanged("VolumeDiscount");
                }
            }
        }

        /// <summary>
        /// The only nullable decimal here: null skips the precision check and is stored as a
        /// database NULL, while a number must fit Decimal(19,6) like the other amounts.
        /// </summary>
        [Column(Storage = "_CostPerHour", DbType = "Decimal(19,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? CostPerHour
        {
            get
            {
                return this._CostPerHour;
            }
            set
            {
                if ((this._CostPerHour != value))
                {
                    // value.Value would throw on null, so the check is reached only when a number
                    // is present.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception exc)
                        {
                            throw new HuxleyDataException(ExceptionCodes.CantFitInPrescsion, exc);
                        }
                    }
                    this.SendPropertyChanging();
                    this._CostPerHour = value;
                    this.SendPropertyChanged("CostPerHour");
                }
            }
        }

        [Column(Storage = "_PrintedForm", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string PrintedForm
        {
            get
            {
                return this._PrintedForm;
            }
            set
            {
                if ((this._PrintedForm != value))
                {
                    this.SendPropertyChanging();
                    this._PrintedForm = value;
                    this.SendPropertyChanged("PrintedForm");
                }
            }
        }

        [Column(Storage = "_IsReportable", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public bool IsReportable
        {
            get
            {
                return this._IsReportable;
            }
            set
            {
                if ((this._IsReportable != value))
                {
                    this.SendPropertyChanging();
                    this._IsReportable = value;
                    this.SendPropertyChanged("IsReportable");
                }
            }
        }

        /// <summary>
        /// Unlike IsReportable this maps to a nullable bit, so null is distinct from false, and
        /// moving between them counts as a change.
        /// </summary>
        [Column(Storage = "_TaxablePaymentsReporting", DbType = "Bit", UpdateCheck = UpdateCheck.Never)]
        public bool? TaxablePaymentsReporting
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
        /// Foreign key behind the Card association. Once Card has been loaded or assigned, setting
        /// a different id throws ForeignKeyReferenceAlreadyHasValueException, so the id and the
        /// referenced object cannot disagree. For example, after Card is set to a card whose
        /// RecordID is 42, SupplierId reads 42; assigning 7 throws, while assigning 42 again does
        /// nothing.
        /// </summary>
        [Column(Storage = "_SupplierId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int SupplierId
        {
            get
            {
                return this._SupplierId;
            }
            set
            {
                if ((this._SupplierId != value))
                {
                    // Change the link through the Card property instead; that path writes the
                    // backing field directly and so avoids this check.
                    if (this._Card.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SupplierId = value;
                    this.SendPropertyChanged("SupplierId");
                }
            }
        }

        /// <summary>
        /// Same guard as SupplierId, tied to the Term association.
        /// </summary>
        [Column(Storage = "_TermsId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int TermsId
        {
            get
            {
                return this._TermsId;
            }
            set
            {
                if ((this._TermsId != value))
                {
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
        /// Nullable key guarded by the Account association; null means no expense account, and the
        /// key can be set directly only while Account is neither loaded nor assigned.
        /// </summary>
        [Column(Storage = "_ExpenseAccountId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? ExpenseAccountId
        {
            get
            {
                return this._ExpenseAccountId;
            }
            set
            {
                if ((this._ExpenseAccountId != value))
                {
                    if (this._Account.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ExpenseAccountId = value;
                    this.SendPropertyChanged("ExpenseAccountId");
                }
            }
        }

        /// <summary>
        /// Nullable key guarded by the Comment association in the same way.
        /// </summary>
        [Column(Storage = "_CommentId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? CommentId
        {
            get
            {
                return this._CommentId;
            }
            set
            {
                if ((this._CommentId != value))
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
        /// Nullable key guarded by the ShippingMethod association in the same way.
        /// </summary>
        [Column(Storage = "_ShippingMethodId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? ShippingMethodId
        {
            get
            {
                return this._ShippingMethodId;
            }
            set
            {
                if ((this._ShippingMethodId != value))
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
        /// Non-nullable key guarded by the TaxCode association in the same way.
        /// </summary>
        [Column(Storage = "_TaxCodeId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int TaxCodeId
        {
            get
            {
                return this._TaxCodeId;
            }
            set
            {
                if ((this._TaxCodeId != value))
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
        /// Guarded by FreightTaxCode, not by TaxCode, so the two tax code keys can be locked
        /// independently even though both refer to tax codes.
        /// </summary>
        [Column(Storage = "_FreightTaxCodeId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int FreightTaxCodeId
        {
            get
            {
                return this._FreightTaxCodeId;
            }
            set
            {
                if ((this._FreightTaxCodeId != value))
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

        /// <summary>
        /// Navigation to the card whose RecordID equals SupplierId; the getter returns the entity
        /// held by the EntityRef.
        /// </summary>
        [Association(Name = "FK_SupplierBuyingDetails_Card", Storage = "_Card", ThisKey = "SupplierId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFCard Card
        {
            get
            {
                return this._Card.Entity;
            }
            set
            {
                PFCard previousValue = this._Card.Entity;
                // The second test lets the first assignment run even when the new value equals the
                // current one, such as null on a fresh object, so the reference becomes assigned
                // and the id setter is locked from then on.
                if (((previousValue != value) 
                            || (this._Card.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove, so any call back into this
                        // setter with null from the old card's collection finds nothing left to
                        // change and does not repeat the work.
                        this._Card.Entity = null;
                        previousValue.SupplierBuyingDetails.Remove(this);
                    }
                    this._Card.Entity = value;
                    if ((value != null))
                    {
                        // Adding this object to the new card's collection keeps both sides of the
                        // link consistent in memory before anything is submitted.
                        value.SupplierBuyingDetails.Add(this);
                        // The id field is written directly, not through SupplierId, because that
                        // setter would throw now that the reference is assigned; the single Card
                        // notification covers the id change too.
                        this._SupplierId = value.RecordID;
                    }
                    else
                    {
                        // With no card, the non-nullable key falls back to 0.
                        this._SupplierId = default(int);
                    }
                    this.SendPropertyChanged("Card");
                }
            }
        }

        /// <summary>
        /// Works like Card, keeping TermsId and the term's SupplierBuyingDetails collection in
        /// step; clearing the term sets TermsId to 0.
        /// </summary>
        [Association(Name = "FK_SupplierBuyingDetails_Term", Storage = "_Term", ThisKey = "TermsId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFTerm Term
        {
            get
            {
                return this._Term.Entity;
            }
            set
            {
                PFTerm previousValue = this._Term.Entity;
                if (((previousValue != value) 
                            || (this._Term.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Term.Entity = null;
                        previousValue.SupplierBuyingDetails.Remove(this);
                    }
                    this._Term.Entity = value;
                    if ((value != null))
                    {
                        value.SupplierBuyingDetails.Add(this);
                        this._TermsId = value.RecordID;
                    }
                    else
                    {
                        this._TermsId = default(int);
                    }
                    this.SendPropertyChanged("Term");
                }
            }
        }

        /// <summary>
        /// Works like Card, but the key is nullable, so clearing the account sets ExpenseAccountId
        /// to null rather than 0.
        /// </summary>
        [Association(Name = "FK_SupplierBuyingDetails_Account", Storage = "_Account", ThisKey = "ExpenseAccountId", OtherKey = "RecordID", IsForeignKey = true)]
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
                        previousValue.SupplierBuyingDetails.Remove(this);
                    }
                    this._Account.Entity = value;
                    if ((value != null))
                    {
                        value.SupplierBuyingDetails.Add(this);
                        this._ExpenseAccountId = value.RecordID;
                    }
                    else
                    {
                        this._ExpenseAccountId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Account");
                }
            }
        }

        /// <summary>
        /// Works like Account; clearing it sets CommentId to null.
        /// </summary>
        [Association(Name = "FK_SupplierBuyingDetails_Comment", Storage = "_Comment", ThisKey = "CommentId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFComment Comment
        {
            get
            {
                return this._Comment.Entity;
            }
            set
            {
                PFComment previousValue = this._Comment.Entity;
                if (((previousValue != value) 
                            || (this._Comment.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Comment.Entity = null;
                        previousValue.SupplierBuyingDetails.Remove(this);
                    }
                    this._Comment.Entity = value;
                    if ((value != null))
                    {
                        value.SupplierBuyingDetails.Add(this);
                        this._CommentId = value.RecordID;
                    }
                    else
                    {
                        this._CommentId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// Works like Account; clearing it sets ShippingMethodId to null.
        /// </summary>
        [Association(Name = "FK_SupplierBuyingDetails_ShippingMethod", Storage = "_ShippingMethod", ThisKey = "ShippingMethodId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFShippingMethod ShippingMethod
        {
            get
            {
                return this._ShippingMethod.Entity;
            }
            set
            {
                PFShippingMethod previousValue = this._ShippingMethod.Entity;
                if (((previousValue != value) 
                            || (this._ShippingMethod.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ShippingMethod.Entity = null;
                        previousValue.SupplierBuyingDetails.Remove(this);
                    }
                    this._ShippingMethod.Entity = value;
                    if ((value != null))
                    {
                        value.SupplierBuyingDetails.Add(this);
                        this._ShippingMethodId = value.RecordID;
                    }
                    else
                    {
                        this._ShippingMethodId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ShippingMethod");
                }
            }
        }

        /// <summary>
        /// Works like Card with TaxCodeId; clearing it sets TaxCodeId to 0.
        /// </summary>
        [Association(Name = "FK_SupplierBuyingDetails_TaxCode", Storage = "_TaxCode", ThisKey = "TaxCodeId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFTaxCode TaxCode
        {
            get
            {
                return this._TaxCode.Entity;
            }
            set
            {
                PFTaxCode previousValue = this._TaxCode.Entity;
                if (((previousValue != value) 
                            || (this._TaxCode.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._TaxCode.Entity = null;
                        previousValue.SupplierBuyingDetails.Remove(this);
                    }
                    this._TaxCode.Entity = value;
                    if ((value != null))
                    {
                        value.SupplierBuyingDetails.Add(this);
                        this._TaxCodeId = value.RecordID;
                    }
                    else
                    {
                        this._TaxCodeId = default(int);
                    }
                    this.SendPropertyChanged("TaxCode");
                }
            }
        }

        /// <summary>
        /// Refers to the same PFTaxCode type as TaxCode, so the tax code records this side of the
        /// link in a separate SupplierBuyingDetails_TaxCode1 collection; a tax code used in both
        /// roles appears once in each collection. Clearing it sets FreightTaxCodeId to 0.
        /// </summary>
        [Association(Name = "FK_SupplierBuyingDetails_TaxCode1", Storage = "_FreightTaxCode", ThisKey = "FreightTaxCodeId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFTaxCode FreightTaxCode
        {
            get
            {
                return this._FreightTaxCode.Entity;
            }
            set
            {
                PFTaxCode previousValue = this._FreightTaxCode.Entity;
                if (((previousValue != value) 
                            || (this._FreightTaxCode.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._FreightTaxCode.Entity = null;
                        // The TaxCode1 collection is used here, so removing the freight link
                        // leaves the same object's ordinary tax code link untouched.
                        previousValue.SupplierBuyingDetails_TaxCode1.Remove(this);
                    }
                    this._FreightTaxCode.Entity = value;
                    if ((value != null))
                    {
                        value.SupplierBuyingDetails_TaxCode1.Add(this);
                        this._FreightTaxCodeId = value.RecordID;
                    }
                    else
                    {
                        this._FreightTaxCodeId = default(int);
                    }
                    this.SendPropertyChanged("FreightTaxCode");
                }
            }
        }

        /// <summary>
        /// Subscription is lock-free: each pass combines the handler into the delegate last read
        /// and publishes the result only if the field still holds that delegate; if another thread
        /// changed it meanwhile, CompareExchange returns the newer delegate and the loop retries
        /// with it.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                PropertyChangingEventHandler previousHandler;
                PropertyChangingEventHandler comparand;
                PropertyChangingEventHandler newHandler;
                previousHandler = this.propertyChangingHandler;
                do 
                {
                    comparand = previousHandler;
                    newHandler = ((PropertyChangingEventHandler)(Delegate.Combine(comparand, value)));
                    // Example: thread A reads handler H, thread B stores H+b, and A's exchange
                    // finds H+b instead of H and returns it; A then retries and produces H+b+a, so
                    // no subscription is lost.
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangingHandler, newHandler, comparand);
                }
                    while (((object)previousHandler != (object)comparand));
            }
            remove
            {
                PropertyChangingEventHandler previousHandler;
                PropertyChangingEventHandler comparand;
                PropertyChangingEventHandler newHandler;
                previousHandler = this.propertyChangingHandler;
                do 
                {
                    comparand = previousHandler;
                    // Removing a handler that was never added leaves the delegate unchanged, so
                    // the exchange still succeeds and the loop ends after one pass.
                    newHandler = ((PropertyChangingEventHandler)(Delegate.Remove(comparand, value)));
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangingHandler, newHandler, comparand);
                }
                    while (((object)previousHandler != (object)comparand));
            }
        }
        
        /// <summary>
        /// Uses the same lock-free add and remove scheme as PropertyChanging, for the changed
        /// handlers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler previousHandler;
                PropertyChangedEventHandler comparand;
                PropertyChangedEventHandler newHandler;
                previousHandler = this.propertyChangedHandler;
                do 
                {
                    comparand = previousHandler;
                    newHandler = ((PropertyChangedEventHandler)(Delegate.Combine(comparand, value)));
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, newHandler, comparand);
                }
                    while (((object)previousHandler != (object)comparand));
            }
            remove
            {
                PropertyChangedEventHandler previousHandler;
                PropertyChangedEventHandler comparand;
                PropertyChangedEventHandler newHandler;
                previousHandler = this.propertyChangedHandler;
                do 
                {
                    comparand = previousHandler;
                    // Removing the last subscriber leaves the field null, which
                    // SendPropertyChanged treats as having no subscribers.
                    newHandler = ((PropertyChangedEventHandler)(Delegate.Remove(comparand, value)));
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, newHandler, comparand);
                }
                    while (((object)previousHandler != (object)comparand));
            }
        }

        /// <summary>
        /// Called by every setter before the field is written, so subscribers still see the old
        /// value; LINQ to SQL change tracking uses this notification to copy the original state
        /// before the first change. An override in a derived class runs on every property change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.propertyChangingHandler != null))
            {
                this.propertyChangingHandler(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Called after the field is written, with a new argument naming the property; association
        /// setters pass the association name, such as Card, and not the id they also update.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.propertyChangedHandler != null))
            {
                this.propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
