namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The layout of the sales the print and email list shows, by the kind of their lines.
    /// </summary>
    public enum SaleType
    {
        ItemsOnly,
        StandardCatalogItems,
        ProfessionalOnly,
        TimeOnly
    }
}
