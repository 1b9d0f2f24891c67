/*
 * Maps one row of the SaleOrderLine table to a LINQ to SQL entity and raises change notifications
 * whenever a mapped value really changes. Each column property setter follows the same order:
 * compare with the stored value, validate where needed, raise PropertyChanging, store the value,
 * then raise PropertyChanged with the property's name. Decimal and date setters check that the
 * value fits the SQL column type before any notification, so a bad value throws and leaves the
 * entity untouched. Each foreign key id pairs with an EntityRef association. Once an association
 * has been loaded or assigned, the id can only change through the association setter, which also
 * keeps the related entity's SaleOrderLine collection and the id field in step.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;
    using System.Diagnostics;
    using System.Linq.Expressions;

    using VALNEVIK.Huxley.API;

    /// <summary>
    /// The Table and Column attributes give LINQ to SQL its mapping at run time; the Serializable
    /// attribute lets the fields be serialized, while the two events are kept out by their
    /// NonSerialized markers.
    /// </summary>
    [Table(Name = "SaleOrderLine")]
    [Serializable]
    public class PFSaleOrderLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private members
        /// <summary>
        /// A single static instance is shared by every entity and every setter, so PropertyChanging
        /// listeners always receive an empty property name and cannot tell which property is about
        /// to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        
        /// <summary>
        /// Backing fields are named in each Column attribute's Storage, so LINQ to SQL can write
        /// them directly when it materializes a row, without going through the setters' checks and
        /// events.
        /// </summary>
        private int _RecordID;
        
        /// <summary>
        /// Holds the rowversion value that the database generates; user code is not expected to
        /// produce it.
        /// </summary>
        private Binary _ChangeCtr;
        
        private int _Type;
        
        private string _Description;
        
        private int _LineNumber;
        
        private decimal? _Amount;
        
        private decimal? _AmountForeign;
        
        private DateTime? _Date;
        
        private decimal? _UnitCount;
        
        private decimal? _UnitAmount;
         
        private decimal? _UnitAmountForeign;

        private decimal? _PercentDiscount;
        
        private decimal? _UnitAmountInclusive;
         
        private decimal? _UnitAmountInclusiveForeign;

        /// <summary>
        /// Foreign key to the parent sale order; it is an int rather than int?, so an unassigned
        /// order reads as 0.
        /// </summary>
        private int _ParentSaleOrderId;
        
        /// <summary>
        /// The remaining ids are nullable to match the nullable Int columns, and null means no
        /// related row.
        /// </summary>
        private int? _AccountId;

        private int? _JobId;

        private int? _TaxTransactionId;

        private int? _ItemId;

        private int? _LocationId;

        private int? _ActivityId;

        /// <summary>
        /// Each EntityRef holds the related entity for one association and tracks whether it has
        /// been loaded or assigned; the id setters consult that flag.
        /// </summary>
        private EntityRef<PFSaleOrder> _SaleOrder;
        
        private EntityRef<PFAccount> _Account;
        
        private EntityRef<PFJob> _Job;
        
        private EntityRef<PFTaxTransaction> _TaxTransaction;

        private EntityRef<PFItem> _Item;

        private EntityRef<PFLocation> _Location;

        private EntityRef<PFActivity> _Activity;
        
        #endregion

        /// <summary>
        /// Starts every association as an empty, unassigned reference. HasLoadedOrAssignedValue is
        /// false at first, so the id properties can be set freely until an association is assigned
        /// or loaded.
        /// </summary>
        public PFSaleOrderLine()
        {
            this._SaleOrder = default(EntityRef<PFSaleOrder>);
            this._Account = default(EntityRef<PFAccount>);
            this._Job = default(EntityRef<PFJob>);
            this._TaxTransaction = default(EntityRef<PFTaxTransaction>);
            this._Item = default(EntityRef<PFItem>);
            this._Location = default(EntityRef<PFLocation>);
            this._Activity = default(EntityRef<PFActivity>);
        }

        #region Events
        /// <summary>
        /// Subscribers are excluded from serialization, so a deserialized copy starts with no
        /// listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Mappings

        /// <summary>
        /// RecordID is the identity primary key. With IsDbGenerated and AutoSync.OnInsert, LINQ to
        /// SQL reads the generated value back after an insert, and until then a new line holds 0.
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
                // Equal values return early, so repeated assignments raise no events and do not
                // mark the entity as changed.
                if (this._RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }

        /// <summary>
        /// IsVersion makes this rowversion the concurrency token for updates and deletes, which is
        /// why every other column uses UpdateCheck.Never. AutoSync.Always refreshes it after both
        /// inserts and updates.
        /// </summary>
        [Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                }
            }
        }
         
        [Column(Storage = "_Type", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if (this._Type != value)
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }
         
        /// <summary>
        /// NVarChar(255) is declared for the mapping, but the setter checks neither length nor
        /// null; only the database enforces the limit when changes are submitted.
        /// </summary>
        [Column(Storage = "_Description", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string held in a
                // different instance changes nothing.
                if (this._Description != value)
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }
         
        [Column(Storage = "_LineNumber", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int LineNumber
        {
            get
            {
                return this._LineNumber;
            }
            set
            {
                if (this._LineNumber != value)
                {
                    this.SendPropertyChanging();
                    this._LineNumber = value;
                    this.SendPropertyChanged("LineNumber");
                }
            }
        }
         
        /// <summary>
        /// Every Decimal(19,6) column in this class uses the same setter pattern: the range check
        /// runs only for non-null values, because null maps to SQL NULL and needs no check.
        /// </summary>
        [Column(Storage = "_Amount", DbType = "Decimal(19,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                // Lifted decimal comparison ignores trailing zeros: with 1.5 stored, assigning
                // 1.50 counts as equal and does nothing. Null compared with any value counts as a
                // change.
                if (this._Amount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            // The converted result is thrown away, and the call is made only
                            // because it fails for a value that cannot fit the column.
                            // Decimal(19,6) leaves 13 digits before the point, so 1234567890123.5
                            // passes while 12345678901234 (14 digits) fails. When the check
                            // passes, the field stores the value exactly as it was assigned.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // Any failure is rewrapped as a HuxleyDataException with the
                            // InvalidDataValue code, and the original exception is passed along as
                            // well. Because this happens before SendPropertyChanging, the old
                            // value stays in place.
                            throw new HuxleyDataException(ExceptionCodes.InvalidDataValue, ex);
                        }
                    }
                    // Notifications bracket the store: listeners see PropertyChanging while the
                    // old value is still present, and PropertyChanged once the new one is in
                    // place.
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }
         
        /// <summary>
        /// Same validation as Amount, applied to the foreign currency amount.
        /// </summary>
        [Column(Storage = "_AmountForeign", DbType = "Decimal(19,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? AmountForeign
        {
            get
            {
                return this._AmountForeign;
            }
            set
            {
                if (this._AmountForeign != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDataValue, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
                }
            }
        }
         
        /// <summary>
        /// Maps to SQL datetime, whose range is narrower than .NET DateTime's, so the setter checks
        /// the bounds itself.
        /// </summary>
        [Column(Storage = "_Date", DbType = "DateTime", UpdateCheck = UpdateCheck.Never)]
        public DateTime? Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                if (this._Date != value)
                {
                    if (value.HasValue)
                    {
                        // The bounds are SqlDateTime.MinValue and MaxValue converted to DateTime
                        // and are inclusive. For example, DateTime.MinValue, which is the default
                        // for an unset DateTime, is below the lower bound and is rejected.
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            // The rejected value is passed in the exception's argument array, so a
                            // handler can report it, and the stored date stays unchanged.
                            throw new HuxleyDataException(ExceptionCodes.InvalidDataValue, "Invalid Date", new object[] { value });
                        }
                    }
                    this.SendPropertyChanging();
                    this._Date = value;
                    this.SendPropertyChanged("Date");
                }
            }
        }
         
        /// <summary>
        /// Same Decimal(19,6) check as Amount, here for the unit count.
        /// </summary>
        [Column(Storage = "_UnitCount", DbType = "Decimal(19,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? UnitCount
        {
            get
            {
                return this._UnitCount;
            }
            set
            {
                if (this._UnitCount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDataValue, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
                }
            }
        }

        /// <summary>
        /// Same check as Amount, applied to the unit price.
        /// </summary>
        [Column(Storage = "_UnitAmount", DbType = "Decimal(19,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? UnitAmount
        {
            get
            {
                return this._UnitAmount;
            }
            set
            {
                if (this._UnitAmount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDataValue, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmount = value;
                    this.SendPropertyChanged("UnitAmount");
                }
            }
        }
         
        [Column(Storage = "_UnitAmountForeign", DbType = "Decimal(19,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? UnitAmountForeign
        {
            get
            {
                return this._UnitAmountForeign;
            }
            set
            {
                if (this._UnitAmountForeign != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDataValue, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
                }
            }
        }

        /// <summary>
        /// The discount is stored as a plain Decimal(19,6) with the same fit check and no range
        /// limit, so values below 0 or above 100 are accepted.
        /// </summary>
        [Column(Storage = "_PercentDiscount", DbType = "Decimal(19,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? PercentDiscount
        {
            get
            {
                return this._PercentDiscount;
            }
            set
            {
                if (this._PercentDiscount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDataValue, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._PercentDiscount = value;
                    this.SendPropertyChanged("PercentDiscount");
                }
            }
        }

        /// <summary>
        /// Same check as Amount, applied to the tax-inclusive unit price.
        /// </summary>
        [Column(Storage = "_UnitAmountInclusive", DbType = "Decimal(19,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? UnitAmountInclusive
        {
            get
            {
                return this._UnitAmountInclusive;
            }
            set
            {
                if (this._UnitAmountInclusive != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDataValue, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusive = value;
                    this.SendPropertyChanged("UnitAmountInclusive");
                }
            }
        }
         
        [Column(Storage = "_UnitAmountInclusiveForeign", DbType = "Decimal(19,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? UnitAmountInclusiveForeign
        {
            get
            {
                return this._UnitAmountInclusiveForeign;
            }
            set
            {
                if (this._UnitAmountInclusiveForeign != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidDataValue, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusiveForeign = value;
                    this.SendPropertyChanged("UnitAmountInclusiveForeign");
                }
            }
        }

        /// <summary>
        /// The raw key and the SaleOrder association describe the same link, and this setter
        /// refuses a change that would make them disagree.
        /// </summary>
        [Column(Storage = "_ParentSaleOrderId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int ParentSaleOrderId
        {
            get
            {
                return this._ParentSaleOrderId;
            }
            set
            {
                if (this._ParentSaleOrderId != value)
                {
                    // After the parent has been loaded or assigned through SaleOrder, a direct id
                    // change throws ForeignKeyReferenceAlreadyHasValueException. Reassign
                    // SaleOrder instead, and it updates this field itself.
                    if (this._SaleOrder.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ParentSaleOrderId = value;
                    this.SendPropertyChanged("ParentSaleOrderId");
                }
            }
        }
         
        /// <summary>
        /// Follows the same guarded-key rule as ParentSaleOrderId, tied to the Account association.
        /// </summary>
        [Column(Storage = "_AccountId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                // Nullable comparison treats null to null as no change, while null to 5 or 5 to
                // null as a change.
                if (this._AccountId != value)
                {
                    if (this._Account.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                }
            }
        }
         
        /// <summary>
        /// Guarded key for the Job association; throws once Job has been loaded or assigned.
        /// </summary>
        [Column(Storage = "_JobId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? JobId
        {
            get
            {
                return this._JobId;
            }
            set
            {
                if (this._JobId != value)
                {
                    if (this._Job.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._JobId = value;
                    this.SendPropertyChanged("JobId");
                }
            }
        }
         
        /// <summary>
        /// Guarded key for the TaxTransaction association, following the same rule.
        /// </summary>
        [Column(Storage = "_TaxTransactionId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? TaxTransactionId
        {
            get
            {
                return this._TaxTransactionId;
            }
            set
            {
                if (this._TaxTransactionId != value)
                {
                    if (this._TaxTransaction.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TaxTransactionId = value;
                    this.SendPropertyChanged("TaxTransactionId");
                }
            }
        }
         
        /// <summary>
        /// Guarded key for the Item association, following the same rule.
        /// </summary>
        [Column(Storage = "_ItemId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                if (this._ItemId != value)
                {
                    if (this._Item.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
                }
            }
        }
         
        /// <summary>
        /// Guarded key for the Location association, following the same rule.
        /// </summary>
        [Column(Storage = "_LocationId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? LocationId
        {
            get
            {
                return this._LocationId;
            }
            set
            {
                if (this._LocationId != value)
                {
                    if (this._Location.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._LocationId = value;
                    this.SendPropertyChanged("LocationId");
                }
            }
        }
         
        /// <summary>
        /// Guarded key for the Activity association, following the same rule.
        /// </summary>
        [Column(Storage = "_ActivityId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? ActivityId
        {
            get
            {
                return this._ActivityId;
            }
            set
            {
                if (this._ActivityId != value)
                {
                    if (this._Activity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ActivityId = value;
                    this.SendPropertyChanged("ActivityId");
                }
            }
        }
        #endregion
        #region Associations

        /// <summary>
        /// ThisKey and OtherKey tell LINQ to SQL to join ParentSaleOrderId to the parent's
        /// RecordID. The setter keeps both sides in step: the line leaves the old parent's
        /// SaleOrderLine collection and joins the new one's.
        /// </summary>
        [Association(Name = "FK_SaleOrderLine_SaleOrder", Storage = "_SaleOrder", ThisKey = "ParentSaleOrderId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFSaleOrder SaleOrder
        {
            get
            {
                // Returns whatever the EntityRef holds; for a new, unassigned line this is null.
                return this._SaleOrder.Entity;
            }
            set
            {
                PFSaleOrder previousValue = this._SaleOrder.Entity;
                // The setter runs when the entity differs, and also when the reference was never
                // loaded or assigned. Assigning null to a new line therefore still runs: it marks
                // the reference as assigned and sets ParentSaleOrderId to 0, and from then on the
                // ParentSaleOrderId setter throws.
                if (((previousValue != value) 
                            || (this._SaleOrder.HasLoadedOrAssignedValue == false)))
                {
                    // A single PropertyChanging covers the whole reassignment, including the key
                    // field that is rewritten below without its own events.
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the line is removed from the old
                        // parent's collection, so during that removal it no longer points at the
                        // old parent.
                        this._SaleOrder.Entity = null;
                        previousValue.SaleOrderLine.Remove(this);
                    }
                    this._SaleOrder.Entity = value;
                    if ((value != null))
                    {
                        // Adds the line to the new parent's collection; the foreign key field is
                        // then copied from the parent.
                        value.SaleOrderLine.Add(this);
                        // The backing field is written directly, which bypasses the guard in
                        // ParentSaleOrderId and raises no event under that name. If the parent is
                        // new and not yet inserted, its RecordID is still 0, and 0 is what gets
                        // copied here.
                        this._ParentSaleOrderId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the parent resets the key to 0, because this column is a
                        // non-nullable int.
                        this._ParentSaleOrderId = default(int);
                    }
                    // Listeners are told about "SaleOrder" only; a listener watching
                    // ParentSaleOrderId gets no separate notice.
                    this.SendPropertyChanged("SaleOrder");
                }
            }
        }
        
        /// <summary>
        /// Same reassignment sequence as SaleOrder, over the Account reference and AccountId. The
        /// line is added to and removed from the account's SaleOrderLine collection.
        /// </summary>
        [Association(Name = "FK_SaleOrderLine_Account", Storage = "_Account", ThisKey = "AccountId", OtherKey = "RecordID", IsForeignKey = true)]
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
                        previousValue.SaleOrderLine.Remove(this);
                    }
                    this._Account.Entity = value;
                    if ((value != null))
                    {
                        value.SaleOrderLine.Add(this);
                        this._AccountId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the account sets AccountId to null rather than 0, because this
                        // key is nullable.
                        this._AccountId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Account");
                }
            }
        }
        
        /// <summary>
        /// Same sequence for Job and JobId; clearing it sets JobId to null.
        /// </summary>
        [Association(Name = "FK_SaleOrderLine_Job", Storage = "_Job", ThisKey = "JobId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFJob Job
        {
            get
            {
                return this._Job.Entity;
            }
            set
            {
                PFJob previousValue = this._Job.Entity;
                if (((previousValue != value) 
                            || (this._Job.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Job.Entity = null;
                        previousValue.SaleOrderLine.Remove(this);
                    }
                    this._Job.Entity = value;
                    if ((value != null))
                    {
                        value.SaleOrderLine.Add(this);
                        this._JobId = value.RecordID;
                    }
                    else
                    {
                        this._JobId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Job");
                }
            }
        }
        
        /// <summary>
        /// Same sequence for TaxTransaction and TaxTransactionId; clearing it sets the id to null.
        /// </summary>
        [Association(Name = "FK_SaleOrderLine_TaxTransaction", Storage = "_TaxTransaction", ThisKey = "TaxTransactionId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFTaxTransaction TaxTransaction
        {
            get
            {
                return this._TaxTransaction.Entity;
            }
            set
            {
                PFTaxTransaction previousValue = this._TaxTransaction.Entity;
                if (((previousValue != value) 
                            || (this._TaxTransaction.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._TaxTransaction.Entity = null;
                        previousValue.SaleOrderLine.Remove(this);
                    }
                    this._TaxTransaction.Entity = value;
                    if ((value != null))
                    {
                        value.SaleOrderLine.Add(this);
                        this._TaxTransactionId = value.RecordID;
                    }
                    else
                    {
                        this._TaxTransactionId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("TaxTransaction");
                }
            }
        }
        
        /// <summary>
        /// Same sequence for Item and ItemId; clearing it sets ItemId to null.
        /// </summary>
        [Association(Name = "FK_SaleOrderLine_Item", Storage = "_Item", ThisKey = "ItemId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFItem Item
        {
            get
            {
                return this._Item.Entity;
            }
            set
            {
                PFItem previousValue = this._Item.Entity;
                if (((previousValue != value) 
                            || (this._Item.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Item.Entity = null;
                        previousValue.SaleOrderLine.Remove(this);
                    }
                    this._Item.Entity = value;
                    if ((value != null))
                    {
                        value.SaleOrderLine.Add(this);
                        this._ItemId = value.RecordID;
                    }
                    else
                    {
                        this._ItemId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Item");
                }
            }
        }
        
        /// <summary>
        /// Same sequence for Location and LocationId; clearing it sets LocationId to null.
        /// </summary>
        [Association(Name = "FK_SaleOrderLine_Location", Storage = "_Location", ThisKey = "LocationId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFLocation Location
        {
            get
            {
                return this._Location.Entity;
            }
            set
            {
                PFLocation previousValue = this._Location.Entity;
                if (((previousValue != value) 
                            || (this._Location.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Location.Entity = null;
                        previousValue.SaleOrderLine.Remove(this);
                    }
                    this._Location.Entity = value;
                    if ((value != null))
                    {
                        value.SaleOrderLine.Add(this);
                        this._LocationId = value.RecordID;
                    }
                    else
                    {
                        this._LocationId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Location");
                }
            }
        }
        
        /// <summary>
        /// Same sequence for Activity and ActivityId; clearing it sets ActivityId to null.
        /// </summary>
        [Association(Name = "FK_SaleOrderLine_Activity", Storage = "_Activity", ThisKey = "ActivityId", OtherKey = "RecordID", IsForeignKey = true)]
        public PFActivity Activity
        {
            get
            {
                return this._Activity.Entity;
            }
            set
            {
                PFActivity previousValue = this._Activity.Entity;
                if (((previousValue != value) 
                            || (this._Activity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Activity.Entity = null;
                        previousValue.SaleOrderLine.Remove(this);
                    }
                    this._Activity.Entity = value;
                    if ((value != null))
                    {
                        value.SaleOrderLine.Add(this);
                        this._ActivityId = value.RecordID;
                    }
                    else
                    {
                        this._ActivityId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Activity");
                }
            }
        }
        #endregion

        /// <summary>
        /// Called by every setter after validation and before the field is written. A tracking
        /// listener can use this moment to record the original values. It is virtual, so subclasses
        /// can add work here.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Passes the shared args object with an empty name.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
         
        /// <summary>
        /// Called after the field has been written, with the property name given as a string
        /// literal. Renaming a property without changing that literal sends listeners the wrong
        /// name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new args object is created on each call, carrying the name of the property
                // that changed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
