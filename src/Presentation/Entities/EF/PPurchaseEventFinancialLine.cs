/*
 * Purchase-event line that adds a reimbursed flag to PPurchaseEventLineBase and is the base of the
 * item, freight and adjustment lines. The setter does nothing for an unchanged value; otherwise it
 * notifies, writes and forces change detection. A static set holds this class's own code together
 * with the codes those subclasses stamp.
 */
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.ChangeTracking;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PPurchaseEventFinancialLine : PPurchaseEventLineBase
	{
		private bool _IsReimbursed;
		
		public PPurchaseEventFinancialLine()
		  : base()
		{
            // Literal 84 is this class's own code; subclass constructors run after this and
            // overwrite it with theirs.
            _Type = 84;
		}

        public PPurchaseEventFinancialLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
         
        [Mapped]
		[Column("IsReimbursed")]
		public bool IsReimbursed
		{
			get { return _IsReimbursed; } 
			set
			{
                // Equal value means no notices and no forced detection.
                if (_IsReimbursed != value)
                {
    				SendPropertyChanging();
                    _IsReimbursed = value;
				    SendPropertyChanged("IsReimbursed");
					((IEntityServices)this).ForceDetectChanges();
                }
			} 
		}
		
		/// <summary>
		/// Contains 84 plus 13, 16 and 32, the codes that the item, freight and adjustment line
		/// constructors assign.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PPurchaseEventFinancialLine_TypeIds = new List<int>(new int[] { 11, 13, 16, 31, 32, 40, 42, 84 });
	}
}
