#region Using Directives

using System;
using System.Collections.Generic;

using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;
#endregion Using Directives

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Payroll
{
	/// <summary>
	/// FrmPaySlipLines
	/// </summary>
    [Serializable]
	internal class FrmPaySlipLines : IFrmPaySlipLines
	{

        #region Field

        /// <summary>
        /// Set once in the constructor and exposed only through the read-only Amount property.
        /// </summary>
        private readonly IAmount _amount;

        /// <summary>
        /// Keyed by the int category type. Both superannuation deduction types map to the same
        /// label, so the two print alike; a type missing from this table makes
        /// PayrollCategoryTypeDescription throw KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<int, string> PayrollCategoryTypeMapper = new Dictionary<int, string>()
        { 
            {(int)PayrollCategoryType.Wages,"Wages"},
            {(int)PayrollCategoryType.Deduction,"Deduction"},
            {(int)PayrollCategoryType.Entitlements,"Entitlements"},
            {(int)PayrollCategoryType.Expenses, "Expenses"},
            {(int)PayrollCategoryType.Tax,"Tax"},
            {(int)PayrollCategoryType.SuperannuationEmployeeDeductions,"Superannuation Deductions"},
            {(int)PayrollCategoryType.SuperannuationEmployerDeductions,"Superannuation Deductions"},
            {(int)PayrollCategoryType.SuperannuationExpenses,"Superannuation Expenses"}
        };

        #endregion

        #region Constructors
		/// <summary>
		/// Initializes a new instance of the FrmPaySlipLines class
		/// </summary>
        public FrmPaySlipLines(int id, string payrollCategoryDescription, decimal? hours, decimal? calculatedRate, decimal? amount, decimal ytd, int payrollCategoryType, int payrollCategoryId)
        {
            this.id = id;
            this.PayrollCategoryDescription = payrollCategoryDescription;
            this.Hours = hours;
            this.CalculatedRate = calculatedRate;
            
            // Only YTD is sign-flipped for deduction-like types: a Tax line with ytd 150 stores
            // -150. The current Amount keeps the sign it was given.
            YTD = ShowAsNegative((PayrollCategoryType)payrollCategoryType) ? -ytd : ytd;
            // CategoryType must be a key of the mapper table, or reading the type description
            // fails later.
            CategoryType = payrollCategoryType;
            this.PayrollCategoryId = payrollCategoryId;
            // A null amount becomes 0 here, so the payslip cannot tell a missing amount from a
            // zero one.
            _amount = new AmountValue(amount.GetValueOrDefault());
        }

        /// <summary>
        /// Deductions, tax and both superannuation deduction types count as negative; wages,
        /// entitlements, expenses and superannuation expenses keep their sign.
        /// </summary>
        private bool ShowAsNegative(PayrollCategoryType type)
        {
            var result = false;
            if (type == PayrollCategoryType.Deduction || type == PayrollCategoryType.Tax
                || type == PayrollCategoryType.SuperannuationEmployeeDeductions || type == PayrollCategoryType.SuperannuationEmployerDeductions)
            {
                result = true;
            }

            return result;
        }
        #endregion
        #region Public Properties
		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
        public int id { get; set; }
		/// <summary>
		/// Gets or sets the payroll category id.
		/// </summary>
		/// <value>
		/// The payroll category id.
		/// </value>
        public int PayrollCategoryId { get; set; }
		/// <summary>
		/// Gets or sets the payroll category description.
		/// </summary>
		/// <value>
		/// The payroll category description.
		/// </value>
        public string PayrollCategoryDescription { get; set; }
		/// <summary>
		/// Gets or sets the hours.
		/// </summary>
		/// <value>
		/// The hours.
		/// </value>
        public decimal? Hours { get; set; }
		/// <summary>
		/// Gets or sets the calculated rate.
		/// </summary>
		/// <value>
		/// The calculated rate.
		/// </value>
        public decimal? CalculatedRate { get; set; }
		/// <summary>
		/// Gets the amount.
		/// </summary>
		/// <value>
		/// The amount.
		/// </value>
        public IAmount Amount { get { return _amount; } }
		/// <summary>
		/// Gets or sets the ytd.
		/// </summary>
		/// <value>
		/// The ytd.
		/// </value>
        public decimal YTD { get; set; }
		/// <summary>
		/// Gets the description of the payroll category type.
		/// </summary>
		/// <value>
		/// The description of the payroll category type.
		/// </value>
        public string PayrollCategoryTypeDescription {
            get
            {
                // The dictionary indexer throws for an unknown CategoryType instead of returning
                // null.
                return PayrollCategoryTypeMapper[CategoryType];
            }
        }
		/// <summary>
		/// Gets or sets the type of the category.
		/// </summary>
		/// <value>
		/// The type of the category.
		/// </value>
        public int CategoryType { get; set; }
		/// <summary>
		/// Gets or sets the wages amount.
		/// </summary>
		/// <value>
		/// The wages amount.
		/// </value>
        public decimal? WagesAmount { get; set; }
		/// <summary>
		/// Gets or sets the deduction amount.
		/// </summary>
		/// <value>
		/// The deduction amount.
		/// </value>
        public decimal? DeductionAmount { get; set; }
        #endregion
    }
}
