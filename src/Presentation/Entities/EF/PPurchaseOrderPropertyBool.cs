/*
 * The Boolean kind of purchase-order property: it carries discriminator 4 and adds a ValueBool
 * column with the same notify-then-detect setter as its base class.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderPropertyBool : PPurchaseOrderProperty
    {
        /// <summary>
        /// Must match the 4 written in the constructor; the two values are kept separately.
        /// </summary>
        [NonSerialized] public static int PPurchaseOrderPropertyBool_TypeId = 4;

        private bool _ValueBool;

        public PPurchaseOrderPropertyBool()
            : base()
        {
            _Type = 4;
        }

        public PPurchaseOrderPropertyBool(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped, Column("ValueBool")]
        public bool ValueBool
        {
            get { return _ValueBool; }
            set
            {
                // false is the default, so setting false on a fresh instance raises no events and
                // forces no detection.
                if (_ValueBool != value)
                {
                    SendPropertyChanging();
                    _ValueBool = value;
                    SendPropertyChanged(nameof(ValueBool));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
}
