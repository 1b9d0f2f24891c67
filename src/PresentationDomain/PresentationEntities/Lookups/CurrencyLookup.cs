using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A currency as a pick list shows it.
    /// </summary>
    public class CurrencyLookup : ICurrencyLookup
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public decimal ManualExchangeRate { get; set; }

        public decimal RetrievedExchangeRate { get; set; }

        public bool IsVisible { get; set; }

        public byte[] ChangeCtr { get; set; }

        /// <summary>
        /// Columns of the Currency table under their own names, set by a query that reads whole rows.
        /// </summary>
        private string Name
        {
            set { Description = value; }
        }

        private bool IsActive
        {
            set { IsVisible = value; }
        }
    }
}
