/*
 * The integer kind of purchase-order property: discriminator 1 with an int ValueInt column, kept
 * apart from the nullable ValueLong in the base class.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderPropertyInt : PPurchaseOrderProperty
    {
        /// <summary>
        /// Repeats the 1 set by the constructor; both must change together.
        /// </summary>
        [NonSerialized] public static int PPurchaseOrderPropertyInt_TypeId = 1;

        private int _ValueInt;

        public PPurchaseOrderPropertyInt()
            : base()
        {
            _Type = 1;
        }

        public PPurchaseOrderPropertyInt(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped, Column("ValueInt")]
        public int ValueInt
        {
            get { return _ValueInt; }
            set
            {
                // An int cannot be null, so a fresh instance reads 0 and setting 0 raises no
                // events and forces no detection.
                if (_ValueInt != value)
                {
                    SendPropertyChanging();
                    _ValueInt = value;
                    SendPropertyChanged(nameof(ValueInt));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
}
