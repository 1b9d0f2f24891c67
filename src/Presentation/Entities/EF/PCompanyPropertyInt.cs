/*
 * Integer kind of company property: a row with Type 1 whose value lives in the nullable ValueInt
 * column, separate from the inherited long-valued ValueLong.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PCompanyPropertyInt : PCompanyProperty
	{
        [NonSerialized]
        public static int PCompanyPropertyInt_TypeId = 1;

		private Nullable<Int32> _ValueInt;
		
        #region Constructor
		public PCompanyPropertyInt()
        {
			// Replaces the base default of 6 after the base constructor runs.
			// PCompanyPropertyInt_TypeId holds the same number but is not read here.
			this._Type = 1;
		}

		public PCompanyPropertyInt(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
		}
        #endregion

		#region Public Properties

		[Mapped]
		[Column("ValueInt")]
		public Int32? ValueInt
		{
			get
			{
				return this._ValueInt;
			}
			set
			{
				// A change from null to 0, or back, counts as a change and raises both events.
				if (this._ValueInt != value)
                {
                
					this.SendPropertyChanging();
                    this._ValueInt = value;
					this.SendPropertyChanged("ValueInt");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		#endregion
	}
}
