using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'PInventoryAdjustmentEventTemplate'.<br/><br/>
	/// </summary>
	[Serializable]
	public class PInventoryAdjustmentEventTemplate : PBusinessEventTemplate
	{
        /// <summary> Static CLR constructor. </summary>
        static PInventoryAdjustmentEventTemplate() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PInventoryAdjustmentEventTemplate"/> class.
        /// </summary>
        public PInventoryAdjustmentEventTemplate()
        {
            // The discriminator 11 must match PInventoryAdjustmentEventTemplate_TypeId; this class
            // adds no fields to its base template.
            _Type = 11;
        }

        /// <summary>
        /// This constructor satisfies the requirement of <see cref="PInventoryAdjustmentEventTemplate"/> to be mapped in the <see cref="ODataDataModel"/>.
        /// </summary>
        public PInventoryAdjustmentEventTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // Both services may be null, in which case navigations in the base class do not load.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary> Static property TypeId. </summary>
        [NonSerialized] public static int PInventoryAdjustmentEventTemplate_TypeId = 11;
    }
}
