using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A user as a pick list shows it.
    /// </summary>
    public class UserLookup : IUserLookup
    {
        public int Id { get; set; }

        public string UserName { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
