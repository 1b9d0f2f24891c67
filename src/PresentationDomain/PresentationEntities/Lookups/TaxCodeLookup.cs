using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A tax code as a pick list shows it.
    /// </summary>
    public class TaxCodeLookup : ITaxCodeLookup
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public double Rate { get; set; }

        public short TaxCodeTypeSqlValue { get; set; }

        public byte[] ChangeCtr { get; set; }

        /// <summary>
        /// Columns of the TaxCode table under their own names, set by a query that reads whole rows.
        /// </summary>
        private short TaxCodeType
        {
            set { TaxCodeTypeSqlValue = value; }
        }
    }
}
