/*
 * Typed event property with Type 2 that stores a string in the ValueString column, marked with a
 * 255-character [StringLength].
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
	public class PEventPropertyString : PEventProperty
	{
	    #region Private storage fields. 
		private string _ValueString;
		#endregion


		
		#region Constructors
		
		[NonSerialized]
		public static int PEventPropertyString_TypeId = 2;
		
		
		// Default constructor.
		public PEventPropertyString() : base()
		{
		    // Replaces the base constructor's 6 with 2; the inherited Type setter then rejects any
		    // other value.
		    _Type = 2;
		}
		
		public PEventPropertyString(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		#endregion
		
		#region Public Properties

		
		[Mapped]
		[StringLength(255)]
		[Column("ValueString")]
		public string ValueString
		{
			get
			{
				return _ValueString;
			}
			set
			{
				// Value comparison: an equal string is ignored, but null and an empty string
				// differ, so switching between them raises events; the 255 limit is not checked
				// here.
				if (_ValueString != value)
				{
				    this.SendPropertyChanging();
                    _ValueString = value;
                    this.SendPropertyChanged("ValueString");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
	}
}
