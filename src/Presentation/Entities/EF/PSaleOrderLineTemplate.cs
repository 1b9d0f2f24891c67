/*
 * Defines a sale order line template with discriminator 5 that adds a nullable unit count and a
 * unit of measure to the inherited financial line template. The UnitCount setter checks non-null
 * values against SQL decimal(19,6), then raises PropertyChanging, stores the value, raises
 * PropertyChanged and requests change detection; null is stored without a check. The services
 * constructor chains to the parameterless one so the discriminator is set first.
 */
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
    [Serializable]
    public class PSaleOrderLineTemplate : PSaleOrderFinancialLineTemplate
    {
        #region Configuration

        /// <summary>
        /// Must match the value the constructor assigns to _Type.
        /// </summary>
        [NonSerialized]
        public static int PSaleOrderLineTemplate_TypeId = 5;

        #endregion

        #region Private Fields

        private decimal? _UnitCount;
        private string _UnitOfMeasure;
        #endregion

        #region Public Constructors

        public PSaleOrderLineTemplate()
        {
            _Type = 5;
        }
        
        public PSaleOrderLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                if (_UnitCount != value)
                {
                    // Null skips validation and is stored as is; null and 0 are treated as
                    // different values.
                    if (value != null)
                    {
                        try
                        {
                            // Check only; the result is discarded. A value needing more than 13
                            // digits before the point fails and is rethrown as
                            // DecimalPrecisionOverflow, leaving the field unchanged.
                            SqlDecimal.ConvertToPrecScale((SqlDecimal)value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionOverflow, ex);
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
                // This setter does not enforce the StringLength(5) limit.
                if (_UnitOfMeasure != value)
                {
                    SendPropertyChanging();
                    _UnitOfMeasure = value;
                    SendPropertyChanged("UnitOfMeasure");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        #endregion

    }
}
