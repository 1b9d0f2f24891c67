/*
 * Serializable report row holding only an account's type, identifier and name under a lookup Id,
 * with no checks on any value.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    [Serializable]
    public class RptTransactionTaxCodesParent : IRptTransactionTaxCodesParent
    {

        #region INTERFACE IRptTransactionTaxCodesParent

        public int Id { get; set; }

        public int AcctType { get; set; }

        public string AcctIdentifier { get; set; }

        public string AcctName { get; set; }

        #endregion
    }
}
