using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Line item
    /// </summary>
    [Serializable]
    public class PPurchaseEventRoundingLine : PPurchaseEventFinancialLine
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
		public static int PPurchaseEventRoundingLine_TypeId = (int)BusinessEventLineType.PurchaseOrderLine_Rounding;

		#endregion

        #endregion

        #region private class members
        #region field definition
        #endregion

        #region Constructor

		/// <summary>
		/// Initialize the class
		/// </summary>
		public PPurchaseEventRoundingLine() : 
				base()
		{
		
			// Replaces the base default so that the stored type is the Rounding line type and
			// matches PPurchaseEventRoundingLine_TypeId.
			_Type = (int)BusinessEventLineType.PurchaseOrderLine_Rounding;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventRoundingLine" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseEventRoundingLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader,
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
