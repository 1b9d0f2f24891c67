/*
 * Adds hours and an optional start and end date directly to the line base, with no amount or
 * account. Its constructor stores discriminator 12, which the entitlement line later overrides
 * with 4. The fields and checks match those of the financial and hourly line. The two classes sit
 * on separate branches of the hierarchy, so each declares its own copy.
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
	public class PEmployeePaymentTemplateHourlyLine: PEmployeePaymentTemplateLineBase
	{
		private Decimal _Hours;
		private DateTime? _StartDate;
		private DateTime? _EndDate;

		public PEmployeePaymentTemplateHourlyLine(): base()
		{
			_Type = (int)12;
		}

		public PEmployeePaymentTemplateHourlyLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker): this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Corresponds to PEmployeePaymentTemplateHourlyLineEntityType.Hours property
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
						// Throws if the value needs more than 13 integer digits, the room left by
						// precision 19 and scale 6; the value is kept as given.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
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
		/// Corresponds to PEmployeePaymentTemplateHourlyLineEntityType.StartDate property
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
						// Checked before SendPropertyChanging, so an out-of-range date raises no
						// notification and the old value stays.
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
		/// Corresponds to PEmployeePaymentTemplateHourlyLineEntityType.EndDate property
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
						// The same SQL datetime range check as StartDate; a null end date is
						// stored without a check.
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
		/// Includes 4 because the entitlement line derives from this class.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PEmployeePaymentTemplateHourlyLine_TypeIds = new List<int> { 4, 12 };
	}
}
