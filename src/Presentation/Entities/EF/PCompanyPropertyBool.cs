/*
 * Boolean kind of company property: a CompanyProperty row with Type 4 that holds its value in the
 * nullable ValueBool column, alongside the inherited Name and ValueLong.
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
	public class PCompanyPropertyBool : PCompanyProperty
	{
        [NonSerialized]
        public static int PCompanyPropertyBool_TypeId = 4;

		private Nullable<Boolean> _ValueBool;
		
        #region Constructor
		public PCompanyPropertyBool()
        {
			// Runs after the base constructor has set 6, so new instances end with Type 4. The
			// literal repeats PCompanyPropertyBool_TypeId rather than reading it.
			this._Type = 4;
		}

		public PCompanyPropertyBool(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
		}
        #endregion

		#region Public Properties

		[Mapped]
		[Column("ValueBool")]
		public Boolean? ValueBool
		{
			get
			{
				return this._ValueBool;
			}
			set
			{
				// Null counts as a distinct value, so switching between null and false raises both
				// events.
				if (this._ValueBool != value)
                {
                
					this.SendPropertyChanging();
                    this._ValueBool = value;
					this.SendPropertyChanged("ValueBool");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		#endregion
	}
}
