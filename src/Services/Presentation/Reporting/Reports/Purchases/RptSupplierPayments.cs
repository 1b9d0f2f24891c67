/*
 * Carries a supplier payment summary row: the supplier card, currency, an address, tax id and
 * terms, with the amount paid and the credit limit held only as IAmount values.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
    [Serializable]
    public class RptSupplierPayments : IRptSupplierPayments
    {
		public IRptCardSummary Supplier
	    {
			get; 
			set;
	    }

	    public IRptCurrency Currency
	    {
		    get; 
			set;
	    }

	    public IRptAddresses Address1
	    {
		    get; 
			set;
	    }

		#region Implementation of IRptSupplierPayments

        public int Id
		{
			get; 
			set;
		}

	    public string TaxIdNumber
	    {
		    get; 
			set;
	    }

	    public string Terms
		{
			get;
			set;
		}

		#endregion

		#region Implementation of IRptSupplierPaymentsValue

		/// <summary>
		/// These two figures have no decimal versions on this row, so readers must use the IAmount
		/// values directly.
		/// </summary>
		public IAmount AmountPaidValue { get; set; }

		public IAmount CreditLimitValue { get; set; }

	    #endregion
    }
}
