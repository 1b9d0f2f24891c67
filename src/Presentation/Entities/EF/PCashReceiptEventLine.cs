/*
 * Represents a plain cash-receipt line with type code 6. It adds a nullable UnitCount whose setter
 * rejects values too large for a decimal column of precision 19 and scale 6 before any
 * notification is raised.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PCashReceiptEventLine : PCashReceiptEventLineBase
	{
		private System.Decimal? _UnitCount;
		
		public PCashReceiptEventLine() 
		{

			_Type = 6;
		}

		public PCashReceiptEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[System.ComponentModel.DataAnnotations.Schema.Column("UnitCount")]
		[Mapped()]
		public System.Decimal? UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				if (_UnitCount != value)
				{
					// Null skips the range check and is stored as is.
					if (value != null)
					{
				       try
				       {
				          // With precision 19 and scale 6, at most 13 digits may come before the
				          // point. For example, 1234567890123.5 passes, but 12345678901234 throws.
				          // The converted result is discarded, so the original value is what gets
				          // stored.
				          System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
				       }
				       catch (Exception ex)
				       {
				          // Any failure of the check is wrapped here. Because this happens before
				          // SendPropertyChanging, the field and listeners are left unchanged.
				          throw new HuxleyDataException(ExceptionCodes.DATA_ERROR_FIELD_LENGTH_OVERFLOW, ex);
				       }
					}

					this.SendPropertyChanging();
					this._UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[NonSerialized]
		public static int PCashReceiptEventLine_TypeId = 6;

	}
}
