/*
 * Abstract serializable base for reports that fixes the date range and period flag at construction
 * and exposes them read-only to subclasses.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting {
	[Serializable]
	public abstract class Report {
		protected readonly DateTime FromDate;
		protected readonly DateTime ToDate;
		protected readonly bool Include13Period;

		protected Report(DateTime fromDate, DateTime toDate, bool include13Period) {
			this.FromDate = fromDate;
			this.ToDate = toDate;
			this.Include13Period = include13Period;
		}
	}
}
