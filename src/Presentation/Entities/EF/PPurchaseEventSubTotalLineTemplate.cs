using System;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Line item
    /// </summary>
    [Serializable]
    public class PPurchaseEventSubTotalLineTemplate : PPurchaseEventLineTemplateBase
    {
		/// <summary>
		/// All class members
		/// </summary>	
		#region public class members		
		#region TypeId

		/// <summary>
		/// The type id of this entity type.
		/// </summary>
		[NonSerialized]
		public static int PPurchaseEventSubTotalLineTemplate_TypeId = (int)BusinessEventLineTemplateType.PurchaseOrderLine_SubTotal;

		#endregion

        #endregion

        #region private class members
        #region field definition
        #endregion

        #region Constructor

		/// <summary>
		/// Initialize the class
		/// </summary>
		public PPurchaseEventSubTotalLineTemplate() : 
				base()
		{
		
			// Derives straight from the template base and so has no financial fields. The stored
			// type is the SubTotal template value.
			_Type = (int)BusinessEventLineTemplateType.PurchaseOrderLine_SubTotal;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventSubTotalLineTemplate" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseEventSubTotalLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader,
						            VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
										: this()
		{
	        // The loader and invoker are set after the parameterless constructor has run.
	        _LazyLoader = lazyLoader;
		    _LoadInvoker = loadInvoker;
		}				
		#endregion

        #endregion

        #region Properties
        #endregion
        #region Fields
#pragma warning disable 1591		
#pragma warning restore 1591
        #endregion

    }
}
