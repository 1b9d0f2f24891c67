/*
 * Text kind of company property: a row with Type 2 whose value is the ValueString column, declared
 * with StringLength 255 like the inherited Name.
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
	public class PCompanyPropertyString : PCompanyProperty
	{
        [NonSerialized]
        public static int PCompanyPropertyString_TypeId = 2;

		private String _ValueString;
		
        #region Constructor
		public PCompanyPropertyString()
        {
			// Runs after the base constructor, so both constructors turn the base 6 into 2.
			this._Type = 2;
		}

		public PCompanyPropertyString(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
		}
        #endregion

		#region Public Properties

		[Mapped]
		[StringLength(255)]
        [Column("ValueString")]
		public String ValueString
		{
			get
			{
				return this._ValueString;
			}
			set
			{
				// String inequality compares contents, so assigning an equal copy raises nothing.
				// Going from null to any text, or back, counts as a change.
				if (this._ValueString != value)
                {
                
					this.SendPropertyChanging();
                    this._ValueString = value;
					this.SendPropertyChanged("ValueString");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		#endregion
	}
}
