using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Yes/no setting; only its constructor's Type tells it apart from other UserProperty rows.
    /// </summary>
    [Serializable]
    public class PUserPropertyBool : PUserProperty
    {
        bool? _ValueBool;

        /// <summary>
        /// Empty constructor required for OData
        /// </summary>
        public PUserPropertyBool() : base()
        {
            // Runs after the base constructor's Long default, so this value wins.
            this._Type = (int)UserPropertyDataType.Boolean;
        }

        /// <summary>
        /// Constructor with Navigation Property dependencies
        /// </summary>
        /// <param name="lazyLoader">Class injected at time of instantiation by Virtual Property Microsoft Dependency Injection</param>
        /// <param name="loadInvoker">Class injected at time of instantiation by the context.Instantiate() service</param>
        public PUserPropertyBool(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Column("ValueBool")]
        public bool? ValueBool
        {
            get
            {
                return this._ValueBool;
            }
            set
            {
                if (this._ValueBool != value)
                {
                    SendPropertyChanging();
                    this._ValueBool = value;
                    SendPropertyChanged("ValueBool");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same value the constructor puts in Type, exposed for matching rows to this subclass.
        /// </summary>
        [NonSerialized]
        public static int PUserPropertyBool_TypeId = (int)UserPropertyDataType.Boolean;
    }
}
