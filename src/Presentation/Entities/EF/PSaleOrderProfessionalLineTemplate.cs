/*
 * Concrete template line whose only own behaviour is its discriminator: the constructor writes 10
 * into the inherited _Type field after the base constructors have run, and
 * PSaleOrderProfessionalLineTemplate_TypeId exposes 10 statically.
 */
using System;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderProfessionalLineTemplate : PSaleOrderFinancialLineTemplate
    {
        #region Constructor

		public PSaleOrderProfessionalLineTemplate()
		{
	
            _Type = 10;
		}


		public PSaleOrderProfessionalLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderProfessionalLineTemplate_TypeId = 10;
    }
}
