namespace VALNEVIK.Huxley.API.Services.Helpers.ImportExportService
{
    /// <summary>
    /// The layout of a sale invoice, as stored in its "Layout" property; a missing one reads as
    /// Service.
    /// </summary>
    public enum SaleLayout
    {
        Service = 0,

        Item = 1,

        Professional = 2,

        TimeBilling = 3,

        Miscellaneous = 4
    }
}
