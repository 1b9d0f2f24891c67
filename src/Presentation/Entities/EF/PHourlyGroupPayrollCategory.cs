/*
 * Payroll category subtype that adds a GroupCalculatorKey string of at most 255 characters. It
 * sets the inherited _Type discriminator to 11, the value also held in its static type id, and its
 * setter follows the same change, store, notify and force-detect order as the other entities.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /*<summary>
    * <para>
    * PHourlyGroupPayrollCategory - Persist Data Entity Class.</para>
    * <para>
                * PHourlyGroupPayrollCategory
                * Inherits from: PPayrollCategoryBase</para>
    * <para>
    * Domain Object Name: HourlyGroupPayrollCategory</para>
    * <para>
    * Doman Name: Payroll</para>
    * </summary>
    */
    [Serializable]
    public class PHourlyGroupPayrollCategory : PPayrollCategoryBase, IEFPresentationEntity
    {
        /// <summary>
        /// Backing field for GroupCalculatorKey; null on a new instance.
        /// </summary>
        private string _GroupCalculatorKey;

        public PHourlyGroupPayrollCategory()
        {
            _Type = 11;
        }

        /// <summary>
        /// Chains to the default constructor so _Type is 11 before the services are stored.
        /// </summary>
        public PHourlyGroupPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /*<summary>
        * <para>
        * HourlyGroupPayrollCategory.GroupCalculatorKey.</para>
        * <para>
        * Typed as NVarChar</para>
        * </summary>
        */
        [Mapped]
        [StringLength(255)]
        [Column("GroupCalculatorKey")]
        public string GroupCalculatorKey
        {
            get
            {
                return _GroupCalculatorKey;
            }

            set
            {
                // String != compares content, so assigning an equal string raises no events.
                if (_GroupCalculatorKey != value)
                {
                    SendPropertyChanging();
                    _GroupCalculatorKey = value;
                    SendPropertyChanged("GroupCalculatorKey");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Must stay equal to the _Type set in the constructor.
        /// </summary>
        [NonSerialized]
        public static int PHourlyGroupPayrollCategory_TypeId = 11;
    }
}
