/*
 * Payment line of Type 1 that adds a payroll category id and its PPayrollCategory navigation to
 * the columns inherited from PEmployeePaymentEventFinancialLine. The navigation lazy-loads on
 * read. On write it copies the category's RealId into PayrollCategoryId without touching any
 * collection on the category.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    #region Includes
    using System;
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    #endregion

    [Serializable] 
    public class PEmployeePaymentEventLine : PEmployeePaymentEventFinancialLine
    {
        #region Private fields
        private Int32 _PayrollCategoryId;
        #endregion

        #region Constructor
        public PEmployeePaymentEventLine()
        {
           _PayrollCategory = null;
           // Runs after the base constructors, so the final Type is 1; the base Type setter then
           // refuses any other value.
           _Type = (Int32) 1;

        }
        #endregion

        #region Parent Association properties
        private PPayrollCategory _PayrollCategory;
        #endregion

        #region Type Discriminator
        /// <summary>
        /// A writable static copy of the same value 1.
        /// </summary>
        [NonSerialized]
        public static Int32 PEmployeePaymentEventLine_TypeId = 1;

        #endregion

        #region Lazy Loader
        /// <summary>
        /// this() sets the type first; _ForceDetectChanges stays null until SetServices.
        /// </summary>
        public PEmployeePaymentEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        #endregion

        #region Type specific Column properties
        [Mapped]
        #region Attributes
        [Column("PayrollCategoryId")]
        #endregion
        public Int32 PayrollCategoryId 
        { 
            get 
            { 
                return _PayrollCategoryId; 
            }
            set 
            { 
                // Setting the id directly does not update or clear an already loaded
                // PayrollCategory.
                if(_PayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _PayrollCategoryId = value;
                    SendPropertyChanged("PayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Parent Property Handlers
        [Mapped]
        public PPayrollCategory PayrollCategory
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "PayrollCategory");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PayrollCategory);
                }

                return _PayrollCategory;
            }
            set
            {
                if(_PayrollCategory != value)
                {
                    SendPropertyChanging();
                    _PayrollCategory = value;
                    // The change event comes before the id update, so handlers still see the old
                    // PayrollCategoryId.
                    SendPropertyChanged("PayrollCategory");
                    if (value != null)
                    {
                        // Copies the category's RealId; a null category gives id 0.
                        _PayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    { 
                        _PayrollCategoryId = default(Int32);
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                 }
            }
        }
        #endregion
    }
}
