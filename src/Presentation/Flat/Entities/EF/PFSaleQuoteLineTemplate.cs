/*
 * Maps one row of the SaleQuoteLineTemplate table for Entity Framework Core: scalar columns,
 * foreign-key ids, and six navigation references to a parent template and to related accounts,
 * jobs, tax codes, items and activities. Every scalar setter first checks that the value really
 * changed and validates decimals and dates. It then raises PropertyChanging, stores the value,
 * raises PropertyChanged and asks the injected change-detection service to run. Navigation getters
 * ask the lazy loader to load the reference and pass the result to the load invoker. Navigation
 * setters remove this line from the old target's SaleQuoteLineTemplate collection, add it to the
 * new one, and copy the target's RealId into the matching id field. The three services come from
 * the constructor or SetServices and are not serialized, so a deserialized copy neither loads nor
 * reports changes until SetServices runs again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Only the data fields serialize; the service fields and the event backing fields carry
    /// NonSerialized, so listeners and EF services never travel with a serialized line.
    /// </summary>
    [Serializable]
    [Table("SaleQuoteLineTemplate")]
    public class PFSaleQuoteLineTemplate: IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Backing field for the key. RealId returns it, and ResetEntityId writes 0 to it directly
        /// without raising any events.
        /// </summary>
        private int _RecordID;

        /// <summary>
        /// Row-version bytes. The setter compares array references, not contents, so assigning a
        /// new array with identical bytes still counts as a change.
        /// </summary>
        private byte[] _ChangeCtr;

        private int _Type;

        private string _Description;

        private int _LineNumber;

        /// <summary>
        /// Each nullable decimal field is set through a setter that rejects values that do not fit
        /// a SQL decimal of precision 19 and scale 6.
        /// </summary>
        private decimal? _Amount;

        private decimal? _AmountForeign;

        private DateTime? _Date;

        private decimal? _UnitCount;

        private string _UnitOfMeasure;

        private decimal? _UnitAmount;

        private decimal? _UnitAmountForeign;

        private decimal? _PercentDiscount;

        /// <summary>
        /// Not nullable. When the SaleQuoteTemplate navigation is set to null, this field becomes 0
        /// to mean "no parent".
        /// </summary>
        private int _ParentSaleQuoteTemplateId;

        private int? _AccountId;

        private int? _JobId;

        private int? _TaxCodeId;

        private int? _ItemId;

        private int? _ActivityId;

        /// <summary>
        /// Navigation backing fields. Getters return these only after giving the lazy loader a
        /// chance to fill them.
        /// </summary>
        private PFSaleQuoteTemplate _SaleQuoteTemplate;

        private PFAccount _Account;

        private PFJob _Job;

        private PFTaxCode _TaxCode;

        private PFItem _Item;

        private PFActivity _Activity;

        /// <summary>
        /// EF Core lazy loader. Load(this, name) fills the named navigation. When this is null,
        /// getters return whatever the field already holds.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        /// <summary>
        /// Called with each navigation value just before a getter returns it. When null, the call
        /// is skipped.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Set only by SetServices, never by either constructor. Until then, ForceDetectChanges is
        /// a no-op and property changes are only reported through the events.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// One shared instance with an empty property name is sent for every PropertyChanging.
        /// Listeners learn that something will change, but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The parameterless path leaves all services null. Getters then do no loading and setters
        /// do no change detection until SetServices supplies them.
        /// </summary>
        public PFSaleQuoteLineTemplate()
        {
            _SaleQuoteTemplate = null;
            _Account = null;
            _Job = null;
            _TaxCode = null;
            _Item = null;
            _Activity = null;
        }

        /// <summary>
        /// Chains to this() so the navigation fields are reset first, then stores two of the three
        /// services. The change-detection service still has to come from SetServices.
        /// </summary>
        public PFSaleQuoteLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Key column. Like every scalar setter here, it does nothing when the new value equals the
        /// old one, so repeated assignments raise no events.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { 
                return _RecordID; 
            }
            set
            {
                if (_RecordID != value)
                {
                    // Order matters for listeners: Changing fires while the old value is still
                    // readable, Changed fires after the store, and change detection runs last so
                    // it sees the new value.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Timestamp marks this as EF's concurrency token. EF includes it in update and delete
        /// conditions and expects the database to generate it.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { 
                return _ChangeCtr; 
            }
            set
            {
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Type")]
        public int Type
        {
            get { 
                return _Type; 
            }
            set
            {
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength(1000) is metadata only. This setter does not check the length, so an
        /// overlong string is accepted here.
        /// </summary>
        [Mapped]
        [StringLength(1000)]
        [Column("Description")]
        public string Description
        {
            get { 
                return _Description; 
            }
            set
            {
                // String != compares contents, so assigning an equal string from another instance
                // raises nothing.
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LineNumber")]
        public int LineNumber
        {
            get { 
                return _LineNumber; 
            }
            set
            {
                if (_LineNumber != value)
                {
                    SendPropertyChanging();
                    _LineNumber = value;
                    SendPropertyChanged("LineNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Amount")]
        public decimal? Amount
        {
            get { 
                return _Amount; 
            }
            set
            {
                // The non-short-circuit | joins two tests: the values differ, or the nullness
                // differs. From null to 0, both GetValueOrDefault calls give 0, but HasValue
                // differs, so the change is taken. From 1.50 to 1.5, decimal equality is numeric,
                // so neither test fires and no events are raised.
                if (_Amount.GetValueOrDefault() != value.GetValueOrDefault() | _Amount.HasValue != value.HasValue)
                {
                    // Null needs no range check and is always accepted.
                    if (value.HasValue)
                    {
                        try
                        {
                            // Used only as a check; the converted result is discarded and the
                            // original value is stored. Precision 19 with scale 6 leaves 13
                            // integer digits, so 1234567890123.5 passes and 12345678901234 throws.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception originException)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Validation, originException);
                        }
                    }

                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("AmountForeign")]
        public decimal? AmountForeign
        {
            get { 
                return _AmountForeign; 
            }
            set
            {
                // Same change test and precision 19, scale 6 check as Amount.
                if (_AmountForeign.GetValueOrDefault() != value.GetValueOrDefault() | _AmountForeign.HasValue != value.HasValue)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception originException)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Validation, originException);
                        }
                    }

                    SendPropertyChanging();
                    _AmountForeign = value;
                    SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Date", TypeName = "datetime")]
        public DateTime? Date
        {
            get { 
                return _Date; 
            }
            set
            {
                // Uses short-circuit operators. If nullness differs, it is a change. If both have
                // values, they are compared. If both are null, nothing happens.
                if (_Date.HasValue != value.HasValue || _Date.HasValue && _Date.GetValueOrDefault() != value.GetValueOrDefault())
                {
                    // Rejects values outside SqlDateTime's range, which is narrower than
                    // DateTime's. For example, default(DateTime) is below SqlDateTime.MinValue and
                    // throws, while null passes.
                    if (value.HasValue && (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
                    {
                        // The rejected value is passed in the argument array so the exception can
                        // report it. The field and events stay untouched.
                        throw new HuxleyDataException(ExceptionCodes.Validation, "Invalid Date", new object[] { value });
                    }

                    SendPropertyChanging();
                    _Date = value;
                    SendPropertyChanged("Date");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UnitCount")]
        public decimal? UnitCount
        {
            get { 
                return _UnitCount; 
            }
            set
            {
                // Same change test and decimal range check as Amount.
                if (_UnitCount.GetValueOrDefault() != value.GetValueOrDefault() | _UnitCount.HasValue != value.HasValue)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception originException)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Validation, originException);
                        }
                    }

                    SendPropertyChanging();
                    _UnitCount = value;
                    SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength(5) is not enforced by this setter. Only the ordinary string comparison
        /// applies.
        /// </summary>
        [Mapped]
        [StringLength(5)]
        [Column("UnitOfMeasure")]
        public string UnitOfMeasure
        {
            get { 
                return _UnitOfMeasure; 
            }
            set
            {
                if (_UnitOfMeasure != value)
                {
                    SendPropertyChanging();
                    _UnitOfMeasure = value;
                    SendPropertyChanged("UnitOfMeasure");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UnitAmount")]
        public decimal? UnitAmount
        {
            get { 
                return _UnitAmount; 
            }
            set
            {
                // Same change test and decimal range check as Amount.
                if (_UnitAmount.GetValueOrDefault() != value.GetValueOrDefault() | _UnitAmount.HasValue != value.HasValue)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception originException)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Validation, originException);
                        }
                    }

                    SendPropertyChanging();
                    _UnitAmount = value;
                    SendPropertyChanged("UnitAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UnitAmountForeign")]
        public decimal? UnitAmountForeign
        {
            get { 
                return _UnitAmountForeign; 
            }
            set
            {
                // Same change test and decimal range check as Amount.
                if (_UnitAmountForeign.GetValueOrDefault() != value.GetValueOrDefault() | _UnitAmountForeign.HasValue != value.HasValue)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception originException)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Validation, originException);
                        }
                    }

                    SendPropertyChanging();
                    _UnitAmountForeign = value;
                    SendPropertyChanged("UnitAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PercentDiscount")]
        public decimal? PercentDiscount
        {
            get { 
                return _PercentDiscount; 
            }
            set
            {
                // Same change test and decimal range check as Amount. No bound such as 0–100 is
                // applied; only the precision and scale limit.
                if (_PercentDiscount.GetValueOrDefault() != value.GetValueOrDefault() | _PercentDiscount.HasValue != value.HasValue)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception originException)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Validation, originException);
                        }
                    }

                    SendPropertyChanging();
                    _PercentDiscount = value;
                    SendPropertyChanged("PercentDiscount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Changing the id here does not touch _SaleQuoteTemplate. The id and the navigation field
        /// can therefore point at different templates until one is reassigned.
        /// </summary>
        [Mapped]
        [Column("ParentSaleQuoteTemplateId")]
        public int ParentSaleQuoteTemplateId
        {
            get { 
                return _ParentSaleQuoteTemplateId; 
            }
            set
            {
                if (_ParentSaleQuoteTemplateId != value)
                {
                    SendPropertyChanging();
                    _ParentSaleQuoteTemplateId = value;
                    SendPropertyChanged("ParentSaleQuoteTemplateId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("AccountId")]
        public int? AccountId
        {
            get { 
                return _AccountId; 
            }
            set
            {
                // Lifted int? comparison: null to 5 is a change, null to null is not.
                if (_AccountId != value)
                {
                    SendPropertyChanging();
                    _AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("JobId")]
        public int? JobId
        {
            get { 
                return _JobId; 
            }
            set
            {
                if (_JobId != value)
                {
                    SendPropertyChanging();
                    _JobId = value;
                    SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxCodeId")]
        public int? TaxCodeId
        {
            get { 
                return _TaxCodeId; 
            }
            set
            {
                if (_TaxCodeId != value)
                {
                    SendPropertyChanging();
                    _TaxCodeId = value;
                    SendPropertyChanged("TaxCodeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ItemId")]
        public int? ItemId
        {
            get { 
                return _ItemId; 
            }
            set
            {
                if (_ItemId != value)
                {
                    SendPropertyChanging();
                    _ItemId = value;
                    SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ActivityId")]
        public int? ActivityId
        {
            get { 
                return _ActivityId; 
            }
            set
            {
                if (_ActivityId != value)
                {
                    SendPropertyChanging();
                    _ActivityId = value;
                    SendPropertyChanged("ActivityId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Parent template navigation. Its setter keeps the parent's SaleQuoteLineTemplate
        /// collection and ParentSaleQuoteTemplateId in step with the reference.
        /// </summary>
        [Mapped]
        public PFSaleQuoteTemplate SaleQuoteTemplate
        {
            get
            {
                // Null-conditional calls: with no services, the getter just returns the field.
                _LazyLoader?.Load(this, "SaleQuoteTemplate");
                _LoadInvoker?.Invoke(_SaleQuoteTemplate);
                return _SaleQuoteTemplate;
            }
            set
            {
                PFSaleQuoteTemplate entity = _SaleQuoteTemplate;
                // The object cast forces a reference comparison, so only assigning a different
                // instance, or null versus non-null, counts as a change.
                if ((object)entity != value)
                {
                    SendPropertyChanging();
                    if (entity != null)
                    {
                        // The field is cleared before this line is removed from the old parent's
                        // collection, so during that removal this line no longer points at the old
                        // parent.
                        _SaleQuoteTemplate = null;
                        entity.SaleQuoteLineTemplate.Remove(this);
                    }
                    _SaleQuoteTemplate = value;
                    if (value != null)
                    {
                        // Adds this line to the new parent's collection, so both sides of the
                        // relationship agree without a save.
                        value.SaleQuoteLineTemplate.Add(this);
                        // Copies the parent's RealId (its RecordID) straight into the backing
                        // field, bypassing the id setter, so no separate ParentSaleQuoteTemplateId
                        // events fire. A parent not yet saved, with RecordID 0, yields 0 here.
                        _ParentSaleQuoteTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // The id column is not nullable, so 0 stands for "no parent".
                        _ParentSaleQuoteTemplateId = 0;
                    }
                    SendPropertyChanged("SaleQuoteTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same attach and detach pattern as SaleQuoteTemplate, but AccountId is nullable and is
        /// cleared to null instead of 0.
        /// </summary>
        [Mapped]
        public PFAccount Account
        {
            get
            {
                _LazyLoader?.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                PFAccount entity = _Account;
                if ((object)entity != value)
                {
                    SendPropertyChanging();
                    if (entity != null)
                    {
                        _Account = null;
                        entity.SaleQuoteLineTemplate.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        value.SaleQuoteLineTemplate.Add(this);
                        // Written to the backing field directly, so only the Account property
                        // events fire, not AccountId's.
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // new int?() is null, so clearing the reference clears the id too.
                        _AccountId = new int?();
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account, keeping JobId and the job's SaleQuoteLineTemplate collection
        /// aligned.
        /// </summary>
        [Mapped]
        public PFJob Job
        {
            get
            {
                _LazyLoader?.Load(this, "Job");
                _LoadInvoker?.Invoke(_Job);
                return _Job;
            }
            set
            {
                PFJob entity = _Job;
                if ((object)entity != value)
                {
                    SendPropertyChanging();
                    if (entity != null)
                    {
                        _Job = null;
                        entity.SaleQuoteLineTemplate.Remove(this);
                    }
                    _Job = value;
                    if (value != null)
                    {
                        value.SaleQuoteLineTemplate.Add(this);
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _JobId = new int?();
                    }
                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account, keeping TaxCodeId and the tax code's SaleQuoteLineTemplate
        /// collection aligned.
        /// </summary>
        [Mapped]
        public PFTaxCode TaxCode
        {
            get
            {
                _LazyLoader?.Load(this, "TaxCode");
                _LoadInvoker?.Invoke(_TaxCode);
                return _TaxCode;
            }
            set
            {
                PFTaxCode entity = _TaxCode;
                if ((object)entity != value)
                {
                    SendPropertyChanging();
                    if (entity != null)
                    {
                        _TaxCode = null;
                        entity.SaleQuoteLineTemplate.Remove(this);
                    }
                    _TaxCode = value;
                    if (value != null)
                    {
                        value.SaleQuoteLineTemplate.Add(this);
                        _TaxCodeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TaxCodeId = new int?();
                    }
                    SendPropertyChanged("TaxCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account, keeping ItemId and the item's SaleQuoteLineTemplate collection
        /// aligned.
        /// </summary>
        [Mapped]
        public PFItem Item
        {
            get
            {
                _LazyLoader?.Load(this, "Item");
                _LoadInvoker?.Invoke(_Item);
                return _Item;
            }
            set
            {
                PFItem entity = _Item;
                if ((object)entity != value)
                {
                    SendPropertyChanging();
                    if (entity != null)
                    {
                        _Item = null;
                        entity.SaleQuoteLineTemplate.Remove(this);
                    }
                    _Item = value;
                    if (value != null)
                    {
                        value.SaleQuoteLineTemplate.Add(this);
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ItemId = new int?();
                    }
                    SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account, keeping ActivityId and the activity's SaleQuoteLineTemplate
        /// collection aligned.
        /// </summary>
        [Mapped]
        public PFActivity Activity
        {
            get
            {
                _LazyLoader?.Load(this, "Activity");
                _LoadInvoker?.Invoke(_Activity);
                return _Activity;
            }
            set
            {
                PFActivity entity = _Activity;
                if ((object)entity != value)
                {
                    SendPropertyChanging();
                    if (entity != null)
                    {
                        _Activity = null;
                        entity.SaleQuoteLineTemplate.Remove(this);
                    }
                    _Activity = value;
                    if (value != null)
                    {
                        value.SaleQuoteLineTemplate.Add(this);
                        _ActivityId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ActivityId = new int?();
                    }
                    SendPropertyChanged("Activity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Other entities' navigation setters read this through IEntityServices to fill their
        /// foreign-key fields, as this class does with its targets' RealId.
        /// </summary>
        int IEntityServices.RealId
        {
            // Returns the raw backing field, so it is 0 before the key is assigned or after
            // ResetEntityId.
            get
            {
                return _RecordID;
            }
        }

        /// <summary>
        /// The backing field is NonSerialized, so subscribers are dropped on serialization and a
        /// deserialized copy starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so derived classes can change how the notice is raised. Without subscribers,
        /// nothing happens.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds fresh arguments carrying the property name, unlike PropertyChanging, which reuses
        /// the empty-name instance.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Fills only the missing slots, and each factory is called only when its slot is null.
        /// Services already supplied by the constructor are kept, and calling this twice does not
        /// replace them.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader();
            }
            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker();
            }
            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Drops all three services. Afterwards, getters return the fields without loading and
        /// setters skip change detection, much like a freshly deserialized instance.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// A no-op when no change-detection service is set. This is the case after the
        /// parameterless constructor, the two-service constructor or ClearServices.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, so no events fire, no change detection runs, and RealId
        /// returns 0 from then on.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
    }
}
