using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Provides an in-memory, object-orientated view of one or more related rows of data stored in the database.
	/// </summary>
	[Serializable]
	public class PEmployeePayrollDetailsHourlyWagesLine : PEmployeePayrollDetailsSettableFinancialLine
	{
        #region Fields

        /// <summary>
        /// Testing for a specific type
        /// </summary>
        [NonSerialized]
        public static int PEmployeePayrollDetailsHourlyWagesLine_TypeId = 8;

        #endregion
        #region Private Fields

        /// <summary>
        /// Hours and the category key are specific to this line type; the amount and job come from
        /// the base classes.
        /// </summary>
        decimal _Hours;
        int _PayrollCategoryId;
        PWagesPayrollCategory _WagesPayrollCategory;

        #endregion
        #region Constructor

        /// <summary>
        ///	Initializes a new instance of the PEmployeePayrollDetailsHourlyWagesLine class.
        /// </summary>
        public PEmployeePayrollDetailsHourlyWagesLine() : base()
        {
            _WagesPayrollCategory = null;
			// Overrides the discriminator set by the base constructors; the Type setter rejects
			// any other value, so this must stay 8 to match
			// PEmployeePayrollDetailsHourlyWagesLine_TypeId.
			_Type = 8;
        }
		
		/// <summary>
		///	Initializes a new instance of the PEmployeePayrollDetailsHourlyWagesLine class.
		/// </summary>
		/// <param name='lazyLoader'> An instance of ILazyLoader which will be stored by the entity. </param>    
        /// <param name='loadInvoker'> An instance of ILoadInvoker. Provides a method for storing current entity state prior to loading a navigation property.</param>        
        public PEmployeePayrollDetailsHourlyWagesLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        #region Public Properties

        #region Hours

        /// <summary>
        ///	Gets or sets the Hours column value.
        /// </summary>
        [Mapped]
		[Column("Hours")]
        public decimal Hours
        {
            get { return _Hours; }
            set
            {
                if (_Hours != value)
                {
                    try
                    {
                        // Hours uses the same range as amounts: at most 13 integer digits and 6
                        // decimal places, so 7.5 or 37.123456 fit while 37.1234567 fails.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    } catch (Exception ex) {
                        // The field is left unchanged and no change event is raised when the check
                        // throws.
                        throw new HuxleyDataException(ExceptionCodes.NumericScaleValueOutsideOfRange, ex);
                    }

                    SendPropertyChanging();
                    _Hours = value;
                    SendPropertyChanged("Hours");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region PayrollCategoryId

        /// <summary>
        ///	Gets or sets the PayrollCategoryId column value.
        /// </summary>
        [Mapped]
		[Column("PayrollCategoryId")]
        public int PayrollCategoryId
        {
            get { return _PayrollCategoryId; }
            set
            {
                if (_PayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _PayrollCategoryId = value;
                    SendPropertyChanged("PayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region WagesPayrollCategory

        /// <summary>
        ///	Gets or sets the WagesPayrollCategoryEntity object related to this entity.
        /// </summary>
		[Mapped]
        public PWagesPayrollCategory WagesPayrollCategory
        {
            get
            {
                // The lazy loader runs before the load invoker so the invoker sees whatever value
                // the load filled in.
                _LazyLoader?.Load(this, "WagesPayrollCategory");
                _LoadInvoker?.Invoke(_WagesPayrollCategory);
                return _WagesPayrollCategory;
            }
            set
            {
                var oldValue = _WagesPayrollCategory;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if(oldValue != null)
                    {
                        // The field is cleared before the old category's collection removal, so
                        // anything reached from that Remove sees this line as detached.
                        _WagesPayrollCategory = null;
                        oldValue.EmployeePayrollDetailsHourlyWagesLine.Remove(this);
                    }
                    
                    _WagesPayrollCategory = value;
                    if(value != null)
                    {
                        // Adding to the new category's collection keeps both sides of the relation
                        // in step.
                        value.EmployeePayrollDetailsHourlyWagesLine.Add(this);
                        // An unsaved category has a RealId of 0, so the key stays 0 until assigned
                        // again after saving.
                        _PayrollCategoryId = ((IEntityServices)value).RealId;
                    } else  {
                        	_PayrollCategoryId = 0;
                    }

                    SendPropertyChanged("WagesPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
                
		#endregion
		#endregion
	}
}
