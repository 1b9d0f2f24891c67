/*
 * Typed event property with Type 1 that stores an int in the ValueInt column, separate from the
 * nullable ValueLong inherited from the base.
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
	public class PEventPropertyInt : PEventProperty
	{
	    #region Private storage fields. 
		private int _ValueInt;
		#endregion


		
		#region Constructors
		
		[NonSerialized]
		public static int PEventPropertyInt_TypeId = 1;
		
		
		// Default constructor.
		public PEventPropertyInt() : base()
		{
		    // Replaces the base constructor's 6 with 1, after which assigning any other Type
		    // throws.
		    _Type = 1;
		}
		
		/// <summary>
		/// Chains through the default constructor, so the discriminator is set before the services
		/// are stored.
		/// </summary>
		public PEventPropertyInt(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		#endregion
		
		#region Public Properties

		
		[Mapped]
		[Column("ValueInt")]
		public int ValueInt
		{
			get
			{
				return _ValueInt;
			}
			set
			{
				if (_ValueInt != value)
				{
				    this.SendPropertyChanging();
                    _ValueInt = value;
                    this.SendPropertyChanged("ValueInt");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
	}
}
