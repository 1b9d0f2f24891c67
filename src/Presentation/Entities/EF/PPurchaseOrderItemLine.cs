/*
 * Item purchase-order line. It extends the financial line with unit quantity, unit prices,
 * inclusive unit prices, a discount percentage, and links to an item, a location and a set of
 * receive-item event lines. Scalar setters share the base pattern of early return on equal values,
 * precision check, change notifications and forced change detection; nullable decimals are checked
 * only when non-null. Item and Location setters add this line to the related entity's collection
 * and copy its RealId into ItemId or LocationId. The receive-event set is built with two callbacks
 * that point each child's PurchaseOrderItemLine at this line or clear it.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using System.Collections;
    using System.Collections.Generic;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class PPurchaseOrderItemLine : PPurchaseOrderFinancialLine
    {
        #region Field Declarations

        /// <summary>
        /// Nullable unit fields start as null, while PercentDiscount starts at 0 because decimal
        /// has no null.
        /// </summary>
        private decimal? _UnitCount;
        private string _UnitOfMeasure;
        private decimal? _UnitAmount;
        private decimal? _UnitAmountForeign;
        private decimal _PercentDiscount;
        private int? _ItemId;
        private int? _LocationId;
        private decimal? _UnitAmountInclusive;
        private decimal? _UnitAmountInclusiveForeign;

        private PItem _Item;
        private PLocation _Location;
        /// <summary>
        /// Created in the constructor, so it is not null unless the setter is given null.
        /// </summary>
        private ICollection<PReceiveItemEventLine> _ReceiveItemEventLine;

        /// <summary>
        /// 7 is in the base class's list of 4 through 11 and replaces the base default of 4 at
        /// construction.
        /// </summary>
        [NonSerialized]
        public static int PPurchaseOrderItemLine_TypeId = 7;

        #endregion

        #region Constructors
        public PPurchaseOrderItemLine() : base()
        {
            _Item = null;
            _Location = null;
            // The set receives this line plus the attach and detach callbacks below, which keep
            // the children's back-references to this line in step.
            this._ReceiveItemEventLine = new NotifyingHashSet<PReceiveItemEventLine>(this, attach_ReceiveItemEventLine, detach_ReceiveItemEventLine);
            // Set after base() has assigned 4, so the final code is 7.
            _Type = 7;
        }

        public PPurchaseOrderItemLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        #endregion

        [Column("UnitCount")]
        [Mapped]
        public decimal? UnitCount
        {
            get
            {
                return this._UnitCount;
            }
            set
            {
                // The nullable comparison lets a null-to-null assignment return without
                // notifications.
                decimal? oldValue = this._UnitCount;
                if (oldValue != value)
                {
                    // Null skips validation and is stored as is; only a non-null value must fit
                    // decimal(19,6).
                    if (value != null)
                    {
                        try
                        {
                            // The result is discarded. For example, 2.5 fits and is stored
                            // unchanged, while a count with 14 digits before the point overflows
                            // the 13 allowed and throws.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Range, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitCount = value;
                    SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The setter does no length or null check; the five-character limit is declared only by
        /// the StringLength attribute, so a longer string is stored here unchanged.
        /// </summary>
        [StringLength(5)]
        [Column("UnitOfMeasure")]
        [Mapped]
        public string UnitOfMeasure
        {
            get
            {
                return this._UnitOfMeasure;
            }
            set
            {
                // String inequality is ordinal, so changing only letter case counts as a change
                // and raises notifications.
                if (this._UnitOfMeasure != value)
                {
                    this.SendPropertyChanging();
                    this._UnitOfMeasure = value;
                    SendPropertyChanged("UnitOfMeasure");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("UnitAmount")]
        [Mapped]
        public decimal? UnitAmount
        {
            get
            {
                return this._UnitAmount;
            }
            set
            {
                decimal? oldValue = this._UnitAmount;
                if (oldValue != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Range, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmount = value;
                    SendPropertyChanged("UnitAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("UnitAmountForeign")]
        [Mapped]
        public decimal? UnitAmountForeign
        {
            get
            {
                return this._UnitAmountForeign;
            }
            set
            {
                decimal? oldValue = this._UnitAmountForeign;
                // UnitAmountForeign is validated on its own; nothing here ties it to UnitAmount.
                if (oldValue != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Range, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountForeign = value;
                    SendPropertyChanged("UnitAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("PercentDiscount")]
        [Mapped]
        public decimal PercentDiscount
        {
            get
            {
                return this._PercentDiscount;
            }
            set
            {
                // Only precision and scale are checked; any value that fits decimal(19,6),
                // negative or above 100, is accepted.
                if (this._PercentDiscount != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception e)
                    {
                        // Wrapped with the Range code before any notification, so a failed set
                        // leaves the discount unchanged.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Range, e);
                    }
                    this.SendPropertyChanging();
                    this._PercentDiscount = value;
                    SendPropertyChanged("PercentDiscount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("ItemId")]
        [Mapped]
        public int? ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                int? oldValue = this._ItemId;
                // Writing ItemId leaves _Item as it was; only the Item setter updates both.
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("LocationId")]
        [Mapped]
        public int? LocationId
        {
            get
            {
                return this._LocationId;
            }
            set
            {
                // Likewise, LocationId changes do not touch the Location navigation.
                int? oldValue = this._LocationId;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    this._LocationId = value;
                    SendPropertyChanged("LocationId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("UnitAmountInclusive")]
        [Mapped]
        public decimal? UnitAmountInclusive
        {
            get
            {
                return this._UnitAmountInclusive;
            }
            set
            {
                decimal? oldValue = this._UnitAmountInclusive;
                // Inclusive unit amounts follow the same null-skipping check as UnitAmount; no
                // setter recalculates one amount from another.
                if (oldValue != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Range, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusive = value;
                    SendPropertyChanged("UnitAmountInclusive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("UnitAmountInclusiveForeign")]
        [Mapped]
        public decimal? UnitAmountInclusiveForeign
        {
            get
            {
                return this._UnitAmountInclusiveForeign;
            }
            set
            {
                decimal? oldValue = this._UnitAmountInclusiveForeign;
                // Equal values, including two nulls, return early.
                if (oldValue != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.Range, e);
                        }
                    }
                    this.SendPropertyChanging();
                    this._UnitAmountInclusiveForeign = value;
                    SendPropertyChanged("UnitAmountInclusiveForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PItem Item
        {
            get
            {
                // Requests loading of Item by name, then passes the field to the load invoker;
                // both are skipped when the loaders are null.
                this._LazyLoader?.Load(this, "Item");
                this._LoadInvoker?.Invoke(this._Item);
                return this._Item;
            }
            set
            {
                PItem oldValue = this._Item;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // Cleared first so that a call back into this setter with null, during
                        // removal from the old item's PurchaseOrderItemLine collection, finds no
                        // change and returns.
                        this._Item = null;
                        oldValue.PurchaseOrderItemLine.Remove(this);
                    }
                    // Assigned before Add so that an attach callback setting Item to this value
                    // does nothing.
                    this._Item = value;
                    if (value != null)
                    {
                        value.PurchaseOrderItemLine.Add(this);
                        // The id field is written directly, so the change is announced only as
                        // "Item".
                        this._ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ItemId = default(int?);
                    }
                    SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PLocation Location
        {
            get
            {
                this._LazyLoader?.Load(this, "Location");
                this._LoadInvoker?.Invoke(this._Location);
                return this._Location;
            }
            set
            {
                PLocation oldValue = this._Location;
                if (oldValue != value)
                {
                    // PropertyChanging is raised before either side of the link changes.
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._Location = null;
                        // Unlike Item, Location registers the line in PLocation's
                        // PurchaseOrderLine collection.
                        oldValue.PurchaseOrderLine.Remove(this);
                    }
                    this._Location = value;
                    if (value != null)
                    {
                        value.PurchaseOrderLine.Add(this);
                        // RealId of the new location becomes LocationId.
                        this._LocationId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // A null location clears LocationId as well.
                        this._LocationId = default(int?);
                    }
                    SendPropertyChanged("Location");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PReceiveItemEventLine> ReceiveItemEventLine
        {
            get
            {
                // The field is returned after the load calls, so callers see whatever set it holds
                // at that point.
                this._LazyLoader?.Load(this, "ReceiveItemEventLine");
                this._LoadInvoker?.Invoke(this._ReceiveItemEventLine);
                return this._ReceiveItemEventLine;
            }
            set
            {
                // The new collection replaces the old one outright: this setter neither detaches
                // items of the previous set nor attaches items of the new one. Only a
                // NotifyingHashSet gets this line's entity services injected; another ICollection
                // is stored without that call.
                this._ReceiveItemEventLine = value;
                (value as NotifyingHashSet<PReceiveItemEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        private void attach_ReceiveItemEventLine(PReceiveItemEventLine entity)
        {
            // PropertyChanging is raised on this line before the child's back-reference changes.
            this.SendPropertyChanging();
            entity.PurchaseOrderItemLine = this;
        }

        private void detach_ReceiveItemEventLine(PReceiveItemEventLine entity)
        {
            this.SendPropertyChanging();
            // Clears the child's back-reference; the child itself is not deleted here.
            entity.PurchaseOrderItemLine = null;
        }
    }
}
