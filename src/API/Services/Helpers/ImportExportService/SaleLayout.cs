namespace VALNEVIK.Huxley.API.Services.Helpers.ImportExportService
{
    /// <summary>
    /// The layout of a sale invoice, as stored in its "Layout" property.
    /// </summary>
    public enum SaleLayout
    {
        Item = 1,

        Professional = 2,

        Service = 3,

        TimeBilling = 4,

        Miscellaneous = 5
    }
}
