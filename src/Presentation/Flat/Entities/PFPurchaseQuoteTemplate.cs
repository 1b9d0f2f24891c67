/*
 * Maps one row of the PurchaseQuoteTemplate table to a LINQ to SQL entity and reports every change
 * through PropertyChanging and PropertyChanged, which is how the change tracker learns about
 * edits. Scalar setters do nothing when the value is unchanged; otherwise they raise
 * PropertyChanging, store the value and raise PropertyChanged. The date and decimal setters first
 * check that the value fits its SQL column. Five foreign-key references (category, card, currency,
 * shipping method, terms) are kept in step with their id columns. Three child collections use
 * attach and detach callbacks to set or clear each child's back reference to this template.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using VALNEVIK.Huxley.API;

    /// <summary>
    /// Serializable covers the column values and the relationship holders. The event fields below
    /// are excluded, so subscribers are not carried along with the object.
    /// </summary>
    [System.Data.Linq.Mapping.TableAttribute(Name="PurchaseQuoteTemplate")]
    [System.Serializable()]
    public class PFPurchaseQuoteTemplate : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// One shared, reusable argument object with an empty property name is used for every
        /// PropertyChanging event. Listeners learn only that this entity is about to change, not
        /// which member.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        private int _RecordID;

        private System.Data.Linq.Binary _ChangeCtr;

        private System.DateTime _DateCreated;

        private string _Description;

        private string _Memo;

        private decimal _Amount;

        private decimal _AmountForeign;

        private string _Address;

        private System.Nullable<int> _SessionId;

        private string _ForeignCurrencyCode;

        private string _Comment;

        private System.Nullable<int> _DeliveryIntention;

        private bool _TaxInclusiveAmounts;

        private System.Nullable<bool> _SaveChanges;

        private System.Nullable<int> _CategoryId;

        private System.Nullable<int> _CardId;

        private System.Nullable<int> _ForeignCurrencyId;

        private System.Nullable<int> _ShippingMethodId;

        private System.Nullable<int> _TermsId;

        private EntityRef<PFCategory> _Category;

        private EntityRef<PFCard> _Card;

        private EntityRef<PFCurrency> _Currency;

        private EntityRef<PFShippingMethod> _ShippingMethod;

        private EntityRef<PFTerm> _Term;

        private EntitySet<PFAction> _Action;

        private EntitySet<PFPurchaseQuote> _PurchaseQuote;

        private EntitySet<PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;

        /// <summary>
        /// Each EntitySet gets this template's attach and detach callbacks. Adding or removing a
        /// child through any of the collections therefore also updates that child's reference back
        /// to this template.
        /// </summary>
        public PFPurchaseQuoteTemplate()
        {
            // A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false.
            // The foreign-key id setters rely on that flag before allowing a raw id to be written.
            this._Category = default(EntityRef<PFCategory>);
            this._Card = default(EntityRef<PFCard>);
            this._Currency = default(EntityRef<PFCurrency>);
            this._ShippingMethod = default(EntityRef<PFShippingMethod>);
            this._Term = default(EntityRef<PFTerm>);
            this._Action = new EntitySet<PFAction>(new System.Action<PFAction>(this.attach_Action), new System.Action<PFAction>(this.detach_Action));
            this._PurchaseQuote = new EntitySet<PFPurchaseQuote>(new System.Action<PFPurchaseQuote>(this.attach_PurchaseQuote), new System.Action<PFPurchaseQuote>(this.detach_PurchaseQuote));
            this._PurchaseQuoteLineTemplate = new EntitySet<PFPurchaseQuoteLineTemplate>(new System.Action<PFPurchaseQuoteLineTemplate>(this.attach_PurchaseQuoteLineTemplate), new System.Action<PFPurchaseQuoteLineTemplate>(this.detach_PurchaseQuoteLineTemplate));
        }

        /// <summary>
        /// The database generates the identity value, and AutoSync.OnInsert copies it back into
        /// this property after the row is inserted. A new instance therefore holds 0 until it is
        /// submitted.
        /// </summary>
        [Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// The rowversion column is the version member. Because every other column uses
        /// UpdateCheck.Never, this is the only value compared when checking for concurrent edits on
        /// update or delete. AutoSync.Always refreshes it after each insert and update.
        /// </summary>
        [Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary ChangeCtr
        {
            get
            {
                return _ChangeCtr;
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
        /// The range check runs only when the new value differs from the stored one. A new instance
        /// therefore keeps DateTime.MinValue without error until a different date is assigned.
        /// </summary>
        [Column(Storage="_DateCreated", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime DateCreated
        {
            get
            {
                return _DateCreated;
            }
            set
            {
                if ((this._DateCreated != value))
                {
                    // SqlDateTime covers 1753-01-01 through 9999-12-31. Assigning
                    // default(DateTime), which is year 1, or any date before 1753 throws
                    // HuxleyDataException with the offending value, and the field stays unchanged.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.ERR_DB_INVALID_DATE, "Invalid Date", new object[] { value });
                    }

                    // Validation happens before PropertyChanging is raised, so a rejected value
                    // leaves no trace in the change tracker.
                    this.SendPropertyChanging();
                    this._DateCreated = value;
                    this.SendPropertyChanged("DateCreated");
                }
            }
        }

        [Column(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Description
        {
            get
            {
                return _Description;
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

        [Column(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Memo
        {
            get
            {
                return _Memo;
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
        /// Decimal(19,6) leaves 13 digits before the decimal point. The setter tests the value
        /// against that shape before storing it.
        /// </summary>
        [Column(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                if ((this._Amount != value))
                {
                    try
                    {
                        // The converted result is discarded and the original decimal is stored.
                        // The call serves only as a fit test: for example, 10,000,000,000,000
                        // needs 14 integer digits plus 6 decimals, which is 20 and exceeds
                        // precision 19, so the conversion fails.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        // Any failure from the conversion is rethrown as HuxleyDataException with
                        // the original exception as its cause. The stored amount and the change
                        // notifications are left untouched.
                        throw new HuxleyDataException(ExceptionCodes.ERR_DB_INVALID_DATE, ex);
                    }

                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }

        /// <summary>
        /// The same Decimal(19,6) fit test as Amount, applied to the foreign-currency amount. It
        /// fails the same way and leaves the field untouched on failure.
        /// </summary>
        [Column(Storage="_AmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal AmountForeign
        {
            get
            {
                return _AmountForeign;
            }
            set
            {
                if ((this._AmountForeign != value))
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.ERR_DB_INVALID_DATE, ex);
                    }

                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
                }
            }
        }

        [Column(Storage="_Address", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                if ((this._Address != value))
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }

        [Column(Storage="_SessionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> SessionId
        {
            get
            {
                return _SessionId;
            }
            set
            {
                if ((this._SessionId != value))
                {
                    this.SendPropertyChanging();
                    this._SessionId = value;
                    this.SendPropertyChanged("SessionId");
                }
            }
        }

        /// <summary>
        /// The column holds at most 3 characters. Nothing in this setter enforces that length; only
        /// the database does.
        /// </summary>
        [Column(Storage="_ForeignCurrencyCode", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
        public string ForeignCurrencyCode
        {
            get
            {
                return _ForeignCurrencyCode;
            }
            set
            {
                if ((this._ForeignCurrencyCode != value))
                {
                    this.SendPropertyChanging();
                    this._ForeignCurrencyCode = value;
                    this.SendPropertyChanged("ForeignCurrencyCode");
                }
            }
        }

        [Column(Storage="_Comment", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                if ((this._Comment != value))
                {
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                }
            }
        }

        [Column(Storage="_DeliveryIntention", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> DeliveryIntention
        {
            get
            {
                return _DeliveryIntention;
            }
            set
            {
                if ((this._DeliveryIntention != value))
                {
                    this.SendPropertyChanging();
                    this._DeliveryIntention = value;
                    this.SendPropertyChanged("DeliveryIntention");
                }
            }
        }

        [Column(Storage="_TaxInclusiveAmounts", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool TaxInclusiveAmounts
        {
            get
            {
                return _TaxInclusiveAmounts;
            }
            set
            {
                if ((this._TaxInclusiveAmounts != value))
                {
                    this.SendPropertyChanging();
                    this._TaxInclusiveAmounts = value;
                    this.SendPropertyChanged("TaxInclusiveAmounts");
                }
            }
        }

        /// <summary>
        /// A nullable flag. Comparing two Nullable&lt;bool&gt; values with != treats null as
        /// distinct from both true and false, so changing from null to false still raises
        /// notifications.
        /// </summary>
        [Column(Storage="_SaveChanges", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<bool> SaveChanges
        {
            get
            {
                return _SaveChanges;
            }
            set
            {
                if ((this._SaveChanges != value))
                {
                    this.SendPropertyChanging();
                    this._SaveChanges = value;
                    this.SendPropertyChanged("SaveChanges");
                }
            }
        }

        /// <summary>
        /// A raw id can be written only while the Category reference has never been loaded or
        /// assigned. Once it has, the id must be changed by assigning Category instead, which
        /// rewrites this id as well.
        /// </summary>
        [Column(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                if ((this._CategoryId != value))
                {
                    // Throwing here stops the id and the loaded entity from disagreeing, for
                    // example CategoryId pointing at record 5 while Category still holds record 3.
                    if (this._Category.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CategoryId = value;
                    this.SendPropertyChanged("CategoryId");
                }
            }
        }

        /// <summary>
        /// The same rule as CategoryId: once the Card reference has been loaded or assigned, change
        /// the card through Card, not through this id.
        /// </summary>
        [Column(Storage="_CardId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> CardId
        {
            get
            {
                return _CardId;
            }
            set
            {
                if ((this._CardId != value))
                {
                    if (this._Card.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CardId = value;
                    this.SendPropertyChanged("CardId");
                }
            }
        }

        /// <summary>
        /// This id is tied to the Currency reference, not to a property of the same name. Once
        /// Currency has been loaded or assigned, writing this id throws.
        /// </summary>
        [Column(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ForeignCurrencyId
        {
            get
            {
                return _ForeignCurrencyId;
            }
            set
            {
                if ((this._ForeignCurrencyId != value))
                {
                    if (this._Currency.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ForeignCurrencyId = value;
                    this.SendPropertyChanged("ForeignCurrencyId");
                }
            }
        }

        /// <summary>
        /// The same rule applies here: once ShippingMethod has been loaded or assigned, this id can
        /// change only through that property.
        /// </summary>
        [Column(Storage="_ShippingMethodId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ShippingMethodId
        {
            get
            {
                return _ShippingMethodId;
            }
            set
            {
                if ((this._ShippingMethodId != value))
                {
                    if (this._ShippingMethod.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ShippingMethodId = value;
                    this.SendPropertyChanged("ShippingMethodId");
                }
            }
        }

        /// <summary>
        /// The column is TermsId, but its reference property is Term. Assigning Term rewrites this
        /// id.
        /// </summary>
        [Column(Storage="_TermsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> TermsId
        {
            get
            {
                return _TermsId;
            }
            set
            {
                if ((this._TermsId != value))
                {
                    if (this._Term.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TermsId = value;
                    this.SendPropertyChanged("TermsId");
                }
            }
        }

        /// <summary>
        /// Links CategoryId to PFCategory.RecordID. Assigning this property also keeps the
        /// category's PurchaseQuoteTemplate collection in step.
        /// </summary>
        [Association(Name="FK_PurchaseQuoteTemplate_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCategory Category
        {
            get
            {
                return _Category.Entity;
            }
            set
            {
                PFCategory previousValue = this._Category.Entity;
                // The second condition lets an assignment through even when the value equals the
                // current one, provided the reference was never loaded. Assigning null to an
                // untouched reference therefore still marks it assigned and clears CategoryId.
                if (((previousValue != value) 
                            || (this._Category.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removing this template from the old
                        // category's collection. If that removal re-enters this setter, it sees no
                        // previous value and does not remove again.
                        _Category.Entity = null;
                        previousValue.PurchaseQuoteTemplate.Remove(this);
                    }
                    // The new entity is stored before it is added to the new category's
                    // collection. A re-entrant call from that collection then finds previousValue
                    // equal to value and a loaded reference, so it does nothing.
                    _Category.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseQuoteTemplate.Add(this);
                        // The id is copied from the category at the time of assignment. A later
                        // change to the category's RecordID is not reflected here by this setter.
                        _CategoryId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the reference also nulls the foreign key, so the row is saved
                        // with no category.
                        _CategoryId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Category");
                }
            }
        }

        /// <summary>
        /// Follows the same steps as Category: detach from the old card's collection, attach to the
        /// new one, and copy its RecordID into CardId, or null it when the card is null.
        /// </summary>
        [Association(Name="FK_PurchaseQuoteTemplate_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCard Card
        {
            get
            {
                return _Card.Entity;
            }
            set
            {
                PFCard previousValue = this._Card.Entity;
                if (((previousValue != value) 
                            || (this._Card.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        _Card.Entity = null;
                        previousValue.PurchaseQuoteTemplate.Remove(this);
                    }
                    _Card.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseQuoteTemplate.Add(this);
                        _CardId = value.RecordID;
                    }
                    else
                    {
                        _CardId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Card");
                }
            }
        }

        /// <summary>
        /// The association key is ForeignCurrencyId, linked to PFCurrency.RecordID. Its Storage is
        /// the _Currency field.
        /// </summary>
        [Association(Name="FK_PurchaseQuoteTemplate_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCurrency Currency
        {
            get
            {
                return _Currency.Entity;
            }
            set
            {
                PFCurrency previousValue = this._Currency.Entity;
                // This setter changes the referenced entity and ForeignCurrencyId. It does not
                // touch any collection on the currency.
                if (((previousValue != value) 
                            || (this._Currency.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The entity is set and the id is copied from it, or nulled. No previous value
                    // is detached first, because no collection on the currency is touched.
                    this._Currency.Entity = value;
                    if ((value != null))
                    {
                        _ForeignCurrencyId = value.RecordID;
                    }
                    else
                    {
                        _ForeignCurrencyId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Currency");
                }
            }
        }

        /// <summary>
        /// The same pattern as Category, with the shipping method's PurchaseQuoteTemplate
        /// collection and ShippingMethodId.
        /// </summary>
        [Association(Name="FK_PurchaseQuoteTemplate_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
        public PFShippingMethod ShippingMethod
        {
            get
            {
                return _ShippingMethod.Entity;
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
                        _ShippingMethod.Entity = null;
                        previousValue.PurchaseQuoteTemplate.Remove(this);
                    }
                    _ShippingMethod.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseQuoteTemplate.Add(this);
                        _ShippingMethodId = value.RecordID;
                    }
                    else
                    {
                        _ShippingMethodId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ShippingMethod");
                }
            }
        }

        /// <summary>
        /// The same pattern as Category, with the term's PurchaseQuoteTemplate collection. The id
        /// written is TermsId.
        /// </summary>
        [Association(Name="FK_PurchaseQuoteTemplate_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
        public PFTerm Term
        {
            get
            {
                return _Term.Entity;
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
                        _Term.Entity = null;
                        previousValue.PurchaseQuoteTemplate.Remove(this);
                    }
                    _Term.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseQuoteTemplate.Add(this);
                        _TermsId = value.RecordID;
                    }
                    else
                    {
                        _TermsId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Term");
                }
            }
        }

        /// <summary>
        /// Child actions whose PurchaseQuoteTemplateId equals this RecordID. DeleteRule "NO ACTION"
        /// describes the database constraint; nothing here deletes children.
        /// </summary>
        [Association(Name="FK_Action_PurchaseQuoteTemplate", Storage="_Action", ThisKey="RecordID", OtherKey="PurchaseQuoteTemplateId", DeleteRule="NO ACTION")]
        public EntitySet<PFAction> Action
        {
            get
            {
                return this._Action;
            }
            set
            {
                // Assign replaces the collection's contents with the given items. Each item added
                // or removed passes through attach_Action or detach_Action.
                this._Action.Assign(value);
            }
        }

        /// <summary>
        /// Purchase quotes whose SourceTemplateId points at this template. Adding one here sets its
        /// PurchaseQuoteTemplate through attach_PurchaseQuote.
        /// </summary>
        [Association(Name="FK_PurchaseQuote_PurchaseQuoteTemplate", Storage="_PurchaseQuote", ThisKey="RecordID", OtherKey="SourceTemplateId", DeleteRule="NO ACTION")]
        public EntitySet<PFPurchaseQuote> PurchaseQuote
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

        /// <summary>
        /// Line templates keyed by ParentPurchaseQuoteTemplateId. This is the collection that holds
        /// the template's lines.
        /// </summary>
        [Association(Name="FK_PurchaseQuoteLineTemplate_PurchaseQuoteTemplate", Storage="_PurchaseQuoteLineTemplate", ThisKey="RecordID", OtherKey="ParentPurchaseQuoteTemplateId", DeleteRule="NO ACTION")]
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

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of the serialized form. After
        /// deserialization both events start with no handlers.
        /// </summary>
        [field: System.NonSerialized]
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: System.NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers, this is a no-op. It is virtual so a subclass can extend it, but
        /// each setter calls it before the field is written, and that order must be kept.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new argument object carrying the property name is created for each call. It is raised
        /// after the field has been updated, so handlers read the new value.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the Action collection when an item is added. This template raises
        /// PropertyChanging, and then the child's reference is pointed here so both sides of the
        /// relationship agree.
        /// </summary>
        private void attach_Action(PFAction entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseQuoteTemplate = this;
        }

        /// <summary>
        /// Called when an action leaves the collection. Setting the child's reference to null
        /// severs its link to this template.
        /// </summary>
        private void detach_Action(PFAction entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseQuoteTemplate = null;
        }

        /// <summary>
        /// Keeps a quote added to PurchaseQuote pointing back at this template. It uses the same
        /// order as attach_Action: notify first, then set the child's reference.
        /// </summary>
        private void attach_PurchaseQuote(PFPurchaseQuote entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseQuoteTemplate = this;
        }

        /// <summary>
        /// A quote removed from PurchaseQuote has its PurchaseQuoteTemplate reference cleared.
        /// </summary>
        private void detach_PurchaseQuote(PFPurchaseQuote entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseQuoteTemplate = null;
        }

        /// <summary>
        /// A line template added to the collection is given this template as its parent.
        /// </summary>
        private void attach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseQuoteTemplate = this;
        }

        /// <summary>
        /// A line template removed from the collection loses its parent reference. How its foreign
        /// key is then handled is up to that entity's own PurchaseQuoteTemplate setter.
        /// </summary>
        private void detach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseQuoteTemplate = null;
        }
    }
}
