/*
 * Holds one line of a customer sale detail report. It extends RptGISCustomer, which receives the
 * record id, event id, card id and date, and it adds line-level data such as item, activity,
 * account, tax, freight, location, addresses and terms. Only Type is fixed at construction, and
 * IsHistoricalSale is read from it. All other members are plain settable properties.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptCustomerSaleDetail : RptGISCustomer, IRptCustomerSaleDetail
    {
        /// <summary>
        /// The first four arguments go unchanged to the base constructor, and type is kept in a
        /// property with a private setter, so a row cannot switch between historical and other sale
        /// kinds later.
        /// </summary>
        public RptCustomerSaleDetail(int recordId, string eventId, int cardId, DateTime dateOccured, SaleReportType type)
            : base(recordId, eventId, cardId, dateOccured)
        {
            Type = type;
        }


        public SaleReportType Type { get; private set; }
        public string FreightTaxCode { get; set; }
        public decimal? FreightTaxAmount { get; set; }
        public decimal? FreightTaxAmountForeign { get; set; }
        public int? ForeignCurrencyId { get; set; }
        public string ForeignCurrencyCode { get; set; }

        public string ShipToAddress { get; set; }
        public string Memo { get; set; }
        public string Comment { get; set; }
        public decimal? UnitCount { get; set; }
        public decimal? PercentDiscount { get; set; }

        /// <summary>
        /// Each id and its summary object, such as ItemId and Item, ActivityId and Activity, or
        /// AccountId and Account, are set independently. Nothing here keeps a pair in step, and
        /// either one may be null.
        /// </summary>
        public int? ItemId { get; set; }
        public IRptItemSummary Item { get; set; }

        public int? ActivityId { get; set; }
        public IRptActivity Activity { get; set; }

        public int? AccountId { get; set; }
        public IRptAccountSummary Account { get; set; }

        public string LineDescription { get; set; }
        public IAmount LineTaxAmount { get; set; }
        public string TaxCode { get; set; }

        public int? LocationId { get; set; }
        public string Location { get; set; }
        public IRptAddresses ShippingAddress { get; set; }
        public IRptAddresses Address3 { get; set; }

        public IRptAddresses Address4 { get; set; }

        public IRptAddresses Address5 { get; set; }

        public IRptTerm Term { get; set; }
        public IAmount CreditLimit { get; set; }
        public double VolumeDiscount { get; set; }
        /// <summary>
        /// This is computed on every read and has no setter. It is true only when Type equals
        /// SaleReportType.Historical.
        /// </summary>
        public bool IsHistoricalSale { get { return Type == SaleReportType.Historical; } }
    }
}
