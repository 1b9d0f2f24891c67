/*
 * Entity Framework entity for one row of the SaleOrderLineTemplate table, with scalar columns plus
 * references to its parent sale order template and to an account, job, tax code, item, location
 * and activity. Every scalar setter does nothing when the value is unchanged; otherwise it raises
 * PropertyChanging, stores the value, raises PropertyChanged and asks the injected
 * change-detection service to run. Decimal and date setters first check that the value fits its
 * SQL column type and throw HuxleyDataException before anything changes. Reference getters
 * lazy-load through injected services, and reference setters keep the related entity's
 * SaleOrderLineTemplate collection and the matching foreign key field in step. The services arrive
 * through the second constructor or IEntityServices.SetServices and are dropped by ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
[Serializable]
[Table("SaleOrderLineTemplate")]
public class PFSaleOrderLineTemplate : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
{
    /// <summary>
    /// Binary serialization skips the event backing fields, so subscribers are not carried along
    /// with a serialized entity and a deserialized copy starts with none.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangingEventHandler? PropertyChanging;
    [field: NonSerialized]
    public event PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// One shared instance with an empty property name is passed to every PropertyChanging event,
    /// so handlers learn that something is about to change but not which property.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    private int _RecordID;
    private byte[]? _ChangeCtr;
    private int _Type;
    private string _Description;
    private int _LineNumber;
    private decimal? _Amount;
    private decimal? _AmountForeign;
    private DateTime? _Date;
    private decimal? _UnitCount;
    private string _UnitOfMeasure;
    private decimal? _UnitAmount;
    private decimal? _UnitAmountForeign;
    private decimal? _PercentDiscount;
    private int _ParentSaleOrderTemplateId;
    private int? _AccountId;
    private int? _JobId;
    private int? _TaxCodeId;
    private int? _ItemId;
    private int? _LocationId;
    private int? _ActivityId;
    /// <summary>
    /// The navigation fields carry no NonSerialized mark, so serializing a line also serializes
    /// whatever related entities are loaded into them.
    /// </summary>
    private PFSaleOrderTemplate _SaleOrderTemplate;
    private PFAccount _Account;
    private PFJob _Job;
    private PFTaxCode _TaxCode;
    private PFItem _Item;
    private PFLocation _Location;
    private PFActivity _Activity;
    [Mapped]
    [Key]
    [Column("RecordID")]
    public int RecordID
    {
        get
        {
            return _RecordID;
        }
        set
        {
            // The setter sequence is: compare, raise PropertyChanging, assign, raise
            // PropertyChanged with the property name, then request change detection. An equal
            // value returns early and raises no events.
            if (_RecordID != value)
            {
                this.SendPropertyChanging();
                _RecordID = value;
                this.SendPropertyChanged("RecordID");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    /// <summary>
    /// [Timestamp] makes this a row-version concurrency token that the database generates; Entity
    /// Framework compares it on update.
    /// </summary>
    [Mapped]
    [Timestamp]
    [Column("ChangeCtr")]
    public byte[]? ChangeCtr
    {
        get
        {
            return _ChangeCtr;
        }
        set
        {
            // Arrays compare by reference here, so assigning a new array holding the same bytes
            // still counts as a change and raises both events.
            if (_ChangeCtr != value)
            {
                this.SendPropertyChanging();
                _ChangeCtr = value;
                this.SendPropertyChanged("ChangeCtr");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("Type")]
    public int Type
    {
        get
        {
            return _Type;
        }
        set
        {
            if (_Type != value)
            {
                this.SendPropertyChanging();
                _Type = value;
                this.SendPropertyChanged("Type");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [StringLength(1000)]
    [Column("Description")]
    public string Description
    {
        get
        {
            return _Description;
        }
        set
        {
            // The StringLength attribute is the only place the 1000-character limit appears; the
            // setter accepts any string, null included.
            if (_Description != value)
            {
                this.SendPropertyChanging();
                _Description = value;
                this.SendPropertyChanged("Description");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("LineNumber")]
    public int LineNumber
    {
        get
        {
            return _LineNumber;
        }
        set
        {
            if (_LineNumber != value)
            {
                this.SendPropertyChanging();
                _LineNumber = value;
                this.SendPropertyChanged("LineNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("Amount")]
    public decimal? Amount
    {
        get
        {
            return _Amount;
        }
        set
        {
            if (_Amount != value)
            {
                // A null value skips the range check, so clearing the amount always succeeds.
                if (value != null)
                {
                    try
                    {
                        // The result is discarded, so this line only checks the value. Precision
                        // 19 with scale 6 leaves 13 digits before the decimal point:
                        // 1234567890123.5 passes, while 12345678901234 needs 14 whole digits,
                        // cannot be converted, and throws.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        // The throw comes before SendPropertyChanging, so a rejected value leaves
                        // the field, the events and change detection untouched.
                        throw new HuxleyDataException(ExceptionCodes.DataConversionFailure, exc);
                    }
                }
                this.SendPropertyChanging();
                _Amount = value;
                this.SendPropertyChanged("Amount");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("AmountForeign")]
    public decimal? AmountForeign
    {
        get
        {
            return _AmountForeign;
        }
        set
        {
            if (_AmountForeign != value)
            {
                if (value != null)
                {
                    try
                    {
                        // This is the same 19,6 fit check as Amount. The stored value stays
                        // exactly as given, not rescaled.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataConversionFailure, exc);
                    }
                }
                this.SendPropertyChanging();
                _AmountForeign = value;
                this.SendPropertyChanged("AmountForeign");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("Date", TypeName = "datetime")]
    public DateTime? Date
    {
        get
        {
            return _Date;
        }
        set
        {
            if (_Date != value)
            {
                if (value != null)
                {
                    // The bounds come from the SQL datetime type, which matches the column's
                    // TypeName. A default DateTime falls below SqlDateTime.MinValue, so it is
                    // rejected here rather than failing at save time.
                    if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                    {
                        // This overload also passes the rejected value to the exception, which the
                        // decimal setters do not.
                        throw new HuxleyDataException(ExceptionCodes.DataConversionFailure, "Invalid Date", value);
                    }
                }
                this.SendPropertyChanging();
                _Date = value;
                this.SendPropertyChanged("Date");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("UnitCount")]
    public decimal? UnitCount
    {
        get
        {
            return _UnitCount;
        }
        set
        {
            if (_UnitCount != value)
            {
                if (value != null)
                {
                    try
                    {
                        // This uses the same 19,6 check, so a quantity with more than 13 whole
                        // digits throws before any event fires.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataConversionFailure, exc);
                    }
                }
                this.SendPropertyChanging();
                _UnitCount = value;
                this.SendPropertyChanged("UnitCount");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [StringLength(5)]
    [Column("UnitOfMeasure")]
    public string UnitOfMeasure
    {
        get
        {
            return _UnitOfMeasure;
        }
        set
        {
            // As with Description, the five-character limit is carried only by the attribute.
            if (_UnitOfMeasure != value)
            {
                this.SendPropertyChanging();
                _UnitOfMeasure = value;
                this.SendPropertyChanged("UnitOfMeasure");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("UnitAmount")]
    public decimal? UnitAmount
    {
        get
        {
            return _UnitAmount;
        }
        set
        {
            if (_UnitAmount != value)
            {
                if (value != null)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataConversionFailure, exc);
                    }
                }
                this.SendPropertyChanging();
                _UnitAmount = value;
                this.SendPropertyChanged("UnitAmount");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("UnitAmountForeign")]
    public decimal? UnitAmountForeign
    {
        get
        {
            return _UnitAmountForeign;
        }
        set
        {
            if (_UnitAmountForeign != value)
            {
                if (value != null)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataConversionFailure, exc);
                    }
                }
                this.SendPropertyChanging();
                _UnitAmountForeign = value;
                this.SendPropertyChanged("UnitAmountForeign");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("PercentDiscount")]
    public decimal? PercentDiscount
    {
        get
        {
            return _PercentDiscount;
        }
        set
        {
            if (_PercentDiscount != value)
            {
                if (value != null)
                {
                    try
                    {
                        // The discount gets the same 19,6 fit check as the money fields; the
                        // setter places no bound on the percentage itself.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataConversionFailure, exc);
                    }
                }
                this.SendPropertyChanging();
                _PercentDiscount = value;
                this.SendPropertyChanged("PercentDiscount");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("ParentSaleOrderTemplateId")]
    public int ParentSaleOrderTemplateId
    {
        get
        {
            return _ParentSaleOrderTemplateId;
        }
        set
        {
            // Setting the key here changes only the number: _SaleOrderTemplate keeps whatever
            // object it held, so the two can disagree until reloaded.
            if (_ParentSaleOrderTemplateId != value)
            {
                this.SendPropertyChanging();
                _ParentSaleOrderTemplateId = value;
                this.SendPropertyChanged("ParentSaleOrderTemplateId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("AccountId")]
    public int? AccountId
    {
        get
        {
            return _AccountId;
        }
        set
        {
            // Writing the id directly does not touch _Account or the account's collection. Only
            // the Account setter updates both sides.
            if (_AccountId != value)
            {
                this.SendPropertyChanging();
                _AccountId = value;
                this.SendPropertyChanged("AccountId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("JobId")]
    public int? JobId
    {
        get
        {
            return _JobId;
        }
        set
        {
            if (_JobId != value)
            {
                this.SendPropertyChanging();
                _JobId = value;
                this.SendPropertyChanged("JobId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("TaxCodeId")]
    public int? TaxCodeId
    {
        get
        {
            return _TaxCodeId;
        }
        set
        {
            if (_TaxCodeId != value)
            {
                this.SendPropertyChanging();
                _TaxCodeId = value;
                this.SendPropertyChanged("TaxCodeId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("ItemId")]
    public int? ItemId
    {
        get
        {
            return _ItemId;
        }
        set
        {
            if (_ItemId != value)
            {
                this.SendPropertyChanging();
                _ItemId = value;
                this.SendPropertyChanged("ItemId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("LocationId")]
    public int? LocationId
    {
        get
        {
            return _LocationId;
        }
        set
        {
            if (_LocationId != value)
            {
                this.SendPropertyChanging();
                _LocationId = value;
                this.SendPropertyChanged("LocationId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    [Column("ActivityId")]
    public int? ActivityId
    {
        get
        {
            return _ActivityId;
        }
        set
        {
            if (_ActivityId != value)
            {
                this.SendPropertyChanging();
                _ActivityId = value;
                this.SendPropertyChanged("ActivityId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    public PFSaleOrderTemplate SaleOrderTemplate
    {
        get
        {
            // With no loader injected this is skipped, and the getter returns whatever the field
            // already holds.
            _LazyLoader?.Load(this, "SaleOrderTemplate");
            // The invoker receives the current reference after any loading, which may still be
            // null.
            _LoadInvoker?.Invoke(_SaleOrderTemplate);
            return _SaleOrderTemplate;
        }
        set
        {
            var previousValue = _SaleOrderTemplate;
            // Assigning the same instance again, or null when already null, does nothing.
            if (!ReferenceEquals(previousValue, value))
            {
                // PropertyChanging fires before either collection is touched, so handlers still
                // see the old parent attached.
                this.SendPropertyChanging();
                if (previousValue != null)
                {
                    // The field is nulled before the old parent's collection is touched, so any
                    // re-entry into this setter with null finds no change and returns at once.
                    _SaleOrderTemplate = null;
                    previousValue.SaleOrderLineTemplate.Remove(this);
                }
                _SaleOrderTemplate = value;
                if (value != null)
                {
                    // The new parent's collection gains this line, so both sides of the relation
                    // agree without a separate Add call by the caller.
                    value.SaleOrderLineTemplate.Add(this);
                    // The key comes from the parent's RealId and is written straight to the field,
                    // bypassing ParentSaleOrderTemplateId's setter. Only the "SaleOrderTemplate"
                    // change event fires, not one for the id.
                    _ParentSaleOrderTemplateId = ((IEntityServices)value).RealId;
                }
                else
                {
                    // The key is a non-nullable int, so detaching the parent sets it to 0 rather
                    // than null.
                    _ParentSaleOrderTemplateId = default;
                }
                this.SendPropertyChanged("SaleOrderTemplate");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    public PFAccount Account
    {
        get
        {
            // Entity Framework's ILazyLoader loads the navigation named "Account" for this entity
            // when a loader was injected.
            _LazyLoader?.Load(this, "Account");
            _LoadInvoker?.Invoke(_Account);
            return _Account;
        }
        set
        {
            var previousValue = _Account;
            if (!ReferenceEquals(previousValue, value))
            {
                this.SendPropertyChanging();
                if (previousValue != null)
                {
                    _Account = null;
                    // The line leaves the old account's SaleOrderLineTemplate collection before
                    // the new account is attached.
                    previousValue.SaleOrderLineTemplate.Remove(this);
                }
                _Account = value;
                if (value != null)
                {
                    value.SaleOrderLineTemplate.Add(this);
                    // For example, assigning an account whose RealId is 42 sets AccountId to 42
                    // and adds this line to that account's collection in one step.
                    _AccountId = ((IEntityServices)value).RealId;
                }
                else
                {
                    // AccountId is int?, so detaching the account makes it null. The non-nullable
                    // parent key gets 0 instead.
                    _AccountId = default;
                }
                this.SendPropertyChanged("Account");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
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
            var previousValue = _Job;
            if (!ReferenceEquals(previousValue, value))
            {
                this.SendPropertyChanging();
                if (previousValue != null)
                {
                    _Job = null;
                    previousValue.SaleOrderLineTemplate.Remove(this);
                }
                _Job = value;
                if (value != null)
                {
                    value.SaleOrderLineTemplate.Add(this);
                    // JobId follows the job's RealId at the moment of assignment; a later change
                    // to the job's id is not copied here.
                    _JobId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _JobId = default;
                }
                this.SendPropertyChanged("Job");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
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
            var previousValue = _TaxCode;
            if (!ReferenceEquals(previousValue, value))
            {
                this.SendPropertyChanging();
                if (previousValue != null)
                {
                    _TaxCode = null;
                    previousValue.SaleOrderLineTemplate.Remove(this);
                }
                _TaxCode = value;
                if (value != null)
                {
                    value.SaleOrderLineTemplate.Add(this);
                    // The tax code key is written to the field directly, so no "TaxCodeId" change
                    // event is raised, only "TaxCode".
                    _TaxCodeId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _TaxCodeId = default;
                }
                this.SendPropertyChanged("TaxCode");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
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
            var previousValue = _Item;
            if (!ReferenceEquals(previousValue, value))
            {
                this.SendPropertyChanging();
                if (previousValue != null)
                {
                    _Item = null;
                    previousValue.SaleOrderLineTemplate.Remove(this);
                }
                _Item = value;
                if (value != null)
                {
                    value.SaleOrderLineTemplate.Add(this);
                    // This keeps the same two-sided update as Account: the old item loses this
                    // line, the new item gains it, and ItemId follows.
                    _ItemId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _ItemId = default;
                }
                this.SendPropertyChanged("Item");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    [Mapped]
    public PFLocation Location
    {
        get
        {
            _LazyLoader?.Load(this, "Location");
            _LoadInvoker?.Invoke(_Location);
            return _Location;
        }
        set
        {
            var previousValue = _Location;
            if (!ReferenceEquals(previousValue, value))
            {
                this.SendPropertyChanging();
                if (previousValue != null)
                {
                    _Location = null;
                    previousValue.SaleOrderLineTemplate.Remove(this);
                }
                _Location = value;
                if (value != null)
                {
                    value.SaleOrderLineTemplate.Add(this);
                    // LocationId follows the location's RealId here, or becomes null when the
                    // location is cleared.
                    _LocationId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _LocationId = default;
                }
                this.SendPropertyChanged("Location");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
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
            var previousValue = _Activity;
            if (!ReferenceEquals(previousValue, value))
            {
                this.SendPropertyChanging();
                if (previousValue != null)
                {
                    _Activity = null;
                    previousValue.SaleOrderLineTemplate.Remove(this);
                }
                _Activity = value;
                if (value != null)
                {
                    value.SaleOrderLineTemplate.Add(this);
                    // ActivityId is set from the activity's RealId, or becomes null when the
                    // activity is cleared.
                    _ActivityId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _ActivityId = default;
                }
                this.SendPropertyChanged("Activity");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }
    /// <summary>
    /// Service fields are not serialized, so a deserialized entity has no loader, invoker or change
    /// detector until SetServices supplies them.
    /// </summary>
    [NonSerialized]
    protected ILazyLoader? _LazyLoader;
    [NonSerialized]
    protected ILoadInvoker? _LoadInvoker;
    [NonSerialized]
    protected IForceDetectChanges? _ForceDetectChanges;
    /// <summary>
    /// All navigation fields start out null.
    /// </summary>
    public PFSaleOrderLineTemplate()
    {
        _SaleOrderTemplate = null;
        _Account = null;
        _Job = null;
        _TaxCode = null;
        _Item = null;
        _Location = null;
        _Activity = null;
    }
    /// <summary>
    /// This constructor supplies only the loader and invoker; _ForceDetectChanges stays null, so
    /// setters skip change detection until SetServices provides one.
    /// </summary>
    public PFSaleOrderLineTemplate(ILazyLoader? lazyLoader, ILoadInvoker? loadInvoker) : this()
    {
        _LazyLoader = lazyLoader;
        _LoadInvoker = loadInvoker;
    }
    /// <summary>
    /// This is virtual so derived types can intercept notifications. It checks for subscribers
    /// first and does nothing when there are none.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
        if (PropertyChanging != null)
        {
            PropertyChanging(this, emptyChangingEventArgs);
        }
    }
    /// <summary>
    /// A new args object is allocated per call because, unlike PropertyChanging, each event names
    /// its property.
    /// </summary>
    protected virtual void SendPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Reference setters on other entities read this to fill their foreign keys. It reads the
    /// private field directly, so it never triggers loading or events.
    /// </summary>
    int IEntityServices.RealId => _RecordID;
    /// <summary>
    /// Only services still null are filled, and a factory runs only when its service is missing. An
    /// entity built with a lazy loader keeps that loader and takes just the invoker and detector
    /// from the factories.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader?> lazyLoader, Func<ILoadInvoker?> loadInvoker, Func<IForceDetectChanges?> forceDetectChanges)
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
    /// Afterwards, reference getters return fields without loading and setters skip change
    /// detection. A later SetServices call refills all three, since all are null.
    /// </summary>
    void IEntityServices.ClearServices()
    {
        _LazyLoader = null;
        _LoadInvoker = null;
        _ForceDetectChanges = null;
    }
    /// <summary>
    /// Every changing setter calls this last, after PropertyChanged. With no detector attached it
    /// does nothing.
    /// </summary>
    void IEntityServices.ForceDetectChanges()
    {
        if (_ForceDetectChanges != null)
        {
            _ForceDetectChanges.ForceDetectChanges();
        }
    }
    /// <summary>
    /// The key is zeroed directly, without events or change detection, so RealId reports 0
    /// afterwards and entities assigned this line afterwards copy 0 as their key.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
        _RecordID = 0;
    }
}
