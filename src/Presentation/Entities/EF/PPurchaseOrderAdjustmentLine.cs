using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Line item
    /// </summary>
    [Serializable]
    public class PPurchaseOrderAdjustmentLine : PPurchaseOrderFinancialLine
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
		public static int PPurchaseOrderAdjustmentLine_TypeId = (int)BusinessEventLineType.PurchaseOrderAdjustmentLine;

		#endregion

        #endregion

        #region private class members
        #region field definition
        #endregion

        #region Constructor

		/// <summary>
		/// Initialize the class
		/// </summary>
		public PPurchaseOrderAdjustmentLine() : 
				base()
		{
		
			// Derives from the order financial line rather than the event financial line. The
			// stored type is PurchaseOrderAdjustmentLine, which is not in the
			// PPurchaseEventLineBase type list.
			_Type = (int)BusinessEventLineType.PurchaseOrderAdjustmentLine;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseOrderAdjustmentLine" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseOrderAdjustmentLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader,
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
