/*
 * Typed event property holding a bool in the ValueBool column; rows with Type 4 belong to it.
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
	public class PEventPropertyBool : PEventProperty
	{
	    #region Private storage fields. 
		private bool _ValueBool;
		#endregion


		
		#region Constructors
		
		[NonSerialized]
		public static int PEventPropertyBool_TypeId = 4;
		
		
		// Default constructor.
		public PEventPropertyBool() : base()
		{
		    // Overwrites the 6 set by the base constructor, which ran first; after this the
		    // inherited Type setter accepts only 4.
		    _Type = 4;
		}
		
		/// <summary>
		/// Chains to this class's default constructor, so _Type is 4 before the services are
		/// stored.
		/// </summary>
		public PEventPropertyBool(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		#endregion
		
		#region Public Properties

		
		[Mapped]
		[Column("ValueBool")]
		public bool ValueBool
		{
			get
			{
				return _ValueBool;
			}
			set
			{
				if (_ValueBool != value)
				{
				    this.SendPropertyChanging();
                    _ValueBool = value;
                    this.SendPropertyChanged("ValueBool");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
	}
}
