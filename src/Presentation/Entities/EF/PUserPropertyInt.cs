using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Whole-number setting held as a nullable int.
    /// </summary>
    [Serializable]
    public class PUserPropertyInt : PUserProperty
    {
        int? _ValueInt;

        /// <summary>
        /// Empty constructor required for OData
        /// </summary>
        public PUserPropertyInt() : base()
        {
            // Runs after the base constructor's Long default, so this value wins.
            this._Type = (int)UserPropertyDataType.Integer;
        }

        /// <summary>
        /// Constructor with Navigation Property dependencies
        /// </summary>
        /// <param name="lazyLoader">Class injected at time of instantiation by Virtual Property Microsoft Dependency Injection</param>
        /// <param name="loadInvoker">Class injected at time of instantiation by the context.Instantiate() service</param>
        public PUserPropertyInt(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Column("ValueInt")]
        public int? ValueInt
        {
            get
            {
                return this._ValueInt;
            }
            set
            {
                if (this._ValueInt != value)
                {
                    SendPropertyChanging();
                    this._ValueInt = value;
                    SendPropertyChanged("ValueInt");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same value the constructor puts in Type, exposed for matching rows to this subclass.
        /// </summary>
        [NonSerialized]
        public static int PUserPropertyInt_TypeId = (int)UserPropertyDataType.Integer;
    }
}
