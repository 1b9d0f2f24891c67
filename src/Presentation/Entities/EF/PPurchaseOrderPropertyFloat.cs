/*
 * The floating-point kind of purchase-order property: discriminator 3 and a double ValueFloat
 * column, set through the shared notify-then-detect pattern.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PPurchaseOrderPropertyFloat : PPurchaseOrderProperty
    {
        /// <summary>
        /// Must stay equal to the 3 assigned in the constructor.
        /// </summary>
        [NonSerialized] public static int PPurchaseOrderPropertyFloat_TypeId = 3;

        private double _ValueFloat;

        public PPurchaseOrderPropertyFloat()
            : base()
        {
            _Type = 3;
        }

        public PPurchaseOrderPropertyFloat(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped, Column("ValueFloat")]
        public double ValueFloat
        {
            get { return _ValueFloat; }
            set
            {
                // Doubles are compared exactly: a value that differs only in its last bit counts
                // as a change, and NaN never equals itself, so assigning NaN always raises the
                // events.
                if (_ValueFloat != value)
                {
                    SendPropertyChanging();
                    _ValueFloat = value;
                    SendPropertyChanged(nameof(ValueFloat));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    }
}
