using System;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Line item
    /// </summary>
    [Serializable]
    public class PPurchaseEventProfessionalLineTemplate : PPurchaseEventFinancialLineTemplate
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
		public static int PPurchaseEventProfessionalLineTemplate_TypeId = (int)BusinessEventLineTemplateType.PurchaseOrderLine_Professional;

		#endregion

        #endregion

        #region private class members
        #region field definition
        #endregion

        #region Constructor

		/// <summary>
		/// Initialize the class
		/// </summary>
		public PPurchaseEventProfessionalLineTemplate() : 
				base()
		{
		
			// Replaces the base default so that the stored type is the Professional template type
			// and matches this class's TypeId.
			_Type = (int)BusinessEventLineTemplateType.PurchaseOrderLine_Professional;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventProfessionalLineTemplate" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseEventProfessionalLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader,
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
