using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A tax code with the name of its linked card; the card's own names are read into the same
    /// shape before they are matched to the codes.
    /// </summary>
    [Serializable]
    public class TaxCodeList : ITaxCodeList
    {
        public int Id { get; set; }

        public double Rate { get; set; }

        public decimal Threshold { get; set; }

        public int? CardRecordID { get; set; }

        public short TaxCodeType { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public bool IncludeInGstReturn { get; set; }

        public int? CollectedAccountId { get; set; }

        public int? PayedBehaviour { get; set; }

        public string CalculatedMethod { get; set; }

        public string RoundingMethod { get; set; }

        public string LinkCardName { get; set; }

        public string CompanyName { get; set; }

        public string LastName { get; set; }

        public bool IsIndivitual { get; set; }
    }
}
