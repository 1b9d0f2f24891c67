/*
 * Maps one row of the TaxCode table to an object for LINQ to SQL, covering its scalar columns, its
 * optional link to a card, and every table that points back at a tax code by foreign key. Each
 * property setter compares the new value with the stored one and, only when they differ, raises
 * PropertyChanging, stores the value, then raises PropertyChanged, so a change tracker listening
 * to the events can record the old state first. Collections of dependent rows are EntitySets whose
 * attach and detach handlers set the reverse reference on each child as it is added or removed.
 * The single-valued links (card, collected account, paid account) are EntityRefs whose setters
 * update both ends of the relationship and guard against re-entering themselves.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;
    
    
    /// <summary>
    /// Marked serializable and mapped to the table named TaxCode; the two notification interfaces
    /// let a DataContext watch the object for edits instead of comparing snapshots of every field.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="TaxCode")]
    public class PFTaxCode : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Identity key of the row; it stays zero on a new object until an insert reads the
        /// database-generated value back.
        /// </summary>
        private int _RecordID;
        
        /// <summary>
        /// Row version value that the database replaces on every write; LINQ to SQL uses it as the
        /// concurrency token for this entity.
        /// </summary>
        private System.Data.Linq.Binary _ChangeCtr;
        
        private double _Rate;
        
        private decimal _Threshold;
        
        private short _TaxCodeType;
        
        /// <summary>
        /// Unlike most scalar fields here, the string fields and UID map to columns that allow
        /// NULL, so null is a valid stored value.
        /// </summary>
        private string _Code;
        
        private string _Description;
        
        private bool _IncludeInGstReturn;
        
        private bool _IsSystem;
        
        private int _CollectedBehaviour;
        
        private int _PayedBehaviour;
        
        private string _CalculationMethod;
        
        private string _RoundingMethod;
        
        private System.Nullable<System.Guid> _UID;
        
        private System.DateTime _LastModified;
        
        /// <summary>
        /// Foreign key value for the card link; it must agree with the entity held in _Card, which
        /// is why the Card setter writes it directly.
        /// </summary>
        private System.Nullable<int> _CardRecordId;
        
        /// <summary>
        /// Starts as an empty default EntityRef, so HasLoadedOrAssignedValue is false until a load
        /// or an assignment happens.
        /// </summary>
        private EntityRef<PFCard> _Card;
        
        /// <summary>
        /// Each EntitySet field below is one inverse side of a foreign key in another table whose
        /// key column holds this RecordID.
        /// </summary>
        private EntitySet<PFAccount> _Account;
        
        private EntitySet<PFActivity> _Activity;
        
        private EntitySet<PFBankFeedRuleAllocation> _BankFeedRuleAllocation;
        
        private EntitySet<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
        
        private EntitySet<PFCompanyPreferences> _CompanyPreferences;
        
        /// <summary>
        /// Holds preference rows whose DefaultCustomerTaxStatusTaxCodeId refers to this tax code,
        /// as set by its association mapping; its name does not describe that column.
        /// </summary>
        private EntitySet<PFCompanyPreferences> _Record;
        
        /// <summary>
        /// Four sets hold PFCompanyPreferences, one per foreign key column, so the same preferences
        /// row may appear in several of them at once.
        /// </summary>
        private EntitySet<PFCompanyPreferences> _CompanyPreferences_SupplierFreightTaxCode;
        
        private EntitySet<PFCompanyPreferences> _CompanyPreferences_SupplierTaxStatusTaxCode;
        
        private EntitySet<PFConsolidatedTaxCode> _ConsolidatedTaxCode;
        
        private EntitySet<PFConsolidatedTaxCode> _ConsoliDatedTaxCode_Owner_TaxCode;
        
        private EntitySet<PFCustomerSellingDetails> _CustomerSellingDetails;
        
        private EntitySet<PFCustomerSellingDetails> _CustomerSellingDetails_TaxCode1;
        
        private EntitySet<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
        
        private EntitySet<PFPurchasedItem> _PurchasedItem;
        
        private EntitySet<PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
        
        private EntitySet<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;
        
        private EntitySet<PFSaleQuoteLineTemplate> _SaleQuoteLineTemplate;
        
        private EntitySet<PFSoldItem> _SoldItem;
        
        private EntitySet<PFSupplierBuyingDetails> _SupplierBuyingDetails;
        
        private EntitySet<PFSupplierBuyingDetails> _SupplierBuyingDetails_TaxCode1;
        
        /// <summary>
        /// One-to-one links where the other table carries the key; each holds at most one row per
        /// tax code.
        /// </summary>
        private EntityRef<PFTaxCodeCollectedAccount> _TaxCodeCollectedAccount;
        
        private EntityRef<PFTaxCodePaidAccount> _TaxCodePaidAccount;
        
        private EntitySet<PFTaxTransaction> _TaxTransaction;
        
        private EntitySet<PFTaxTransactionComponent> _TaxTransactionComponent;
        
        /// <summary>
        /// Subscriber lists are kept out of serialization, so a deserialized copy starts with no
        /// listeners and raises events to nobody until something subscribes again.
        /// </summary>
        [global::System.NonSerialized()]
        private PropertyChangingEventHandler _propertyChanging;
        
        [global::System.NonSerialized()]
        private PropertyChangedEventHandler _propertyChanged;
        
        
        /// <summary>
        /// Creates every EntitySet with its paired attach and detach handlers bound to this
        /// instance; the sets call them as children are added or removed, keeping each child's
        /// reverse reference in step.
        /// </summary>
        public PFTaxCode()
        {
            // An empty EntityRef means no card has been loaded or assigned yet, so CardRecordId
            // can still be set directly.
            this._Card = default(EntityRef<PFCard>);
            this._Account = new EntitySet<PFAccount>(new System.Action<PFAccount>(this.attach_Account), new System.Action<PFAccount>(this.detach_Account));
            this._Activity = new EntitySet<PFActivity>(new System.Action<PFActivity>(this.attach_Activity), new System.Action<PFActivity>(this.detach_Activity));
            this._BankFeedRuleAllocation = new EntitySet<PFBankFeedRuleAllocation>(new System.Action<PFBankFeedRuleAllocation>(this.attach_BankFeedRuleAllocation), new System.Action<PFBankFeedRuleAllocation>(this.detach_BankFeedRuleAllocation));
            this._BusinessEventLineTemplate = new EntitySet<PFBusinessEventLineTemplate>(new System.Action<PFBusinessEventLineTemplate>(this.attach_BusinessEventLineTemplate), new System.Action<PFBusinessEventLineTemplate>(this.detach_BusinessEventLineTemplate));
            this._CompanyPreferences = new EntitySet<PFCompanyPreferences>(new System.Action<PFCompanyPreferences>(this.attach_CompanyPreferences), new System.Action<PFCompanyPreferences>(this.detach_CompanyPreferences));
            // The Record set uses its own handlers because its children point back through
            // DefaultCustomerTaxStatusTaxCode rather than TaxCode.
            this._Record = new EntitySet<PFCompanyPreferences>(new System.Action<PFCompanyPreferences>(this.attach_Record), new System.Action<PFCompanyPreferences>(this.detach_Record));
            this._CompanyPreferences_SupplierFreightTaxCode = new EntitySet<PFCompanyPreferences>(new System.Action<PFCompanyPreferences>(this.attach_CompanyPreferences_SupplierFreightTaxCode), new System.Action<PFCompanyPreferences>(this.detach_CompanyPreferences_SupplierFreightTaxCode));
            this._CompanyPreferences_SupplierTaxStatusTaxCode = new EntitySet<PFCompanyPreferences>(new System.Action<PFCompanyPreferences>(this.attach_CompanyPreferences_SupplierTaxStatusTaxCode), new System.Action<PFCompanyPreferences>(this.detach_CompanyPreferences_SupplierTaxStatusTaxCode));
            this._ConsolidatedTaxCode = new EntitySet<PFConsolidatedTaxCode>(new System.Action<PFConsolidatedTaxCode>(this.attach_ConsolidatedTaxCode), new System.Action<PFConsolidatedTaxCode>(this.detach_ConsolidatedTaxCode));
            this._ConsoliDatedTaxCode_Owner_TaxCode = new EntitySet<PFConsolidatedTaxCode>(new System.Action<PFConsolidatedTaxCode>(this.attach_ConsoliDatedTaxCode_Owner_TaxCode), new System.Action<PFConsolidatedTaxCode>(this.detach_ConsoliDatedTaxCode_Owner_TaxCode));
            this._CustomerSellingDetails = new EntitySet<PFCustomerSellingDetails>(new System.Action<PFCustomerSellingDetails>(this.attach_CustomerSellingDetails), new System.Action<PFCustomerSellingDetails>(this.detach_CustomerSellingDetails));
            this._CustomerSellingDetails_TaxCode1 = new EntitySet<PFCustomerSellingDetails>(new System.Action<PFCustomerSellingDetails>(this.attach_CustomerSellingDetails_TaxCode1), new System.Action<PFCustomerSellingDetails>(this.detach_CustomerSellingDetails_TaxCode1));
            this._PurchaseOrderLineTemplate = new EntitySet<PFPurchaseOrderLineTemplate>(new System.Action<PFPurchaseOrderLineTemplate>(this.attach_PurchaseOrderLineTemplate), new System.Action<PFPurchaseOrderLineTemplate>(this.detach_PurchaseOrderLineTemplate));
            this._PurchasedItem = new EntitySet<PFPurchasedItem>(new System.Action<PFPurchasedItem>(this.attach_PurchasedItem), new System.Action<PFPurchasedItem>(this.detach_PurchasedItem));
            this._PurchaseQuoteLineTemplate = new EntitySet<PFPurchaseQuoteLineTemplate>(new System.Action<PFPurchaseQuoteLineTemplate>(this.attach_PurchaseQuoteLineTemplate), new System.Action<PFPurchaseQuoteLineTemplate>(this.detach_PurchaseQuoteLineTemplate));
            this._SaleOrderLineTemplate = new EntitySet<PFSaleOrderLineTemplate>(new System.Action<PFSaleOrderLineTemplate>(this.attach_SaleOrderLineTemplate), new System.Action<PFSaleOrderLineTemplate>(this.detach_SaleOrderLineTemplate));
            this._SaleQuoteLineTemplate = new EntitySet<PFSaleQuoteLineTemplate>(new System.Action<PFSaleQuoteLineTemplate>(this.attach_SaleQuoteLineTemplate), new System.Action<PFSaleQuoteLineTemplate>(this.detach_SaleQuoteLineTemplate));
            this._SoldItem = new EntitySet<PFSoldItem>(new System.Action<PFSoldItem>(this.attach_SoldItem), new System.Action<PFSoldItem>(this.detach_SoldItem));
            this._SupplierBuyingDetails = new EntitySet<PFSupplierBuyingDetails>(new System.Action<PFSupplierBuyingDetails>(this.attach_SupplierBuyingDetails), new System.Action<PFSupplierBuyingDetails>(this.detach_SupplierBuyingDetails));
            this._SupplierBuyingDetails_TaxCode1 = new EntitySet<PFSupplierBuyingDetails>(new System.Action<PFSupplierBuyingDetails>(this.attach_SupplierBuyingDetails_TaxCode1), new System.Action<PFSupplierBuyingDetails>(this.detach_SupplierBuyingDetails_TaxCode1));
            // The two one-to-one links start empty as well; their setters treat an unassigned ref
            // as needing work even when the new value is null.
            this._TaxCodeCollectedAccount = default(EntityRef<PFTaxCodeCollectedAccount>);
            this._TaxCodePaidAccount = default(EntityRef<PFTaxCodePaidAccount>);
            this._TaxTransaction = new EntitySet<PFTaxTransaction>(new System.Action<PFTaxTransaction>(this.attach_TaxTransaction), new System.Action<PFTaxTransaction>(this.detach_TaxTransaction));
            this._TaxTransactionComponent = new EntitySet<PFTaxTransactionComponent>(new System.Action<PFTaxTransactionComponent>(this.attach_TaxTransactionComponent), new System.Action<PFTaxTransactionComponent>(this.detach_TaxTransactionComponent));
        }

        /// <summary>
        /// The database generates the key, and AutoSync.OnInsert copies it into this field after an
        /// insert; UpdateCheck.Never keeps it out of the concurrency WHERE clause.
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
                // The equality guard makes a repeated assignment of the same value silent, so no
                // change is recorded and no events fire.
                if ((this._RecordID != value))
                {
                    // Changing is raised before the field is written so that listeners can still
                    // read the old value; reversing the order would let them capture the new value
                    // as the original.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }
        
        /// <summary>
        /// IsVersion marks this rowversion column as the optimistic concurrency check;
        /// AutoSync.Always refreshes it after both inserts and updates, so a stale value makes a
        /// later update conflict.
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
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }
        
        /// <summary>
        /// Stored as a double (SQL Float); like the other columns here, UpdateCheck.Never leaves
        /// the version column as the only concurrency check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public double Rate
        {
            get
            {
                return this._Rate;
            }
            set
            {
                // Because NaN never equals itself, assigning NaN passes this guard on every
                // assignment and raises both events each time.
                if ((this._Rate != value))
                {
                    this.SendPropertyChanging();
                    this._Rate = value;
                    this.SendPropertyChanged("Rate");
                }
            }
        }
        
        /// <summary>
        /// Column type Decimal(19,6) allows 13 digits before the point and 6 after; the setter
        /// checks a new value against that shape before accepting it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Threshold", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Threshold
        {
            get
            {
                return this._Threshold;
            }
            set
            {
                if ((this._Threshold != value))
                {
                    // The check runs before any event, so a rejected value leaves the field and
                    // the change tracker untouched.
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal sql = new System.Data.SqlTypes.SqlDecimal(value);
                        // Converting to precision 19, scale 6 throws when the value needs more
                        // digits than that shape gives; for example, 12345678901234.5 has 14
                        // integer digits and fails, while 1234567890123.5 fits.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sql,19,6);
                    }
                    catch (System.Exception ex)
                    {
                        // Any failure in building or converting the SqlDecimal is wrapped in a
                        // HuxleyDataException with the BadData code, keeping the original
                        // exception as the inner one.
                        throw new HuxleyDataException(ExceptionCodes.BadData, ex);
                    }
                    this.SendPropertyChanging();
                    // The field receives the decimal exactly as passed in, not the converted
                    // SqlDecimal.
                    this._Threshold = value;
                    this.SendPropertyChanged("Threshold");
                }
            }
        }
        
        /// <summary>
        /// Held as a short to match SmallInt, so values are limited to -32768 through 32767 by the
        /// type itself.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeType", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public short TaxCodeType
        {
            get
            {
                return this._TaxCodeType;
            }
            set
            {
                if ((this._TaxCodeType != value))
                {
                    this.SendPropertyChanging();
                    this._TaxCodeType = value;
                    this.SendPropertyChanged("TaxCodeType");
                }
            }
        }
        
        /// <summary>
        /// The 255-character limit comes from the column mapping; the setter accepts any string,
        /// including null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                if ((this._Code != value))
                {
                    this.SendPropertyChanging();
                    this._Code = value;
                    this.SendPropertyChanged("Code");
                }
            }
        }
        
        /// <summary>
        /// Mapped to NVarChar(4000); the setter applies no length limit of its own.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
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
        
        /// <summary>
        /// Bit NOT NULL columns map to plain bool, so there is no unset state; a new object holds
        /// false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncludeInGstReturn", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool IncludeInGstReturn
        {
            get
            {
                return this._IncludeInGstReturn;
            }
            set
            {
                if ((this._IncludeInGstReturn != value))
                {
                    this.SendPropertyChanging();
                    this._IncludeInGstReturn = value;
                    this.SendPropertyChanged("IncludeInGstReturn");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool IsSystem
        {
            get
            {
                return this._IsSystem;
            }
            set
            {
                if ((this._IsSystem != value))
                {
                    this.SendPropertyChanging();
                    this._IsSystem = value;
                    this.SendPropertyChanged("IsSystem");
                }
            }
        }
        
        /// <summary>
        /// CollectedBehaviour and PayedBehaviour are stored as raw ints; these setters give the
        /// numbers no meaning and accept any int.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CollectedBehaviour", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int CollectedBehaviour
        {
            get
            {
                return this._CollectedBehaviour;
            }
            set
            {
                if ((this._CollectedBehaviour != value))
                {
                    this.SendPropertyChanging();
                    this._CollectedBehaviour = value;
                    this.SendPropertyChanged("CollectedBehaviour");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayedBehaviour", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int PayedBehaviour
        {
            get
            {
                return this._PayedBehaviour;
            }
            set
            {
                if ((this._PayedBehaviour != value))
                {
                    this.SendPropertyChanging();
                    this._PayedBehaviour = value;
                    this.SendPropertyChanged("PayedBehaviour");
                }
            }
        }
        
        /// <summary>
        /// CalculationMethod and RoundingMethod are free strings up to 255 characters; no value is
        /// checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationMethod", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string CalculationMethod
        {
            get
            {
                return this._CalculationMethod;
            }
            set
            {
                if ((this._CalculationMethod != value))
                {
                    this.SendPropertyChanging();
                    this._CalculationMethod = value;
                    this.SendPropertyChanged("CalculationMethod");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoundingMethod", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string RoundingMethod
        {
            get
            {
                return this._RoundingMethod;
            }
            set
            {
                if ((this._RoundingMethod != value))
                {
                    this.SendPropertyChanging();
                    this._RoundingMethod = value;
                    this.SendPropertyChanged("RoundingMethod");
                }
            }
        }
        
        /// <summary>
        /// A nullable Guid; the lifted != operator treats null versus a Guid as different and null
        /// versus null as equal, so clearing an already null UID fires nothing.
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
        /// DateTime NOT NULL column; the setter rejects values the SQL datetime type cannot hold.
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
                    // SqlDateTime covers a narrower range than DateTime, so values such as
                    // DateTime.MinValue fail here. Assigning default(DateTime) to a new object
                    // never reaches this check, because the guard above sees it equals the field's
                    // default and does nothing.
                    if (((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                                || (value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
                    {
                        // The rejected value travels with the exception so the caller can see
                        // which date failed.
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(ExceptionCodes.BadData, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                }
            }
        }
        
        /// <summary>
        /// Nullable foreign key to the card table; null means the tax code has no card.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> CardRecordId
        {
            get
            {
                return this._CardRecordId;
            }
            set
            {
                if ((this._CardRecordId != value))
                {
                    // Once the Card reference has been loaded or assigned, even to null, the key
                    // may only change through the Card property; setting it directly here throws
                    // ForeignKeyReferenceAlreadyHasValueException.
                    if (this._Card.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CardRecordId = value;
                    this.SendPropertyChanged("CardRecordId");
                }
            }
        }
        
        /// <summary>
        /// Foreign key association from CardRecordId to the card's RecordID; the setter keeps the
        /// card's TaxCode collection, the EntityRef and the key field in agreement.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCode_Card", Storage="_Card", ThisKey="CardRecordId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCard Card
        {
            get
            {
                return this._Card.Entity;
            }
            set
            {
                // Reading Entity may trigger a deferred load, so previousValue reflects the stored
                // card, not just what was assigned in memory.
                PFCard previousValue = this._Card.Entity;
                // The second clause lets a first assignment of null still run, which marks the ref
                // as assigned even though no card changes.
                if (((previousValue != value)
                            || (this._Card.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the ref before removing this object from the old card's
                        // collection means any callback into this setter with null finds both
                        // sides null and an assigned ref, so the condition fails and recursion
                        // stops.
                        this._Card.Entity = null;
                        // Takes this tax code out of the previous card's TaxCode collection so the
                        // old card no longer lists it.
                        previousValue.TaxCode.Remove(this);
                    }
                    // The new card is stored before joining its collection, so a callback that
                    // sets Card to the same card compares equal and does nothing.
                    this._Card.Entity = value;
                    if ((value != null))
                    {
                        value.TaxCode.Add(this);
                        // Writes the key field directly, since the CardRecordId setter would throw
                        // now that the ref is assigned; as a result only a "Card" change is
                        // announced, not "CardRecordId".
                        this._CardRecordId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the card also clears the key, so a detached tax code is stored
                        // with a NULL card reference.
                        this._CardRecordId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Card");
                }
            }
        }
        
        /// <summary>
        /// PFAccount rows whose TaxCodeRecordId equals this RecordID; the mapping records NO ACTION
        /// as the delete rule.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Account_TaxCode", Storage="_Account", ThisKey="RecordID", OtherKey="TaxCodeRecordId", DeleteRule="NO ACTION")]
        public EntitySet<PFAccount> Account
        {
            get
            {
                return this._Account;
            }
            set
            {
                // Assign replaces the set's contents with the given items, so the detach handler
                // runs for removed children and the attach handler for added ones.
                this._Account.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Activity_TaxCode", Storage="_Activity", ThisKey="RecordID", OtherKey="SoldTaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFActivity> Activity
        {
            get
            {
                return this._Activity;
            }
            set
            {
                this._Activity.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_Tax", Storage="_BankFeedRuleAllocation", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFBankFeedRuleAllocation> BankFeedRuleAllocation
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
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_TaxCode", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFBusinessEventLineTemplate> BusinessEventLineTemplate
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
        
        /// <summary>
        /// Preference rows whose DefaultCustomerFreightTaxCodeId is this RecordID; their reverse
        /// property is TaxCode, as the attach handler shows.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_CustomerFreightTaxCode", Storage="_CompanyPreferences", ThisKey="RecordID", OtherKey="DefaultCustomerFreightTaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFCompanyPreferences> CompanyPreferences
        {
            get
            {
                return this._CompanyPreferences;
            }
            set
            {
                this._CompanyPreferences.Assign(value);
            }
        }
        
        /// <summary>
        /// Preference rows linked through DefaultCustomerTaxStatusTaxCodeId, kept apart from the
        /// freight set by that key column.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_CustomerTaxStatusTaxCode", Storage="_Record", ThisKey="RecordID", OtherKey="DefaultCustomerTaxStatusTaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFCompanyPreferences> Record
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
        /// Preference rows linked through DefaultSupplierFreightTaxCodeId; their reverse property
        /// is DefaultSupplierFreightTaxCode.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_SupplierFreightTaxCode", Storage="_CompanyPreferences_SupplierFreightTaxCode", ThisKey="RecordID", OtherKey="DefaultSupplierFreightTaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFCompanyPreferences> CompanyPreferences_SupplierFreightTaxCode
        {
            get
            {
                return this._CompanyPreferences_SupplierFreightTaxCode;
            }
            set
            {
                this._CompanyPreferences_SupplierFreightTaxCode.Assign(value);
            }
        }
        
        /// <summary>
        /// Preference rows linked through DefaultSupplierTaxStatusTaxCodeId; their reverse property
        /// is DefaultSupplierTaxStatusTaxCode.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_SupplierTaxStatusTaxCode", Storage="_CompanyPreferences_SupplierTaxStatusTaxCode", ThisKey="RecordID", OtherKey="DefaultSupplierTaxStatusTaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFCompanyPreferences> CompanyPreferences_SupplierTaxStatusTaxCode
        {
            get
            {
                return this._CompanyPreferences_SupplierTaxStatusTaxCode;
            }
            set
            {
                this._CompanyPreferences_SupplierTaxStatusTaxCode.Assign(value);
            }
        }
        
        /// <summary>
        /// Consolidated tax code rows in which this code appears as an element, matched on
        /// TaxCodeElementRecordId.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ConsoliDatedTaxCode_Element_TaxCode", Storage="_ConsolidatedTaxCode", ThisKey="RecordID", OtherKey="TaxCodeElementRecordId", DeleteRule="NO ACTION")]
        public EntitySet<PFConsolidatedTaxCode> ConsolidatedTaxCode
        {
            get
            {
                return this._ConsolidatedTaxCode;
            }
            set
            {
                this._ConsolidatedTaxCode.Assign(value);
            }
        }
        
        /// <summary>
        /// Consolidated tax code rows that this code owns, matched on TaxCodeOwnerRecordId; a tax
        /// code can sit on either side, so both sets exist.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ConsoliDatedTaxCode_Owner_TaxCode", Storage="_ConsoliDatedTaxCode_Owner_TaxCode", ThisKey="RecordID", OtherKey="TaxCodeOwnerRecordId", DeleteRule="NO ACTION")]
        public EntitySet<PFConsolidatedTaxCode> ConsoliDatedTaxCode_Owner_TaxCode
        {
            get
            {
                return this._ConsoliDatedTaxCode_Owner_TaxCode;
            }
            set
            {
                this._ConsoliDatedTaxCode_Owner_TaxCode.Assign(value);
            }
        }
        
        /// <summary>
        /// Customer selling details whose TaxCodeId is this code; the companion set below follows
        /// the freight column of the same table.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_TaxCode", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFCustomerSellingDetails> CustomerSellingDetails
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
        /// Customer selling details whose FreightTaxCodeId is this code; the attach handler sets
        /// FreightTaxCode instead of TaxCode.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_TaxCode1", Storage="_CustomerSellingDetails_TaxCode1", ThisKey="RecordID", OtherKey="FreightTaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFCustomerSellingDetails> CustomerSellingDetails_TaxCode1
        {
            get
            {
                return this._CustomerSellingDetails_TaxCode1;
            }
            set
            {
                this._CustomerSellingDetails_TaxCode1.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_TaxCode", Storage="_PurchaseOrderLineTemplate", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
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
        
        /// <summary>
        /// Purchased items match on BuyTaxCodeId, while sold items below match on SellTaxCodeId.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchasedItem_TaxCode", Storage="_PurchasedItem", ThisKey="RecordID", OtherKey="BuyTaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFPurchasedItem> PurchasedItem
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
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLineTemplate_TaxCode", Storage="_PurchaseQuoteLineTemplate", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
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
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_TaxCode", Storage="_SaleOrderLineTemplate", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFSaleOrderLineTemplate> SaleOrderLineTemplate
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
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLineTemplate_TaxCode", Storage="_SaleQuoteLineTemplate", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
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
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItem_TaxCode", Storage="_SoldItem", ThisKey="RecordID", OtherKey="SellTaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFSoldItem> SoldItem
        {
            get
            {
                return this._SoldItem;
            }
            set
            {
                this._SoldItem.Assign(value);
            }
        }
        
        /// <summary>
        /// Supplier buying details whose TaxCodeId is this code; freight links are held in the next
        /// set.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_TaxCode", Storage="_SupplierBuyingDetails", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFSupplierBuyingDetails> SupplierBuyingDetails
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
        
        /// <summary>
        /// Supplier buying details whose FreightTaxCodeId is this code, paired with FreightTaxCode
        /// on the child.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_TaxCode1", Storage="_SupplierBuyingDetails_TaxCode1", ThisKey="RecordID", OtherKey="FreightTaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFSupplierBuyingDetails> SupplierBuyingDetails_TaxCode1
        {
            get
            {
                return this._SupplierBuyingDetails_TaxCode1;
            }
            set
            {
                this._SupplierBuyingDetails_TaxCode1.Assign(value);
            }
        }
        
        /// <summary>
        /// IsForeignKey=false and IsUnique=true: the collected-account row holds TaxCodeId, and at
        /// most one such row points at a given tax code.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodeCollectedAccount_TaxCode", Storage="_TaxCodeCollectedAccount", ThisKey="RecordID", OtherKey="TaxCodeId", IsUnique=true, IsForeignKey=false, DeleteRule="NO ACTION")]
        public PFTaxCodeCollectedAccount TaxCodeCollectedAccount
        {
            get
            {
                return this._TaxCodeCollectedAccount.Entity;
            }
            set
            {
                // As with Card, reading Entity may load the current row first, and an unassigned
                // ref lets even a null assignment through.
                PFTaxCodeCollectedAccount previousValue = this._TaxCodeCollectedAccount.Entity;
                if (((previousValue != value) 
                            || (this._TaxCodeCollectedAccount.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing this side before clearing the old row's TaxCode means a
                        // callback into this setter finds nothing left to undo.
                        this._TaxCodeCollectedAccount.Entity = null;
                        // Breaks the old row's back reference so it no longer points at this tax
                        // code.
                        previousValue.TaxCode = null;
                    }
                    this._TaxCodeCollectedAccount.Entity = value;
                    if ((value != null))
                    {
                        // Setting the new row's TaxCode completes both directions; no key field on
                        // this object changes, since the key lives on the other row.
                        value.TaxCode = this;
                    }
                    this.SendPropertyChanged("TaxCodeCollectedAccount");
                }
            }
        }
        
        /// <summary>
        /// Same one-to-one pattern as the collected account, for the paid-account table matched on
        /// TaxCodeId.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodePaidAccount_TaxCode", Storage="_TaxCodePaidAccount", ThisKey="RecordID", OtherKey="TaxCodeId", IsUnique=true, IsForeignKey=false, DeleteRule="NO ACTION")]
        public PFTaxCodePaidAccount TaxCodePaidAccount
        {
            get
            {
                return this._TaxCodePaidAccount.Entity;
            }
            set
            {
                PFTaxCodePaidAccount previousValue = this._TaxCodePaidAccount.Entity;
                if (((previousValue != value) 
                            || (this._TaxCodePaidAccount.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._TaxCodePaidAccount.Entity = null;
                        previousValue.TaxCode = null;
                    }
                    this._TaxCodePaidAccount.Entity = value;
                    if ((value != null))
                    {
                        value.TaxCode = this;
                    }
                    this.SendPropertyChanged("TaxCodePaidAccount");
                }
            }
        }
        
        /// <summary>
        /// Tax transactions matching on TaxCodeId; like the other sets, it stays empty in memory
        /// until loaded or filled through Add or Assign.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTransaction_TaxCode", Storage="_TaxTransaction", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFTaxTransaction> TaxTransaction
        {
            get
            {
                return this._TaxTransaction;
            }
            set
            {
                this._TaxTransaction.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTransactionComponent_TaxCode", Storage="_TaxTransactionComponent", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
        public EntitySet<PFTaxTransactionComponent> TaxTransactionComponent
        {
            get
            {
                return this._TaxTransactionComponent;
            }
            set
            {
                this._TaxTransactionComponent.Assign(value);
            }
        }
        
        /// <summary>
        /// Custom event accessors update the handler field without a lock, so subscribers can be
        /// added or removed from several threads.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                PropertyChangingEventHandler h;
                // Takes a snapshot of the current handler list to build the combined delegate
                // from.
                PropertyChangingEventHandler h2 = this._propertyChanging;
                do
                {
                    h = h2;
                    PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Combine(h, value)));
                    // CompareExchange stores the combined delegate only if the field still equals
                    // the snapshot; if another thread changed it meanwhile, the returned value
                    // differs and the loop rebuilds from that newer list.
                    h2 = System.Threading.Interlocked.CompareExchange(ref this._propertyChanging, h3, h);
                }
                while ((h != h2));
            }
            remove
            {
                PropertyChangingEventHandler h;
                PropertyChangingEventHandler h2 = this._propertyChanging;
                do
                {
                    h = h2;
                    // Remove follows the same retry loop; removing a handler that is not
                    // subscribed leaves the list unchanged.
                    PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Remove(h, value)));
                    h2 = System.Threading.Interlocked.CompareExchange(ref this._propertyChanging, h3, h);
                }
                while ((h != h2));
            }
        }
        
        /// <summary>
        /// Same lock-free add and remove loop as PropertyChanging, for the after-change event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler h;
                PropertyChangedEventHandler h2 = this._propertyChanged;
                do
                {
                    h = h2;
                    PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Combine(h, value)));
                    h2 = System.Threading.Interlocked.CompareExchange(ref this._propertyChanged, h3, h);
                }
                while ((h != h2));
            }
            remove
            {
                PropertyChangedEventHandler h;
                PropertyChangedEventHandler h2 = this._propertyChanged;
                do
                {
                    h = h2;
                    PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Remove(h, value)));
                    h2 = System.Threading.Interlocked.CompareExchange(ref this._propertyChanged, h3, h);
                }
                while ((h != h2));
            }
        }
        
        /// <summary>
        /// Raised before any tracked change, from the scalar setters, the reference setters and the
        /// attach and detach handlers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this._propertyChanging != null))
            {
                // Reads the field twice, once to test it and once to invoke, so a handler list
                // emptied in between by another thread is not guarded against here.
                this._propertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Raised after a value is stored, naming the property; for Card only "Card" is named even
        /// though the key field changes as well.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this._propertyChanged != null))
            {
                // A new args object is made per call because each carries a different property
                // name.
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// One shared args object with an empty name serves every changing notification, so
        /// listeners learn that something is changing but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Called by the Account set when a child is added; it raises changing on this tax code,
        /// then points the child's TaxCode at this object.
        /// </summary>
        private void attach_Account(PFAccount entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        /// <summary>
        /// Called when a child leaves the Account set; clearing the child's TaxCode detaches it
        /// from this tax code.
        /// </summary>
        private void detach_Account(PFAccount entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        private void attach_Activity(PFActivity entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_Activity(PFActivity entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        private void attach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        private void attach_CompanyPreferences(PFCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_CompanyPreferences(PFCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        /// <summary>
        /// Children of the Record set point back through DefaultCustomerTaxStatusTaxCode, which is
        /// why this handler differs from attach_CompanyPreferences.
        /// </summary>
        private void attach_Record(PFCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultCustomerTaxStatusTaxCode = this;
        }
        
        private void detach_Record(PFCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultCustomerTaxStatusTaxCode = null;
        }
        
        /// <summary>
        /// Supplier freight preferences use DefaultSupplierFreightTaxCode as their reverse
        /// property.
        /// </summary>
        private void attach_CompanyPreferences_SupplierFreightTaxCode(PFCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultSupplierFreightTaxCode = this;
        }
        
        private void detach_CompanyPreferences_SupplierFreightTaxCode(PFCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultSupplierFreightTaxCode = null;
        }
        
        /// <summary>
        /// Supplier tax-status preferences use DefaultSupplierTaxStatusTaxCode as their reverse
        /// property.
        /// </summary>
        private void attach_CompanyPreferences_SupplierTaxStatusTaxCode(PFCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultSupplierTaxStatusTaxCode = this;
        }
        
        private void detach_CompanyPreferences_SupplierTaxStatusTaxCode(PFCompanyPreferences entity)
        {
            this.SendPropertyChanging();
            entity.DefaultSupplierTaxStatusTaxCode = null;
        }
        
        private void attach_ConsolidatedTaxCode(PFConsolidatedTaxCode entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_ConsolidatedTaxCode(PFConsolidatedTaxCode entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        /// <summary>
        /// Owner links set TaxCodeOwnerRecord on the consolidated row, while element links set its
        /// TaxCode.
        /// </summary>
        private void attach_ConsoliDatedTaxCode_Owner_TaxCode(PFConsolidatedTaxCode entity)
        {
            this.SendPropertyChanging();
            entity.TaxCodeOwnerRecord = this;
        }
        
        private void detach_ConsoliDatedTaxCode_Owner_TaxCode(PFConsolidatedTaxCode entity)
        {
            this.SendPropertyChanging();
            entity.TaxCodeOwnerRecord = null;
        }
        
        private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        /// <summary>
        /// Freight links on customer selling details set FreightTaxCode, leaving the child's
        /// ordinary TaxCode as it is.
        /// </summary>
        private void attach_CustomerSellingDetails_TaxCode1(PFCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.FreightTaxCode = this;
        }
        
        private void detach_CustomerSellingDetails_TaxCode1(PFCustomerSellingDetails entity)
        {
            this.SendPropertyChanging();
            entity.FreightTaxCode = null;
        }
        
        private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        private void attach_PurchasedItem(PFPurchasedItem entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_PurchasedItem(PFPurchasedItem entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        private void attach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        private void attach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        private void attach_SoldItem(PFSoldItem entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_SoldItem(PFSoldItem entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        private void attach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_SupplierBuyingDetails(PFSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        /// <summary>
        /// Freight links on supplier buying details set FreightTaxCode, in the same way as the
        /// customer side.
        /// </summary>
        private void attach_SupplierBuyingDetails_TaxCode1(PFSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.FreightTaxCode = this;
        }
        
        private void detach_SupplierBuyingDetails_TaxCode1(PFSupplierBuyingDetails entity)
        {
            this.SendPropertyChanging();
            entity.FreightTaxCode = null;
        }
        
        /// <summary>
        /// Tax transaction children follow the plain TaxCode pattern: raise changing, then set the
        /// reverse reference.
        /// </summary>
        private void attach_TaxTransaction(PFTaxTransaction entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        private void detach_TaxTransaction(PFTaxTransaction entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
        
        private void attach_TaxTransactionComponent(PFTaxTransactionComponent entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = this;
        }
        
        /// <summary>
        /// The last detach handler clears the component's TaxCode, matching the attach handler
        /// above it.
        /// </summary>
        private void detach_TaxTransactionComponent(PFTaxTransactionComponent entity)
        {
            this.SendPropertyChanging();
            entity.TaxCode = null;
        }
    }
}
