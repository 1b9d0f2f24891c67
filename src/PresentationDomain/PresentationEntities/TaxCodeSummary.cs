using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A tax code as a list shows it.
    /// </summary>
    public class TaxCodeSummary : ITaxCodeSummary
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public double Rate { get; set; }

        public short TaxCodeType { get; set; }

        public bool IsSystem { get; set; }
    }
}
