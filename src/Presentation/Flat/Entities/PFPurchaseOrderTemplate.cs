/*
 * Maps one row of the PurchaseOrderTemplate table to an object that LINQ to SQL can query, track
 * and save. Scalar columns are held in private fields behind properties that raise
 * PropertyChanging before and PropertyChanged after each real change. The date and amount setters
 * reject values their SQL column types cannot hold. Setting one of the foreign-key references also
 * rewrites its id and moves this template between the referenced entity's PurchaseOrderTemplate
 * collections. Three EntitySets hold rows that point back at this template, and their attach and
 * detach callbacks keep each child's PurchaseOrderTemplate reference in step with set membership.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;
    using System.Linq.Expressions;

    using VALNEVIK.Huxley.API;

    /// <summary>
    /// Each instance stands for one PurchaseOrderTemplate row, and every column below is marked
    /// UpdateCheck.Never, so the ChangeCtr version column is what guards concurrent updates.
    /// </summary>
    [Table(Name="PurchaseOrderTemplate")]
    [Serializable]
    public class PFPurchaseOrderTemplate : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the mapped columns; property setters write them only after
        /// SendPropertyChanging has run, and the reference setters further down write the id fields
        /// directly.
        /// </summary>
        private int _RecordID;
        private Binary _ChangeCtr;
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
        private System.Nullable<bool> _TaxablePaymentsReporting;
        /// <summary>
        /// Raw foreign-key values, nullable because a template need not have a category, card,
        /// currency, shipping method or terms; the matching reference setters rewrite these when an
        /// entity is assigned.
        /// </summary>
        private System.Nullable<int> _CategoryId;
        private System.Nullable<int> _CardId;
        private System.Nullable<int> _ForeignCurrencyId;
        private System.Nullable<int> _ShippingMethodId;
        private System.Nullable<int> _TermsId;
        /// <summary>
        /// Single-reference holders; a default EntityRef holds no entity and reports
        /// HasLoadedOrAssignedValue as false until a value is loaded or assigned, which is what the
        /// id setters test.
        /// </summary>
        private EntityRef<PFCategory> _Category;
        private EntityRef<PFCard> _Card;
        private EntityRef<PFCurrency> _Currency;
        private EntityRef<PFShippingMethod> _ShippingMethod;
        private EntityRef<PFTerm> _Term;
        /// <summary>
        /// Collections of rows whose foreign key holds this template's RecordID; they are created
        /// in the constructor so they are never null.
        /// </summary>
        private EntitySet<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
        private EntitySet<PFPurchaseOrder> _PurchaseOrder;
        private EntitySet<PFAction> _Action;

        /// <summary>
        /// The field target puts NonSerialized on the delegate field behind the event, so
        /// subscribers are not dragged along when an instance is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One shared instance is passed for every changing notification, so handlers cannot tell
        /// from it which property is about to change, and no allocation happens per call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// References start empty and unloaded; each collection is given attach and detach
        /// callbacks so that adding or removing a child also rewrites that child's back-reference.
        /// </summary>
        public PFPurchaseOrderTemplate()
        {
            _Category = default(EntityRef<PFCategory>);
            _Card = default(EntityRef<PFCard>);
            _Currency = default(EntityRef<PFCurrency>);
            _ShippingMethod = default(EntityRef<PFShippingMethod>);
            _Term = default(EntityRef<PFTerm>);
            // The callbacks are bound to this instance, so a child added here ends up pointing at
            // this template rather than at any other one.
            _PurchaseOrderLineTemplate = new EntitySet<PFPurchaseOrderLineTemplate>(new System.Action<PFPurchaseOrderLineTemplate>(this.attach_PurchaseOrderLineTemplate), new System.Action<PFPurchaseOrderLineTemplate>(this.detach_PurchaseOrderLineTemplate));
            _PurchaseOrder = new EntitySet<PFPurchaseOrder>(new System.Action<PFPurchaseOrder>(this.attach_PurchaseOrder), new System.Action<PFPurchaseOrder>(this.detach_PurchaseOrder));
            _Action = new EntitySet<PFAction>(new System.Action<PFAction>(this.attach_Action), new System.Action<PFAction>(this.detach_Action));
        }

        /// <summary>
        /// RecordID is generated by the database as an identity, and AutoSync.OnInsert copies the
        /// new value back into this field after an insert, so it holds its default of 0 until then.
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
                // Equal values return without raising events, so assigning the current value again
                // never marks the entity as changed.
                if ((this._RecordID != value))
                {
                    // Changing is raised before the field is written so listeners, such as a
                    // change tracker, see the entity while it still holds the old value.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// Row version column: the database produces it, AutoSync.Always refreshes it after every
        /// insert and update, and IsVersion makes it the value compared when an update or delete
        /// checks for a conflicting edit.
        /// </summary>
        [Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, CanBeNull=false, IsVersion=true, DbType="rowversion NOT NULL", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
        /// Only dates inside the SqlDateTime range can be stored; a value that merely equals the
        /// current one skips the range check entirely.
        /// </summary>
        [Column(Storage="_DateCreated", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime DateCreated
        {
            get
            {
                return this._DateCreated;
            }
            set
            {
                if ((this._DateCreated != value))
                {
                    // For example, DateTime.MinValue lies below SqlDateTime.MinValue, so assigning
                    // it throws and leaves the stored date and events untouched.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDatabase_InvalidArgument, "Invalid Date", value);
                    }

                    // Events and the write happen only after validation, so a rejected date raises
                    // no PropertyChanging.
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
        
        [Column(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
        /// Stored as Decimal(19,6), which leaves 13 digits before the decimal point and 6 after it.
        /// </summary>
        [Column(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if ((this._Amount != value))
                {
                    try
                    {
                        // The converted result is discarded; the call is made only for its
                        // exception, and the original value is what gets stored when it succeeds.
                        // A value with 14 integer digits, such as 10,000,000,000,000, does not fit
                        // precision 19 with scale 6 and makes it throw.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any conversion failure is rethrown as an invalid-argument
                        // HuxleyDataException carrying the original exception, before any event is
                        // raised.
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDatabase_InvalidArgument, ex);
                    }

                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }
        
        /// <summary>
        /// Same precision and scale rule and validation order as Amount.
        /// </summary>
        [Column(Storage="_AmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal AmountForeign
        {
            get
            {
                return this._AmountForeign;
            }
            set
            {
                if ((this._AmountForeign != value))
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDatabase_InvalidArgument, ex);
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
                return this._Address;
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
                return this._SessionId;
            }
            set
            {
                // The nullable comparison is lifted, so null against null counts as equal and
                // raises nothing, while null against 0 counts as a change.
                if ((this._SessionId != value))
                {
                    this.SendPropertyChanging();
                    this._SessionId = value;
                    this.SendPropertyChanged("SessionId");
                }
            }
        }
        
        [Column(Storage="_ForeignCurrencyCode", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
        public string ForeignCurrencyCode
        {
            get
            {
                return this._ForeignCurrencyCode;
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
                return this._Comment;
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
                return this._DeliveryIntention;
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
                return this._TaxInclusiveAmounts;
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
        
        [Column(Storage="_SaveChanges", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<bool> SaveChanges
        {
            get
            {
                return this._SaveChanges;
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
        
        [Column(Storage="_TaxablePaymentsReporting", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<bool> TaxablePaymentsReporting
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
        /// Setting the id directly is allowed only while the Category reference has not been loaded
        /// or assigned; after that the id must be changed through the Category property.
        /// </summary>
        [Column(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> CategoryId
        {
            get
            {
                return this._CategoryId;
            }
            set
            {
                if ((this._CategoryId != value))
                {
                    // Once the reference holds a loaded or assigned value, changing only the id
                    // would leave the two out of step, so LINQ to SQL's exception is thrown
                    // instead.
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
        
        [Column(Storage="_CardId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> CardId
        {
            get
            {
                return this._CardId;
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
        
        [Column(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
        
        [Column(Storage="_ShippingMethodId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ShippingMethodId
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
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ShippingMethodId = value;
                    this.SendPropertyChanged("ShippingMethodId");
                }
            }
        }
        
        [Column(Storage="_TermsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> TermsId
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
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TermsId = value;
                    this.SendPropertyChanged("TermsId");
                }
            }
        }
        
        /// <summary>
        /// Keeps three things in step: the EntityRef, the CategoryId column, and the
        /// PurchaseOrderTemplate collections on both the old and the new category.
        /// </summary>
        [Association(Name="FK_PurchaseOrderTemplate_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCategory Category
        {
            get
            {
                return this._Category.Entity;
            }
            set
            {
                PFCategory previousValue = this._Category.Entity;
                // The second test lets the first assignment run even when the value matches,
                // including null, so the reference becomes marked as assigned.
                if (((previousValue != value) 
                            || (this._Category.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove so that any call back into this
                        // setter during the removal finds no previous value and an assigned
                        // reference, and therefore does nothing.
                        this._Category.Entity = null;
                        previousValue.PurchaseOrderTemplate.Remove(this);
                    }
                    this._Category.Entity = value;
                    if ((value != null))
                    {
                        // The entity is stored before Add, so a call back into this setter from
                        // Add sees the same value already assigned and does nothing. The id is
                        // then copied from the new category; a category with RecordID 7 leaves
                        // CategoryId as 7.
                        value.PurchaseOrderTemplate.Add(this);
                        this._CategoryId = value.RecordID;
                    }
                    else
                    {
                        // The field is written directly, skipping the CategoryId setter, which
                        // would throw now that the reference is assigned.
                        this._CategoryId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Category");
                }
            }
        }
        
        /// <summary>
        /// Same steps as Category: detach from the old card, attach to the new one, then copy its
        /// RecordID into CardId or clear it on null.
        /// </summary>
        [Association(Name="FK_PurchaseOrderTemplate_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCard Card
        {
            get
            {
                return this._Card.Entity;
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
                        this._Card.Entity = null;
                        previousValue.PurchaseOrderTemplate.Remove(this);
                    }
                    this._Card.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderTemplate.Add(this);
                        this._CardId = value.RecordID;
                    }
                    else
                    {
                        this._CardId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Card");
                }
            }
        }
        
        /// <summary>
        /// This setter stores the entity only: it does not write ForeignCurrencyId or touch any
        /// collection on the old or new currency, and a first assignment of an equal value returns
        /// without events.
        /// </summary>
        [Association(Name="FK_PurchaseOrderTemplate_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
        public PFCurrency Currency
        {
            get
            {
                return this._Currency.Entity;
            }
            set
            {
                if ((this._Currency.Entity != value))
                {
                    this.SendPropertyChanging();
                    this._Currency.Entity = value;
                    this.SendPropertyChanged("Currency");
                }
            }
        }
        
        /// <summary>
        /// Same detach, attach and id-copy steps as Category, writing ShippingMethodId.
        /// </summary>
        [Association(Name="FK_PurchaseOrderTemplate_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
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
                        previousValue.PurchaseOrderTemplate.Remove(this);
                    }
                    this._ShippingMethod.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderTemplate.Add(this);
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
        /// Same detach, attach and id-copy steps as Category; the id column here is TermsId.
        /// </summary>
        [Association(Name="FK_PurchaseOrderTemplate_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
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
                        previousValue.PurchaseOrderTemplate.Remove(this);
                    }
                    this._Term.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderTemplate.Add(this);
                        this._TermsId = value.RecordID;
                    }
                    else
                    {
                        this._TermsId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Term");
                }
            }
        }
        
        /// <summary>
        /// Line templates whose ParentPurchaseOrderTemplateId equals this RecordID.
        /// </summary>
        [Association(Name="FK_PurchaseOrderLineTemplate_PurchaseOrderTemplate", Storage="_PurchaseOrderLineTemplate", ThisKey="RecordID", OtherKey="ParentPurchaseOrderTemplateId", DeleteRule="NO ACTION")]
        public EntitySet<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
        {
            get
            {
                return this._PurchaseOrderLineTemplate;
            }
            set
            {
                // Assign replaces the set's contents with those of value, running the detach and
                // attach callbacks from the constructor for the entities it removes and adds.
                this._PurchaseOrderLineTemplate.Assign(value);
            }
        }
        
        /// <summary>
        /// Purchase orders whose SourceTemplateId equals this RecordID; its setter replaces the
        /// set's contents through Assign in the same way.
        /// </summary>
        [Association(Name="FK_PurchaseOrder_PurchaseOrderTemplate", Storage="_PurchaseOrder", ThisKey="RecordID", OtherKey="SourceTemplateId", DeleteRule="NO ACTION")]
        public EntitySet<PFPurchaseOrder> PurchaseOrder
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
        
        /// <summary>
        /// Action rows whose PurchaseOrderTemplateId equals this RecordID; its setter also replaces
        /// the set's contents through Assign.
        /// </summary>
        [Association(Name="FK_Action_PurchaseOrderTemplate", Storage="_Action", ThisKey="RecordID", OtherKey="PurchaseOrderTemplateId", DeleteRule="NO ACTION")]
        public EntitySet<PFAction> Action
        {
            get
            {
                return this._Action;
            }
            set
            {
                this._Action.Assign(value);
            }
        }

        /// <summary>
        /// Virtual so a subclass can add its own handling; with no subscribers nothing is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A new argument object is made for each call because, unlike the changing notification,
        /// it carries the name of the property that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Runs when a line template is added to the set; this template's changing event is raised
        /// first, then the line's back-reference is pointed here.
        /// </summary>
        private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseOrderTemplate = this;
        }
        
        /// <summary>
        /// Runs when a line template is removed from the set, clearing the line's back-reference
        /// after raising this template's changing event.
        /// </summary>
        private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseOrderTemplate = null;
        }
        
        /// <summary>
        /// Points an added purchase order's back-reference at this template after raising this
        /// template's changing event.
        /// </summary>
        private void attach_PurchaseOrder(PFPurchaseOrder entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseOrderTemplate = this;
        }
        
        /// <summary>
        /// Clears a removed purchase order's back-reference after raising this template's changing
        /// event.
        /// </summary>
        private void detach_PurchaseOrder(PFPurchaseOrder entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseOrderTemplate = null;
        }
        
        /// <summary>
        /// Points an added action's back-reference at this template after raising this template's
        /// changing event.
        /// </summary>
        private void attach_Action(PFAction entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseOrderTemplate = this;
        }
        
        /// <summary>
        /// Clears a removed action's back-reference after raising this template's changing event.
        /// </summary>
        private void detach_Action(PFAction entity)
        {
            this.SendPropertyChanging();
            entity.PurchaseOrderTemplate = null;
        }
        
    }
}
