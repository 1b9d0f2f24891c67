namespace VALNEVIK.Huxley.API.Services.Helpers.ImportExportService
{
    /// <summary>
    /// The layout of a sale order or quote, as stored in its "Layout" property.
    /// </summary>
    public enum XSaleLayout
    {
        Service = 1,

        Item = 2,

        Professional = 3,

        TimeBilling = 4,

        Miscellaneous = 5
    }
}
