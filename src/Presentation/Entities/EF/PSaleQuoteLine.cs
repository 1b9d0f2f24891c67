using System;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Concrete quote line row (the service line) with discriminator 5. All amounts are nullable, so "no value" is
    /// distinct from zero.
    /// </summary>
    [Serializable]
    public class PSaleQuoteLine : PSaleQuoteFinancialLine
    {
        #region Configuration

        /// <summary>
        /// Must match the value the constructor writes into _Type.
        /// </summary>
        [NonSerialized]
        public static int PSaleQuoteLine_TypeId = 5;

        #endregion

        #region Private Fields

        private decimal? _UnitCount;
        private string _UnitOfMeasure;
        private decimal? _UnitAmount;
        private decimal? _UnitAmountForeign;
        private decimal? _UnitAmountInclusive;
        private decimal? _UnitAmountInclusiveForeign;

        private decimal? _PercentDiscount;
        #endregion

        #region Public Constructors

        public PSaleQuoteLine()
        {
            // This fixes the discriminator. The base Type setter throws on any other value.
            _Type = 5;
        }
        
        public PSaleQuoteLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
       
        #endregion

        #region Public Properties

        /// <summary>
        /// --> Property: UnitCount
        /// </summary>
        [Mapped]
        [Column(nameof(UnitCount))]
        public decimal? UnitCount
        {
            get
            {
                return _UnitCount;
            }
            set
            {
                // Lifted comparison: null to null is no change, and null to 0 is a change.
                if (_UnitCount != value)
                {
                    // Null skips the precision check and is stored directly, clearing the column.
                    if (value != null)
                    {
                        try
                        {
                            // Only the integer part is limited here, to 13 digits for
                            // decimal(19,6). The stored value is the one passed in, not the
                            // converted one.
                            SqlDecimal.ConvertToPrecScale((SqlDecimal)value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // On overflow nothing is assigned and no events fire.
                            throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
                        }
                    }
                    // The changing event fires before the field changes, so listeners see the old
                    // value.
                    SendPropertyChanging();
                    _UnitCount = value;
                    SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: UnitOfMeasure
        /// </summary>
        [Mapped]
        [StringLength(5)]
        [Column(nameof(UnitOfMeasure))]
        public string UnitOfMeasure
        {
            get
            {
                return _UnitOfMeasure;
            }
            set
            {
                // StringLength(5) is declarative only. This setter accepts any length, including
                // null.
                if (_UnitOfMeasure != value)
                {
                    SendPropertyChanging();
                    _UnitOfMeasure = value;
                    SendPropertyChanged("UnitOfMeasure");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: UnitAmount
        /// </summary>
        [Mapped]
        [Column(nameof(UnitAmount))]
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
                            // Same nullable decimal(19,6) check as UnitCount.
                            SqlDecimal.ConvertToPrecScale((SqlDecimal)value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
                        }
                    }
                    SendPropertyChanging();
                    _UnitAmount = value;
                    SendPropertyChanged("UnitAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: UnitAmountForeign
        /// </summary>
        [Mapped]
        [Column(nameof(UnitAmountForeign))]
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
                            // Same nullable decimal(19,6) check. The foreign amount is set
                            // independently of UnitAmount.
                            SqlDecimal.ConvertToPrecScale((SqlDecimal)value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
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
        /// --> Property: UnitAmountInclusive
        /// </summary>
        [Mapped]
        [Column(nameof(UnitAmountInclusive))]
        public decimal? UnitAmountInclusive
        {
            get
            {
                return _UnitAmountInclusive;
            }
            set
            {
                if (_UnitAmountInclusive != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            // The inclusive amount is stored as given. Nothing here keeps it
                            // consistent with UnitAmount.
                            SqlDecimal.ConvertToPrecScale((SqlDecimal)value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
                        }
                    }
                    SendPropertyChanging();
                    _UnitAmountInclusive = value;
                    SendPropertyChanged("UnitAmountInclusive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: UnitAmountInclusiveForeign
        /// </summary>
        [Mapped]
        [Column(nameof(UnitAmountInclusiveForeign))]
        public decimal? UnitAmountInclusiveForeign
        {
            get
            {
                return _UnitAmountInclusiveForeign;
            }
            set
            {
                if (_UnitAmountInclusiveForeign != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            // Same check for the foreign inclusive amount. No cross-field relation
                            // is enforced.
                            SqlDecimal.ConvertToPrecScale((SqlDecimal)value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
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
        /// --> Property: PercentDiscount
        /// </summary>
        [Mapped]
        [Column(nameof(PercentDiscount))]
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
                            // Only the column fit is checked. Any sign and magnitude within 13
                            // integer digits is accepted.
                            SqlDecimal.ConvertToPrecScale((SqlDecimal)value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
                        }
                    }
                    SendPropertyChanging();
                    _PercentDiscount = value;
                    SendPropertyChanged("PercentDiscount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #endregion

    }
}
