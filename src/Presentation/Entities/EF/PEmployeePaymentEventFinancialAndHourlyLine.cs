/*
 * Adds hours and an optional start date and end date to the financial line. Each value is checked
 * against the limits of its SQL column before any event fires or the field changes. A failed check
 * throws HuxleyDataException and leaves the entity as it was.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using System.Collections.Generic;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {
	#region PEmployeePaymentEventFinancialAndHourlyLine
	/// <summary>
	/// Definition for the PEmployeePaymentEventFinancialAndHourlyLine Entity Class.
	/// </summary>
	[Serializable]
	public class PEmployeePaymentEventFinancialAndHourlyLine : PEmployeePaymentEventFinancialLine {
		/// <summary>
		/// Lists both type values this class covers, while the parameterless constructor sets only
		/// 13.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PEmployeePaymentEventFinancialAndHourlyLine_TypeIds = new List<int> { 6, 13 };
		
		private decimal _Hours;
		private DateTime? _StartDate;
		private DateTime? _EndDate;
		
		#region Navigation Fields


		#endregion Navigation Fields

		#region Lifecycle Methods

		public PEmployeePaymentEventFinancialAndHourlyLine() : base() {
			// Replaces the 11 written by the base constructor. The other listed value, 6, is not
			// assigned anywhere in this class.
			_Type = 13;
		}

		/// <param name="lazyLoader">Injected Service that handles the loading of navigation properties.</param>
		/// <param name="loadInvoker">Injected Service that handles LOAD Events</param>
		public PEmployeePaymentEventFinancialAndHourlyLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
			_LazyLoader  = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Mapped Properties

		/// <summary>
		/// Gets or sets the Hours of the PEmployeePaymentEventFinancialAndHourlyLine object.
		/// </summary>
		[Column("Hours"), Mapped]
		public decimal Hours {
			get => _Hours;

			set {
				if (_Hours != value) {
					try {
						// This call is used only to throw when Hours needs more than 13 digits
						// before the decimal point (precision 19, scale 6). The original decimal
						// is what gets stored.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex) {
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseUpdateFailure, ex);
					}

					SendPropertyChanging();
					_Hours = value;
					SendPropertyChanged(nameof(Hours));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the StartDate of the PEmployeePaymentEventFinancialAndHourlyLine object.
		/// </summary>
		[Column("StartDate", TypeName = "datetime"), Mapped]
		public DateTime? StartDate {
			get => _StartDate;

			set {
				if (_StartDate != value) {
					// Null skips validation and is always accepted. A value outside SqlDateTime's
					// range, which is narrower than DateTime's, throws. For example,
					// DateTime.MinValue is below SqlDateTime.MinValue and is rejected.
					if (value.HasValue) {
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue) {
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseUpdateFailure, "Invalid Date", value);
						}
					}

					SendPropertyChanging();
					_StartDate = value;
					SendPropertyChanged(nameof(StartDate));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets the EndDate of the PEmployeePaymentEventFinancialAndHourlyLine object.
		/// </summary>
		[Column("EndDate", TypeName = "datetime"), Mapped]
		public DateTime? EndDate {
			get => _EndDate;

			set {
				if (_EndDate != value) {
					// EndDate is validated on its own, using the same SqlDateTime range as
					// StartDate.
					if (value.HasValue) {
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue) {
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseUpdateFailure, "Invalid Date", value);
						}
					}

					SendPropertyChanging();
					_EndDate = value;
					SendPropertyChanged(nameof(EndDate));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
        #endregion

        #region Navigator Methods
		#endregion
	}
	#endregion
}
