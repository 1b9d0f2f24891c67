namespace VALNEVIK.Huxley.API.Services.Helpers.ImportExportService
{
    /// <summary>
    /// The layout of a line of a sale order or quote, named by the kind of line (its stored
    /// Type): a service layout's lines are non-inventory lines.
    /// </summary>
    public enum XSaleLayout
    {
        Service = 4,

        TimeBilling = 7,

        Item = 8,

        Miscellaneous = 11,

        Professional = 12
    }
}
