/*
 * Adds no columns to PTaxTransactionComponent. Its constructors only set the discriminator _Type
 * to 4, matching PExpensedComponent_TypeId, and the EF overload also stores the lazy loader and
 * load invoker.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PExpensedComponent : PTaxTransactionComponent
    {
        [NonSerialized]
        public static int PExpensedComponent_TypeId = 4;
        public PExpensedComponent()
        {
            _Type = 4;
        }

        public PExpensedComponent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
    }
}
