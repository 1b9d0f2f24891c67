using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Line item
    /// </summary>
    [Serializable]
    public class PPurchaseEventLineTemplate : PPurchaseEventFinancialLineTemplate
    {
		/// <summary>
		/// All class members
		/// </summary>	
		#region public class members		
		#region TypeId

		/// <summary>
		/// The type id of this entity type.
		/// </summary>
		[NonSerialized]
		public static int PPurchaseEventLineTemplate_TypeId = (int)BusinessEventLineTemplateType.PurchaseOrderLine_Transaction;

		#endregion

        #endregion

        #region private class members
        #region field definition
        #endregion

        #region Constructor

		/// <summary>
		/// Initialize the class
		/// </summary>
		public PPurchaseEventLineTemplate() : 
				base()
		{
		
			// Replaces the default template type so that a new instance matches
			// PPurchaseEventLineTemplate_TypeId.
			_Type = (int)BusinessEventLineTemplateType.PurchaseOrderLine_Transaction;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PPurchaseEventLineTemplate" /> class.
		/// </summary>
		/// <param name="lazyLoader"></param>
		/// <param name="loadInvoker"></param>
		public PPurchaseEventLineTemplate(ILazyLoader lazyLoader,
						            ILoadInvoker loadInvoker)
										: this()
		{
	        _LazyLoader = lazyLoader;
		    _LoadInvoker = loadInvoker;
		}				
		#endregion

        #endregion

        #region Properties
		/// <summary>
		/// Number of units purchased on this line
		/// </summary>
		[Mapped]
		[Column("UnitCount")]
		public decimal? UnitCount
		{
			get 
			{
				return _UnitCount;
			}
			set
			{
				// A repeated value produces no notifications.
				if (!(_UnitCount == value))
				{
				   	if (value != null)
            		{
            			try
            			{
			                // .NET doesn't check maximum scale which can truncate the decimal and cause it to be inserted into the database incorrectly
            				SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value), 19, 6);
            			}
            			catch(Exception exception)
            			{
            				// The old value is kept when the check fails.
            				throw new HuxleyDataException(ExceptionCodes.PropertyChangingValueOutOfBoundsOfDataType, exception);
            			}
            		}
					SendPropertyChanging();
					_UnitCount = (Decimal?)value;
					SendPropertyChanged("UnitCount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The unit of measure
		/// </summary>
		[Mapped]
		[StringLength(5)]
		[Column("UnitOfMeasure")]
		public string UnitOfMeasure
		{
			get 
			{
				return _UnitOfMeasure;
			}
			set
			{
				// The string comparison is ordinal and null-aware. The five-character limit from
				// StringLength is not checked in this setter.
				if (_UnitOfMeasure != value)
				{
					SendPropertyChanging();
					_UnitOfMeasure = (String)value;
					SendPropertyChanged("UnitOfMeasure");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
        #endregion
        #region Fields
#pragma warning disable 1591		
        private Decimal? _UnitCount;
        private String _UnitOfMeasure;
#pragma warning restore 1591
        #endregion

    }
}
