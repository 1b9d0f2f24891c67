/*
 * Adds the hours and an optional start and end date to the shared payment line base, and marks new
 * instances with Type 12. A new Hours value must pass a precision check with 19 digits and 6
 * decimals. A date must fall inside the SQL Server datetime range, and a failed check throws a
 * HuxleyDataException before any state changes. Setters follow the base pattern: change events
 * first, then change detection.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    #region Includes
    using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    #endregion

    [Serializable]
    public class PEmployeePaymentEventHourlyLine : PEmployeePaymentEventLineBase
    {
        #region Private fields
        private System.Decimal _Hours;
        private System.DateTime? _StartDate;
        private System.DateTime? _EndDate;
        #endregion

        #region Constructor
        public PEmployeePaymentEventHourlyLine()
        {
           
           // Runs after the base constructor, which sets 10, so a new hourly line ends with Type
           // 12; the base Type setter then rejects any other value.
           _Type = (Int32) 12;

        }
        #endregion

        #region Array of Sub Type values
        /// <summary>
        /// Type values grouped under this class: its own 12 and also 4.
        /// </summary>
        [NonSerialized]
        public static IEnumerable<Int32> PEmployeePaymentEventHourlyLine_TypeIds = new List<Int32>() { 
        4,
        12};

        #endregion

        #region Lazy Loader
        /// <summary>
        /// Calls this() so the Type is set before the inherited loader fields are stored.
        /// </summary>
        public PEmployeePaymentEventHourlyLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        #endregion

        #region Type specific Column properties
        [Mapped]
        [Column("Hours")]
        public System.Decimal Hours 
        { 
            get 
            { 
                return _Hours; 
            }
            set 
            { 
                if(_Hours != value)
                {
                    try
                    {
                        // Hours is not nullable, so every new value is checked. For example,
                        // 1234567890123.5m (13 digits before the point) fits, while one more
                        // integer digit throws. The converted result is discarded.
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DA_FAIL_INVALID_PRECISION, ex);
                    }
                    SendPropertyChanging();
                    _Hours = value;
                    SendPropertyChanged("Hours");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        #region Attributes
        [Column("StartDate", TypeName="datetime")]
        #endregion
        public System.DateTime? StartDate 
        { 
            get 
            { 
                return _StartDate; 
            }
            set 
            { 
                if(_StartDate != value)
                {
                    // Null skips the check; DateTime.MinValue, for example, lies below
                    // SqlDateTime.MinValue and throws with the invalid-precision code.
                    if(value.HasValue && (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
                        throw new HuxleyDataException(ExceptionCodes.DA_FAIL_INVALID_PRECISION, "Invalid Date", value);

                    SendPropertyChanging();
                    _StartDate = value;
                    SendPropertyChanged("StartDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        #region Attributes
        [Column("EndDate", TypeName="datetime")]
        #endregion
        public System.DateTime? EndDate 
        { 
            get 
            { 
                return _EndDate; 
            }
            set 
            { 
                if(_EndDate != value)
                {
                    // Same range rule as StartDate; nothing here compares EndDate with StartDate.
                    if(value.HasValue && (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
                        throw new HuxleyDataException(ExceptionCodes.DA_FAIL_INVALID_PRECISION, "Invalid Date", value);

                    SendPropertyChanging();
                    _EndDate = value;
                    SendPropertyChanged("EndDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
    }
}
