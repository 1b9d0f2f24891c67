/*
 * Defines the ordinary cash payment line, which adds a UnitCount column to
 * PCashPaymentEventLineBase and ends with _Type 8.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	
	using Microsoft.EntityFrameworkCore.Infrastructure;
	
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using System.Data.SqlClient;
    using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.API;

    [Serializable]
    public class PCashPaymentEventLine : PCashPaymentEventLineBase
    {
		#region Private/Protected Fields
    
        private decimal? _UnitCount;

		#endregion
		
        #region Ctor
		
        public PCashPaymentEventLine() : base()
        {
        	this._Type = 8;
		}
		
        public PCashPaymentEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion
		
		#region Properties
	
		[System.NonSerialized]
		public static int PCashPaymentEventLine_TypeId = 8;
		
		#region Mapped to Database Columns
		
		[Column("UnitCount")]
		[Mapped] 
		public decimal? UnitCount
		{
			get
			{
				return _UnitCount;
			}
			
			set
			{
				if (_UnitCount != value)
				{
					if (value != null)
					{
						// The conversion to SQL decimal(19,6) serves only as a range check, and
						// its result is discarded. A value with more than 13 digits before the
						// point fails: 12345678901234.5 is rethrown as HuxleyDataException with
						// code HD_NumericOverflow, while 1234567890123.5 passes. Because the check
						// runs before SendPropertyChanging, a rejected value leaves the field and
						// its notifications untouched. Null skips the check.
						try
						{
							SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.HD_NumericOverflow, e);
						}
					}
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		
		#endregion
	}
}
