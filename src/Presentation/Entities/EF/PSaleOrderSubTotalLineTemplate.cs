/*
 * Concrete template line with discriminator 3: the PSaleOrderLineTemplateBase constructor sets 1
 * and this constructor then overwrites it with 3, a value in that class's list of type ids.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderSubTotalLineTemplate : PSaleOrderLineTemplateBase
    {
        #region Constructor

		public PSaleOrderSubTotalLineTemplate()
		{
	
            _Type = 3;
		}


		public PSaleOrderSubTotalLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderSubTotalLineTemplate_TypeId = 3;
    }
}
