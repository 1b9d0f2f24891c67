/*
 * Concrete template line whose only own behaviour is its discriminator: the constructor writes 9
 * into the inherited _Type field after the base constructors have run, and
 * PSaleOrderMiscellaneousLineTemplate_TypeId exposes 9 statically.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderMiscellaneousLineTemplate : PSaleOrderFinancialLineTemplate
    {
        #region Constructor

		public PSaleOrderMiscellaneousLineTemplate()
		{
	
            _Type = 9;
		}


		public PSaleOrderMiscellaneousLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderMiscellaneousLineTemplate_TypeId = 9;
    }
}
