using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace Host
{
    /// <summary>
    /// The purchase print and email filter, given on the command line as "Name=value;..." (for
    /// example "FormType=PurchaseItemOrder;PurchaseStatus=Unfilled;PurchaseType=Other").
    /// </summary>
    public class HostPurchaseSummaryFilter : PurchaseSummaryFilter
    {
        public static HostPurchaseSummaryFilter Parse(string value)
        {
            return HostFilterText.Fill(new HostPurchaseSummaryFilter(), value);
        }
    }
}
