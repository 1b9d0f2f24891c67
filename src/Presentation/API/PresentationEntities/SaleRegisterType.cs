namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The kind of a sale in the sales register.
    /// </summary>
    public enum SaleRegisterType
    {
        Invoice,
        Order,
        Quote,
        Return
    }
}
