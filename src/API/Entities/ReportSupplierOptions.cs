namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// Which suppliers a reportable payments review covers: 0 for all, or those whose card is
    /// marked reportable.
    /// </summary>
    public enum ReportSupplierOptions
    {
        SelectedSuppliers = 1
    }
}
