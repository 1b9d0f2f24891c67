/*
 * Typed event property with Type 3 that stores a double in the ValueFloat column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEventPropertyFloat : PEventProperty
	{
	    #region Private storage fields. 
		private double _ValueFloat;
		#endregion


		
		#region Constructors
		
		[NonSerialized]
		public static int PEventPropertyFloat_TypeId = 3;
		
		
		// Default constructor.
		public PEventPropertyFloat() : base()
		{
		    // Replaces the base constructor's 6; the inherited Type setter then accepts only 3.
		    _Type = 3;
		}
		
		public PEventPropertyFloat(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		#endregion
		
		#region Public Properties

		
		[Mapped]
		[Column("ValueFloat")]
		public double ValueFloat
		{
			get
			{
				return _ValueFloat;
			}
			set
			{
				// Uses double inequality, and NaN never equals itself: assigning NaN when the
				// field already holds NaN still raises both events and forces change detection,
				// while 0.0 and -0.0 compare equal and are skipped.
				if (_ValueFloat != value)
				{
				    this.SendPropertyChanging();
                    _ValueFloat = value;
                    this.SendPropertyChanged("ValueFloat");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
	}
}
