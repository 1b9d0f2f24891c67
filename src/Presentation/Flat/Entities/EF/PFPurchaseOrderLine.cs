/*
 * Holds one purchase-order line for Entity Framework Core, mapped to the PurchaseOrderLine table,
 * and keeps it in step with its related entities and with change tracking. Every scalar setter
 * follows one order: skip if the value is equal, validate decimals and dates against SQL limits,
 * raise PropertyChanging, store, raise PropertyChanged, then ask the injected change-detection
 * service to run. Reference setters also move this line between the PurchaseOrderLine collections
 * of the old and new related entity and copy the new entity's RealId into the matching foreign-key
 * field. Lazy loading and change detection only work once services have been supplied, through the
 * two-argument constructor or SetServices, and ClearServices switches them off again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Serializable, but the service fields and the event delegates are marked NonSerialized, so a
    /// deserialized copy has no services or listeners until SetServices is called and handlers are
    /// reattached.
    /// </summary>
    [Serializable]
    [Table("PurchaseOrderLine")]
    public class PFPurchaseOrderLine : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Fields private

        private int _RecordID;
        /// <summary>
        /// Row-version value; setters compare it by array reference, so a new array with identical
        /// bytes still counts as a change.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _Type;
        private String _Description;
        private Int32? _ForeignCurrencyId;
        private int _LineNumber;
        private Decimal? _Amount;
        private Decimal? _AmountForeign;
        private DateTime? _Date;
        private Decimal? _UnitCount;
        private String _UnitOfMeasure;
        private Decimal? _UnitAmount;
        private Decimal? _UnitAmountForeign;
        private Decimal? _PercentDiscount;
        private Decimal? _UnitAmountInclusive;
        private Decimal? _UnitAmountInclusiveForeign;
        /// <summary>
        /// Non-nullable, unlike the other foreign keys, so a line with no purchase order holds 0
        /// here rather than null.
        /// </summary>
        private int _ParentPurchaseOrderId;
        private Int32? _AccountId;
        private Int32? _JobId;
        private Int32? _TaxTransactionId;
        private Int32? _ItemId;
        private Int32? _LocationId;
        private Int32? _ActivityId;
        /// <summary>
        /// Backing fields for the references; the getters may fill them through lazy loading, and
        /// the setters keep them paired with the id fields above.
        /// </summary>
        private PFPurchaseOrder _PurchaseOrder;
        private PFAccount _Account;
        private PFJob _Job;
        private PFTaxTransaction _TaxTransaction;
        private PFItem _Item;
        private PFLocation _Location;
        private PFActivity _Activity;
        /// <summary>
        /// Created in the constructor as a NotifyingHashSet, so adding or removing an event line
        /// runs the attach and detach handlers further down.
        /// </summary>
        private ICollection<PFBusinessEventLine> _BusinessEventLine;

        /// <summary>
        /// None of these is set by the parameterless constructor; each stays null, and the code
        /// that uses it is skipped, until a constructor argument or SetServices fills it.
        /// </summary>
        [NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        /// <summary>
        /// Starts with every reference empty and an empty event-line set bound to this instance, so
        /// the first additions already update each line's back-reference.
        /// </summary>
        public PFPurchaseOrderLine()
        {
            this._PurchaseOrder = null;
            this._Account = null;
            this._Job = null;
            this._TaxTransaction = null;
            this._Item = null;
            this._Location = null;
            this._Activity = null;
            this._BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
        }

        /// <summary>
        /// Only the loader and invoker come from here; the change-detection service still has to
        /// arrive through SetServices, and SetServices later keeps these two because it only fills
        /// null slots.
        /// </summary>
        public PFPurchaseOrderLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Setting the same id again raises no events and triggers no change detection;
                // only a different value reaches the notification steps.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Marked as the timestamp, so EF Core treats this column as the concurrency token checked
        /// when the row is updated.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Reference comparison on byte[]: assigning the same array is ignored, but any
                // other array, even with equal contents, goes through the full notification
                // sequence.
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
            get { return _Type; }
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
        /// The length limit is only an annotation; the setter below stores strings of any length.
        /// </summary>
        [Mapped]
        [StringLength(1000)]
        [Column("Description")]
        public String Description
        {
            get { return _Description; }
            set
            {
                // String inequality compares contents, so assigning an equal string from another
                // source is ignored.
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
        [Column("ForeignCurrencyId")]
        public Int32? ForeignCurrencyId
        {
            get { return _ForeignCurrencyId; }
            set
            {
                if (_ForeignCurrencyId != value)
                {
                    SendPropertyChanging();
                    _ForeignCurrencyId = value;
                    SendPropertyChanged("ForeignCurrencyId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LineNumber")]
        public int LineNumber
        {
            get { return _LineNumber; }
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

        /// <summary>
        /// Each nullable decimal setter below repeats this pattern: a non-null value must fit SQL
        /// decimal precision 19, scale 6 before anything is stored or announced.
        /// </summary>
        [Mapped]
        [Column("Amount")]
        public Decimal? Amount
        {
            get { return _Amount; }
            set
            {
                // Lifted nullable comparison: null against null counts as equal and is skipped,
                // while null against any number counts as a change.
                if (_Amount != value)
                {
                    // Null needs no range check and is stored directly.
                    if (value.HasValue)
                    {
                        try
                        {
                            // The converted result is thrown away; the call only serves as a range
                            // test, and the original decimal is what gets stored. Scale 6 leaves
                            // 13 digits before the point, so a value such as 12345678901234 cannot
                            // fit and the call throws.
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception e)
                        {
                            // Any failure of the test comes out as a HuxleyDataException with code
                            // E_10012, wrapping the original exception, and the field and its
                            // events are left untouched.
                            throw new HuxleyDataException(ExceptionCodes.E_10012, e);
                        }
                    }

                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same precision 19, scale 6 test as Amount, applied to the foreign-currency amount.
        /// </summary>
        [Mapped]
        [Column("AmountForeign")]
        public Decimal? AmountForeign
        {
            get { return _AmountForeign; }
            set
            {
                if (_AmountForeign != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.E_10012, e);
                        }
                    }

                    SendPropertyChanging();
                    _AmountForeign = value;
                    SendPropertyChanged("AmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped to the SQL datetime type, whose range is narrower than .NET DateTime's, hence the
        /// bounds check in the setter.
        /// </summary>
        [Mapped]
        [Column("Date", TypeName = "datetime")]
        public DateTime? Date
        {
            get { return _Date; }
            set
            {
                if (_Date != value)
                {
                    if (value.HasValue)
                    {
                        // Compares against the SqlDateTime limits, so DateTime.MinValue, for
                        // example, lies below the lower bound and is rejected here.
                        if ((value.Value < (DateTime)SqlDateTime.MinValue) || (value.Value > (DateTime)SqlDateTime.MaxValue))
                        {
                            // Unlike the decimal setters this passes the rejected value itself to
                            // the exception, with no inner exception, and nothing is stored.
                            throw new HuxleyDataException(ExceptionCodes.E_10012, "Invalid Date", value);
                        }
                    }

                    SendPropertyChanging();
                    _Date = value;
                    SendPropertyChanged("Date");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Quantity column, checked against the same precision 19, scale 6 limits.
        /// </summary>
        [Mapped]
        [Column("UnitCount")]
        public Decimal? UnitCount
        {
            get { return _UnitCount; }
            set
            {
                if (_UnitCount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.E_10012, e);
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
        /// Five-character limit is again only an annotation and is not checked by the setter.
        /// </summary>
        [Mapped]
        [StringLength(5)]
        [Column("UnitOfMeasure")]
        public String UnitOfMeasure
        {
            get { return _UnitOfMeasure; }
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
        public Decimal? UnitAmount
        {
            get { return _UnitAmount; }
            set
            {
                if (_UnitAmount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.E_10012, e);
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
        public Decimal? UnitAmountForeign
        {
            get { return _UnitAmountForeign; }
            set
            {
                if (_UnitAmountForeign != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.E_10012, e);
                        }
                    }

                    SendPropertyChanging();
                    _UnitAmountForeign = value;
                    SendPropertyChanged("UnitAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored as given and checked only for precision 19, scale 6 fit; no 0 to 100 range is
        /// applied here.
        /// </summary>
        [Mapped]
        [Column("PercentDiscount")]
        public Decimal? PercentDiscount
        {
            get { return _PercentDiscount; }
            set
            {
                if (_PercentDiscount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.E_10012, e);
                        }
                    }

                    SendPropertyChanging();
                    _PercentDiscount = value;
                    SendPropertyChanged("PercentDiscount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UnitAmountInclusive")]
        public Decimal? UnitAmountInclusive
        {
            get { return _UnitAmountInclusive; }
            set
            {
                if (_UnitAmountInclusive != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.E_10012, e);
                        }
                    }

                    SendPropertyChanging();
                    _UnitAmountInclusive = value;
                    SendPropertyChanged("UnitAmountInclusive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UnitAmountInclusiveForeign")]
        public Decimal? UnitAmountInclusiveForeign
        {
            get { return _UnitAmountInclusiveForeign; }
            set
            {
                if (_UnitAmountInclusiveForeign != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.E_10012, e);
                        }
                    }

                    SendPropertyChanging();
                    _UnitAmountInclusiveForeign = value;
                    SendPropertyChanged("UnitAmountInclusiveForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Writing this id directly does not touch _PurchaseOrder, so the reference and the id can
        /// differ until the reference is reloaded or reassigned.
        /// </summary>
        [Mapped]
        [Column("ParentPurchaseOrderId")]
        public int ParentPurchaseOrderId
        {
            get { return _ParentPurchaseOrderId; }
            set
            {
                if (_ParentPurchaseOrderId != value)
                {
                    SendPropertyChanging();
                    _ParentPurchaseOrderId = value;
                    SendPropertyChanged("ParentPurchaseOrderId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable foreign key; the Account setter writes the backing field directly, so that path
        /// raises no AccountId notification of its own.
        /// </summary>
        [Mapped]
        [Column("AccountId")]
        public Int32? AccountId
        {
            get { return _AccountId; }
            set
            {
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
        public Int32? JobId
        {
            get { return _JobId; }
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
        [Column("TaxTransactionId")]
        public Int32? TaxTransactionId
        {
            get { return _TaxTransactionId; }
            set
            {
                if (_TaxTransactionId != value)
                {
                    SendPropertyChanging();
                    _TaxTransactionId = value;
                    SendPropertyChanged("TaxTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ItemId")]
        public Int32? ItemId
        {
            get { return _ItemId; }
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
        [Column("LocationId")]
        public Int32? LocationId
        {
            get { return _LocationId; }
            set
            {
                if (_LocationId != value)
                {
                    SendPropertyChanging();
                    _LocationId = value;
                    SendPropertyChanged("LocationId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ActivityId")]
        public Int32? ActivityId
        {
            get { return _ActivityId; }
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
        /// Getter and setter form the model for the six other reference properties below, which
        /// differ only in field, id and related type.
        /// </summary>
        [Mapped]
        public PFPurchaseOrder PurchaseOrder
        {
            get
            {
                // Asks EF Core's lazy loader to load this navigation by name before the field is
                // read; without a loader the field is returned as it stands.
                _LazyLoader?.Load(this, nameof(PurchaseOrder));
                // The invoker receives the current field value, which may still be null if nothing
                // was loaded.
                _LoadInvoker?.Invoke(_PurchaseOrder);
                return _PurchaseOrder;
            }
            set
            {
                // Reference identity decides; assigning the same instance does nothing, even if
                // its id has changed.
                var previousValue = _PurchaseOrder;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    // Detaches from the old order first so that order's PurchaseOrderLine
                    // collection stops listing this line.
                    if (previousValue != null)
                    {
                        // Clearing the field before Remove matters: if removal calls back into
                        // this setter with null, the field already equals null and the
                        // ReferenceEquals test ends the call without recursing.
                        _PurchaseOrder = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }

                    // Set before Add for the same reason: a callback from the new order's
                    // collection that assigns this order back finds an equal reference and returns
                    // at once.
                    _PurchaseOrder = value;
                    if (value != null)
                    {
                        // Adds this line to the new order's collection so both sides of the
                        // relation agree.
                        value.PurchaseOrderLine.Add(this);
                        // The id is copied once, at assignment; a RealId that changes on the order
                        // later is not carried over into this field.
                        _ParentPurchaseOrderId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // default(int) is 0 because the column is non-nullable; the optional
                        // references below reset to null instead.
                        _ParentPurchaseOrderId = default(int);
                    }

                    SendPropertyChanged("PurchaseOrder");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same detach, attach and id-copy sequence as PurchaseOrder; clearing it sets AccountId to
        /// null.
        /// </summary>
        [Mapped]
        public PFAccount Account
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Account));
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                var previousValue = _Account;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Account = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }

                    _Account = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLine.Add(this);
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // default(int?) is null, so an unassigned account leaves the nullable
                        // column empty rather than 0.
                        _AccountId = default(int?);
                    }

                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account, keeping JobId paired with the job reference.
        /// </summary>
        [Mapped]
        public PFJob Job
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Job));
                _LoadInvoker?.Invoke(_Job);
                return _Job;
            }
            set
            {
                var previousValue = _Job;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Job = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }

                    _Job = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLine.Add(this);
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _JobId = default(int?);
                    }

                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern, updating the tax transaction's PurchaseOrderLine collection and
        /// TaxTransactionId.
        /// </summary>
        [Mapped]
        public PFTaxTransaction TaxTransaction
        {
            get
            {
                _LazyLoader?.Load(this, nameof(TaxTransaction));
                _LoadInvoker?.Invoke(_TaxTransaction);
                return _TaxTransaction;
            }
            set
            {
                var previousValue = _TaxTransaction;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _TaxTransaction = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }

                    _TaxTransaction = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLine.Add(this);
                        _TaxTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TaxTransactionId = default(int?);
                    }

                    SendPropertyChanged("TaxTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern for the item reference and ItemId.
        /// </summary>
        [Mapped]
        public PFItem Item
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Item));
                _LoadInvoker?.Invoke(_Item);
                return _Item;
            }
            set
            {
                var previousValue = _Item;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Item = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }

                    _Item = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLine.Add(this);
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ItemId = default(int?);
                    }

                    SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern for the location reference and LocationId.
        /// </summary>
        [Mapped]
        public PFLocation Location
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Location));
                _LoadInvoker?.Invoke(_Location);
                return _Location;
            }
            set
            {
                var previousValue = _Location;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Location = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }

                    _Location = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLine.Add(this);
                        _LocationId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _LocationId = default(int?);
                    }

                    SendPropertyChanged("Location");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern for the activity reference and ActivityId; it is the last of the reference
        /// properties.
        /// </summary>
        [Mapped]
        public PFActivity Activity
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Activity));
                _LoadInvoker?.Invoke(_Activity);
                return _Activity;
            }
            set
            {
                var previousValue = _Activity;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        _Activity = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }

                    _Activity = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLine.Add(this);
                        _ActivityId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ActivityId = default(int?);
                    }

                    SendPropertyChanged("Activity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Lazy-loaded like the references, but the generic Invoke overload receives the whole
        /// collection.
        /// </summary>
        [Mapped]
        public ICollection<PFBusinessEventLine> BusinessEventLine
        {
            get
            {
                _LazyLoader?.Load(this, nameof(BusinessEventLine));
                _LoadInvoker?.Invoke<PFBusinessEventLine>(_BusinessEventLine);
                return _BusinessEventLine;
            }
            // Replaces the collection outright: no equality check, no PropertyChanging or
            // PropertyChanged, and the old set's lines are not detached.
            set
            {
                // Only a NotifyingHashSet gets this entity's services injected; any other
                // ICollection is stored as it is.
                _BusinessEventLine = value;
                (value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// What another entity copies into its foreign key when this line is assigned to it; 0
        /// until a RecordID has been set.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #region Notify property changed

        /// <summary>
        /// Events are NonSerialized so serialization never tries to carry subscriber objects along.
        /// </summary>
        [field: NonSerialized] public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// One static instance shared by every entity; its property name is empty, so
        /// PropertyChanging listeners cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Raised before the field is written, and also from the attach and detach handlers when
        /// the event-line set changes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                // The delegate is read twice, once for the null test and once for the call, so a
                // handler removed between the two on another thread could cause a null call.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new event args with the property name each time, unlike the shared changing
        /// args.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Bag collection change handlers

        /// <summary>
        /// Called by the event-line set when a line is added; it points the line's own
        /// PurchaseOrderLine reference at this entity.
        /// </summary>
        private void attach_BusinessEventLine(PFBusinessEventLine entity)
        {
            SendPropertyChanging();
            // Goes through the line's setter, so any notifications and collection updates that
            // setter performs happen here too.
            entity.PurchaseOrderLine = this;
        }

        /// <summary>
        /// Counterpart for removal, clearing the line's back-reference.
        /// </summary>
        private void detach_BusinessEventLine(PFBusinessEventLine entity)
        {
            SendPropertyChanging();
            // After this the removed line has no purchase-order line reference.
            entity.PurchaseOrderLine = null;
        }

        #endregion

        /// <summary>
        /// Each argument is a factory, so a service is only built when its slot is still empty.
        /// </summary>
        void IEntityServices.SetServices(
            Func<ILazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            // Services already supplied, for example through the constructor, are kept and the
            // matching factory is never called.
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Clears all three services, after which getters no longer load, setters no longer force
        /// change detection, and SetServices can fill every slot again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Called at the end of every setter; it does nothing until a change-detection service has
        /// been set.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, so unlike the RecordID setter it raises no events and does
        /// not force change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            // Entities that already copied this line's RealId keep the old value in their
            // foreign-key fields.
            _RecordID = 0;
        }
    }
}
