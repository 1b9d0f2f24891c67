/*
 * Subtype of PPurchaseEventLineBase that carries no data of its own and is told apart only by the
 * type code 67 its constructors put in _Type.
 */
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.ChangeTracking;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PPurchaseEventHistoricalLine : PPurchaseEventLineBase
	{		
		public PPurchaseEventHistoricalLine()
		  : base()
		{
            _Type = PPurchaseEventHistoricalLine_TypeId;
		}

        /// <summary>
        /// Chaining to this() keeps the code set when the loader-taking constructor is used.
        /// </summary>
        public PPurchaseEventHistoricalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        [NonSerialized]
		public static int PPurchaseEventHistoricalLine_TypeId = 67;
	}
}
