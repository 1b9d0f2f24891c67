/*
 * Adds hours and an optional start and end date to the financial line, for lines that carry both
 * an amount and hours; its own constructor stores discriminator 13. Each setter validates before
 * raising any notification, so a rejected value leaves the field unchanged and notifies no
 * listener.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEmployeePaymentTemplateFinancialAndHourlyLine: PEmployeePaymentTemplateFinancialLine
	{
		private Decimal _Hours;
		private DateTime? _StartDate;
		private DateTime? _EndDate;

		public PEmployeePaymentTemplateFinancialAndHourlyLine(): base()
		{
			_Type = (int)13;
		}

		public PEmployeePaymentTemplateFinancialAndHourlyLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateFinancialAndHourlyLineEntityType.Hours property
		/// </summary>
		[Mapped]
		[Column("Hours")]
		public Decimal Hours
		{
			get { return _Hours;}
			set
			{
				if (_Hours != value)
				{
					try
					{
						// The conversion result is discarded, so this is only a range check
						// against SQL decimal(19,6), and the value stored is the one given. For
						// example, 10000000000000.5 needs 14 integer digits, more than the 13 that
						// precision 19 with scale 6 leaves, and is rejected.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure of the check, such as an overflow, is rethrown as a
						// HuxleyDataException with the original exception inside.
						throw new HuxleyDataException(ExceptionCodes.ReportDataCorrupted, ex);
					}
					SendPropertyChanging();
					_Hours = value;
					SendPropertyChanged("Hours");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateFinancialAndHourlyLineEntityType.StartDate property
		/// </summary>
		[Mapped]
		[Column("StartDate", TypeName = "datetime")]
		public DateTime? StartDate
		{
			get { return _StartDate;}
			set
			{
				if (_StartDate != value)
				{
					if (value.HasValue)
					{
						// Values outside the SQL datetime range, such as default(DateTime), are
						// rejected here rather than when the row is saved. A null date skips the
						// check and is stored.
						if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
							throw new HuxleyDataException(ExceptionCodes.ReportDataCorrupted, "Invalid Date", value);
					}
					SendPropertyChanging();
					_StartDate = value;
					SendPropertyChanged("StartDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateFinancialAndHourlyLineEntityType.EndDate property
		/// </summary>
		[Mapped]
		[Column("EndDate", TypeName = "datetime")]
		public DateTime? EndDate
		{
			get { return _EndDate;}
			set
			{
				if (_EndDate != value)
				{
					if (value.HasValue)
					{
						if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
							throw new HuxleyDataException(ExceptionCodes.ReportDataCorrupted, "Invalid Date", value);
					}
					SendPropertyChanging();
					_EndDate = value;
					SendPropertyChanged("EndDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Lists 6 as well as 13 because the hourly wages line, which stores 6, derives from this
		/// class, so a query for this type must match both values.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PEmployeePaymentTemplateFinancialAndHourlyLine_TypeIds = new List<int> { 6, 13 };

	}

}
