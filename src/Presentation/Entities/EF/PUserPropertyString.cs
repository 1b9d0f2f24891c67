using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Text setting with values of up to 3600 characters.
    /// </summary>
    [Serializable]
    public class PUserPropertyString : PUserProperty
    {
        string _ValueString;

        /// <summary>
        /// Empty constructor required for OData
        /// </summary>
        public PUserPropertyString() : base()
        {
            // Runs after the base constructor's Long default, so this value wins.
            this._Type = (int)UserPropertyDataType.String;
        }

        /// <summary>
        /// Constructor with Navigation Property dependencies
        /// </summary>
        /// <param name="lazyLoader">Class injected at time of instantiation by Virtual Property Microsoft Dependency Injection</param>
        /// <param name="loadInvoker">Class injected at time of instantiation by the context.Instantiate() service</param>
        public PUserPropertyString(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped]
        [StringLength(3600)]
        [Column("ValueString")]
        public string ValueString
        {
            get
            {
                return this._ValueString;
            }
            set
            {
                if (this._ValueString != value)
                {
                    SendPropertyChanging();
                    this._ValueString = value;
                    SendPropertyChanged("ValueString");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same value the constructor puts in Type, exposed for matching rows to this subclass.
        /// </summary>
        [NonSerialized]
        public static int PUserPropertyString_TypeId = (int)UserPropertyDataType.String;
    }
}
