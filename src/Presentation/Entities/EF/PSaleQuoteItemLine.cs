/*
 * Extends the financial quote line with quantity, unit of measure, unit prices, discount and an
 * item reference, for lines with _Type 8. Its setters follow the base pattern: equal values return
 * early, decimal values are range-checked against precision 19 and scale 6, then
 * SendPropertyChanging, the field write, SendPropertyChanged and ForceDetectChanges run in that
 * order. The Item navigation keeps _Item, _ItemId and the SaleQuoteItemLine collection of the old
 * and new item consistent. None of these setters derive one price from another; each value is
 * stored as given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable()]
    public class PSaleQuoteItemLine : PSaleQuoteFinancialLine
    {
        #region Members
        /// <summary>
        /// Same value the constructor sets; it is one of the ids in
        /// PSaleQuoteFinancialLine_TypeIds.
        /// </summary>
        [NonSerialized]
        public static int PSaleQuoteItemLine_TypeId = 8;

        /// <summary>
        /// UnitCount, UnitAmount and PercentDiscount are plain decimals that start at 0 and are
        /// always range-checked; the foreign and inclusive unit amounts are nullable and skip the
        /// check when null.
        /// </summary>
        private Decimal _UnitCount;
        private string _UnitOfMeasure;
        private Decimal _UnitAmount;
        private Nullable<System.Decimal> _UnitAmountForeign;
        private Decimal _PercentDiscount;
        private Nullable<System.Int32> _ItemId;
        private Nullable<System.Decimal> _UnitAmountInclusive;
        private Nullable<System.Decimal> _UnitAmountInclusiveForeign;

        private PItem _Item;

        #endregion Members

        #region Constructors

        public PSaleQuoteItemLine()
        {
            _Item = null;
            // Replaces the 4 set by the base constructor, which runs first.
            _Type = 8;
        }

        /// <summary>
        /// Chains to this() so _Item is cleared and the type set before the load services are
        /// stored.
        /// </summary>
        public PSaleQuoteItemLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion Constructors

        #region Properties

        [Mapped]
        [Column("UnitCount")]
        public Decimal UnitCount
        {
            get { return _UnitCount; }

            set
            {
                // Equal counts return early; 3 and 3.000 compare equal, so the held value is kept
                // without notifications.
                if (_UnitCount != value)
                {
                    try
                    {
                        // Only a range check, since the converted SqlDecimal is discarded: a count
                        // such as 1500.25 passes, while 10000000000000, with 14 integer digits,
                        // fails.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((System.Decimal)value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // The rethrow happens before SendPropertyChanging, so the old count and
                        // any listeners stay unchanged.
                        throw new HuxleyDataException(ExceptionCodes.Saving_DataOutsideAllowableRange, ex);
                    }
                    SendPropertyChanging();
                    _UnitCount = value;
                    SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(5)]
        [Column("UnitOfMeasure")]
        public string UnitOfMeasure
        {
            get { return _UnitOfMeasure; }

            set
            {
                // The setter stores any string, null included, and compares by value; the
                // five-character limit lives only in the StringLength attribute, for whatever
                // reads data annotations.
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
        public Decimal UnitAmount
        {
            get { return _UnitAmount; }

            set
            {
                if (_UnitAmount != value)
                {
                    try
                    {
                        // UnitAmount gets the same 19,6 check; no link to Amount or UnitCount is
                        // computed here.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((System.Decimal)value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.Saving_DataOutsideAllowableRange, ex);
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
        public Nullable<System.Decimal> UnitAmountForeign
        {
            get { return _UnitAmountForeign; }

            set
            {
                if (_UnitAmountForeign != value)
                {
                    // A null foreign unit amount skips the check and is stored as null.
                    if (value != null)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((System.Decimal)value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Saving_DataOutsideAllowableRange, ex);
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
        public Decimal PercentDiscount
        {
            get { return _PercentDiscount; }

            set
            {
                if (_PercentDiscount != value)
                {
                    try
                    {
                        // PercentDiscount faces only the 19,6 precision check, so any value with
                        // up to 13 integer digits, negative ones included, passes; 12.5 and -5
                        // both reach the field.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((System.Decimal)value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.Saving_DataOutsideAllowableRange, ex);
                    }
                    SendPropertyChanging();
                    _PercentDiscount = value;
                    SendPropertyChanged("PercentDiscount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ItemId")]
        public Nullable<System.Int32> ItemId
        {
            get { return _ItemId; }

            set
            {
                // Changing ItemId alone leaves _Item untouched; only the Item setter updates both.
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
        [Column("UnitAmountInclusive")]
        public Nullable<System.Decimal> UnitAmountInclusive
        {
            get { return _UnitAmountInclusive; }

            set
            {
                if (_UnitAmountInclusive != value)
                {
                    // Inclusive unit amounts follow the nullable pattern: null skips the check,
                    // any other value must fit precision 19, scale 6.
                    if (value != null)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((System.Decimal)value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Saving_DataOutsideAllowableRange, ex);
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
        public Nullable<System.Decimal> UnitAmountInclusiveForeign
        {
            get { return _UnitAmountInclusiveForeign; }

            set
            {
                // Checked independently of UnitAmountInclusive; the setters do not compare the
                // two.
                if (_UnitAmountInclusiveForeign != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((System.Decimal)value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Saving_DataOutsideAllowableRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _UnitAmountInclusiveForeign = value;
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
                // Loads the Item reference through EF Core's lazy loader when one is present, then
                // passes the field to the load invoker; with neither service the field is returned
                // as is.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Item");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Item);
                return _Item;
            }

            set
            {
                // Uses the field, so assigning Item never triggers a lazy load of the old item.
                PItem oldItem = _Item;
                if (oldItem != value)
                {
                    SendPropertyChanging();
                    if (oldItem != null)
                    {
                        // Clearing _Item before removing this line from the old item's
                        // SaleQuoteItemLine lets a re-entrant set to null see no change and
                        // return.
                        _Item = null;
                        oldItem.SaleQuoteItemLine.Remove(this);
                    }
                    // Assigned before Add so a re-entrant set with the new item is likewise a
                    // no-op.
                    _Item = value;
                    if (value != null)
                    {
                        value.SaleQuoteItemLine.Add(this);
                        // The id is taken from the item's RealId and written to the field, so only
                        // the Item change is announced.
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Removing the item also clears ItemId.
                        _ItemId = null;
                    }
                    SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion Properties
    }
}
