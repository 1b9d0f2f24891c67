using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Payroll category kind stored with the other PPayrollCategoryBase rows, told apart by the
    /// WCCalc Type value.
    /// </summary>
    [Serializable]
    public class PWagesGroupPayrollCategory : PPayrollCategoryBase
    {
        string _GroupCalculatorKey;

        /// <summary>
        /// Empty constructor required for OData
        /// </summary>
        public PWagesGroupPayrollCategory() : base()
        {
            // Set after base() so it overrides whatever Type the base constructor assigned.
            this._Type = (int)PayrollCategoryClasses.WCCalc;
        }

        /// <summary>
        /// Constructor with Navigation Property dependencies
        /// </summary>
        /// <param name="lazyLoader">Class injected at time of instantiation by Virtual Property Microsoft Dependency Injection</param>
        /// <param name="loadInvoker">Class injected at time of instantiation by the context.Instantiate() service</param>
        public PWagesGroupPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped]
        [StringLength(255)]
        [Column("GroupCalculatorKey")]
        public string GroupCalculatorKey
        {
            get
            {
                return this._GroupCalculatorKey;
            }
            set
            {
                // Plain string comparison, so a change of letter case counts as a change; values
                // of up to 255 characters.
                if (this._GroupCalculatorKey != value)
                {
                    SendPropertyChanging();
                    this._GroupCalculatorKey = value;
                    SendPropertyChanged("GroupCalculatorKey");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same value the constructor puts in Type, exposed for matching rows to this subclass.
        /// </summary>
        [NonSerialized]
        public static int PWagesGroupPayrollCategory_TypeId = (int)PayrollCategoryClasses.WCCalc;
    }
}
