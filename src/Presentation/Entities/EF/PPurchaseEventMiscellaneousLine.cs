using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Line item
    /// </summary>
    [Serializable]
    public class PPurchaseEventMiscellaneousLine : PPurchaseEventFinancialLine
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
		public static int PPurchaseEventMiscellaneousLine_TypeId = (int)BusinessEventLineType.PurchaseOrderLine_Miscellaneous;

		#endregion

        #endregion

        #region private class members
        #region field definition
        #endregion

        #region Constructor

		/// <summary>
		/// Initialize the class
		/// </summary>
		public PPurchaseEventMiscellaneousLine() : 
				base()
		{
		
			// Replaces the base default so that the stored type is the Miscellaneous line type and
			// matches PPurchaseEventMiscellaneousLine_TypeId.
			_Type = (int)BusinessEventLineType.PurchaseOrderLine_Miscellaneous;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventMiscellaneousLine" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseEventMiscellaneousLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader,
						            VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
										: this()
		{
	        // The loader and invoker are set after the base setup, which runs first through
	        // this().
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
