/*
 * Read-only report model for an NZGST return form. It holds the company details, the period and
 * due date, the box amounts Box5 to Box16, the refund and to-pay flags, and the accounting basis.
 * All values arrive through one constructor, and afterwards only Id can change.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using System;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    [Serializable]
    public class RptNZGSTReturnForm : IRptNZGSTReturnForm
    {
        #region Constructors

        /// <summary>
        /// Every value is required, and there are no defaults or other overloads. Nothing is
        /// checked or derived here: the box amounts are stored exactly as passed, so any relation
        /// between boxes must be worked out by the caller.
        /// </summary>
        public RptNZGSTReturnForm(
            string companyName,
            string companyAddress,
            string companyPhone,
            string companyGSTRegistrationNumber,
            DateTime fromDate,
            DateTime toDate,
            DateTime dueDate,
            decimal box5,
            decimal box6,
            decimal box7,
            decimal box8,
            decimal box9,
            decimal box10,
            decimal box11,
            decimal box12,
            decimal box13,
            decimal box14,
            decimal box15,
            decimal box16,
            bool isRefund,
            bool isToPay,
            NZGSTAccountingBasis reportingBasis)
        {
            CompanyName = companyName;
            CompanyAddress = companyAddress;
            CompanyPhone = companyPhone;
            CompanyGSTRegistrationNumber = companyGSTRegistrationNumber;
            FromDate = fromDate;
            ToDate = toDate;
            DueDate = dueDate;
            // Each box parameter maps to the property with the same number, box5 to Box5 and so
            // on. Parameter order matters: all twelve are decimals, so swapping two would compile
            // without error.
            Box5 = box5;
            Box6 = box6;
            Box7 = box7;
            Box8 = box8;
            Box9 = box9;
            Box10 = box10;
            Box11 = box11;
            Box12 = box12;
            Box13 = box13;
            Box14 = box14;
            Box15 = box15;
            Box16 = box16;
            // IsRefund and IsToPay are stored as given, and nothing here ties them to each other
            // or to the box amounts.
            IsRefund = isRefund;
            IsToPay = isToPay;
            ReportingBasis = reportingBasis;
        }

        #endregion

        #region Interface IRptNZGSTReturnForm

        /// <summary>
        /// Private setters make every form value read-only once the constructor has run.
        /// </summary>
        public NZGSTAccountingBasis ReportingBasis { get; private set; }
        public string CompanyName { get; private set; }
        public string CompanyAddress { get; private set; }
        public string CompanyPhone { get; private set; }
        public string CompanyGSTRegistrationNumber { get; private set; }
        public DateTime FromDate { get; private set; }
        public DateTime ToDate { get; private set; }
        public DateTime DueDate { get; private set; }
        public decimal Box5 { get; private set; }
        public decimal Box6 { get; private set; }
        public decimal Box7 { get; private set; }
        public decimal Box8 { get; private set; }
        public decimal Box9 { get; private set; }
        public decimal Box10 { get; private set; }
        public decimal Box11 { get; private set; }
        public decimal Box12 { get; private set; }
        public decimal Box13 { get; private set; }
        public decimal Box14 { get; private set; }
        public decimal Box15 { get; private set; }
        public bool IsRefund { get; private set; }
        public bool IsToPay { get; private set; }
        public decimal Box16 { get; private set; }

        #endregion
        #region Interface IEntity

        /// <summary>
        /// Id is the one publicly settable member, so it can be assigned after the form is built.
        /// </summary>
        public int Id { get; set; }

        #endregion
    }
}
