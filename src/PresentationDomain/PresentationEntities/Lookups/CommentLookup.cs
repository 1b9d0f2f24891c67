using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A comment as a pick list shows it.
    /// </summary>
    public class CommentLookup : ICommentLookup
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
