/*
 * A PSchedule subtype whose constructors set the inherited _Type to 1, the value held in
 * PSingleEventSchedule_TypeId; the second constructor also stores lazy-loading services.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities.Context;

	[Serializable]
	public class PSingleEventSchedule
		: PSchedule
	{
        [NonSerialized]
        public static int PSingleEventSchedule_TypeId = 1;

		public PSingleEventSchedule()
		{
			_Type = 1;
		}

		public PSingleEventSchedule(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
