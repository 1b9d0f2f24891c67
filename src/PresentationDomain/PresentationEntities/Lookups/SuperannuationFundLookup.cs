using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A superannuation fund as a pick list shows it.
    /// </summary>
    public class SuperannuationFundLookup : ISuperannuationFundLookup
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
