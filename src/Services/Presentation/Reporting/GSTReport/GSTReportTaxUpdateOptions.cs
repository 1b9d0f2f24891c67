/*
 * Selects which tax a GST report update works on: by collected flag, sales, or purchases.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.GSTReport
{
    internal enum GSTReportTaxUpdateOptions
    {
       BasedonCollectedFlag = 0,
       UpdateSalesTax = 1,
       UpdatePurchasesTax = 2
    }
}
