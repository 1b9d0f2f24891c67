/*
 * Floating-point kind of company property: a row with Type 3 that stores a nullable double in
 * ValueFloat, using the same notify-then-detect setter path as its base class.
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
	public class PCompanyPropertyFloat : PCompanyProperty
	{
        [NonSerialized]
        public static int PCompanyPropertyFloat_TypeId = 3;

		private Nullable<Double> _ValueFloat;
		
        #region Constructor
		public PCompanyPropertyFloat()
        {
			// Overwrites the 6 written by the base constructor. The two-argument constructor
			// chains here, so both paths end with Type 3.
			this._Type = 3;
		}

		public PCompanyPropertyFloat(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
		}
        #endregion

		#region Public Properties

		[Mapped]
		[Column("ValueFloat")]
		public Double? ValueFloat
		{
			get
			{
				return this._ValueFloat;
			}
			set
			{
				// Compares by value, and NaN never equals itself, so assigning NaN again raises
				// both events every time.
				if (this._ValueFloat != value)
                {
                
					this.SendPropertyChanging();
                    this._ValueFloat = value;
					this.SendPropertyChanged("ValueFloat");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		#endregion
	}
}
