using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One tax code (and one consolidated child code) as the export writes it.
    /// </summary>
    public class TaxCodeDetail : ITaxCodeDetail
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public int CodeType { get; set; }

        public double Rate { get; set; }

        public string CollectedAccountId { get; set; }

        public string PaidAccountId { get; set; }

        public string LinkedCardId { get; set; }

        public decimal Threshold { get; set; }

        public string Children { get; set; }

        public string IncludeInGstReturn { get; set; }
    }
}
