/*
 * Payment line of Type 6 that inherits its other columns from
 * PEmployeePaymentEventFinancialAndHourlyLine. It adds a payroll category id, notes and an
 * optional entitlement payroll category id. Each id has a matching PPayrollCategory navigation
 * that lazy-loads on read and, on write, copies the category's RealId into the id. These
 * navigations do not add this line to any collection on the category, so only this side of the
 * link is updated.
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
    public class PEmployeePaymentEventHourlyWagesLine : PEmployeePaymentEventFinancialAndHourlyLine
    {
        #region Private fields
        private Int32 _PayrollCategoryId;
        private System.String _Notes;
        private Nullable<Int32> _EntitlementPayrollCategoryId;
        #endregion

        #region Constructor
        public PEmployeePaymentEventHourlyWagesLine()
        {
           _PayrollCategory = null;
           _EntitlementPayrollCategory = null;
           // Set after the base constructors have run, so whatever they assign, a new wages line
           // ends with 6, matching PEmployeePaymentEventHourlyWagesLine_TypeId.
           _Type = (Int32) 6;

        }
        #endregion

        #region Parent Association properties
        /// <summary>
        /// Both navigations refer to PPayrollCategory, but each keeps its own id field.
        /// </summary>
        private PPayrollCategory _PayrollCategory;
        private PPayrollCategory _EntitlementPayrollCategory;
        #endregion

        #region Type Discriminator
        /// <summary>
        /// A public, writable static holding the same 6 that the constructor writes to _Type.
        /// </summary>
        [NonSerialized]
        public static Int32 PEmployeePaymentEventHourlyWagesLine_TypeId = 6;

        #endregion

        #region Lazy Loader
        /// <summary>
        /// Chains to this() so the type and the cleared navigations are set before the loaders are
        /// stored; change detection stays off until SetServices.
        /// </summary>
        public PEmployeePaymentEventHourlyWagesLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
                if(_PayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _PayrollCategoryId = value;
                    SendPropertyChanged("PayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The setter does not check the 255 limit; longer text is stored as given.
        /// </summary>
        [Mapped]
        #region Attributes
        [StringLength(255)]
        [Column("Notes")]
        #endregion
        public System.String Notes 
        { 
            get 
            { 
                return _Notes; 
            }
            set 
            { 
                // Strings compare by value, so assigning equal text raises nothing.
                if(_Notes != value)
                {
                    SendPropertyChanging();
                    _Notes = value;
                    SendPropertyChanged("Notes");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        #region Attributes
        [Column("EntitlementPayrollCategoryId")]
        #endregion
        public Nullable<Int32> EntitlementPayrollCategoryId 
        { 
            get 
            { 
                return _EntitlementPayrollCategoryId; 
            }
            set 
            { 
                // Null means no entitlement category.
                if(_EntitlementPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _EntitlementPayrollCategoryId = value;
                    SendPropertyChanged("EntitlementPayrollCategoryId");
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
                // The lazy loader runs before the field is read, so callers get the loaded
                // category.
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
                // Reference comparison: assigning the same category object returns early.
                if(_PayrollCategory != value)
                {
                    SendPropertyChanging();
                    _PayrollCategory = value;
                    // PropertyChanged is raised before the id is updated, so a handler that reads
                    // PayrollCategoryId during the event still sees the previous id.
                    SendPropertyChanged("PayrollCategory");
                    if (value != null)
                    {
                        // Copies the category's RealId, with no event for PayrollCategoryId
                        // itself; a null category sets the id to 0.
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

        [Mapped]
        public PPayrollCategory EntitlementPayrollCategory
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EntitlementPayrollCategory");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_EntitlementPayrollCategory);
                }

                return _EntitlementPayrollCategory;
            }
            set
            {
                if(_EntitlementPayrollCategory != value)
                {
                    SendPropertyChanging();
                    _EntitlementPayrollCategory = value;
                    SendPropertyChanged("EntitlementPayrollCategory");
                    if (value != null)
                    {
                        _EntitlementPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    { 
                        // Unlike PayrollCategoryId, clearing this navigation resets the nullable
                        // id to null, not 0.
                        _EntitlementPayrollCategoryId = default(Nullable<Int32>);
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                 }
            }
        }
        #endregion
    }
}
