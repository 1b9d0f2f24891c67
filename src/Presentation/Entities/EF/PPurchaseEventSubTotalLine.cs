using System;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Line item
    /// </summary>
    [Serializable]
    public class PPurchaseEventSubTotalLine : PPurchaseEventLineBase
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
		public static int PPurchaseEventSubTotalLine_TypeId = (int)BusinessEventLineType.PurchaseOrderLine_SubTotal;

		#endregion

        #endregion

        #region private class members
        #region field definition
        #endregion

        #region Constructor

		/// <summary>
		/// Initialize the class
		/// </summary>
		public PPurchaseEventSubTotalLine() : 
				base()
		{
		
			// Derives straight from the line base and so carries no unit or price fields. The
			// stored type is the SubTotal value.
			_Type = (int)BusinessEventLineType.PurchaseOrderLine_SubTotal;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventSubTotalLine" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseEventSubTotalLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader,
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
