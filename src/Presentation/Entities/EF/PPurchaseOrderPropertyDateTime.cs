/*
 * The date-and-time kind of purchase-order property, with discriminator 5: it stores ValueDateTime
 * in a SQL datetime column and rejects any value outside that column type's range before raising a
 * notification.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderPropertyDateTime : PPurchaseOrderProperty
    {
        [NonSerialized] public static int PPurchaseOrderPropertyDateTime_TypeId = 5;

        /// <summary>
        /// Starts at default(DateTime), which lies below SqlDateTime.MinValue until a valid date is
        /// set.
        /// </summary>
        private DateTime _ValueDateTime;

        public PPurchaseOrderPropertyDateTime()
            : base()
        {
            _Type = 5;
        }

        public PPurchaseOrderPropertyDateTime(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped, Column("ValueDateTime", TypeName = "datetime")]
        public DateTime ValueDateTime
        {
            get { return _ValueDateTime; }
            set
            {
                if (_ValueDateTime != value)
                {
                    // Checked only after the equality test, so assigning the current value never
                    // throws; a value below SqlDateTime.MinValue or above MaxValue throws
                    // HuxleyDataException and leaves the field unchanged, with no events raised.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                        throw new HuxleyDataException(ExceptionCodes.INVALID_DATE, "Invalid Date", value);

                    SendPropertyChanging();
                    _ValueDateTime = value;
                    SendPropertyChanged(nameof(ValueDateTime));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
}
