#region using

using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.BusinessLayer.Utilities;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	/// <summary>
	///    Payroll Category Summary Inforamtion Object
	/// </summary>
	[Serializable]
	public class RptPayrollSummary : IRptPayrollSummary
	{
		/// <summary>
		/// Left null by the parameterless constructor, so Amount returns null until the other
		/// constructor has run.
		/// </summary>
		private IAmount _amount;

		/// <summary>
		///    Constructor
		/// </summary>
		public RptPayrollSummary()
		{
		}

		/// <summary>
		///    Constructor
		/// </summary>
		public RptPayrollSummary(int id, string payrollDescription, decimal hours, decimal amount, IRptPayrollCategoryType categoryTypeDetails)
		{
			Id = id;
			Hours = hours;
			PayrollDescription = payrollDescription;
			CategoryTypeDetails = categoryTypeDetails;

			// The decimal is wrapped once here and Amount has no setter, so the total is fixed
			// after construction.
			_amount = new AmountValue(amount);
		}

		#region IRptPayrollSummary Members

		/// <summary>
		///    Payroll Category Id
		/// </summary>
		public int Id { get; private set; }

		/// <summary>
		///    Payroll Category Description
		/// </summary>
		public string PayrollDescription { get; private set; }

		/// <summary>
		///    Total number of hours
		/// </summary>
		public decimal Hours { get; private set; }

		/// <summary>
		///    Total amount
		/// </summary>
		public IAmount Amount
		{
			get { return _amount; }
		}

		/// <summary>
		///    Payroll Category Type Details (Id, Desc)
		/// </summary>
		public IRptPayrollCategoryType CategoryTypeDetails { get; private set; }

		#endregion
	}

    /// <summary>
    /// Payroll Category Type Information Object
    /// </summary>
	[Serializable]
    public class RptPayrollCategoryType : IRptPayrollCategoryType
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RptPayrollCategoryType()
	    {

	    }

        /// <summary>
        /// Constructor
        /// </summary>
        public RptPayrollCategoryType(int categoryTypeId, string categoryTypeDescription)
        {
            CategoryTypeId = categoryTypeId;
            CategoryTypeDescription = categoryTypeDescription;
        }

        #region Implementation of IRptPayrollCategoryType

        /// <summary>
        /// Set only through the constructor; the parameterless constructor leaves it 0 and the
        /// description null.
        /// </summary>
        public int CategoryTypeId { get; private set; }

        public string CategoryTypeDescription { get; private set; }

        #endregion
    }
}
