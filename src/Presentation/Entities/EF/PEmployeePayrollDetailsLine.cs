using System;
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
	public class PEmployeePayrollDetailsLine : PEmployeePayrollDetailsSettableFinancialLine
	{
        #region Fields

        /// <summary>
        /// Testing for a specific type
        /// </summary>
        [NonSerialized]
        public static int PEmployeePayrollDetailsLine_TypeId = 1;

        #endregion
        #region Private Fields

        int _PayrollCategoryId;
        PPayrollCategory _PayrollCategory;

        #endregion
        #region Constructor

        /// <summary>
        ///	Initializes a new instance of the PEmployeePayrollDetailsLine class.
        /// </summary>
        public PEmployeePayrollDetailsLine() : base()
        {
            _PayrollCategory = null;
			// Overrides the discriminator set by the base constructors; the Type setter rejects
			// any other value, so this must stay 1 to match PEmployeePayrollDetailsLine_TypeId.
			_Type = 1;
        }
		
		/// <summary>
		///	Initializes a new instance of the PEmployeePayrollDetailsLine class.
		/// </summary>
		/// <param name='lazyLoader'> An instance of ILazyLoader which will be stored by the entity. </param>    
        /// <param name='loadInvoker'> An instance of ILoadInvoker. Provides a method for storing current entity state prior to loading a navigation property.</param>        
        public PEmployeePayrollDetailsLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        #region Public Properties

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
        #region PayrollCategory

        /// <summary>
        ///	Gets or sets the PayrollCategoryEntity object related to this entity.
        /// </summary>
		[Mapped]
        public PPayrollCategory PayrollCategory
        {
            get
            {
                _LazyLoader?.Load(this, "PayrollCategory");
                _LoadInvoker?.Invoke(_PayrollCategory);
                return _PayrollCategory;
            }
            set
            {
                // This link is one-directional: no collection on the category is updated, only the
                // PayrollCategoryId key.
                if (_PayrollCategory != value)
                {
                    SendPropertyChanging();
                
                    _PayrollCategory = value;

                    // The changed event is raised before the key is synced, so a handler reading
                    // PayrollCategoryId during it still gets the old key.
                    SendPropertyChanged("PayrollCategory");
                    
                    if(value != null)
                    {
                        _PayrollCategoryId = ((IEntityServices)value).RealId;
                    }else  {
                        // Clearing the category writes 0 because the key column is a non-nullable
                        // int.
                        _PayrollCategoryId = 0;
                    }
                    
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

		#endregion
		#endregion
	}
}
