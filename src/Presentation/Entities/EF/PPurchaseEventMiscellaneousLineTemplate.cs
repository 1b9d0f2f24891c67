using System;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Line item
    /// </summary>
    [Serializable]
    public class PPurchaseEventMiscellaneousLineTemplate : PPurchaseEventFinancialLineTemplate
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
		public static int PPurchaseEventMiscellaneousLineTemplate_TypeId = (int)BusinessEventLineTemplateType.PurchaseOrderLine_Miscellaneous;

		#endregion

        #endregion

        #region private class members
        #region field definition
        #endregion

        #region Constructor

		/// <summary>
		/// Initialize the class
		/// </summary>
		public PPurchaseEventMiscellaneousLineTemplate() : 
				base()
		{
		
			// Replaces the base default so that the stored type is the Miscellaneous template type
			// and matches this class's TypeId.
			_Type = (int)BusinessEventLineTemplateType.PurchaseOrderLine_Miscellaneous;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventMiscellaneousLineTemplate" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseEventMiscellaneousLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader,
						            VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
										: this()
		{
	        // The loader and invoker are set only after this() has finished the base setup.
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
