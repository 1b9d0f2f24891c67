using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Decimal setting held as a nullable double.
    /// </summary>
    [Serializable]
    public class PUserPropertyFloat : PUserProperty
    {
        double? _ValueFloat;

        /// <summary>
        /// Empty constructor required for OData
        /// </summary>
        public PUserPropertyFloat() : base()
        {
            // Runs after the base constructor's Long default, so this value wins.
            this._Type = (int)UserPropertyDataType.Float;
        }

        /// <summary>
        /// Constructor with Navigation Property dependencies
        /// </summary>
        /// <param name="lazyLoader">Class injected at time of instantiation by Virtual Property Microsoft Dependency Injection</param>
        /// <param name="loadInvoker">Class injected at time of instantiation by the context.Instantiate() service</param>
        public PUserPropertyFloat(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Column("ValueFloat")]
        public double? ValueFloat
        {
            get
            {
                return this._ValueFloat;
            }
            set
            {
                if (this._ValueFloat != value)
                {
                    SendPropertyChanging();
                    this._ValueFloat = value;
                    SendPropertyChanged("ValueFloat");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same value the constructor puts in Type, exposed for matching rows to this subclass.
        /// </summary>
        [NonSerialized]
        public static int PUserPropertyFloat_TypeId = (int)UserPropertyDataType.Float;
    }
}
