/*
 * Typed event property with Type 5 that stores a DateTime in the ValueDateTime column, checked
 * against SQL Server's datetime range.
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
	public class PEventPropertyDateTime : PEventProperty
	{
	    #region Private storage fields. 
		private DateTime _ValueDateTime;
		#endregion


		
		#region Constructors
		
		[NonSerialized]
		public static int PEventPropertyDateTime_TypeId = 5;
		
		
		// Default constructor.
		public PEventPropertyDateTime() : base()
		{
		    // Replaces the base constructor's 6, so the inherited Type setter afterwards accepts
		    // only 5.
		    _Type = 5;
		}
		
		/// <summary>
		/// Chains through the default constructor, so _Type is already 5.
		/// </summary>
		public PEventPropertyDateTime(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		#endregion
		
		#region Public Properties

		
		[Mapped]
		[Column("ValueDateTime", TypeName="datetime")]
		public DateTime ValueDateTime
		{
			get
			{
				return _ValueDateTime;
			}
			set
			{
				if (_ValueDateTime != value)
				{
				    // Rejects values outside 1753-01-01 to 9999-12-31 with HuxleyDataException;
				    // since the field starts at 0001-01-01 and equal values skip the check,
				    // assigning default(DateTime) to a new instance does not throw.
				    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue) {
                           throw new HuxleyDataException(ExceptionCodes.Err_DataError_InvalidDate, "Invalid Date", value);
                    }
				    this.SendPropertyChanging();
                    _ValueDateTime = value;
                    this.SendPropertyChanged("ValueDateTime");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		#endregion
	}
}
