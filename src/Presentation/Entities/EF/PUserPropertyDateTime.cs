using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Date setting stored as a SQL datetime column rather than datetime2.
    /// </summary>
    [Serializable]
    public class PUserPropertyDateTime : PUserProperty
    {
        DateTime? _ValueDateTime;

        /// <summary>
        /// Empty constructor required for OData
        /// </summary>
        public PUserPropertyDateTime() : base()
        {
            this._Type = (int)UserPropertyDataType.DateTime;
        }

        /// <summary>
        /// Constructor with Navigation Property dependencies
        /// </summary>
        /// <param name="lazyLoader">Class injected at time of instantiation by Virtual Property Microsoft Dependency Injection</param>
        /// <param name="loadInvoker">Class injected at time of instantiation by the context.Instantiate() service</param>
        public PUserPropertyDateTime(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        [Mapped]
        // OData breaks when the datetime isn't in min/max SqlDateTime ranges, see HUX-12567
        [Column("ValueDateTime", TypeName = "datetime")]
        public DateTime? ValueDateTime
        {
            get
            {
                return this._ValueDateTime;
            }
            set
            {
                // OData breaks when the datetime isn't in min/max SqlDateTime ranges, see HUX-12567
                if (this._ValueDateTime != value)
                {
                    // Dates outside the SqlDateTime range throw before any event fires, so the old
                    // value and change tracking stay untouched. Null is always accepted.
                    if (value != null && (((DateTime)value) < (DateTime)SqlDateTime.MinValue || ((DateTime)value) > (DateTime)SqlDateTime.MaxValue))
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", value);
                    }

                    SendPropertyChanging();
                    this._ValueDateTime = value;
                    SendPropertyChanged("ValueDateTime");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same value the constructor puts in Type, exposed for matching rows to this subclass.
        /// </summary>
        [NonSerialized]
        public static int PUserPropertyDateTime_TypeId = (int)UserPropertyDataType.DateTime;
    }
}
