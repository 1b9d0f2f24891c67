/*
 * Serializable row of a tax code list report. It holds the code, rate, threshold and description,
 * plus a linked card and two groups of linked account fields.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.API.Entities;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    [Serializable]
    public class RptTaxCodeList : IRptTaxCodeList
    {
        #region CONSTRUCTOR

        /// <summary>
        /// The empty constructor leaves every property at its default, and values are filled in
        /// through the setters.
        /// </summary>
        public RptTaxCodeList()
        {}

        #endregion

        #region INTERFACE IRptTaxCodeList

        public int Id { get; set; }

        public double Rate { get; set; }

        public decimal Threshold { get; set; }

        /// <summary>
        /// TaxCodeType holds the type as a short, while CodeType holds it as the TaxCodeType enum.
        /// They are separate properties, so setting one does not change the other.
        /// </summary>
        public short TaxCodeType { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public bool IncludeInGstReturn { get; set; }

        public int? CollectedAccountId { get; set; }

        public int? CardRecordID { get; set; }

        public int? PayedBehaviour { get; set; }

        public string CalculatedMethod { get; set; }

        public string RoundingMethod { get; set; }

        /// <summary>
        /// The P-prefixed and C-prefixed members form two parallel sets of type, identifier, name
        /// and record id, one set per linked account.
        /// </summary>
        public int? PAccType { get; set; }

        public string PIdentifier { get; set; }
        
        public string PAccName { get; set; }

        public int? CAccType { get; set; }

        public string CIdentifier { get; set; }

        public string CAccName { get; set; }

        public int? PAcctRecordId { get; set; }

        public int? CAcctRecordId { get; set; }

        public string LinkCardName { get; set; }

        public string CompanyName { get; set; }

        public string LastName { get; set; }

        public bool IsIndivitual { get; set; }

        public TaxCodeType CodeType { get; set; }

        public bool IsConsolidated { get; set; }

        #endregion
    }
}
